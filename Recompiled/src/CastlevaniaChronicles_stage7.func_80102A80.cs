/*
 * Builds a parameter block on the stack, starting at SP+16, and passes it to func_80102B94. The
 * block is filled from two stack halfwords, from constants, from S4, and from three values derived
 * from the halfword at the address in S0. Those three values come from multiply-high steps with S3
 * and S5 followed by subtractions of 49 and 7 multiples. Each register or memory change is
 * mirrored into PgxpCpu, using MIPS register numbers, whenever PGXP.CpuTracking is set.
 */
using PGXP = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using static RecompOne.Runtime.Memory.PSMemory;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage7 {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80102A80(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
        // The interface is cast once to PSMemory for all reads and writes; an IMemory of any other
        // type makes this cast throw InvalidCastException.
        RecompOne.Runtime.Memory.PSMemory r = (RecompOne.Runtime.Memory.PSMemory)m;
        // s2 = 0
        c.S2 = 0;
        // Every step below is paired with a PgxpCpu call that replays it by register number (18 is
        // S2, 0 the zero register), and the flag check skips that work when tracking is off.
        if (PGXP.CpuTracking)
            PgxpCpu.Move(18, 0, c.S2);
        // s1 = 0x40
        c.S1 = 64;
        if (PGXP.CpuTracking)
            PgxpCpu.Const(17, c.S1);
        // These two halfwords come from the caller's stack area at SP+88 and SP+92 and are copied
        // into the block further down.
        c.V1 = r.ReadU16(c.SP + 88);
        if (PGXP.CpuTracking)
            PgxpCpu.Lh(3, c.SP + 88, c.V1);
        c.A0 = r.ReadU16(c.SP + 92);
        if (PGXP.CpuTracking)
            PgxpCpu.Lh(4, c.SP + 92, c.A0);
        c.V0 = 32;
        if (PGXP.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // Block layout relative to SP+16: offset 24 gets S1 (64), 26 gets S4, 8 and 10 each get
        // 32, and 4 and 6 get the two loaded halfwords.
        r.WriteU16(c.SP + 40, (ushort)(c.S1));
        if (PGXP.CpuTracking)
            PgxpCpu.Sh(17, c.SP + 40, c.S1);
        r.WriteU16(c.SP + 42, (ushort)(c.S4));
        if (PGXP.CpuTracking)
            PgxpCpu.Sh(20, c.SP + 42, c.S4);
        r.WriteU16(c.SP + 24, (ushort)(c.V0));
        if (PGXP.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 24, c.V0);
        r.WriteU16(c.SP + 26, (ushort)(c.V0));
        if (PGXP.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 26, c.V0);
        r.WriteU16(c.SP + 20, (ushort)(c.V1));
        if (PGXP.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 20, c.V1);
        r.WriteU16(c.SP + 22, (ushort)(c.A0));
        if (PGXP.CpuTracking)
            PgxpCpu.Sh(4, c.SP + 22, c.A0);
        // First pass over the halfword x at S0, which yields the byte stored at SP+30.
        c.A0 = r.ReadU16(c.S0);
        if (PGXP.CpuTracking)
            PgxpCpu.Lh(4, c.S0, c.A0);
        // The unsigned 64-bit product is split into LO and HI; only HI is used, and shifting it
        // right by 4 gives the quotient q.
        ulong multResult4200 = (ulong)c.A0 * (ulong)c.S3;
        c.LO = (uint)multResult4200;
        c.HI = (uint)(multResult4200 >> 32);
        if (PGXP.CpuTracking)
            PgxpCpu.Mult(4, 19, c.HI, c.LO, c.A0, c.S3, false);
        c.V1 = c.HI;
        if (PGXP.CpuTracking)
            PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint iOprndSrl4 = c.V1;
        c.V1 = c.V1 >> 4;
        if (PGXP.CpuTracking)
            PgxpCpu.Srl(3, 3, 4, c.V1, iOprndSrl4);
        uint iOprndSrl5 = c.V1;
        // Builds 49q without a multiply: q*2 + q = 3q, then 3q<<4 = 48q, then 48q + q = 49q. For q
        // = 2 that gives 6, 96 and 98.
        c.V0 = c.V1 << 1;
        if (PGXP.CpuTracking)
            PgxpCpu.Sll(2, 3, 1, c.V0, iOprndSrl5);
        uint vt2 = c.V0;
        uint _iadd6 = c.V1;
        c.V0 = vt2 + _iadd6;
        if (PGXP.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, vt2, _iadd6);
        uint iOprndSrl7 = c.V0;
        c.V0 = c.V0 << 4;
        if (PGXP.CpuTracking)
            PgxpCpu.Sll(2, 2, 4, c.V0, iOprndSrl7);
        uint _iadd8 = c.V0;
        uint _iadd9 = c.V1;
        c.V0 = _iadd8 + _iadd9;
        if (PGXP.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, _iadd8, _iadd9);
        uint _isub10 = c.A0;
        uint _isub11 = c.V0;
        // A0 becomes x - 49q; with x = 100 and q = 2 that leaves 2.
        c.A0 = _isub10 - _isub11;
        if (PGXP.CpuTracking)
            PgxpCpu.Sub(4, 4, 2, c.A0, _isub10, _isub11);
        uint iOprndAndi12 = c.A0;
        // Masking keeps the result in halfword range if the subtraction wrapped below zero.
        c.A0 = c.A0 & 65535;
        if (PGXP.CpuTracking)
            PgxpCpu.Andi(4, 4, (ushort)(65535), c.A0, iOprndAndi12);
        // Second multiply-high on the reduced value n: t = HI(n*S5), then p = (t + ((n - t) >> 1))
        // >> 2 is computed over the next steps.
        ulong multResult4213 = (ulong)c.A0 * (ulong)c.S5;
        c.LO = (uint)multResult4213;
        c.HI = (uint)(multResult4213 >> 32);
        if (PGXP.CpuTracking)
            PgxpCpu.Mult(4, 21, c.HI, c.LO, c.A0, c.S5, false);
        c.V1 = c.HI;
        if (PGXP.CpuTracking)
            PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint _isub14 = c.A0;
        uint _isub15 = c.V1;
        c.V0 = _isub14 - _isub15;
        if (PGXP.CpuTracking)
            PgxpCpu.Sub(2, 4, 3, c.V0, _isub14, _isub15);
        uint iOprndSrl16 = c.V0;
        c.V0 = c.V0 >> 1;
        if (PGXP.CpuTracking)
            PgxpCpu.Srl(2, 2, 1, c.V0, iOprndSrl16);
        uint _iadd17 = c.V1;
        uint _iadd18 = c.V0;
        c.V1 = _iadd17 + _iadd18;
        if (PGXP.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, _iadd17, _iadd18);
        uint iOprndSrl19 = c.V1;
        c.V1 = c.V1 >> 2;
        if (PGXP.CpuTracking)
            PgxpCpu.Srl(3, 3, 2, c.V1, iOprndSrl19);
        uint iOprndSrl20 = c.V1;
        // p<<3 minus p gives 7p, and A0 becomes n - 7p; for n = 16 and p = 2 that is 16 - 14 = 2.
        c.V0 = c.V1 << 3;
        if (PGXP.CpuTracking)
            PgxpCpu.Sll(2, 3, 3, c.V0, iOprndSrl20);
        uint _isub21 = c.V0;
        uint _isub22 = c.V1;
        c.V0 = _isub21 - _isub22;
        if (PGXP.CpuTracking)
            PgxpCpu.Sub(2, 2, 3, c.V0, _isub21, _isub22);
        uint _isub23 = c.A0;
        uint _isub24 = c.V0;
        c.A0 = _isub23 - _isub24;
        if (PGXP.CpuTracking)
            PgxpCpu.Sub(4, 4, 2, c.A0, _isub23, _isub24);
        uint iOprndAndi25 = c.A0;
        c.A0 = c.A0 & 65535;
        if (PGXP.CpuTracking)
            PgxpCpu.Andi(4, 4, (ushort)(65535), c.A0, iOprndAndi25);
        uint iOprndSll26 = c.A0;
        // Scaled by 32 and stored as one byte at SP+30 (block offset 14); only the low 8 bits are
        // kept, so 2 becomes 64.
        c.A0 = c.A0 << 5;
        if (PGXP.CpuTracking)
            PgxpCpu.Sll(4, 4, 5, c.A0, iOprndSll26);
        // A byte store is not tracked as a value, so PGXP only invalidates that address.
        r.WriteU8(c.SP + 30, (byte)(c.A0));
        if (PGXP.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 30, c.A0);
        // Second pass reloads the same halfword and repeats the 49q reduction, but this time it
        // keeps the quotient p rather than n - 7p.
        c.V1 = r.ReadU16(c.S0);
        if (PGXP.CpuTracking)
            PgxpCpu.Lh(3, c.S0, c.V1);
        ulong multResult4227 = (ulong)c.V1 * (ulong)c.S3;
        c.LO = (uint)multResult4227;
        c.HI = (uint)(multResult4227 >> 32);
        if (PGXP.CpuTracking)
            PgxpCpu.Mult(3, 19, c.HI, c.LO, c.V1, c.S3, false);
        c.T4 = c.HI;
        if (PGXP.CpuTracking)
            PgxpCpu.Mfhi(12, c.T4, c.HI);
        uint iOprndSrl28 = c.T4;
        c.A0 = c.T4 >> 4;
        if (PGXP.CpuTracking)
            PgxpCpu.Srl(4, 12, 4, c.A0, iOprndSrl28);
        uint iOprndSrl29 = c.A0;
        c.V0 = c.A0 << 1;
        if (PGXP.CpuTracking)
            PgxpCpu.Sll(2, 4, 1, c.V0, iOprndSrl29);
        uint _iadd30 = c.V0;
        uint _iadd31 = c.A0;
        c.V0 = _iadd30 + _iadd31;
        if (PGXP.CpuTracking)
            PgxpCpu.Add(2, 2, 4, c.V0, _iadd30, _iadd31);
        uint iOprndSrl32 = c.V0;
        c.V0 = c.V0 << 4;
        if (PGXP.CpuTracking)
            PgxpCpu.Sll(2, 2, 4, c.V0, iOprndSrl32);
        uint _iadd33 = c.V0;
        uint _iadd34 = c.A0;
        c.V0 = _iadd33 + _iadd34;
        if (PGXP.CpuTracking)
            PgxpCpu.Add(2, 2, 4, c.V0, _iadd33, _iadd34);
        uint _isub35 = c.V1;
        uint _isub36 = c.V0;
        c.V1 = _isub35 - _isub36;
        if (PGXP.CpuTracking)
            PgxpCpu.Sub(3, 3, 2, c.V1, _isub35, _isub36);
        uint iOprndAndi37 = c.V1;
        c.V1 = c.V1 & 65535;
        if (PGXP.CpuTracking)
            PgxpCpu.Andi(3, 3, (ushort)(65535), c.V1, iOprndAndi37);
        ulong multResult4240 = (ulong)c.V1 * (ulong)c.S5;
        c.LO = (uint)multResult4240;
        c.HI = (uint)(multResult4240 >> 32);
        if (PGXP.CpuTracking)
            PgxpCpu.Mult(3, 21, c.HI, c.LO, c.V1, c.S5, false);
        c.V0 = c.HI;
        if (PGXP.CpuTracking)
            PgxpCpu.Mfhi(2, c.V0, c.HI);
        uint _isub38 = c.V1;
        uint _isub39 = c.V0;
        c.V1 = _isub38 - _isub39;
        if (PGXP.CpuTracking)
            PgxpCpu.Sub(3, 3, 2, c.V1, _isub38, _isub39);
        uint iOprndSrl40 = c.V1;
        c.V1 = c.V1 >> 1;
        if (PGXP.CpuTracking)
            PgxpCpu.Srl(3, 3, 1, c.V1, iOprndSrl40);
        uint _iadd41 = c.V0;
        uint _iadd42 = c.V1;
        c.V0 = _iadd41 + _iadd42;
        if (PGXP.CpuTracking)
            PgxpCpu.Add(2, 2, 3, c.V0, _iadd41, _iadd42);
        uint iOprndSrl43 = c.V0;
        c.V0 = c.V0 >> 2;
        if (PGXP.CpuTracking)
            PgxpCpu.Srl(2, 2, 2, c.V0, iOprndSrl43);
        uint iOprndAndi44 = c.V0;
        // p is masked to 16 bits and multiplied by 32, then stored as the byte at SP+31; for n =
        // 16 and p = 2 the stored byte is 64.
        c.V0 = c.V0 & 65535;
        if (PGXP.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)(65535), c.V0, iOprndAndi44);
        uint iOprndSll45 = c.V0;
        c.V0 = c.V0 << 5;
        if (PGXP.CpuTracking)
            PgxpCpu.Sll(2, 2, 5, c.V0, iOprndSll45);
        r.WriteU8(c.SP + 31, (byte)(c.V0));
        if (PGXP.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        // Third pass keeps only q = HI(x*S3) >> 4, masked to 16 bits, with no remainder step.
        c.V0 = r.ReadU16(c.S0);
        if (PGXP.CpuTracking)
            PgxpCpu.Lh(2, c.S0, c.V0);
        ulong multResult4252 = (ulong)c.V0 * (ulong)c.S3;
        c.LO = (uint)multResult4252;
        c.HI = (uint)(multResult4252 >> 32);
        if (PGXP.CpuTracking)
            PgxpCpu.Mult(2, 19, c.HI, c.LO, c.V0, c.S3, false);
        c.V1 = c.HI;
        if (PGXP.CpuTracking)
            PgxpCpu.Mfhi(3, c.V1, c.HI);
        uint iOprndSrl46 = c.V1;
        c.V0 = c.V1 >> 4;
        if (PGXP.CpuTracking)
            PgxpCpu.Srl(2, 3, 4, c.V0, iOprndSrl46);
        uint iOprndAndi47 = c.V0;
        c.V1 = c.V0 & 65535;
        if (PGXP.CpuTracking)
            PgxpCpu.Andi(3, 2, (ushort)(65535), c.V1, iOprndAndi47);
        // V0 is 1 when q is below 12, and that flag picks the offset added to q.
        c.V0 = (c.V1 < 12) ? 1u : 0u;
        if (PGXP.CpuTracking)
            PgxpCpu.Sltiu(2, 3, (ushort)(12), c.V0, c.V1);
        uint iOprndSlti48;
        uint iaddOrigRegOpr49;
        uint iOprndAddi50;
        // For q below 12, 4 is added: q = 3 gives 7.
        if (c.V0 != 0) {
            iOprndSlti48 = c.V1;
            c.A3 = c.V1 + 4;
            if (PGXP.CpuTracking)
                PgxpCpu.Addi(7, 3, (short)(4), c.A3, iOprndSlti48);
        } else {
            // In this branch A3 is first set to q+4 and then overwritten with q+9, so only q+9
            // reaches the store; q = 12 gives 21.
            iaddOrigRegOpr49 = c.V1;
            c.A3 = c.V1 + 4;
            if (PGXP.CpuTracking)
                PgxpCpu.Addi(7, 3, (short)(4), c.A3, iaddOrigRegOpr49);
            iOprndAddi50 = c.V1;
            c.A3 = c.V1 + 9;
            if (PGXP.CpuTracking)
                PgxpCpu.Addi(7, 3, (short)(9), c.A3, iOprndAddi50);
        }
        uint iOprndAddi51 = c.SP;
        // Call arguments for func_80102B94: A0 points at the block at SP+16, A1 copies S7, and A2
        // is the constant 13.
        c.A0 = c.SP + 16;
        if (PGXP.CpuTracking)
            PgxpCpu.Addi(4, 29, (short)(16), c.A0, iOprndAddi51);
        c.A1 = c.S7;
        if (PGXP.CpuTracking)
            PgxpCpu.Move(5, 23, c.A1);
        c.A2 = 13;
        if (PGXP.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        uint iOprndAddi52 = c.S1;
        // S1 drops from 64 to 32 before the call; the 64 already stored at SP+40 does not change.
        c.S1 = c.S1 - 32;
        if (PGXP.CpuTracking)
            PgxpCpu.Addi(17, 17, (short)(-32), c.S1, iOprndAddi52);
        // A3 goes to block offset 12, the only field written after the branch.
        r.WriteU16(c.SP + 28, (ushort)(c.A3));
        if (PGXP.CpuTracking)
            PgxpCpu.Sh(7, c.SP + 28, c.A3);
        // func_80102B94 runs on the same context, so S1, S2 and the other registers set here carry
        // into it; this method returns only after that call returns.
        func_80102B94(c, m);
        return;
    }
}
