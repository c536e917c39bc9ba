/*
 * Adds 104 to the signed word at S1+100 and, based on how the sign of that word changes and on a
 * 53248 limit applied to the word at S1+92, chooses one of several shared state blocks near
 * 0x80200000 before continuing elsewhere. The object pointer in S1, the value in A3 and the base
 * in T0 come in through the CpuContext registers, and results go out the same way, so each callee
 * sees the registers exactly as this code leaves them. Three exits call func_80109D6C,
 * func_80108184 or func_80109D98 and then return; the other paths merge at skip_11, which stores
 * the new counter and calls func_8010A6D4. Whenever Pgxp.CpuTracking is on, each register or
 * memory step is also reported to PgxpCpu so its shadow values stay in step with the registers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage5
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108B94(CpuContext c, IMemory m)
    {
        // All memory access goes through the PSMemory view of m; this explicit cast throws
        // InvalidCastException if m is some other IMemory implementation.
        var mem = (PSMemory)m;
        // Holds a register's value from before an operation overwrites it, so the PgxpCpu call can
        // be given both the input and the result.
        uint source;
        c.V1 = mem.ReadU32(c.S1 + 100);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.S1 + 100, c.V1);
        }
        // Negative counter path: the counter is moving up toward zero, and the code checks whether
        // this step crosses it.
        if ((int)c.V1 < 0)
        {
            c.A0 = 53248;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori(4, 0, (ushort)53248, c.A0, 0);
            }
            c.A1 = c.V1 + 104;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 3, (short)104, c.A1, c.V1);
            }
            // Turns A1 into its sign (-1, 0 or 1) in V1. For example, -300 gives A1 = -196, so V1
            // = -1 and control goes to skip_11. A value of -50 gives A1 = 54, so V1 = 1 and
            // control goes to the table at 0x801F0000-6820.
            if ((int)c.A1 < 0)
            {
                c.V1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
            }
            else
            {
                c.V1 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                // Overwrites the -1 loaded just above with 1 when A1 is positive and 0 when it is
                // zero.
                c.V1 = (uint)((0 < (int)c.A1) ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Slt(3, 0, 5, c.V1, 0, c.A1);
                }
            }
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // Only a result that is still negative skips the table setup; reaching zero or above
            // loads the table.
            if (c.V1 == c.V0)
            {
                c.V1 = 0x801F0000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                goto skip_11;
            }
            c.V1 = 0x801F0000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = c.V1 - 6820;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, (short)-6820, c.V0, c.V1);
            }
            goto addr80108D34;
        }
        // Non-negative counter path. A0 holds the limit 53248, used both in the comparison and, if
        // the word is over the limit, as the value stored back into S1+92.
        c.A0 = 53248;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Ori(4, 0, (ushort)53248, c.A0, 0);
        }
        c.V0 = mem.ReadU32(c.S1 + 92);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(2, c.S1 + 92, c.V0);
        }
        source = c.V0;
        // Signed comparison, so a word at S1+92 that reads as negative counts as below the limit.
        c.V0 = (uint)(((int)c.A0 < (int)c.V0) ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 4, 2, c.V0, c.A0, source);
        }
        // At or below the limit, only the next counter value is computed, and the sign test at the
        // merge below decides the rest.
        if (c.V0 == 0)
        {
            c.A1 = c.V1 + 104;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 3, (short)104, c.A1, c.V1);
            }
        }
        else
        {
            c.A1 = c.V1 + 104;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(5, 3, (short)104, c.A1, c.V1);
            }
            c.V0 = mem.ReadU32(c.S1 + 116);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 116, c.V0);
            }
            // Clamps the word at S1+92 to 53248 and clears the counter before either sub-path
            // runs. The next value in A1 is never stored on these paths.
            mem.WriteU32(c.S1 + 92, c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(4, c.S1 + 92, c.A0);
            }
            mem.WriteU32(c.S1 + 100, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(0, c.S1 + 100, 0);
            }
            source = c.V0;
            // Bit 0x20 of the word at S1+116 chooses between resetting state through func_80109D6C
            // and the bit-8 check below.
            c.V0 = c.V0 & 32;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)32, c.V0, source);
            }
            if (c.V0 == 0)
            {
                mem.WriteU32(c.S1 + 96, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S1 + 96, 0);
                }
            }
            else
            {
                mem.WriteU32(c.S1 + 96, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S1 + 96, 0);
                }
                c.V0 = 0x80200000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // Clears a halfword and a byte in the shared block before the table pointer is
                // replaced.
                mem.WriteU16(c.V0 - 19530, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.V0 - 19530, 0);
                }
                c.V0 = 0x80200000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = 0x801F0000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                mem.WriteU8(c.V0 - 19483, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.V0 - 19483, 0);
                }
                c.V0 = c.V1 - 6844;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, (short)-6844, c.V0, c.V1);
                }
                c.A2 = 0x80200000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(6, c.A2);
                }
                c.A1 = 0x80200000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }
                // A0 = 4 and V0 = the first byte of the selected block are left in registers for
                // func_80109D6C.
                c.A0 = 4;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                // Publishes pointer 0x801F0000-6844 to the shared slot at 0x80200000-19524. Other
                // paths fill the same slot with -6820 or -6816.
                mem.WriteU32(c.A2 - 19524, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A2 - 19524, c.V0);
                }
                c.V0 = mem.ReadU8(c.V1 - 6844);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                c.V1 = 0x80200000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                mem.WriteU8(c.T0 - 19484, 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.T0 - 19484, 0);
                }
                // Calls the continuation and returns, so S1+100 stays zero on this path.
                func_80109D6C(c, m);
                return;
            }
            c.V0 = 0x80200000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            var address = c.V0 - 19512;
            // ReadU16 zero-extends, which does not affect the bit-8 test that follows.
            c.V0 = mem.ReadU16(address);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, address, c.V0);
            }
            source = c.V0;
            c.V0 = c.V0 & 8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)8, c.V0, source);
            }
            // With bit 8 set, only V0 = 2 is passed on, to func_80108184, and the shared pointer
            // slot is left unchanged.
            if (c.V0 != 0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                func_80108184(c, m);
                return;
            }
            c.V0 = 2;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.V1 = 0x801F0000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // Stores the low byte of V0 (2) at T0-19484.
            mem.WriteU8(c.T0 - 19484, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.T0 - 19484, c.V0);
            }
            c.V0 = c.V1 - 6816;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 3, (short)-6816, c.V0, c.V1);
            }
            c.A1 = 0x80200000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(5, c.A1);
            }
            c.A0 = 0x80200000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(4, c.A0);
            }
            // Selects the block at 0x801F0000-6816 by publishing its address to the shared slot.
            mem.WriteU32(c.A1 - 19524, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.A1 - 19524, c.V0);
            }
            c.V0 = mem.ReadU8(c.V1 - 6816);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            c.V1 = 0x80200000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // Clears the halfword at -19466 before it is read back as the entry index.
            mem.WriteU16(c.A0 - 19466, 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.A0 - 19466, 0);
            }
            source = c.V0;
            // Bit 0x80 of the block's first byte decides whether the byte at S1+6 is flipped.
            c.V0 = c.V0 & 128;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, (ushort)128, c.V0, source);
            }
            if (c.V0 == 0)
            {
                // The low 16 bits of A3 are stored at -19516 in both arms.
                mem.WriteU16(c.V1 - 19516, (ushort)c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(7, c.V1 - 19516, c.A3);
                }
            }
            else
            {
                mem.WriteU16(c.V1 - 19516, (ushort)c.A3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(7, c.V1 - 19516, c.A3);
                }
                c.V0 = mem.ReadU8(c.S1 + 6);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                source = c.V0;
                // Flips the byte between 0 and 1. A stored 0 becomes 1, and any nonzero value
                // becomes 0.
                c.V0 = (uint)((c.V0 < 1) ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, source);
                }
                mem.WriteU8(c.S1 + 6, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
                }
            }
            // Signed halfword read; this is the index into two-byte entries.
            c.V0 = (uint)(short)mem.ReadU16(c.A0 - 19466);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A0 - 19466, c.V0);
            }
            c.V1 = mem.ReadU32(c.A1 - 19524);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A1 - 19524, c.V1);
            }
            source = c.V0;
            // Doubles the index because each entry is two bytes.
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 1, c.V0, source);
            }
            // func_80109D98 receives index times two in V0 and the block pointer in V1.
            func_80109D98(c, m);
            return;
        }
        // A0 = sign of the new value (-1, 0 or 1), and V0 = 1 if the old value was positive. For
        // an old value of 0: A1 = 104, A0 = 1, V0 = 0, so the values differ and the table is
        // loaded. For 200: A1 = 304 and A0 = V0 = 1, so control skips. The values can also differ
        // if adding 104 wraps past int.MaxValue.
        if ((int)c.A1 < 0)
        {
            c.A0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
        }
        else
        {
            c.A0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(4, c.A0);
            }
            c.A0 = (uint)((0 < (int)c.A1) ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Slt(4, 0, 5, c.A0, 0, c.A1);
            }
        }
        c.V0 = (uint)((0 < (int)c.V1) ? 1 : 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Slt(2, 0, 3, c.V0, 0, c.V1);
        }
        if (c.A0 == c.V0)
        {
            c.V1 = 0x801F0000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            goto skip_11;
        }
        c.V1 = 0x801F0000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = c.V1 - 6820;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 3, (short)-6820, c.V0, c.V1);
        }
        // Shared table setup for both sign-change cases. V0 holds the pointer 0x801F0000-6820 and
        // V1 holds 0x801F0000.
        addr80108D34:
        c.A2 = 0x80200000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(6, c.A2);
        }
        c.A0 = 0x80200000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(4, c.A0);
        }
        // Publishes the selected block's address so the entry lookup below can read it back from
        // memory.
        mem.WriteU32(c.A2 - 19524, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A2 - 19524, c.V0);
        }
        c.V0 = mem.ReadU8(c.V1 - 6820);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        c.V1 = 0x80200000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // Resets the index halfword, as in the path above.
        mem.WriteU16(c.A0 - 19466, 0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.A0 - 19466, 0);
        }
        source = c.V0;
        c.V0 = c.V0 & 128;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, (ushort)128, c.V0, source);
        }
        // Same flag test and S1+6 flip as in the earlier block, applied here to the -6820 block.
        if (c.V0 == 0)
        {
            mem.WriteU16(c.V1 - 19516, (ushort)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(7, c.V1 - 19516, c.A3);
            }
        }
        else
        {
            mem.WriteU16(c.V1 - 19516, (ushort)c.A3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(7, c.V1 - 19516, c.A3);
            }
            c.V0 = mem.ReadU8(c.S1 + 6);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            source = c.V0;
            c.V0 = (uint)((c.V0 < 1) ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, source);
            }
            mem.WriteU8(c.S1 + 6, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
            }
        }
        c.V0 = (uint)(short)mem.ReadU16(c.A0 - 19466);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.A0 - 19466, c.V0);
        }
        c.V1 = mem.ReadU32(c.A2 - 19524);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A2 - 19524, c.V1);
        }
        source = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 1, c.V0, source);
        }
        source = c.V0;
        // Entry address = block pointer + index*2.
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, source, c.V1);
        }
        // The entry's first byte is widened into the halfword at 0x80200000-19532.
        c.A0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }
        c.V1 = 0x80200000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        mem.WriteU16(c.V1 - 19532, (ushort)c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(4, c.V1 - 19532, c.A0);
        }
        // The entry's second byte goes to the halfword at -19518.
        c.V1 = mem.ReadU8(c.V0 + 1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 0x80200000;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        mem.WriteU16(c.V0 - 19518, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.V0 - 19518, c.V1);
        }
        // Every path that reaches here stores the next value, old value + 104, at S1+100.
        skip_11:
        mem.WriteU32(c.S1 + 100, c.A1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(5, c.S1 + 100, c.A1);
        }
        // Final continuation, reached with the registers left as set above.
        func_8010A6D4(c, m);
    }
}
