/*
 * Draws a row of seven 16×16 sprites chosen by a row number read from the second argument. It
 * first copies two constant tables from fixed addresses into the stack frame: a 33-byte table of
 * 3-byte texture entries to SP+56, and a 126-byte table of six 21-byte rows to SP+96. It then
 * calls func_80028638 with two words from the second argument and the addresses SP+224 and SP+228,
 * and reads halfwords back from those two slots as a base position. For each of the seven 3-byte
 * entries in the chosen row, it fills a sprite record at SP+16 and submits it through
 * GsSortFastSprite with the first argument and priority 13.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010AB90(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        // Each lettered local holds a register's value from just before it is overwritten, so that
        // the PGXP tracker receives the old operand alongside the new result.
        uint dw, dx, dy, dz, ea, eb, ec, ed, fb, fc, fd, fe, gy, gz, ha, hb, hc, hd, he, hf, hg, hh, hi, hj, hk, hl, hm;
        uint hn, ho, hp, hq, hr, hs, ht, hu, hv, hw, hx, hy, hz, ia, ib, ic, id, ie, if__, ig, ih, ii, ij, ik, il, im, in_, io, ip, iq, ir, is_, it, iu, iv, iw, ix, iy, iz, ja, jb;
        dw = c.SP;
        // The 264-byte frame holds the sprite record at SP+16, the 33-byte table at SP+56, the
        // 126-byte table at SP+96, the two halfword slots at SP+224 and SP+228, and saved S0–S6
        // and RA at SP+232 through SP+260.
        c.SP = c.SP - 264u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-264), c.SP, dw);
        e.WriteU32(c.SP + 256u, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 256u, c.S6);
        // S6 keeps the first argument for the whole call, because it is passed again as A1 to
        // every GsSortFastSprite call in the draw loop.
        c.S6 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(22, 4, c.S6);
        e.WriteU32(c.SP + 232u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 232u, c.S0);
        // S0 keeps the second argument only until the row number and the two words for
        // func_80028638 have been read, after which it becomes a per-entry offset.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        dx = c.SP;
        c.A0 = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)56, c.A0, dx);
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        dy = c.V0;
        c.V1 = c.V0 + 3112u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)3112, c.V1, dy);
        dz = c.V1;
        // The low two bits of the source address select between a word-load copy and an lwl/lwr
        // copy that handles any byte alignment. 3112 is a multiple of 4, so the word-load path at
        // L_8010ABB4 is the one that runs.
        c.V0 = c.V1 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)3, c.V0, dz);
        e.WriteU32(c.SP + 260u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 260u, c.RA);
        e.WriteU32(c.SP + 252u, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 252u, c.S5);
        e.WriteU32(c.SP + 248u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 248u, c.S4);
        e.WriteU32(c.SP + 244u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 244u, c.S3);
        e.WriteU32(c.SP + 240u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 240u, c.S2);
        if (c.V0 == 0) {
            goto L_8010ABB4;
        }
        e.WriteU32(c.SP + 236u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 236u, c.S1);
        ea = c.V1;
        // V0 marks the end 32 bytes past the start. Each pass moves 16 bytes and the loop exits
        // when V1 reaches V0, so it makes exactly two passes.
        c.V0 = c.V1 + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)32, c.V0, ea);
        L_8010AAC4:
        Interrupts.Poll(c, m);
        // Each ReadWordLeft/ReadWordRight pair builds one full word from a possibly unaligned
        // address. PGXP has no precise value for such loads, so it is told to invalidate the
        // register.
        c.T1 = e.ReadWordLeft(c.T1, c.V1 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.V1 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = e.ReadWordLeft(c.T2, c.V1 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = e.ReadWordRight(c.T2, c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = e.ReadWordLeft(c.T3, c.V1 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = e.ReadWordRight(c.T3, c.V1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = e.ReadWordLeft(c.T4, c.V1 + 15u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = e.ReadWordRight(c.T4, c.V1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        e.WriteWordLeft(c.A0 + 3u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
        e.WriteWordRight(c.A0 + 0u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0u, c.T1);
        e.WriteWordLeft(c.A0 + 7u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
        e.WriteWordRight(c.A0 + 4u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
        e.WriteWordLeft(c.A0 + 11u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
        e.WriteWordRight(c.A0 + 8u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
        e.WriteWordLeft(c.A0 + 15u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4);
        e.WriteWordRight(c.A0 + 12u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
        fb = c.V1;
        c.V1 = c.V1 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, fb);
        if (c.V1 == c.V0) {
            goto L_8010AB84;
        }
        fc = c.A0;
        c.A0 = c.A0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, fc);
        goto L_8010AAC4;
        L_8010AB84:
        fd = c.A0;
        // A0 is still advanced on the exit path so that it points at byte 32 of the destination
        // for the single-byte copy at L_8010AED0.
        c.A0 = c.A0 + 16u;
        if (!(Pgxp.CpuTracking)) goto L_8010AED0;
        PgxpCpu.Addi(4, 4, (short)16, c.A0, fd);
        goto L_8010AED0;
        L_8010ABB4:
        e.WriteU32(c.SP + 236u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 236u, c.S1);
        fe = c.V1;
        // This uses the same two-pass, 16-byte loop as the unaligned path, but with plain word
        // loads and stores.
        c.V0 = c.V1 + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)32, c.V0, fe);
        L_8010ABC8:
        Interrupts.Poll(c, m);
        c.T1 = e.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
        c.T2 = e.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 4u, c.T2);
        c.T3 = e.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 8u, c.T3);
        c.T4 = e.ReadU32(c.V1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 12u, c.T4);
        e.WriteU32(c.A0, (uint)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);
        e.WriteU32(c.A0 + 4u, (uint)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 4u, c.T2);
        e.WriteU32(c.A0 + 8u, (uint)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 8u, c.T3);
        e.WriteU32(c.A0 + 12u, (uint)c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 12u, c.T4);
        gy = c.V1;
        c.V1 = c.V1 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, gy);
        if (c.V1 == c.V0) {
            goto L_8010ABEC;
        }
        gz = c.A0;
        c.A0 = c.A0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, gz);
        goto L_8010ABC8;
        L_8010ABEC:
        ha = c.A0;
        c.A0 = c.A0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, ha);
        L_8010AED0:
        c.T1 = (uint)(sbyte)e.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        e.WriteU8(c.A0, (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T1);
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        hb = c.V0;
        // The second table starts 36 bytes after the first, at the fixed base plus 3148, which is
        // also a multiple of 4. Its copy is split the same way into aligned and unaligned loops.
        c.V1 = c.V0 + 3148u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)3148, c.V1, hb);
        hc = c.V1;
        c.V0 = c.V1 & 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)3, c.V0, hc);
        if (c.V0 == 0) {
            goto L_8010ABF8;
        }
        hd = c.SP;
        c.A0 = c.SP + 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)96, c.A0, hd);
        hf = c.V1;
        // The end mark 112 bytes ahead gives seven 16-byte passes. The remaining 14 bytes are
        // moved by the shared tail at L_8010AD8C.
        c.V0 = c.V1 + 112u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)112, c.V0, hf);
        L_8010AC14:
        Interrupts.Poll(c, m);
        c.T1 = e.ReadWordLeft(c.T1, c.V1 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.V1 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = e.ReadWordLeft(c.T2, c.V1 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = e.ReadWordRight(c.T2, c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = e.ReadWordLeft(c.T3, c.V1 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = e.ReadWordRight(c.T3, c.V1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = e.ReadWordLeft(c.T4, c.V1 + 15u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        c.T4 = e.ReadWordRight(c.T4, c.V1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        e.WriteWordLeft(c.A0 + 3u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
        e.WriteWordRight(c.A0 + 0u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0u, c.T1);
        e.WriteWordLeft(c.A0 + 7u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
        e.WriteWordRight(c.A0 + 4u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
        e.WriteWordLeft(c.A0 + 11u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
        e.WriteWordRight(c.A0 + 8u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
        e.WriteWordLeft(c.A0 + 15u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T4);
        e.WriteWordRight(c.A0 + 12u, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
        hi = c.V1;
        c.V1 = c.V1 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, hi);
        if (c.V1 == c.V0) {
            goto L_8010ACA4;
        }
        hj = c.A0;
        c.A0 = c.A0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, hj);
        goto L_8010AC14;
        L_8010ACA4:
        ja = c.A0;
        c.A0 = c.A0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, ja);
        jb = c.SP;
        // A2 is set to SP+224 on both paths before they join, because the tail flows straight into
        // the func_80028638 call that takes it as its third argument.
        c.A2 = c.SP + 224u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)224, c.A2, jb);
        goto L_8010AD8C;
        L_8010ABF8:
        he = c.SP;
        c.A0 = c.SP + 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)96, c.A0, he);
        hk = c.V1;
        c.V0 = c.V1 + 112u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)112, c.V0, hk);
        L_8010ACC8:
        Interrupts.Poll(c, m);
        c.T1 = e.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1, c.T1);
        c.T2 = e.ReadU32(c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 4u, c.T2);
        c.T3 = e.ReadU32(c.V1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 8u, c.T3);
        c.T4 = e.ReadU32(c.V1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1 + 12u, c.T4);
        e.WriteU32(c.A0, (uint)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0, c.T1);
        e.WriteU32(c.A0 + 4u, (uint)c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 4u, c.T2);
        e.WriteU32(c.A0 + 8u, (uint)c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 8u, c.T3);
        e.WriteU32(c.A0 + 12u, (uint)c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0 + 12u, c.T4);
        hg = c.V1;
        c.V1 = c.V1 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, hg);
        if (c.V1 == c.V0) {
            goto L_8010ACD0;
        }
        hh = c.A0;
        c.A0 = c.A0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, hh);
        goto L_8010ACC8;
        L_8010ACD0:
        hl = c.A0;
        c.A0 = c.A0 + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16, c.A0, hl);
        hm = c.SP;
        c.A2 = c.SP + 224u;
        if (!(Pgxp.CpuTracking)) goto L_8010AD8C;
        PgxpCpu.Addi(6, 29, (short)224, c.A2, hm);
        L_8010AD8C:
        c.T1 = e.ReadWordLeft(c.T1, c.V1 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.V1 + 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = e.ReadWordLeft(c.T2, c.V1 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = e.ReadWordRight(c.T2, c.V1 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = e.ReadWordLeft(c.T3, c.V1 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = e.ReadWordRight(c.T3, c.V1 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T4 = (uint)(sbyte)e.ReadU8(c.V1 + 12u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
        e.WriteWordLeft(c.A0 + 3u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T1);
        e.WriteWordRight(c.A0 + 0u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0u, c.T1);
        e.WriteWordLeft(c.A0 + 7u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T2);
        e.WriteWordRight(c.A0 + 4u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T2);
        e.WriteWordLeft(c.A0 + 11u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T3);
        e.WriteWordRight(c.A0 + 8u, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T3);
        e.WriteU8(c.A0 + 12u, (byte)c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T4);
        c.T1 = (uint)(sbyte)e.ReadU8(c.V1 + 13u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        e.WriteU8(c.A0 + 13u, (byte)c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 13u, c.T1);
        // The call's arguments are the words at offsets 88 and 92 of the second argument, with A2
        // = SP+224 and A3 = SP+228. Only the halfwords later read from those two stack slots are
        // used after the call returns.
        c.A0 = e.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
        c.A1 = e.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        hn = c.SP;
        c.A3 = c.SP + 228u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)228, c.A3, hn);
        c.RA = 2148576600u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The byte at offset 9 of the second argument chooses one of the six rows in the 126-byte
        // table.
        c.A1 = e.ReadU8(c.S0 + 9u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
        ho = c.A1;
        // Values of 6 and above fall back to row 0 in the branch below; for example, 7 uses row 0
        // and 3 uses row 3. Both branches load 64 into V0.
        c.V0 = (uint)((int)c.A1 < 6 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)6, c.V0, ho);
        if (c.V0 == 0) {
            goto L_8010AE08;
        }
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        goto L_8010AE0C;
        L_8010AE08:
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A1 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        L_8010AE0C:
        e.WriteU32(c.SP + 16u, (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
        c.S4 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
        hp = c.SP;
        c.S3 = c.SP + 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, (short)96, c.S3, hp);
        hq = c.A1;
        // This shift-and-add sequence computes 21 × A1 as ((A1 × 4 + A1) × 4) + A1. For row 3 it
        // gives (15 × 4) + 3 = 63, the offset of that row within the table at SP+96.
        c.V0 = c.A1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 2, c.V0, hq);
        hr = c.V0;
        hs = c.A1;
        c.V0 = hr + hs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, hr, hs);
        ht = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, ht);
        hu = c.V0;
        hv = c.A1;
        c.S5 = hu + hv;
        if (Pgxp.CpuTracking) PgxpCpu.Add(21, 2, 5, c.S5, hu, hv);
        hw = c.S5;
        // S1 and S2 index byte 0 and byte 2 of the current 3-byte entry within the row, S0 counts
        // 0, 3, 6 and so on for byte 1, and S4 counts the sprites drawn.
        c.S2 = c.S5 + 2u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 21, (short)2, c.S2, hw);
        c.S1 = c.S5;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 21, c.S1);
        c.S0 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
        hx = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, hx);
        L_8010ADB0:
        Interrupts.Poll(c, m);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        // The arguments for the upcoming GsSortFastSprite call are the first argument as A1 and
        // the constant 13 as A2. A0 stays at the sprite record, SP+16.
        c.A2 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        hy = c.S3;
        hz = c.S1;
        c.V0 = hy + hz;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 17, c.V0, hy, hz);
        ia = c.S3;
        ib = c.S2;
        c.T0 = ia + ib;
        if (Pgxp.CpuTracking) PgxpCpu.Add(8, 19, 18, c.T0, ia, ib);
        ic = c.S2;
        c.S2 = c.S2 + 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)3, c.S2, ic);
        // Byte 0 of the row entry is an index into the 33-byte table, scaled by 3. For example,
        // index 4 selects SP+56+12, and its three bytes supply the fields at SP+30, SP+31 and
        // SP+28.
        c.V1 = e.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        id = c.S1;
        c.S1 = c.S1 + 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)3, c.S1, id);
        ie = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, ie);
        if__ = c.V0;
        ig = c.V1;
        c.V0 = if__ + ig;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, if__, ig);
        ih = c.SP;
        c.V1 = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)56, c.V1, ih);
        ii = c.V1;
        ij = c.V0;
        c.V1 = ii + ij;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ii, ij);
        c.A3 = e.ReadU8(c.V1 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        // The halfwords at SP+32 and SP+34 get the constants 992 and 8 on every pass. In the
        // GsSPRITE layout that GsSortFastSprite reads, these are the cx and cy fields.
        c.V0 = 992u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        // Byte 2 of the texture entry goes into the 16-bit tpage field at SP+28. Bytes 0 and 1 go
        // into u and v at SP+30 and SP+31.
        e.WriteU16(c.SP + 28u, (ushort)c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 28u, c.A3);
        c.V0 = e.ReadU8(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        ik = c.S4;
        c.S4 = c.S4 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)1, c.S4, ik);
        e.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        il = c.S5;
        c.V0 = c.S5 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 21, (short)1, c.V0, il);
        im = c.S0;
        in_ = c.V0;
        // This sums to 21 × row + 1 + 3k, the address offset of byte 1 of entry k, where k counts
        // up from 0. For row 3 and k = 2 the offset is 63 + 1 + 6 = 70.
        c.V0 = im + in_;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, im, in_);
        c.V1 = e.ReadU8(c.V1 + 1u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        io = c.S3;
        ip = c.V0;
        c.V0 = io + ip;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, io, ip);
        e.WriteU8(c.SP + 31u, (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
        c.V1 = e.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = e.ReadU16(c.SP + 224u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 224u, c.V0);
        iq = c.S0;
        c.S0 = c.S0 + 3u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)3, c.S0, iq);
        ir = c.V0;
        is_ = c.V1;
        // x at SP+20 is the halfword at SP+224 minus byte 1 of the row entry. For example, a base
        // of 100 and a byte of 20 give x = 80.
        c.V0 = ir - is_;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, ir, is_);
        e.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        c.V1 = e.ReadU8(c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The width and height fields at SP+24 and SP+26 are both set to 16 on every pass.
        e.WriteU16(c.SP + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        e.WriteU16(c.SP + 26u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
        c.V0 = e.ReadU16(c.SP + 228u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 228u, c.V0);
        it = c.V1;
        // y at SP+22 is the halfword at SP+228 plus byte 2 of the row entry minus 64. For example,
        // a base of 50 and a byte of 70 give y = 56.
        c.V1 = c.V1 - 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-64), c.V1, it);
        iu = c.V0;
        iv = c.V1;
        c.V0 = iu + iv;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, iu, iv);
        e.WriteU16(c.SP + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
        c.RA = 2148576824u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // GsSortFastSprite registers the record at SP+16 with the first argument at priority 13.
        // The record is reused on the next pass, so all of its fields except the first word are
        // written again before each call.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        iw = c.S4;
        // S4 was incremented before this compare, so the loop draws exactly seven sprites,
        // covering entries 0 through 6 of the row (7 × 3 = 21 bytes).
        c.V0 = (uint)((int)c.S4 < 7 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, (short)7, c.V0, iw);
        if (c.V0 == 0) {
            goto L_8010B010;
        }
        ix = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, ix);
        goto L_8010ADB0;
        L_8010B010:
        iy = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, iy);
        // The epilogue restores RA and S0–S6 from the same offsets where they were saved, then
        // releases the 264-byte frame. The A0 set just above is not used again within this
        // function.
        c.RA = e.ReadU32(c.SP + 260u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 260u, c.RA);
        c.S6 = e.ReadU32(c.SP + 256u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 256u, c.S6);
        c.S5 = e.ReadU32(c.SP + 252u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 252u, c.S5);
        c.S4 = e.ReadU32(c.SP + 248u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 248u, c.S4);
        c.S3 = e.ReadU32(c.SP + 244u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 244u, c.S3);
        c.S2 = e.ReadU32(c.SP + 240u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 240u, c.S2);
        c.S1 = e.ReadU32(c.SP + 236u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 236u, c.S1);
        c.S0 = e.ReadU32(c.SP + 232u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 232u, c.S0);
        iz = c.SP;
        c.SP = c.SP + 264u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)264, c.SP, iz);
    }
}
