/*
 * Advances one object whose fields sit at fixed offsets from the pointer passed in A1, and queues
 * a sprite for it when its state byte equals 3. Each call adds the words at 16 and 20 into the
 * words at 8 and 12, and can set the state byte to 255 from the new high halves. For state 3 it
 * runs a countdown at 36 whose expiry seeds fields 44, 28 and 24, feeds object halves to
 * func_80012B8C and func_8001468C, and eases the words at 16 and 20 toward the pair func_8001468C
 * leaves in the stack frame. It then fills a block at SP+16 and passes it to GsSortFlipSprite,
 * with the caller's A0 as the second argument. When Pgxp.CpuTracking is set, each register or
 * memory step is mirrored to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    /// <summary>
    /// Takes the object pointer in A1 and a value in A0 that is held in S3 and later handed on
    /// unchanged as A1 to GsSortFlipSprite. S0 through S3 and RA come back with their entry values,
    /// and SP is restored to its entry value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104DFC(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory, before
        // any register or stack change.
        var mem = (PSMemory)m;
        uint spBefore = c.SP;
        // The 88-byte frame holds the saved registers at 64 to 80, two out-parameter halfwords at
        // 56 and 58, and the argument block built from SP+16 up to SP+43.
        c.SP = unchecked(c.SP - 88u);
        // Each of these guarded calls repeats the step just done for PGXP precision tracking,
        // naming registers by number: 29 is SP, 31 is RA, 16 to 19 are S0 to S3, 2 and 3 are V0
        // and V1, and 4 to 7 are A0 to A3.
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, unchecked((short)(-88)), c.SP, spBefore);
        }
        // S0 to S3 and RA are saved first because this method reuses them across its three calls
        // and must hand them back unchanged.
        mem.WriteU32(unchecked(c.SP + 76u), c.S3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(19, unchecked(c.SP + 76u), c.S3);
        }
        c.S3 = c.A0;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(19, 4, c.S3);
        }
        mem.WriteU32(unchecked(c.SP + 64u), c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(16, unchecked(c.SP + 64u), c.S0);
        }
        // From here on S0 is the object base, and every field below is addressed as an offset from
        // it.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Move(16, 5, c.S0);
        }
        mem.WriteU32(unchecked(c.SP + 80u), c.RA);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(31, unchecked(c.SP + 80u), c.RA);
        }
        mem.WriteU32(unchecked(c.SP + 72u), c.S2);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(18, unchecked(c.SP + 72u), c.S2);
        }
        mem.WriteU32(unchecked(c.SP + 68u), c.S1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(17, unchecked(c.SP + 68u), c.S1);
        }
        c.V0 = mem.ReadU32((uint)(c.S0 + 8u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, unchecked(c.S0 + 8u), c.V0);
        }
        c.A0 = mem.ReadU32((uint)(c.S0 + 16u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(4, unchecked(c.S0 + 16u), c.A0);
        }
        c.V1 = mem.ReadU32((uint)(c.S0 + 12u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, unchecked(c.S0 + 12u), c.V1);
        }
        c.A1 = mem.ReadU32((uint)(c.S0 + 20u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(5, unchecked(c.S0 + 20u), c.A1);
        }
        // Word 8 becomes word 8 plus word 16, and word 12 becomes word 12 plus word 20, both with
        // 32-bit wraparound. For example, 0x00400000 plus 0x00010000 gives 0x00410000, so the
        // upper half goes from 64 to 65.
        uint lhs = c.V0;
        uint rhs = c.A0;
        c.V0 = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
        }
        lhs = c.V1;
        rhs = c.A1;
        c.V1 = unchecked(lhs + rhs);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
        }
        mem.WriteU32(unchecked(c.S0 + 8u), c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, unchecked(c.S0 + 8u), c.V0);
        }
        // S1 is the signed halfword at offset 10, which lies inside the word just stored at offset
        // 8. It keeps that value until the epilogue and later supplies the first halfword written
        // at SP+20.
        c.S1 = (uint)((short)mem.ReadU16((uint)(c.S0 + 10u)));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(17, unchecked(c.S0 + 10u), c.S1);
        }
        uint source = c.V1;
        // S2 is the top 16 bits of the new word-12 value, sign-extended. For example, 0xFFF00000
        // gives -16.
        c.S2 = (uint)(((int)source) >> 16);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sra(18, 3, 16, c.S2, source);
        }
        source = c.S1;
        // Signed compare: S1 = -31 sets V0 to 1, while S1 = -30 sets it to 0.
        c.V0 = ((int)source < -30 ? 1u : 0u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slti(2, 17, unchecked((short)(-30)), c.V0, source);
        }
        // Both arms store the new word 12. Byte 0 is set to 255 only when S1 is at least -30 and
        // S2 is negative, for example S1 = 0 and S2 = -1.
        if (c.V0 != 0)
        {
            mem.WriteU32(unchecked(c.S0 + 12u), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, unchecked(c.S0 + 12u), c.V1);
            }
        }
        else
        {
            mem.WriteU32(unchecked(c.S0 + 12u), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, unchecked(c.S0 + 12u), c.V1);
            }
            if ((int)c.S2 >= 0)
            {
                c.V0 = 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            else
            {
                c.V0 = 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU8(c.S0, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0, c.V0);
                }
            }
        }
        // Byte 0 is read after the possible 255 store, so that store makes this test fail. Any
        // state other than 3 skips straight to the epilogue with no calls made.
        c.V1 = mem.ReadU8(c.S0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 3u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 == c.V0)
        {
            // Word 36 acts as a countdown. A zero or negative value is left in memory as it is, a
            // value above 1 is stored back one lower (5 becomes 4), and exactly 1 is stored as 0
            // and runs the seeding steps.
            c.V0 = mem.ReadU32((uint)(c.S0 + 36u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, unchecked(c.S0 + 36u), c.V0);
            }
            if ((int)c.V0 <= 0)
            {
                source = c.V0;
                c.V0 = unchecked(source - 1u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, source);
                }
            }
            else
            {
                source = c.V0;
                c.V0 = unchecked(source - 1u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, source);
                }
                if (c.V0 != 0)
                {
                    mem.WriteU32(unchecked(c.S0 + 36u), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, unchecked(c.S0 + 36u), c.V0);
                    }
                }
                else
                {
                    mem.WriteU32(unchecked(c.S0 + 36u), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, unchecked(c.S0 + 36u), c.V0);
                    }
                    c.RA = 0x80104E88u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // RA is set to the matching return address before the call. The low 7 bits r
                    // of the returned V0 give word 44 = r + r/2 + 64, which lies between 64 and
                    // 254. For example, r = 100 gives 100 + 50 + 64 = 214.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    source = c.V0;
                    c.V0 = source & 127u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)127, c.V0, source);
                    }
                    source = c.V0;
                    c.V1 = source >> 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(3, 2, 1, c.V1, source);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = unchecked(lhs + rhs);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    }
                    source = c.V0;
                    c.V0 = unchecked(source + 64u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, (short)64, c.V0, source);
                    }
                    mem.WriteU32(unchecked(c.S0 + 44u), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, unchecked(c.S0 + 44u), c.V0);
                    }
                    // Word 28 becomes -32 and word 24 becomes 1. Word 24 later drives A3 and the
                    // byte at SP+30.
                    c.V0 = 0xFFFFFFE0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(unchecked(c.S0 + 28u), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, unchecked(c.S0 + 28u), c.V0);
                    }
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(unchecked(c.S0 + 24u), c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, unchecked(c.S0 + 24u), c.V0);
                    }
                }
            }
            // Arguments for func_80012B8C are the signed halves at 10 and 14, the signed half at
            // 44, and the half at 28. A1 and A3 are then each shifted by 64 and wrapped to a
            // signed 16-bit value.
            c.A0 = (uint)((short)mem.ReadU16((uint)(c.S0 + 10u)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, unchecked(c.S0 + 10u), c.A0);
            }
            c.A1 = (uint)((short)mem.ReadU16((uint)(c.S0 + 14u)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(5, unchecked(c.S0 + 14u), c.A1);
            }
            c.A2 = (uint)((short)mem.ReadU16((uint)(c.S0 + 44u)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(6, unchecked(c.S0 + 44u), c.A2);
            }
            // The unsigned read is still sign-extended by the shift pair below. With word 28 at
            // -32, the half 0xFFE0 plus 64 is 0x10020, and shifting left 16 and then arithmetic
            // right 16 yields 32.
            c.A3 = mem.ReadU16((uint)(c.S0 + 28u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(7, unchecked(c.S0 + 28u), c.A3);
            }
            source = c.A1;
            c.A1 = unchecked(source + 64u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 5, (short)64, c.A1, source);
            }
            source = c.A1;
            c.A1 = source << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(5, 5, 16, c.A1, source);
            }
            source = c.A1;
            c.A1 = (uint)(((int)source) >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(5, 5, 16, c.A1, source);
            }
            source = c.A3;
            c.A3 = unchecked(source + 64u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(7, 7, (short)64, c.A3, source);
            }
            source = c.A3;
            c.A3 = source << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(7, 7, 16, c.A3, source);
            }
            source = c.A3;
            c.A3 = (uint)(((int)source) >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(7, 7, 16, c.A3, source);
            }
            c.RA = 0x80104ED8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // The low 16 bits of the result are stored at offset 4 and, sign-extended, become A0
            // for func_8001468C. For example, 0x0001FFFE yields 0xFFFE stored and -2 in A0.
            CastlevaniaChronicles_main.func_80012B8C(c, m);
            source = c.V0;
            c.A0 = source << 16;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(4, 2, 16, c.A0, source);
            }
            source = c.A0;
            c.A0 = (uint)(((int)source) >> 16);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(4, 4, 16, c.A0, source);
            }
            // A1 and A2 point at the halfwords SP+56 and SP+58, which are read back after
            // func_8001468C returns.
            source = c.SP;
            c.A1 = unchecked(source + 56u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 29, (short)56, c.A1, source);
            }
            source = c.SP;
            c.A2 = unchecked(source + 58u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(6, 29, (short)58, c.A2, source);
            }
            // The result halfword is stored before the next call, because V0 is not read again
            // until it is reloaded from memory after that call.
            mem.WriteU16(unchecked(c.S0 + 4u), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, unchecked(c.S0 + 4u), c.V0);
            }
            c.RA = 0x80104EF0u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            CastlevaniaChronicles_main.func_8001468C(c, m);
            // Each of words 16 and 20 becomes (31 × old + h) >> 5, arithmetic, where h is the
            // signed halfword read from SP+56 or SP+58 respectively. The words move a
            // thirty-second of the way toward h each call. For example, old 0 and h 64 give 2, and
            // old 320 and h 0 give 310.
            c.V0 = mem.ReadU32((uint)(c.S0 + 16u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, unchecked(c.S0 + 16u), c.V0);
            }
            c.V1 = mem.ReadU32((uint)(c.S0 + 20u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, unchecked(c.S0 + 20u), c.V1);
            }
            c.A0 = mem.ReadU32((uint)(c.S0 + 16u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, unchecked(c.S0 + 16u), c.A0);
            }
            c.A1 = mem.ReadU32((uint)(c.S0 + 20u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, unchecked(c.S0 + 20u), c.A1);
            }
            source = c.V0;
            c.V0 = source << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 5, c.V0, source);
            }
            source = c.V1;
            c.V1 = source << 5;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 5, c.V1, source);
            }
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(2, 2, 4, c.V0, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.A1;
            c.V1 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sub(3, 3, 5, c.V1, lhs, rhs);
            }
            c.A0 = (uint)((short)mem.ReadU16((uint)(c.SP + 56u)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(4, unchecked(c.SP + 56u), c.A0);
            }
            c.A1 = (uint)((short)mem.ReadU16((uint)(c.SP + 58u)));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(5, unchecked(c.SP + 58u), c.A1);
            }
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.A1;
            c.V1 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 5, c.V1, lhs, rhs);
            }
            source = c.V0;
            c.V0 = (uint)(((int)source) >> 5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(2, 2, 5, c.V0, source);
            }
            // Word 40 counts calls that reach state 3. Its incremented value is stored before the
            // test, so the table step runs when the new count is a multiple of 4, for example when
            // 3 becomes 4.
            c.A0 = mem.ReadU32((uint)(c.S0 + 40u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, unchecked(c.S0 + 40u), c.A0);
            }
            source = c.V1;
            c.V1 = (uint)(((int)source) >> 5);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sra(3, 3, 5, c.V1, source);
            }
            mem.WriteU32(unchecked(c.S0 + 16u), c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, unchecked(c.S0 + 16u), c.V0);
            }
            mem.WriteU32(unchecked(c.S0 + 20u), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, unchecked(c.S0 + 20u), c.V1);
            }
            source = c.A0;
            c.A0 = unchecked(source + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(4, 4, (short)1, c.A0, source);
            }
            mem.WriteU32(unchecked(c.S0 + 40u), c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, unchecked(c.S0 + 40u), c.A0);
            }
            source = c.A0;
            c.A0 = source & 3u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(4, 4, (ushort)3, c.A0, source);
            }
            if (c.A0 != 0)
            {
                source = c.SP;
                c.A0 = unchecked(source + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, source);
                }
            }
            else
            {
                source = c.SP;
                c.A0 = unchecked(source + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, source);
                }
                // V1 is the byte-table address 0x80107548. Both arms leave A0 as SP+16, the
                // argument block pointer.
                c.V1 = 0x80100000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                c.A0 = mem.ReadU32((uint)(c.S0 + 32u));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, unchecked(c.S0 + 32u), c.A0);
                }
                source = c.V1;
                c.V1 = unchecked(source + 30024u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, (short)30024, c.V1, source);
                }
                c.V0 = c.A0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 4, c.V0);
                }
                lhs = c.A0;
                rhs = c.V1;
                c.A0 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(4, 4, 3, c.A0, lhs, rhs);
                }
                source = c.V0;
                c.V0 = unchecked(source + 1u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, source);
                }
                // Byte 1 receives the table entry at the index held in word 32 before the step,
                // and word 32 then advances modulo 4. For example, index 3 loads table[3] and
                // stores 0.
                c.V1 = mem.ReadU8(c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                source = c.V0;
                c.V0 = source & 3u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(2, 2, (ushort)3, c.V0, source);
                }
                mem.WriteU32(unchecked(c.S0 + 32u), c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, unchecked(c.S0 + 32u), c.V0);
                }
                mem.WriteU8(unchecked(c.S0 + 1u), (byte)c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(unchecked(c.S0 + 1u), c.V1);
                }
                source = c.SP;
                c.A0 = unchecked(source + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, source);
                }
            }
            // A1 for GsSortFlipSprite is the value this method received in A0.
            c.A1 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 19, c.A1);
            }
            // Byte 2 is kept in V1 for the word built at SP+16.
            c.V1 = mem.ReadU8(unchecked(c.S0 + 2u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 7u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The constants 7, 976, 0, 0 and 0 go into halfwords 28, 32, 34, 40 and 42 of the
            // frame. The constant 11 becomes A2 for GsSortFlipSprite.
            mem.WriteU16(unchecked(c.SP + 28u), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, unchecked(c.SP + 28u), c.V0);
            }
            c.V0 = 976u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.A2 = 11u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            mem.WriteU16(unchecked(c.SP + 42u), (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, unchecked(c.SP + 42u), 0u);
            }
            mem.WriteU16(unchecked(c.SP + 40u), (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, unchecked(c.SP + 40u), 0u);
            }
            mem.WriteU16(unchecked(c.SP + 32u), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, unchecked(c.SP + 32u), c.V0);
            }
            mem.WriteU16(unchecked(c.SP + 34u), (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, unchecked(c.SP + 34u), 0u);
            }
            source = c.V1;
            // The first word of the block is byte 2 shifted left 23 with bit 6 set. For example,
            // byte 2 = 1 gives 0x00800040.
            c.V1 = source << 23;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 23, c.V1, source);
            }
            source = c.V1;
            c.V1 = source | 64u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(3, 3, (ushort)64, c.V1, source);
            }
            mem.WriteU32(unchecked(c.SP + 16u), c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, unchecked(c.SP + 16u), c.V1);
            }
            // A3 for GsSortFlipSprite is word 24, which the countdown seeding sets to 1.
            c.A3 = mem.ReadU32((uint)(c.S0 + 24u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(7, unchecked(c.S0 + 24u), c.A3);
            }
            c.V1 = mem.ReadU8(unchecked(c.S0 + 1u));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            // Halfwords 20 and 22 are S1 − 8 and S2 − 8, truncated to 16 bits. For example, S1 =
            // 100 and S2 = -16 store 92 and -24.
            source = c.S1;
            c.V0 = unchecked(source - 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 17, unchecked((short)(-8)), c.V0, source);
            }
            mem.WriteU16(unchecked(c.SP + 20u), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, unchecked(c.SP + 20u), c.V0);
            }
            source = c.S2;
            c.V0 = unchecked(source - 8u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 18, unchecked((short)(-8)), c.V0, source);
            }
            mem.WriteU16(unchecked(c.SP + 22u), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, unchecked(c.SP + 22u), c.V0);
            }
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Byte 31 is cleared, and halfwords 24 and 26 both receive 16.
            mem.WriteU8(unchecked(c.SP + 31u), (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(unchecked(c.SP + 31u), 0u);
            }
            mem.WriteU16(unchecked(c.SP + 24u), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, unchecked(c.SP + 24u), c.V0);
            }
            mem.WriteU16(unchecked(c.SP + 26u), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, unchecked(c.SP + 26u), c.V0);
            }
            // Byte 30 is ((byte 1 + 3 × word 24) << 4), truncated to 8 bits. For example, byte 1 =
            // 2 and word 24 = 1 give 5 << 4 = 80, while a sum of 16 or more wraps.
            source = c.A3;
            c.V0 = source << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 7, 1, c.V0, source);
            }
            lhs = c.V0;
            rhs = c.A3;
            c.V0 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
            }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            }
            source = c.V1;
            c.V1 = source << 4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(3, 3, 4, c.V1, source);
            }
            mem.WriteU8(unchecked(c.SP + 30u), (byte)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(unchecked(c.SP + 30u), c.V1);
            }
            c.RA = 0x80104FE8u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // RA holds the return address, A0 points at the block at SP+16, A1 is the caller's A0,
            // A2 is 11 and A3 is word 24.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }
        // Both the skip path and the sprite path rejoin here, reloading RA and S0 to S3 from the
        // frame and releasing its 88 bytes.
        c.RA = mem.ReadU32((uint)(c.SP + 80u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(31, unchecked(c.SP + 80u), c.RA);
        }
        c.S3 = mem.ReadU32((uint)(c.SP + 76u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(19, unchecked(c.SP + 76u), c.S3);
        }
        c.S2 = mem.ReadU32((uint)(c.SP + 72u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(18, unchecked(c.SP + 72u), c.S2);
        }
        c.S1 = mem.ReadU32((uint)(c.SP + 68u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(17, unchecked(c.SP + 68u), c.S1);
        }
        c.S0 = mem.ReadU32((uint)(c.SP + 64u));
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(16, unchecked(c.SP + 64u), c.S0);
        }
        spBefore = c.SP;
        c.SP = unchecked(c.SP + 88u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(29, 29, (short)88, c.SP, spBefore);
        }
    }
}
