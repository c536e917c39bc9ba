/*
 * Emulates two guest MIPS routines against a CpuContext register file and PlayStation memory, and
 * mirrors each guest instruction into PGXP shadow tracking when Pgxp.CpuTracking is on.
 * func_80106A54_stage8 fills a 180-byte record chosen by S3 in a table whose base is 2147876864
 * minus 22456. It copies and adjusts fields from the record at S2, calls func_80014754 twice and
 * func_80015C88 once, then restores saved registers and releases a 56-byte stack frame.
 * func_80106BE8_stage8 is a shorter exit from a frame with the same layout. Both expect the caller
 * to have saved registers at SP+32 and above.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
using static CastlevaniaChronicles_main;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Expects a 56-byte frame already pushed, with RA at SP+52 and S4 down to S0 at SP+48 down to
    /// SP+32. S2 points at a source record, S3 is a slot index, and the low bytes of S0 and S4 are
    /// field values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106A54_stage8(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        uint original = c.S3;
        uint original_;
        // The slot offset is S3*180, built with shifts and adds: 3*S3, then *15 (x<<4 minus x),
        // then *4. For S3 = 2: V1 = 6, V0 = 96 - 6 = 90, then 360, so S1 = base + 360.
        c.V1 = c.S3 << 1;

        if (Pgxp.CpuTracking) {
            // PGXP calls take MIPS register numbers (3 = V1, 19 = S3) plus the new and old values,
            // so the shadow state follows each instruction.
            PgxpCpu.Sll(3, 19, 1, c.V1, original);
        }

        // A Lui, then an Addi of -22456, forms the table base in A0.
        c.A0 = 2147876864u;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }

        original = c.A0;
        c.A0 = c.A0 - 22456;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, -22456, c.A0, original);
        }

        original = c.V1;
        original_ = c.S3;
        c.V1 = original + original_;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 19, c.V1, original, original_);
        }

        original = c.V1;
        c.V0 = c.V1 << 4;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 4, c.V0, original);
        }

        original = c.V0;
        original_ = c.V1;
        c.V0 = original - original_;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 3, c.V0, original, original_);
        }

        original = c.V0;
        c.V0 = c.V0 << 2;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, original);
        }

        original = c.V0;
        original_ = c.A0;
        c.S1 = original + original_;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(17, 2, 4, c.S1, original, original_);
        }

        c.V0 = 1;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }

        // The low bytes of S0 and S4 go to offsets 5 and 3, and the constant 1 goes to offset 2.
        // S0 must be stored here because it is overwritten with 131072 further down.
        e.WriteU8(c.S1 + 5, (byte)c.S0);

        if (Pgxp.CpuTracking) {
            // Byte stores only invalidate the shadow value at that address instead of tracking it.
            PgxpCpu.InvalidateMem(c.S1 + 5, c.S0);
        }

        e.WriteU8(c.S1 + 3, (byte)c.S4);

        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S1 + 3, c.S4);
        }

        e.WriteU8(c.S1 + 2, (byte)c.V0);

        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S1 + 2, c.V0);
        }

        // The source word at +88 is copied unchanged, while the word at +92 is copied less 8192.
        c.V0 = e.ReadU32(c.S2 + 88);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 88, c.V0);
        }

        e.WriteU32(c.S1 + 88, c.V0);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S1 + 88, c.V0);
        }

        c.V0 = e.ReadU32(c.S2 + 92);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S2 + 92, c.V0);
        }

        c.S0 = 131072;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(16, c.S0);
        }

        original = c.V0;
        c.V0 = c.V0 - 8192;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -8192, c.V0, original);
        }

        e.WriteU32(c.S1 + 92, c.V0);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S1 + 92, c.V0);
        }

        // Seeds the source record's +156 word with 131072 before the call. The word is read back
        // after the call, so anything func_80014754 leaves there is kept.
        e.WriteU32(c.S2 + 156, c.S0);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.S2 + 156, c.S0);
        }

        // RA is loaded with the guest return address, as a jal would do, so the callee sees the
        // same RA. The C# call itself returns normally.
        c.RA = 2148559528;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }

        func_80014754(c, m);
        c.V1 = e.ReadU32(c.S2 + 156);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S2 + 156, c.V1);
        }

        original = c.V0;
        // Only the low 16 bits of the call's V0 result are kept and ORed into the +156 word. The
        // merged word is written back to +156 and also to +100 of the new record.
        c.V0 = c.V0 & 65535;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 65535, c.V0, original);
        }

        original = c.V1;
        original_ = c.V0;
        c.V1 = original | original_;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(3, 3, 2, c.V1, original, original_);
        }

        e.WriteU32(c.S2 + 156, c.V1);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S2 + 156, c.V1);
        }

        e.WriteU32(c.S1 + 100, c.V1);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S1 + 100, c.V1);
        }

        // Repeats the same sequence: reseed +156 with 131072, call, merge the low 16 bits, and
        // store the result at +96 of the new record.
        e.WriteU32(c.S2 + 156, c.S0);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.S2 + 156, c.S0);
        }

        c.RA = 2148559556;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }

        func_80014754(c, m);
        c.V1 = e.ReadU32(c.S2 + 156);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S2 + 156, c.V1);
        }

        original = c.V0;
        c.V0 = c.V0 & 65535;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 65535, c.V0, original);
        }

        original = c.V1;
        original_ = c.V0;
        c.V1 = original | original_;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(3, 3, 2, c.V1, original, original_);
        }

        e.WriteU32(c.S2 + 156, c.V1);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S2 + 156, c.V1);
        }

        e.WriteU32(c.S1 + 96, c.V1);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S1 + 96, c.V1);
        }

        // Clears the byte at +9 of the new record.
        e.WriteU8(c.S1 + 9, 0);

        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S1 + 9, 0);
        }

        // The source byte at +6 is copied to the new record and also decides the branch below.
        c.V0 = e.ReadU8(c.S2 + 6);

        if (Pgxp.CpuTracking) {
            // Byte loads are not tracked, so the destination register's shadow value is dropped.
            PgxpCpu.Invalidate(2);
        }

        c.V1 = 1;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }

        e.WriteU8(c.S1 + 6, (byte)c.V0);

        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
        }

        original = c.V0;
        c.V0 = c.V0 & 255;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 255, c.V0, original);
        }

        // When that byte equals 1, the +88 word gains 4096. For any other value, the +96 word is
        // negated instead, as 0 - x wrapping as unsigned.
        if (c.V0 == c.V1) {
            c.V0 = e.ReadU32(c.S1 + 88);

            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 88, c.V0);
            }

            original = c.V0;
            c.V0 = c.V0 + 4096;

            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 4096, c.V0, original);
            }

            e.WriteU32(c.S1 + 88, c.V0);

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 88, c.V0);
            }
        } else {
            c.V0 = e.ReadU32(c.S1 + 96);

            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S1 + 96, c.V0);
            }

            original = 0;
            original_ = c.V0;
            c.V0 = original - original_;

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 0, 2, c.V0, original, original_);
            }

            e.WriteU32(c.S1 + 96, c.V0);

            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S1 + 96, c.V0);
            }
        }

        // Rebuilds the same slot address from S3 into V0. It matches S1 because neither S3 nor S1
        // changed in between. The halfword at +86 is then cleared.
        c.A0 = 2147876864u;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4, c.A0);
        }

        original = c.A0;
        c.A0 = c.A0 - 22456;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, -22456, c.A0, original);
        }

        original = c.S3;
        c.V1 = c.S3 << 1;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 19, 1, c.V1, original);
        }

        original = c.V1;
        original_ = c.S3;
        c.V1 = original + original_;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 19, c.V1, original, original_);
        }

        original = c.V1;
        c.V0 = c.V1 << 4;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 4, c.V0, original);
        }

        original = c.V0;
        original_ = c.V1;
        c.V0 = original - original_;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2, 2, 3, c.V0, original, original_);
        }

        original = c.V0;
        c.V0 = c.V0 << 2;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 2, c.V0, original);
        }

        original = c.V0;
        original_ = c.A0;
        c.V0 = original + original_;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, original, original_);
        }

        e.WriteU16(c.V0 + 86, 0);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.V0 + 86, 0);
        }

        // A0 = 4 is the argument passed to func_80015C88.
        c.A0 = 4;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }

        c.RA = 2148559684;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }

        func_80015C88(c, m);
        // Epilogue: reloads RA and S4 down to S0 from the frame and pops 56 bytes. This method
        // never allocated that frame, so it depends on the caller's layout.
        c.RA = e.ReadU32(c.SP + 52);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 52, c.RA);
        }

        c.S4 = e.ReadU32(c.SP + 48);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20, c.SP + 48, c.S4);
        }

        c.S3 = e.ReadU32(c.SP + 44);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19, c.SP + 44, c.S3);
        }

        c.S2 = e.ReadU32(c.SP + 40);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 40, c.S2);
        }

        c.S1 = e.ReadU32(c.SP + 36);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 36, c.S1);
        }

        c.S0 = e.ReadU32(c.SP + 32);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 32, c.S0);
        }

        original = c.SP;
        c.SP = c.SP + 56;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 56, c.SP, original);
        }
    }


    /// <summary>
    /// Exit path that reloads only S1 from SP+36 and S0 from SP+32, the same slots used above, then
    /// pops 56 bytes. RA and S2 to S4 are not reloaded here, so they keep whatever values they
    /// already hold.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106BE8_stage8(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        c.S1 = e.ReadU32(c.SP + 36);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 36, c.S1);
        }

        c.S0 = e.ReadU32(c.SP + 32);

        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 32, c.S0);
        }

        uint original = c.SP;
        c.SP = c.SP + 56;

        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 56, c.SP, original);
        }
    }
}
