/*
 * Sets up the fields of a record whose address arrives in A0. Each routine works on the registers
 * in a CpuContext and on PSMemory, and copies each register or memory step to PgxpCpu when
 * Pgxp.CpuTracking is on. func_8010F2C4 sets fixed byte and halfword fields, then passes the
 * record and a global word to func_8010F220. func_8010F220 clears a 64-byte block, fills +5 and
 * +86 to +100 using two results of CastlevaniaChronicles_main.func_80014754, and returns; its
 * caller then advances that global word modulo 4. func_8010F330 writes the same small fields with
 * other constants and fills +88 to +100 from +104 and +108 instead. Calls follow MIPS conventions:
 * arguments go in A0/A1, results come back in V0, and S0/S1/RA are saved in a stack frame below SP
 * and restored before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// func_8010F220 takes the record address in A0 and a value in A1 that ends up at record+96. It
    /// keeps them in S0 and S1 so they survive the two calls to func_80014754, which is why S0, S1
    /// and RA are stored in the 32-byte frame first and reloaded at the end.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010F220(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint addr = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) {
            // PGXP register numbers follow MIPS numbering: 29 is SP, 16 and 17 are S0 and S1, 4
            // and 5 are A0 and A1, 2 and 3 are V0 and V1, and 31 is RA.
            PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, addr);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        }
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 5, c.S1);
        }
        // Loop state: A1 counts passes from 0, A0 is an offset starting at 32, and V1 is a pointer
        // starting at the record; A0 and V1 both step by 4.
        c.A1 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A0 = 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        c.V1 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(3, 16, c.V1);
        }
        mem.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 24, c.RA);
        }
        // Each pass clears two words, record+116+4i through V1 and record+148+4i through S0+A0,
        // for i = 0..7, so eight passes cover record+116 to record+179. For i = 7, V1 is record+28
        // and V0 is record+60, giving stores at +144 and +176.
        while (true) {
            // Polling at the top of each pass gives pending interrupts a chance to run once per
            // pass.
            Interrupts.Poll(c, m);
            addr = c.S0;
            c.V0 = (uint)((int)c.S0 + (int)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2, 16, 4, c.V0, addr, c.A0);
            }
            addr = c.A0;
            c.A0 = c.A0 + 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, unchecked((short)4), c.A0, addr);
            }
            mem.WriteU32(c.V1 + 116u, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V1 + 116u, 0);
            }
            addr = c.A1;
            c.A1 = c.A1 + 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(5, 5, unchecked((short)1), c.A1, addr);
            }
            mem.WriteU32(c.V0 + 116u, 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.V0 + 116u, 0);
            }
            addr = c.A1;
            // The count is checked after A1 is incremented, so the body runs exactly eight times
            // before the break.
            c.V0 = (uint)((int)c.A1 < (int)8 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 5, unchecked((short)8), c.V0, addr);
            }
            if (c.V0 == 0) {
                break;
            }
            addr = c.V1;
            c.V1 = c.V1 + 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, addr);
            }
        }
        addr = c.V1;
        c.V1 = c.V1 + 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, unchecked((short)4), c.V1, addr);
        }
        // RA is set to the value a MIPS call from this site would leave, which the callee may save
        // and restore.
        c.RA = 2148594284u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80014754(c, m);
        addr = c.V0;
        // Only the low six bits of the first result are kept, so record+5 gets a value in 0..63.
        c.V0 = c.V0 & 63;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, unchecked((ushort)63), c.V0, addr);
        }
        mem.WriteU8(c.S0 + 5u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
        }
        c.V0 = 192u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // record+86 gets the fixed halfword 192.
        mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
        }
        c.RA = 2148594304u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80014754(c, m);
        addr = c.V0;
        // The low byte of the second result, shifted left by 8, forms the first part of record+88;
        // for example, a result of 0x1234 gives 0x34 << 8 = 13312.
        c.V0 = c.V0 & 255;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, addr);
        }
        addr = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 8, c.V0, addr);
        }
        c.V1 = 2147876864u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3, c.V1);
        }
        // A0 gets a signed 16-bit value read from a fixed global address, and sign extension lets
        // a negative value reduce record+88.
        c.A0 = (uint)(short)mem.ReadU16(c.V1 - 28088);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(4, c.V1 - 28088, c.A0);
        }
        // record+92 receives the constant 55296, record+96 the caller's A1, and record+100 zero.
        c.V1 = (0u | (uint)(55296 & 0xFFFF));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(3, 0, unchecked((ushort)55296), c.V1, 0u);
        }
        // This first store to record+88 is replaced below by the sum with the shifted global
        // halfword.
        mem.WriteU32(c.S0 + 88u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
        }
        mem.WriteU32(c.S0 + 92u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
        }
        mem.WriteU32(c.S0 + 96u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.S0 + 96u, c.S1);
        }
        mem.WriteU32(c.S0 + 100u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.S0 + 100u, 0);
        }
        addr = c.A0;
        c.A0 = c.A0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(4, 4, 8, c.A0, addr);
        }
        addr = c.V0;
        // record+88 ends as (low byte of second result << 8) + (global halfword << 8); with low
        // byte 0x34 and halfword 3, that is 13312 + 768 = 14080.
        c.V0 = (uint)((int)c.V0 + (int)c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, addr, c.A0);
        }
        mem.WriteU32(c.S0 + 88u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
        }
        // These reloads restore the caller's RA, S1 and S0 before SP moves back up, matching the
        // saves at entry.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 24, c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        addr = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, addr);
        }
        return;
    }

    /// <summary>
    /// func_8010F2C4 writes fixed values into several byte and halfword fields of the record in A0.
    /// It then has func_8010F220 stamp the record with the current value of a global word, and
    /// advances that word.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010F2C4(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint addr = c.SP;
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, addr);
        }
        c.V0 = 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        // The halfwords at +22 and +24 both get 8; byte +4 then gets 1, and bytes +2, +11, +3 and
        // +6 get 0.
        mem.WriteU16(c.A0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A0 + 22u, c.V0);
        }
        mem.WriteU16(c.A0 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A0 + 24u, c.V0);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // S0 holds the upper half of the global's address. It is callee-saved, so the same base
        // still reaches the global after func_8010F220 returns.
        c.S0 = 2148663296u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(16, c.S0);
        }
        mem.WriteU8(c.A0 + 4u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0);
        }
        mem.WriteU8(c.A0 + 2u, (byte)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 2u, 0);
        }
        mem.WriteU8(c.A0 + 11u, (byte)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 11u, 0);
        }
        mem.WriteU8(c.A0 + 3u, (byte)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 3u, 0);
        }
        mem.WriteU8(c.A0 + 6u, (byte)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 6u, 0);
        }
        // The global word is read into A1 so that func_8010F220 copies its current value into
        // record+96 before it is advanced.
        c.A1 = mem.ReadU32(c.S0 - 28280);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S0 - 28280, c.A1);
        }
        mem.WriteU16(c.A0 + 18u, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.A0 + 18u, 0);
        }
        mem.WriteU16(c.A0 + 20u, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.A0 + 20u, 0);
        }
        mem.WriteU16(c.A0 + 84u, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.A0 + 84u, 0);
        }
        c.RA = 2148594444u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // A0 still holds the record address here because nothing above changes it, so
        // func_8010F220 works on the same record.
        func_8010F220(c, m);
        // The global is read again after the call instead of reusing A1, because func_8010F220
        // uses A1 as its loop counter and leaves it at 8.
        c.V0 = mem.ReadU32(c.S0 - 28280);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 - 28280, c.V0);
        }
        c.RA = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        addr = c.V0;
        // The new counter value is (old + 1) & 3. For old = 6 this gives 7 & 3 = 3, and
        // the result is never above 3.
        c.V1 = 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        addr = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, addr);
        }
        addr = c.V1;
        c.V1 = (uint)(int)(addr & c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Bitwise(3, 3, 2, c.V1, addr, c.V0);
        }
        // Storing the masked value makes calls that find the global at 0..3 stamp 0, 1, 2, 3 in
        // turn, as long as nothing else writes it.
        mem.WriteU32(c.S0 - 28280, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 - 28280, c.V1);
        }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        addr = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)24), c.SP, addr);
        }
        return;
    }

    /// <summary>
    /// func_8010F330 is a leaf that builds no stack frame and calls nothing. It sets the same small
    /// fields as func_8010F2C4 with other constants, and fills +88 to +100 directly instead of
    /// through func_8010F220.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010F330(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // The words at +104 and +108 are read first and later copied to +88 and +92.
        c.V1 = mem.ReadU32(c.A0 + 104u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.A0 + 104u, c.V1);
        }
        c.A1 = mem.ReadU32(c.A0 + 108u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.A0 + 108u, c.A1);
        }
        c.V0 = 4294967248u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Only the low 16 bits of V0 are stored, so +18 gets 0xFFD0, which reads back as -48 when
        // loaded as a signed halfword.
        mem.WriteU16(c.A0 + 18u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A0 + 18u, c.V0);
        }
        c.V0 = 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // The same 24 goes to the halfwords at +20, +22 and +24.
        mem.WriteU16(c.A0 + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A0 + 20u, c.V0);
        }
        mem.WriteU16(c.A0 + 22u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A0 + 22u, c.V0);
        }
        mem.WriteU16(c.A0 + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.A0 + 24u, c.V0);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU8(c.A0 + 4u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 4u, c.V0);
        }
        c.V0 = 222;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU8(c.A0 + 2u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 2u, c.V0);
        }
        // V0 is loaded with 2 here but stored to +3 only after the zero writes to +84 and +5.
        c.V0 = 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.A0 + 84u, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.A0 + 84u, 0);
        }
        mem.WriteU8(c.A0 + 5u, (byte)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 5u, 0);
        }
        mem.WriteU8(c.A0 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 3u, c.V0);
        }
        // Unlike func_8010F220, this zeroes both +96 and +100 and leaves the 64-byte block at +116
        // as it is.
        mem.WriteU32(c.A0 + 96u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.A0 + 96u, 0);
        }
        mem.WriteU32(c.A0 + 100u, 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.A0 + 100u, 0);
        }
        mem.WriteU32(c.A0 + 88u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.A0 + 88u, c.V1);
        }
        mem.WriteU32(c.A0 + 92u, c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(5, c.A0 + 92u, c.A1);
        }
        return;
    }
}
