/*
 * Draws a line figure in two timed phases, driven by the progress value passed in A1 and kept in
 * FP for the whole call. The first phase copies a five-word angle table from 0x80100848 onto the
 * stack and draws five edges, each joining one table angle's point to the next one's, wrapping
 * from the last to the first. Edge i grows during FP 5i..5i+5, and each point is (rsin/128 + 128,
 * rcos/128 + 112). The second phase starts at FP 25 and draws a ring of radius 32 around the same
 * centre out of 1/20-turn segments, growing from angle 0 in both directions until it closes at FP
 * 30. Every line goes through one packet on the stack whose colour is set once and whose
 * coordinates are rewritten before each GsSortLine call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Follows the MIPS calling convention on CpuContext: A0 and A1 are the two arguments, S0–S7,
    /// FP and RA are saved in the frame and restored before returning, and the stack frame lives in
    /// emulated memory. No result is placed in V0 for the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010761C(CpuContext c, IMemory m)
    {
        // The single-letter and two-letter locals hold operand values captured before each
        // register update, so the PGXP tracking calls can receive both the old and the new value.
        var e = (PSMemory)m;
        uint t;
        uint r;
        uint t_1;
        (uint Fp, uint Sp) r_1 = default;
        uint u, v, w, x, y, z, aa, ab, ac, ad, ae, af, ag, ah, ai, aj, ak, al, am, an, ao, ap, aq, ar, @as, au;
        uint av, aw, ax;
        // Opens a 104-byte frame. SP+16..30 is the line packet, SP+32..48 the copied table, SP+56
        // a pointer to that copy, and SP+64..100 the saved S0–S7, FP and RA. SP+104 is the
        // caller's argument slot.
        t = c.SP;
        c.SP = c.SP - 104;
        // Each "if (Pgxp.CpuTracking)" line repeats the operation just done for PGXP precision
        // tracking. It does not change CpuContext or memory values.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-104), c.SP, t);
        e.WriteU32(c.SP + 96u, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 96, c.FP);
        // FP holds the progress value from A1 for the whole call. Every branch below compares
        // against it, so it must not be reused as a frame pointer here.
        c.FP = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
        // 2148532224 is 0x80100000 (lui), and adding 2120 gives the table base 0x80100848 in T2.
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU32(c.SP + 100u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100, c.RA);
        e.WriteU32(c.SP + 92u, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 92, c.S7);
        e.WriteU32(c.SP + 88u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 88, c.S6);
        e.WriteU32(c.SP + 84u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 84, c.S5);
        e.WriteU32(c.SP + 80u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 80, c.S4);
        e.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 76, c.S3);
        e.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72, c.S2);
        e.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
        e.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
        // The caller's first argument goes to SP+104 because A0 is overwritten by every rsin/rcos
        // call. It is reloaded into A1 before each GsSortLine call.
        e.WriteU32(c.SP + 104u, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 104, c.A0);
        t = c.V0;
        c.T2 = c.V0 + 2120u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, unchecked((short)2120), c.T2, t);
        // Copies five consecutive words from the table to SP+32..48, three and then two, using A3,
        // T0 and T1 as scratch. Later reads index this stack copy and not the global table.
        c.A3 = e.ReadU32(c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T2, c.A3);
        c.T0 = e.ReadU32(c.T2 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 4, c.T0);
        c.T1 = e.ReadU32(c.T2 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T2 + 8, c.T1);
        e.WriteU32(c.SP + 32u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 32, c.A3);
        e.WriteU32(c.SP + 36u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 36, c.T0);
        e.WriteU32(c.SP + 40u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 40, c.T1);
        c.A3 = e.ReadU32(c.T2 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.T2 + 12, c.A3);
        c.T0 = e.ReadU32(c.T2 + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T2 + 16, c.T0);
        e.WriteU32(c.SP + 44u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 44, c.A3);
        e.WriteU32(c.SP + 48u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 48, c.T0);
        // Picks the level for red and green. Below 48 the level is a full 255. From 48 up it is
        // (63 - FP) << 4, so FP 48 gives 240, FP 50 gives 208 and FP 63 gives 0. In both branches
        // the attribute word at SP+16 is zeroed.
        r = (int)c.FP < 48 ? 1u : 0u;
        t = c.FP;
        c.V0 = r;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, unchecked((short)48), c.V0, t);
        if (c.V0 != 0)
        {
            e.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
            c.V0 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            e.WriteU32(c.SP + 16u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0u);
            c.V0 = 63u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            r_1.Fp = c.V0;
            r_1.Sp = c.FP;
            // Example: FP = 55 gives 63 - 55 = 8, and 8 << 4 = 128.
            c.V0 = r_1.Fp - r_1.Sp;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 30, c.V0, r_1.Fp, r_1.Sp);
            t_1 = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t_1);
        }
        // Only the low byte of V0 is kept. The same level goes to red (SP+28) and green (SP+29),
        // and blue (SP+30) is 0. These bytes are never rewritten, so every line drawn in this call
        // has the same colour.
        e.WriteU8(c.SP + 28u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.V0);
        e.WriteU8(c.SP + 29u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29, c.V0);
        e.WriteU8(c.SP + 30u, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0u);
        // The first loop's state: S2 is the edge index i (0..4), S3 points at table[i], S5 is 5i
        // (the FP value at which edge i starts), and S6 is 5i + 5 (the FP value at which it is
        // complete).
        c.S2 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
        // S7 = 0x66666667. A signed multiply by it followed by HI >> 1 gives n/5. It is used both
        // for the wrap of i+1 and, with HI >> 8, for the progress scaling below.
        c.S7 = 1717960704u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(23, c.S7);
        u = c.S7;
        c.S7 = c.S7 | 26215u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(23, 23, unchecked((ushort)26215), c.S7, u);
        v = c.SP;
        c.A3 = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)32), c.A3, v);
        // The table copy's base address is kept at SP+56, because A3 is clobbered by the calls and
        // the base is needed again for the next-vertex lookup.
        e.WriteU32(c.SP + 56u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.SP + 56, c.A3);
        c.S3 = c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 7, c.S3);
        c.S6 = 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        c.S5 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 18, c.S5);
        while (true)
        {
            // Polls the interrupt layer once per pass, before any drawing in that pass.
            Interrupts.Poll(c, m);
            // When FP < 5i, edge i has not started yet, so nothing is drawn for it. The FP < S6
            // result computed on this path is not used before V0 is overwritten.
            w = c.FP;
            x = c.S5;
            c.V0 = (uint)((int)w < (int)x ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 21, c.V0, w, x);
            if (c.V0 != 0)
            {
                y = c.FP;
                z = c.S6;
                c.V0 = (uint)((int)y < (int)z ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 22, c.V0, y, z);
            }
            else
            {
                // S4 is how much of edge i to draw, in fifths: min(FP - 5i, 5). Example: FP = 12,
                // i = 2 gives 12 - 10 = 2, so two fifths of the edge.
                aa = c.FP;
                ab = c.S6;
                c.V0 = (uint)((int)aa < (int)ab ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 30, 22, c.V0, aa, ab);
                if (c.V0 == 0)
                {
                    c.S4 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                }
                else
                {
                    c.S4 = 5u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                    ac = c.FP;
                    ad = c.S5;
                    c.S4 = ac - ad;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 30, 21, c.S4, ac, ad);
                }
                // Start point x0 = rsin(table[i]) / 128 + 128. RA is loaded with the address of
                // the call's return point, as a MIPS jal would set it, before each call.
                c.A0 = e.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.RA = 2148562672u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rsin(c, m);
                // Adding 127 before the arithmetic shift makes a negative value divide toward
                // zero. Example: -200 becomes -73, and -73 >> 7 = -1, which is what C's -200/128
                // gives. A plain -200 >> 7 would give -2.
                if ((int)c.V0 < 0)
                {
                    ae = c.V0;
                    c.V0 = c.V0 + 127u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, ae);
                }
                af = c.V0;
                c.V0 = (uint)((int)c.V0 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, af);
                ag = c.V0;
                // The sine term lies in -32..32 when rsin stays within ±4096, so x0 lands in
                // 96..160 around centre x 128. It is stored as a halfword at SP+20 and read back
                // later as the base for x1.
                c.V0 = c.V0 + 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, ag);
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                c.A0 = e.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.RA = 2148562708u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Start point y0 = rcos(table[i]) / 128 + 112, rounded toward zero the same way.
                // Both branches also set S1 = i + 1 for the wrap computation.
                CastlevaniaChronicles_main.rcos(c, m);
                if ((int)c.V0 >= 0)
                {
                    ah = c.S2;
                    c.S1 = c.S2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, unchecked((short)1), c.S1, ah);
                }
                else
                {
                    ai = c.S2;
                    c.S1 = c.S2 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 18, unchecked((short)1), c.S1, ai);
                    aj = c.V0;
                    c.V0 = c.V0 + 127u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, aj);
                }
                // The 64-bit signed product of (i + 1) and 0x66666667 feeds the division by 5.
                // Only HI is used: q = (HI >> 1) minus the sign bit of i + 1.
                ak = c.S1;
                al = c.S7;
                long mul_1 = (long)(int)ak * (long)(int)al;
                c.LO = (uint)mul_1;
                c.HI = (uint)(mul_1 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 23, c.HI, c.LO, ak, al, true);
                am = c.V0;
                c.V0 = (uint)((int)c.V0 >> 7);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, am);
                an = c.V0;
                c.V0 = c.V0 + 112u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, an);
                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                ao = c.S1;
                c.V0 = (uint)((int)c.S1 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 17, 31, c.V0, ao);
                // A3 gets the table base back from SP+56. Example for i = 4: 5 × 0x66666667 has HI
                // = 2, so q = 1.
                c.A3 = e.ReadU32(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 56, c.A3);
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                ap = c.V1;
                c.V1 = (uint)((int)c.V1 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, ap);
                aq = c.V1;
                ar = c.V0;
                c.V1 = aq - ar;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, aq, ar);
                // Computes q × 5 as (q << 2) + q. Subtracting it from i + 1 leaves (i + 1) mod 5,
                // so i = 4 wraps to index 0.
                @as = c.V1;
                c.V0 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, @as);
                au = c.V0;
                av = c.V1;
                c.V0 = au + av;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, au, av);
                aw = c.S1;
                ax = c.V0;
                c.S1 = aw - ax;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 17, 2, c.S1, aw, ax);
                // S1 becomes the address of the next vertex's angle: base + 4 × ((i + 1) mod 5).
                t = c.S1;
                c.S1 = c.S1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 17, 2, c.S1, t);
                t_1 = c.A3;
                r_1.Sp = c.S1;
                c.S1 = t_1 + r_1.Sp;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 7, 17, c.S1, t_1, r_1.Sp);
                // S0 = rsin(next) - rsin(current). This is the full x difference of the edge
                // before any scaling.
                c.A0 = e.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                c.RA = 2148562788u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rsin(c, m);
                c.A0 = e.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2148562800u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rsin(c, m);
                r_1.Fp = c.S0;
                r_1.Sp = c.V0;
                c.S0 = r_1.Fp - r_1.Sp;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, r_1.Fp, r_1.Sp);
                // The difference is scaled by S4, multiplied by 0x66666667, and HI >> 8 is taken
                // with the sign corrected, which divides by 640 = 128 × 5. Example: -1280 × 2 =
                // -2560, HI = -1025, -1025 >> 8 = -5, and -5 - (-1) = -4, which equals -2560/640.
                t = c.S0;
                t_1 = c.S4;
                long mul_2 = (long)(int)t * (long)(int)t_1;
                c.LO = (uint)mul_2;
                c.HI = (uint)(mul_2 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 20, c.HI, c.LO, t, t_1, true);
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                r_1.Fp = c.S0;
                r_1.Sp = c.S7;
                long mul_3 = (long)(int)r_1.Fp * (long)(int)r_1.Sp;
                c.LO = (uint)mul_3;
                c.HI = (uint)(mul_3 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 23, c.HI, c.LO, r_1.Fp, r_1.Sp, true);
                // x1 = x0 + diff × S4 / 640. S4 = 5 reaches the next vertex exactly, and smaller
                // S4 stops proportionally short of it.
                c.V0 = e.ReadU16(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 20, c.V0);
                t = c.S0;
                c.S0 = (uint)((int)c.S0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 31, c.S0, t);
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                t_1 = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t_1);
                r_1.Sp = c.V1;
                r_1.Fp = c.S0;
                c.V1 = r_1.Sp - r_1.Fp;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, r_1.Sp, r_1.Fp);
                r = c.V0;
                r_1.Sp = c.V1;
                c.V0 = r + r_1.Sp;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, r, r_1.Sp);
                // Stores x1 at SP+24, truncated to 16 bits.
                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                // The same interpolation for y uses rcos(next) - rcos(current), scaled by S4 and
                // divided by 640, then added to y0.
                c.A0 = e.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1, c.A0);
                c.RA = 2148562864u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rcos(c, m);
                c.A0 = e.ReadU32(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3, c.A0);
                c.S0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 2, c.S0);
                c.RA = 2148562876u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rcos(c, m);
                t_1 = c.S0;
                r_1.Fp = c.V0;
                c.S0 = t_1 - r_1.Fp;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 16, 2, c.S0, t_1, r_1.Fp);
                r_1.Sp = c.S0;
                t = c.S4;
                long mul_4 = (long)(int)r_1.Sp * (long)(int)t;
                c.LO = (uint)mul_4;
                c.HI = (uint)(mul_4 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 20, c.HI, c.LO, r_1.Sp, t, true);
                c.S0 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(16, c.S0, c.LO);
                t_1 = c.S0;
                r_1.Fp = c.S7;
                long mul_5 = (long)(int)t_1 * (long)(int)r_1.Fp;
                c.LO = (uint)mul_5;
                c.HI = (uint)(mul_5 >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(16, 23, c.HI, c.LO, t_1, r_1.Fp, true);
                // GsSortLine arguments: A0 is the packet at SP+16, A1 is the caller's first
                // argument reloaded from SP+104, and A2 is 15. These are set before the y1
                // arithmetic finishes because only V0, V1 and S0 are used by it.
                t = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t);
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = e.ReadU32(c.SP + 104u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104, c.A1);
                c.V0 = e.ReadU16(c.SP + 22u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 22, c.V0);
                t_1 = c.S0;
                c.S0 = (uint)((int)c.S0 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 16, 31, c.S0, t_1);
                c.V1 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                r_1.Fp = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, r_1.Fp);
                r_1.Sp = c.V1;
                r = c.S0;
                c.V1 = r_1.Sp - r;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, r_1.Sp, r);
                t = c.V0;
                r_1.Fp = c.V1;
                c.V0 = t + r_1.Fp;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t, r_1.Fp);
                // y1 goes to SP+26, which completes the packet just before the call.
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                c.RA = 2148562944u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortLine(c, m);
            }
            // Advances to the next edge: table pointer +4, end threshold +5 and index +1. The loop
            // ends after i = 4, so exactly five edges are considered.
            t_1 = c.S3;
            c.S3 = c.S3 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, unchecked((short)4), c.S3, t_1);
            r = c.S6;
            c.S6 = c.S6 + 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, unchecked((short)5), c.S6, r);
            r = c.S2;
            c.S2 = c.S2 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, r);
            r = c.S2;
            c.V0 = (uint)((int)r < 5 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)5), c.V0, r);
            if (c.V0 == 0)
            {
                break;
            }
            // The start threshold S5 only advances when the loop continues. The increment after
            // the loop brings it to the same 5 × count step.
            r = c.S5;
            c.S5 = c.S5 + 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)5), c.S5, r);
        }
        t = c.S5;
        c.S5 = c.S5 + 5u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, unchecked((short)5), c.S5, t);
        // The ring phase is skipped entirely when FP < 25. The FP < 30 test on that path does not
        // affect what is drawn.
        w = c.FP;
        c.V0 = (uint)((int)w < 25 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, unchecked((short)25), c.V0, w);
        if (c.V0 != 0)
        {
            t = c.FP;
            c.V0 = (uint)((int)t < 30 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, unchecked((short)30), c.V0, t);
        }
        else
        {
            // S4 is the ring's growth in steps: min(FP - 25, 5). For example, FP = 27 gives 2.
            t = c.FP;
            c.V0 = (uint)((int)t < 30 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, unchecked((short)30), c.V0, t);
            if (c.V0 == 0)
            {
                c.S4 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            }
            else
            {
                c.S4 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                r_1.Sp = c.FP;
                c.S4 = c.FP - 25u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 30, unchecked((short)-25), c.S4, r_1.Sp);
            }
            r = c.S4;
            // The loop count is 2 × S4 segments on each side. At FP = 25 it is 0 and nothing is
            // drawn, and from FP 30 it is 10 per side, which is 20 segments and a full ring.
            c.V0 = c.S4 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 1, c.V0, r);
            if ((int)c.V0 <= 0)
            {
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            }
            else
            {
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                // S1 = 0x66666667 again, but here it is followed by HI >> 3. Together that divides
                // by 20.
                c.S1 = 1717960704u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                t = c.S1;
                c.S1 = c.S1 | 26215u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, unchecked((ushort)26215), c.S1, t);
                r = c.S2;
                // Angle k is (k << 12) / 20, which is k/20 of the 4096-unit full turn that rsin
                // and rcos use. Example: k = 5 gives 20480 / 20 = 1024, a quarter turn.
                c.V0 = c.S2 << 12;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 12, c.V0, r);
                while (true)
                {
                    Interrupts.Poll(c, m);
                    r = c.V0;
                    t = c.S1;
                    long mul_6 = (long)(int)r * (long)(int)t;
                    c.LO = (uint)mul_6;
                    c.HI = (uint)(mul_6 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, r, t, true);
                    r = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, r);
                    // S0 = (HI >> 3) minus the sign bit of k << 12, which is the angle for k. S0
                    // is kept because A0 is reloaded from it for each call.
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    r = c.A3;
                    c.V1 = (uint)((int)c.A3 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 3, c.V1, r);
                    r_1.Fp = c.V1;
                    r_1.Sp = c.V0;
                    c.S0 = r_1.Fp - r_1.Sp;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, r_1.Fp, r_1.Sp);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148563044u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // First segment start: x0 = rsin(angle k) / 128 + 128 and y0 = rcos(angle k) /
                    // 128 + 112, on a circle of radius 32 around (128, 112).
                    CastlevaniaChronicles_main.rsin(c, m);
                    if ((int)c.V0 < 0)
                    {
                        ae = c.V0;
                        c.V0 = c.V0 + 127u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, ae);
                    }
                    af = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, af);
                    ag = c.V0;
                    c.V0 = c.V0 + 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, ag);
                    e.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148563076u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    if ((int)c.V0 >= 0)
                    {
                        ah = c.S2;
                        // S3 = k + 1 is both the end index for this segment and the next loop
                        // index.
                        c.S3 = c.S2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, unchecked((short)1), c.S3, ah);
                    }
                    else
                    {
                        ai = c.S2;
                        c.S3 = c.S2 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 18, unchecked((short)1), c.S3, ai);
                        aj = c.V0;
                        c.V0 = c.V0 + 127u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, aj);
                    }
                    ag = c.S3;
                    // The end angle is ((k + 1) << 12) / 20, divided the same way as the start
                    // angle.
                    c.V1 = c.S3 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 19, 12, c.V1, ag);
                    ah = c.V1;
                    ai = c.S1;
                    long mul_7 = (long)(int)ah * (long)(int)ai;
                    c.LO = (uint)mul_7;
                    c.HI = (uint)(mul_7 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 17, c.HI, c.LO, ah, ai, true);
                    r = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, r);
                    am = c.V0;
                    c.V0 = c.V0 + 112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, am);
                    e.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    r = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, r);
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    r_1.Fp = c.A3;
                    c.V0 = (uint)((int)c.A3 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 3, c.V0, r_1.Fp);
                    r_1.Sp = c.V0;
                    t = c.V1;
                    c.S0 = r_1.Sp - t;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 3, c.S0, r_1.Sp, t);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148563132u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // End point x1 = rsin(angle k + 1) / 128 + 128 and y1 = rcos(angle k + 1) /
                    // 128 + 112. The packet is then passed with the same caller argument and 15.
                    CastlevaniaChronicles_main.rsin(c, m);
                    if ((int)c.V0 < 0)
                    {
                        ae = c.V0;
                        c.V0 = c.V0 + 127u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, ae);
                    }
                    af = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, af);
                    ag = c.V0;
                    c.V0 = c.V0 + 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, ag);
                    e.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148563164u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    if ((int)c.V0 < 0)
                    {
                        ae = c.V0;
                        c.V0 = c.V0 + 127u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, ae);
                    }
                    af = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, af);
                    ag = c.V0;
                    c.V0 = c.V0 + 112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, ag);
                    t = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t);
                    c.A1 = e.ReadU32(c.SP + 104u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104, c.A1);
                    c.A2 = 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    e.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    c.RA = 2148563204u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortLine(c, m);
                    // The mirrored segment runs from angle 20 - k to angle 19 - k. It grows from
                    // the full-turn end backwards, so the two halves of the ring meet after ten
                    // steps each.
                    c.V0 = 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    r = c.V0;
                    ai = c.S2;
                    c.V0 = r - ai;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 18, c.V0, r, ai);
                    ah = c.V0;
                    c.V0 = c.V0 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 12, c.V0, ah);
                    ag = c.V0;
                    am = c.S1;
                    // The start angle for the mirrored side is ((20 - k) << 12) / 20. Example: k =
                    // 0 gives 4096, a full turn, which is the same point as angle 0.
                    long mul_8 = (long)(int)ag * (long)(int)am;
                    c.LO = (uint)mul_8;
                    c.HI = (uint)(mul_8 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 17, c.HI, c.LO, ag, am, true);
                    t_1 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, t_1);
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    t_1 = c.A3;
                    c.V1 = (uint)((int)c.A3 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 3, c.V1, t_1);
                    r_1.Fp = c.V1;
                    r_1.Sp = c.V0;
                    c.S0 = r_1.Fp - r_1.Sp;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 3, 2, c.S0, r_1.Fp, r_1.Sp);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148563244u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rsin(c, m);
                    if ((int)c.V0 < 0)
                    {
                        ae = c.V0;
                        c.V0 = c.V0 + 127u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, ae);
                    }
                    af = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, af);
                    ag = c.V0;
                    c.V0 = c.V0 + 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, ag);
                    e.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148563276u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    if ((int)c.V0 >= 0)
                    {
                        // V1 = 19 is loaded on both rcos paths so the end angle ((19 - k) << 12) /
                        // 20 can be formed next.
                        c.V1 = 19u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    }
                    else
                    {
                        c.V1 = 19u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        ah = c.V0;
                        c.V0 = c.V0 + 127u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, ah);
                    }
                    am = c.V1;
                    ai = c.S2;
                    c.V1 = am - ai;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 18, c.V1, am, ai);
                    ag = c.V1;
                    c.V1 = c.V1 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 12, c.V1, ag);
                    ah = c.V1;
                    ai = c.S1;
                    long mul_9 = (long)(int)ah * (long)(int)ai;
                    c.LO = (uint)mul_9;
                    c.HI = (uint)(mul_9 >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 17, c.HI, c.LO, ah, ai, true);
                    r = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, r);
                    am = c.V0;
                    c.V0 = c.V0 + 112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, am);
                    e.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    r = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, r);
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    t = c.A3;
                    c.V0 = (uint)((int)c.A3 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 7, 3, c.V0, t);
                    r_1.Fp = c.V0;
                    r_1.Sp = c.V1;
                    c.S0 = r_1.Fp - r_1.Sp;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(16, 2, 3, c.S0, r_1.Fp, r_1.Sp);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148563336u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The mirrored end point uses the same scaling and centre as the start point,
                    // and is then passed to GsSortLine with the same arguments.
                    CastlevaniaChronicles_main.rsin(c, m);
                    if ((int)c.V0 < 0)
                    {
                        ae = c.V0;
                        c.V0 = c.V0 + 127u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, ae);
                    }
                    af = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, af);
                    ag = c.V0;
                    c.V0 = c.V0 + 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)128), c.V0, ag);
                    e.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148563368u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.rcos(c, m);
                    if ((int)c.V0 < 0)
                    {
                        ae = c.V0;
                        c.V0 = c.V0 + 127u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)127), c.V0, ae);
                    }
                    af = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 7, c.V0, af);
                    ag = c.V0;
                    c.V0 = c.V0 + 112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)112), c.V0, ag);
                    t = c.SP;
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t);
                    c.A1 = e.ReadU32(c.SP + 104u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 104, c.A1);
                    c.A2 = 15u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    e.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    c.RA = 2148563408u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortLine(c, m);
                    // Moves to k + 1 and stops once k reaches 2 × S4. Two segments are drawn per
                    // pass, one on each side.
                    c.S2 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 19, c.S2);
                    t = c.S4;
                    c.V0 = c.S4 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 20, 1, c.V0, t);
                    r = c.S2;
                    t_1 = c.V0;
                    c.V0 = (uint)((int)r < (int)t_1 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, r, t_1);
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    r = c.S2;
                    c.V0 = c.S2 << 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 12, c.V0, r);
                }
                // This value in V0 is not read before the epilogue.
                t = c.S2;
                c.V0 = c.S2 << 12;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 12, c.V0, t);
            }
        }
        // Restores RA, FP and S0–S7 from the frame and releases the 104 bytes, so the caller sees
        // its saved registers and stack pointer unchanged.
        c.RA = e.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100, c.RA);
        c.FP = e.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 96, c.FP);
        c.S7 = e.ReadU32(c.SP + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92, c.S7);
        c.S6 = e.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88, c.S6);
        c.S5 = e.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84, c.S5);
        c.S4 = e.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80, c.S4);
        c.S3 = e.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76, c.S3);
        c.S2 = e.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72, c.S2);
        c.S1 = e.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
        c.S0 = e.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        t = c.SP;
        c.SP = c.SP + 104u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)104), c.SP, t);
    }
}
