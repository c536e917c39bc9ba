/*
 * Builds a sprite description in a stack block at SP+16 from a table of three-byte entries and
 * coordinates held in the caller's frame. It passes that block to GsSortFlipSprite with A1 = S7
 * and A2 = 13, then restores RA, FP and S0–S7 and pops a 240-byte frame. func_8010A034_stage8
 * fills every field itself, reading the table at S4 and storing the constant 88.
 * func_8010A148_stage8 starts partway through the same sequence, reads the table at S3 and stores
 * 96 instead. Both rely on the caller's frame: the index word at S0+136, halfwords at SP+184 and
 * SP+188, and saved registers at SP+200..236.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Full path: every field of the SP+16 block is written here before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010A034_stage8(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            // Only when the byte at S0+6 is 1 is S2 reloaded; otherwise S2 keeps the caller's
            // value, and that value is still added to x below.
            c.V0 = e.ReadU8(c.S0 + 6);
            // Byte loads carry no precise PGXP value, so the register's tracking is invalidated
            // rather than recorded.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 == c.V1)
            {
                c.V0 = e.ReadU32(c.S0 + 136);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 136, c.V0);
                c.T2 = e.ReadU32(c.SP + 192);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 192, c.T2);
                // Address = word at SP+192 plus the index at S0+136; the byte there is
                // sign-extended, so 0xFD gives S2 = -3.
                uint pga = c.T2, pgb = c.V0;
                c.V0 = pga + pgb;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 10, 2, c.V0, pga, pgb);
                c.S2 = (uint)(int)(sbyte)e.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
            }
            // V1 is still 1 on both paths, so the halfword at SP+34 is always 1 here; the low 16
            // bits of S1 go to SP+32.
            e.WriteU16(c.SP + 32, (ushort)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 32, c.S1);
            e.WriteU16(c.SP + 34, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34, c.V1);
            c.V1 = e.ReadU32(c.S0 + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 136, c.V1);
            // Index*3 is computed as (i<<1)+i because entries are three bytes wide: index 5 gives
            // offset 15, so this reads S4+15, and the next two reads take S4+16 and S4+17. The
            // index is reloaded from S0+136 before each use.
            uint pgc = c.V1; c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, pgc);
            uint pgd = c.V0, pge = c.V1; c.V0 = pgd + pge;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgd, pge);
            uint pgf = c.S4, pgg = c.V0; c.V0 = pgf + pgg;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, pgf, pgg);
            c.V0 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A0 points at the block that all following stores fill, so every store must finish
            // before the call.
            uint pgh = c.SP; c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, pgh);
            e.WriteU8(c.SP + 30, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V1 = e.ReadU32(c.S0 + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 136, c.V1);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            uint pgi = c.V1; c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, pgi);
            uint pgj = c.V0, pgk = c.V1; c.V0 = pgj + pgk;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgj, pgk);
            uint pgl = c.S4, pgm = c.V0; c.V0 = pgl + pgm;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, pgl, pgm);
            c.A2 = e.ReadU8(c.V0 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.V0 = e.ReadU16(c.SP + 184);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 184, c.V0);
            c.V1 = e.ReadU16(c.SP + 188);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 188, c.V1);
            // x = halfword at SP+184 plus S2, e.g. 40 + (-3) = 37, kept to 16 bits at SP+20; y =
            // halfword at SP+188 minus 8, e.g. 100 becomes 92, at SP+22.
            uint pgn = c.V0, pgo = c.S2; c.V0 = pgn + pgo;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, pgn, pgo);
            uint pgp = c.V1; c.V1 = c.V1 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-8, c.V1, pgp);
            e.WriteU16(c.SP + 20, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            e.WriteU16(c.SP + 22, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            e.WriteU8(c.SP + 31, (byte)(c.A2));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A2);
            c.V1 = e.ReadU32(c.S0 + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 136, c.V1);
            // A2 = 13 is the third argument, loaded before the third table byte replaces V1.
            c.A2 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint pgq = c.V1; c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, pgq);
            uint pgr = c.V0, pgs = c.V1; c.V0 = pgr + pgs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgr, pgs);
            uint pgt = c.S4, pgu = c.V0; c.V0 = pgt + pgu;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 2, c.V0, pgt, pgu);
            c.V1 = e.ReadU8(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // The third table byte is widened to 16 bits at SP+24, and the constant 88 goes to
            // SP+26.
            c.V0 = 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 26, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            e.WriteU16(c.SP + 24, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24, c.V1);
            // RA is set as a call would set it; the reload from SP+236 replaces it right after the
            // call returns.
            c.RA = 0x8010A17Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // Restores RA, FP and S7 down to S0 from SP+236..200, then releases the 240-byte
            // frame, so SP must be at the same base as on entry.
            c.RA = e.ReadU32(c.SP + 236);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 236, c.RA);
            c.FP = e.ReadU32(c.SP + 232);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 232, c.FP);
            c.S7 = e.ReadU32(c.SP + 228);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 228, c.S7);
            c.S6 = e.ReadU32(c.SP + 224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 224, c.S6);
            c.S5 = e.ReadU32(c.SP + 220);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 220, c.S5);
            c.S4 = e.ReadU32(c.SP + 216);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 216, c.S4);
            c.S3 = e.ReadU32(c.SP + 212);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 212, c.S3);
            c.S2 = e.ReadU32(c.SP + 208);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 208, c.S2);
            c.S1 = e.ReadU32(c.SP + 204);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 204, c.S1);
            c.S0 = e.ReadU32(c.SP + 200);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 200, c.S0);
            uint pgv = c.SP; c.SP = c.SP + 240;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)240, c.SP, pgv);
        }

        /// <summary>
        /// Later entry into the same sequence: V1 must already hold y and A2 the second table byte.
        /// The fields at SP+20, SP+30 and SP+32..35 are not written here and must already be set by
        /// the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010A148_stage8(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            // Finishes the y and second-byte stores from the registers as passed in.
            e.WriteU16(c.SP + 22, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            e.WriteU8(c.SP + 31, (byte)(c.A2));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A2);
            c.V1 = e.ReadU32(c.S0 + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 136, c.V1);
            c.A2 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint pgw = c.V1; c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, pgw);
            uint pgx = c.V0, pgy = c.V1; c.V0 = pgx + pgy;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgx, pgy);
            // Same three-byte indexing by the word at S0+136, but against the table at S3 instead
            // of S4.
            uint pgz = c.S3, phb = c.V0; c.V0 = pgz + phb;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, pgz, phb);
            c.V1 = e.ReadU8(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // 96 is stored where the other path stores 88.
            c.V0 = 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 26, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            e.WriteU16(c.SP + 24, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24, c.V1);
            c.RA = 0x8010A17Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // Same epilogue as above: restores the saved registers and releases the 240-byte
            // frame.
            c.RA = e.ReadU32(c.SP + 236);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 236, c.RA);
            c.FP = e.ReadU32(c.SP + 232);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 232, c.FP);
            c.S7 = e.ReadU32(c.SP + 228);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 228, c.S7);
            c.S6 = e.ReadU32(c.SP + 224);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 224, c.S6);
            c.S5 = e.ReadU32(c.SP + 220);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 220, c.S5);
            c.S4 = e.ReadU32(c.SP + 216);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 216, c.S4);
            c.S3 = e.ReadU32(c.SP + 212);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 212, c.S3);
            c.S2 = e.ReadU32(c.SP + 208);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 208, c.S2);
            c.S1 = e.ReadU32(c.SP + 204);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 204, c.S1);
            c.S0 = e.ReadU32(c.SP + 200);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 200, c.S0);
            uint phc = c.SP; c.SP = c.SP + 240;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)240, c.SP, phc);
        }
    }
}
