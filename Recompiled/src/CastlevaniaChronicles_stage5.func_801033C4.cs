/*
 * Updates one object whose address arrives in A0. It counts the halfword timer at offset 114 down
 * by 2, with a floor of 0. When the byte at offset 8 is set, it also stamps a fixed 9-by-9 pattern
 * into a byte grid and clears a field in matching entries of a table of 180-byte records. The grid
 * position comes from the timer through rsin and rcos plus the object's words at 104 and 108; it
 * is stored in the object at offsets 88 and 92 before the copy loops read it back. S0, S1 and RA
 * are saved in a 120-byte stack frame and restored at the end, and each register step is mirrored
 * into PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801033C4(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            uint p = c.SP;
            // Reserves 120 bytes: offsets 104, 108 and 112 hold the saved S0, S1 and RA, and
            // offsets 16 to 96 hold the 81-byte pattern buffer used below.
            c.SP = c.SP - 120u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-120, c.SP, p);
            // S1 is saved before it is overwritten with the object pointer, so the caller's S1
            // survives; from here on S1 is the object base for the whole function.
            e.WriteU32(c.SP + 108u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 108u, c.S1);
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            e.WriteU32(c.SP + 112u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 112u, c.RA);
            e.WriteU32(c.SP + 104u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 104u, c.S0);
            // The timer is read zero-extended, reduced by 2 and stored back; shifting left by 16
            // moves bit 15 into the sign position, so the test sees the stored 16-bit value as
            // signed. Example: 1 becomes 0xFFFF, tests negative and is reset to 0; 0 becomes
            // 0xFFFE and is also reset to 0.
            c.V0 = e.ReadU16(c.S1 + 114u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 114u, c.V0);
            { uint p_ = c.V0; c.V0 = c.V0 - 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-2, c.V0, p_); }
            e.WriteU16(c.S1 + 114u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 114u, c.V0);
            { uint p_ = c.V0; c.V0 = c.V0 << 16; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, p_); }
            if ((int)c.V0 < 0) {
                // After this floor the stored timer lies in 0..0x7FFF, which the final signed
                // non-zero test relies on.
                e.WriteU16(c.S1 + 114u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 114u, 0u);
            }
            // When the byte at offset 8 is zero, nothing else happens: the function only ticks the
            // timer and returns.
            c.V0 = e.ReadU8(c.S1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0u) {
                uint v = c.SP;
                // Calls func_80046350 with the buffer address SP+16, 0 and 81 in A0..A2; 81 is the
                // 9×9 size that the copy loops below walk with a row stride of 9.
                c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, v);
                c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                c.A2 = 81u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 2148545560u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80046350(c, m);
                // S0 gets its upper half here and its lower half after the byte writes; it holds
                // the multiplier for both the rsin and rcos results and is read after each call,
                // so it must stay intact across them.
                c.S0 = 2454257664u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Sets 19 cells of the 9×9 buffer to 1 (offset minus 16 gives the cell, row = cell
                // / 9, column = cell % 9): cells 10–16 fill row 1 at columns 1 to 7, and the pairs
                // 19/25 through 64/70 mark columns 1 and 7 on rows 2 to 7. Other cells keep
                // whatever the call above left in them.
                e.WriteU8(c.SP + 26u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26u, c.V0);
                e.WriteU8(c.SP + 27u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.V0);
                e.WriteU8(c.SP + 28u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28u, c.V0);
                e.WriteU8(c.SP + 29u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 29u, c.V0);
                e.WriteU8(c.SP + 30u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                e.WriteU8(c.SP + 31u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                e.WriteU8(c.SP + 32u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32u, c.V0);
                e.WriteU8(c.SP + 35u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35u, c.V0);
                e.WriteU8(c.SP + 41u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 41u, c.V0);
                e.WriteU8(c.SP + 44u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44u, c.V0);
                e.WriteU8(c.SP + 50u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 50u, c.V0);
                e.WriteU8(c.SP + 53u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 53u, c.V0);
                e.WriteU8(c.SP + 59u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59u, c.V0);
                e.WriteU8(c.SP + 62u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 62u, c.V0);
                e.WriteU8(c.SP + 68u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68u, c.V0);
                e.WriteU8(c.SP + 71u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71u, c.V0);
                e.WriteU8(c.SP + 77u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 77u, c.V0);
                e.WriteU8(c.SP + 80u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80u, c.V0);
                e.WriteU8(c.SP + 86u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 86u, c.V0);
                // The angle is the signed timer plus 768; the timer is re-read from memory because
                // A0 was used for the call arguments.
                c.A0 = (uint)(short)e.ReadU16(c.S1 + 114u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 114u, c.A0);
                uint x = c.S0;
                c.S0 = c.S0 | 9363u; if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, (ushort)9363, c.S0, x);
                uint y = c.A0;
                c.A0 = c.A0 + 768u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)768, c.A0, y);
                c.RA = 2148545660u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // rsin and rcos take the angle in A0 and leave their result in V0, which is all
                // this code reads from them.
                CastlevaniaChronicles_main.rsin(c, m);
                uint s = c.V0;
                uint z = c.S0;
                // Scales the sine: the HI word of the signed 64-bit product with S0 is added to
                // the sine and shifted right arithmetically by 5. The sign bit (0 or -1 from the
                // shift by 31) is then subtracted, so negative results round toward zero instead
                // of down.
                long aa = (long)(int)s * (long)(int)z;
                c.LO = (uint)aa;
                c.HI = (uint)(aa >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, s, z, true);
                // A0 is loaded with the same angle for rcos before HI is read, so both calls get
                // the same argument.
                c.A0 = (uint)(short)e.ReadU16(c.S1 + 114u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 114u, c.A0);
                uint ab = c.A0;
                c.A0 = c.A0 + 768u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)768, c.A0, ab);
                c.T4 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                uint ac = c.T4;
                uint b = c.V0;
                c.V1 = ac + b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 12, 2, c.V1, ac, b);
                uint af = c.V1;
                c.V1 = (uint)((int)c.V1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, af);
                uint ag = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, ag);
                uint ah = c.V1;
                uint ai = c.V0;
                c.V1 = ah - ai; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, ah, ai);
                uint aj = c.V1;
                // The horizontal value is offset by -64, shifted left by 8, added to the word at
                // offset 104 and stored at offset 88. Example: a scaled sine of 0 gives (0 - 64)
                // << 8 = -16384, so offset 88 becomes word 104 minus 16384.
                c.V1 = c.V1 - 64u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-64, c.V1, aj);
                c.V0 = e.ReadU32(c.S1 + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 104u, c.V0);
                uint ak = c.V1;
                c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, ak);
                uint al = c.V0;
                uint d = c.V1;
                c.V0 = al + d; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, al, d);
                e.WriteU32(c.S1 + 88u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88u, c.V0);
                c.RA = 2148545720u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.rcos(c, m);
                uint cp = c.V0;
                uint cs = c.S0;
                long ct = (long)(int)cp * (long)(int)cs;
                c.LO = (uint)ct;
                c.HI = (uint)(ct >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, cp, cs, true);
                // Sets up the copy loops: A2 is the buffer row 0..8, T0 the row's start offset in
                // the buffer (A2 × 9), T1 the buffer base, T3 the destination base, and T2 the
                // base for the stride halfword read in the inner loop.
                c.A2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.V1 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint cx = c.V1;
                c.T3 = c.V1 - 7088u; if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 3, (short)-7088, c.T3, cx);
                c.T2 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(10, c.T2);
                uint cy = c.SP;
                c.T1 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 29, (short)16, c.T1, cy);
                c.T0 = c.A2; if (Pgxp.CpuTracking) PgxpCpu.Move(8, 6, c.T0);
                c.T4 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
                uint cz = c.T4;
                uint da = c.V0;
                // Same scaling for the cosine but without the -64 offset; the result, shifted left
                // by 8, is added to the word at offset 108 and stored at offset 92.
                c.V1 = cz + da; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 12, 2, c.V1, cz, da);
                uint db = c.V1;
                c.V1 = (uint)((int)c.V1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, db);
                uint dc = c.V0;
                c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, dc);
                uint dd = c.V1;
                uint de = c.V0;
                c.V1 = dd - de; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, dd, de);
                c.V0 = e.ReadU32(c.S1 + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 108u, c.V0);
                uint df = c.V1;
                c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, df);
                uint dg = c.V0;
                uint h = c.V1;
                c.V0 = dg + h; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dg, h);
                e.WriteU32(c.S1 + 92u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 92u, c.V0);
                // Outer loop over buffer rows. Interrupts.Poll at the top of each pass, as in
                // every loop here, lets the runtime service interrupts during the copy.
                while (true) {
                    Interrupts.Poll(c, m);
                    // Destination row = word 92 divided by 2048, plus A2. For negative values,
                    // adding 2047 before the arithmetic shift makes the division round toward
                    // zero: -1 gives (-1 + 2047) >> 11 = 0 instead of -1, and 10240 gives 5.
                    c.V0 = e.ReadU32(c.S1 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                    if ((int)c.V0 < 0) {
                        uint di = c.V0;
                        c.V0 = c.V0 + 2047u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2047, c.V0, di);
                    }
                    uint dj = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, dj);
                    uint dk = c.V0;
                    uint dl = c.A2;
                    c.V0 = dk + dl; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, dk, dl);
                    uint dm = c.V0;
                    // Only rows whose signed index is below 20 are copied; a row that fails the
                    // test still advances A2 and T0.
                    c.V0 = (uint)((int)c.V0 < 20 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)20, c.V0, dm);
                    if (c.V0 != 0u) {
                        // Inner loop over columns, A1 from 0 to 8, with A3 fixed at the row's
                        // buffer offset.
                        c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                        c.A3 = c.T0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 8, c.A3);
                        do {
                            Interrupts.Poll(c, m);
                            c.V0 = e.ReadU32(c.S1 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                            if ((int)c.V0 < 0) {
                                uint dn = c.V0;
                                c.V0 = c.V0 + 2047u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)2047, c.V0, dn);
                            }
                            uint do_ = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 11, c.V0, do_);
                            // The halfword read here is the destination's row stride; the LO word
                            // of row × stride gives the start of that row. It is re-read for every
                            // column, as is word 92.
                            c.V1 = e.ReadU16(c.T2 - 27884u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T2 - 27884u, c.V1);
                            uint dp = c.V0;
                            uint dq = c.A2;
                            c.V0 = dp + dq; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, dp, dq);
                            uint dr = c.V0;
                            uint ds = c.V1;
                            long dt = (long)(int)dr * (long)(int)ds;
                            c.LO = (uint)dt;
                            c.HI = (uint)(dt >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, dr, ds, true);
                            // Column base = word 88 divided by 2048, rounded toward zero the same
                            // way; in the negative branch the first shift result is overwritten by
                            // the rounded one.
                            c.A0 = e.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
                            c.V1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                            if ((int)c.A0 >= 0) {
                                uint du = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 11, c.V0, du);
                            } else {
                                uint dv = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 11, c.V0, dv);
                                uint dw = c.A0;
                                c.A0 = c.A0 + 2047u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2047, c.A0, dw);
                                uint dx = c.A0;
                                c.V0 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 11, c.V0, dx);
                            }
                            uint dy = c.V1;
                            uint dz = c.V0;
                            // Destination = row × stride + column base + A1, plus T3, minus 4;
                            // source = buffer base T1 + A3 + A1. One byte is copied per column, so
                            // a full row moves 9 bytes.
                            c.V0 = dy + dz; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, dy, dz);
                            uint ea = c.V0;
                            uint eb = c.A1;
                            c.V0 = ea + eb; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, ea, eb);
                            uint ec = c.A3;
                            uint ed = c.A1;
                            c.V1 = ec + ed; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 7, 5, c.V1, ec, ed);
                            uint ee = c.A1;
                            c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, ee);
                            uint ef = c.T1;
                            uint eg = c.V1;
                            c.V1 = ef + eg; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 9, 3, c.V1, ef, eg);
                            c.V1 = e.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            uint eh = c.V0;
                            uint ei = c.T3;
                            c.V0 = eh + ei; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 11, c.V0, eh, ei);
                            e.WriteU8(c.V0 - 4u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 4u, c.V1);
                            uint ej = c.A1;
                            // The column loop ends once A1 reaches 9.
                            c.V0 = (uint)((int)c.A1 < 9 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)9, c.V0, ej);
                        } while (c.V0 != 0u);
                    }
                    uint ek = c.A2;
                    // Advances to the next buffer row and ends after row 8; T0 steps by 9 so that
                    // it keeps pointing at the start of the current row.
                    c.A2 = c.A2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, ek);
                    uint el = c.A2;
                    c.V0 = (uint)((int)c.A2 < 9 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)9, c.V0, el);
                    if (c.V0 == 0u) break;
                    uint em = c.T0;
                    c.T0 = c.T0 + 9u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)9, c.T0, em);
                }
                uint en = c.T0;
                c.T0 = c.T0 + 9u; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, (short)9, c.T0, en);
                // The timer is read again as signed; because of the floor applied earlier, only a
                // positive value runs the table scan.
                c.V0 = (uint)(short)e.ReadU16(c.S1 + 114u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 114u, c.V0);
                if (c.V0 != 0u) {
                    // Scans 84 records of 180 bytes, starting 22456 below the base in V0. A record
                    // whose byte at +1 equals 34 (A2) and whose byte at +8 equals 1 (A0) has its
                    // word at +128 set to 0; all other records are left alone.
                    c.A1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                    c.A2 = 34u; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.A0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint eo = c.V0;
                    c.V1 = c.V0 - 22456u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-22456, c.V1, eo);
                    while (true) {
                        Interrupts.Poll(c, m);
                        c.V0 = e.ReadU8(c.V1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == c.A2) {
                            c.V0 = e.ReadU8(c.V1 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == c.A0) {
                                e.WriteU32(c.V1 + 128u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 128u, 0u);
                            }
                        }
                        uint ep = c.A1;
                        // A1 counts records; the scan ends after the 84th, and V1 steps 180 bytes
                        // to the next record.
                        c.A1 = c.A1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, ep);
                        uint eq = c.A1;
                        c.V0 = (uint)((int)c.A1 < 84 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)84, c.V0, eq);
                        if (c.V0 == 0u) break;
                        uint er = c.V1;
                        c.V1 = c.V1 + 180u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, er);
                    }
                    uint es = c.V1;
                    c.V1 = c.V1 + 180u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, es);
                }
            }
            // Restores the saved RA, S1 and S0 and releases the 120-byte frame in reverse order of
            // the prologue, so the caller gets back its S0, S1 and RA unchanged.
            c.RA = e.ReadU32(c.SP + 112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 112u, c.RA);
            c.S1 = e.ReadU32(c.SP + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 108u, c.S1);
            c.S0 = e.ReadU32(c.SP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 104u, c.S0);
            uint et = c.SP;
            c.SP = c.SP + 120u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)120, c.SP, et);
        }

    }
}
