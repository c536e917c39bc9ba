/*
 * Continues one pass of a nested drawing loop that runs on recompiled MIPS register state. It
 * reduces four 16-bit inputs to packed byte fields using multiply-high division sequences, stores
 * the bytes into a stack block at SP+16, and submits that block through GsSortPoly. The first
 * input is A0 minus V0 and V1; the other three come from the same halfword at S3, after which S3
 * moves on by 4. Three counters then choose where control goes: S7 below 16 resumes at
 * func_80103488, and otherwise FP and then S6 are bumped and checked against 3 to jump back to
 * func_8010343C. When all three counters are used up, the saved registers are reloaded and the
 * 152-byte frame is released.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    
    /// <summary>
    /// Takes all of its inputs from c and from the stack frame the caller built. S4 and S5 serve as
    /// multipliers, S3 as the source pointer, and S7, FP and S6 as loop counters. The method ends
    /// either in a tail call that keeps the loop going or in a full frame teardown.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103714_stage8(CpuContext c, IMemory m)
    {
        // Gives access to the byte, halfword and word accessors; if m is not a PSMemory, the cast
        // throws InvalidCastException.
        var mem = (PSMemory)m;
        ulong a;
        uint t0, t1;
        t0 = c.V0;
        t1 = c.V1;
        c.V0 = t0 + t1;
        // Each PgxpCpu call repeats the operation just above it using MIPS register numbers (2 is
        // V0, 3 is V1, 4 is A0), so precision tracking stays in step. When tracking is off, these
        // calls are skipped and the results are the same.
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
        t0 = c.A0;
        t1 = c.V0;
        c.A0 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, t0, t1);
        t0 = c.A0;
        // Limits A0 to 0..65535 before the multiply, so the high word below depends only on a
        // 16-bit value.
        c.A0 = c.A0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, t0);
        t0 = c.A0;
        t1 = c.S5;
        // This is an unsigned 64-bit product, and only HI is used: it is a scaled quotient of A0
        // by the reciprocal held in S5.
        a = (ulong)t0 * (ulong)t1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, t0, t1, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        t0 = c.A0;
        t1 = c.V1;
        // These steps form q = (hi + ((A0 - hi) >> 1)) >> 2, the correction used when the high
        // word alone is too coarse. For example, with A0 = 20 and hi = 2, (20 - 2) >> 1 = 9, and
        // (2 + 9) >> 2 = 2.
        c.V0 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, t0, t1);
        t0 = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, t0);
        t0 = c.V1;
        t1 = c.V0;
        c.V1 = t0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t0, t1);
        t0 = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, t0);
        t0 = c.V1;
        // V0 = (q << 3) - q = 7q, so A0 becomes A0 - 7q; for A0 = 20 and q = 2, that gives 6.
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, t0);
        t0 = c.V0;
        t1 = c.V1;
        c.V0 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t0, t1);
        t0 = c.A0;
        t1 = c.V0;
        c.A0 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, t0, t1);
        t0 = c.A0;
        c.A0 = c.A0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, t0);
        t0 = c.A0;
        // The shift moves the remainder's low three bits into bits 5-7, and WriteU8 keeps only the
        // low byte, so a remainder of 6 stores 192.
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, t0);
        mem.WriteU8(c.SP + 44u, (byte)(c.A0));
        // Tells PGXP that this stack byte no longer holds a tracked value.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 44u, c.A0); }
        // The same halfword at S3 is read again for each of the three fields below; S3 advances
        // only after the third read.
        c.V1 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S3, c.V1);
        t0 = c.V1;
        t1 = c.S4;
        a = (ulong)t0 * (ulong)t1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, t0, t1, false);
        c.T4 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(12, c.T4, c.HI);
        // A0 = hi >> 4 is a first quotient. The shifts and adds that follow build 49 times it:
        // (2A0 + A0) << 4 = 48A0, plus A0.
        t0 = c.T4;
        c.A0 = c.T4 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 12, 4, c.A0, t0);
        t0 = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, t0);
        t0 = c.V0;
        t1 = c.A0;
        c.V0 = t0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t0, t1);
        t0 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t0);
        t0 = c.V0;
        t1 = c.A0;
        c.V0 = t0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t0, t1);
        t0 = c.V1;
        t1 = c.V0;
        // V1 becomes the halfword minus 49 times that quotient, masked to 16 bits; for example,
        // 100 with a quotient of 2 gives 2.
        c.V1 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t0, t1);
        t0 = c.V1;
        c.V1 = c.V1 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, t0);
        t0 = c.V1;
        t1 = c.S5;
        // Uses the same reciprocal and correction as the first field, but this time the quotient
        // is kept instead of the remainder.
        a = (ulong)t0 * (ulong)t1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 21, c.HI, c.LO, t0, t1, false);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        t0 = c.V1;
        t1 = c.V0;
        c.V1 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t0, t1);
        t0 = c.V1;
        c.V1 = c.V1 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, t0);
        t0 = c.V0;
        t1 = c.V1;
        c.V0 = t0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
        t0 = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, t0);
        t0 = c.V0;
        c.V0 = c.V0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, t0);
        t0 = c.V0;
        // The quotient moves into bits 5-7 and 31 is added, so the stored byte has its low five
        // bits set; a quotient of 2 stores 64 + 31 = 95.
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, t0);
        t0 = c.V0;
        c.V0 = c.V0 + 31;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, t0);
        mem.WriteU8(c.SP + 45u, (byte)(c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 45u, c.V0); }
        // Third read of the halfword. The reduction by 49 and the division repeat, and then 7q is
        // subtracted to keep the remainder, as for SP+44, with 31 added before the store to SP+52.
        c.A0 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S3, c.A0);
        t0 = c.A0;
        t1 = c.S4;
        a = (ulong)t0 * (ulong)t1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, t0, t1, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        t0 = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, t0);
        t0 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t0);
        t0 = c.V0;
        t1 = c.V1;
        c.V0 = t0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
        t0 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t0);
        t0 = c.V0;
        t1 = c.V1;
        c.V0 = t0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
        t0 = c.A0;
        t1 = c.V0;
        c.A0 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, t0, t1);
        t0 = c.A0;
        c.A0 = c.A0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, t0);
        t0 = c.A0;
        t1 = c.S5;
        a = (ulong)t0 * (ulong)t1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 21, c.HI, c.LO, t0, t1, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        t0 = c.A0;
        t1 = c.V1;
        c.V0 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, t0, t1);
        t0 = c.V0;
        c.V0 = c.V0 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, t0);
        t0 = c.V1;
        t1 = c.V0;
        c.V1 = t0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t0, t1);
        t0 = c.V1;
        c.V1 = c.V1 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, t0);
        t0 = c.V1;
        c.V0 = c.V1 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, t0);
        t0 = c.V0;
        t1 = c.V1;
        c.V0 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t0, t1);
        t0 = c.A0;
        t1 = c.V0;
        c.A0 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, t0, t1);
        t0 = c.A0;
        c.A0 = c.A0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, 65535, c.A0, t0);
        t0 = c.A0;
        c.A0 = c.A0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, t0);
        t0 = c.A0;
        c.A0 = c.A0 + 31;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 31, c.A0, t0);
        mem.WriteU8(c.SP + 52u, (byte)(c.A0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 52u, c.A0); }
        // Fourth field: the halfword goes into A3 and is reduced by 49 again; its quotient is
        // stored to SP+53 in the same way as SP+45.
        c.A3 = mem.ReadU16(c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S3, c.A3);
        t0 = c.A3;
        t1 = c.S4;
        a = (ulong)t0 * (ulong)t1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 20, c.HI, c.LO, t0, t1, false);
        c.V1 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
        t0 = c.V1;
        c.V1 = c.V1 >> 4;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, t0);
        t0 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, t0);
        t0 = c.V0;
        t1 = c.V1;
        c.V0 = t0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
        t0 = c.V0;
        c.V0 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t0);
        t0 = c.V0;
        t1 = c.V1;
        c.V0 = t0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
        t0 = c.A3;
        t1 = c.V0;
        c.A3 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, t0, t1);
        t0 = c.A3;
        c.A3 = c.A3 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(7, 7, 65535, c.A3, t0);
        t0 = c.A3;
        t1 = c.S5;
        a = (ulong)t0 * (ulong)t1;
        c.LO = (uint)a;
        c.HI = (uint)(a >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 21, c.HI, c.LO, t0, t1, false);
        // The argument setup and counter step sit between the multiply and the read of HI. HI
        // still holds the product from just above, because nothing in between multiplies.
        c.A2 = 9;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        t0 = c.S7;
        // S7 counts submitted blocks and is compared with 16 after the call.
        c.S7 = c.S7 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, 1, c.S7, t0);
        // SP+152 is the first word past this 152-byte frame, so A1 comes from the caller's area.
        c.A1 = mem.ReadU32(c.SP + 152u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 152u, c.A1);
        t0 = c.SP;
        // A0 points at the block passed to GsSortPoly; the bytes written at SP+44, 45, 52 and 53
        // are its offsets 28, 29, 36 and 37.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
        t0 = c.S3;
        // Moves the source to the next 4-byte entry for the next pass.
        c.S3 = c.S3 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 4, c.S3, t0);
        c.V0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
        t0 = c.A3;
        t1 = c.V0;
        c.A3 = t0 - t1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, t0, t1);
        t0 = c.A3;
        c.A3 = c.A3 >> 1;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(7, 7, 1, c.A3, t0);
        t0 = c.V0;
        t1 = c.A3;
        c.V0 = t0 + t1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t0, t1);
        t0 = c.V0;
        c.V0 = c.V0 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, t0);
        t0 = c.V0;
        c.V0 = c.V0 & 65535;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, t0);
        t0 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, t0);
        t0 = c.V0;
        c.V0 = c.V0 + 31;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 31, c.V0, t0);
        mem.WriteU8(c.SP + 53u, (byte)(c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 53u, c.V0); }
        // RA is set to the MIPS return address before the call, so any callee code that saves or
        // reads RA sees a consistent value.
        c.RA = 2148546672u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 set to the block at SP+16, A1 set to the word from SP+152, and A2 set to
        // 9.
        CastlevaniaChronicles_main.GsSortPoly(c, m);
        t0 = c.S7;
        // Signed compare: while S7 is below 16, the loop resumes in func_80103488, and the return
        // right after means no more code here runs on that path.
        c.V0 = ((int)c.S7 < 16) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, (short)16, c.V0, t0);
        if (c.V0 != 0)
        {
            CastlevaniaChronicles_stage8.func_80103488(c, m);
            return;
        }
        // Once S7 reaches 16, FP counts the next level; if FP is 1 or 2 after the increment,
        // control goes back to func_8010343C.
        t0 = c.FP;
        c.FP = c.FP + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, 1, c.FP, t0);
        t0 = c.FP;
        c.V0 = ((int)c.FP < 3) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, (short)3, c.V0, t0);
        if (c.V0 != 0)
        {
            // T1 gets the same upper-half constant on both paths before either branch continues.
            c.T1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
            CastlevaniaChronicles_stage8.func_8010343C(c, m);
            return;
        }
        c.T1 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
        // Outer counter: when the FP level is done, S6 is bumped and FP is reset to 0 before
        // another pass through func_8010343C. S7 is not reset here.
        t0 = c.S6;
        c.S6 = c.S6 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 1, c.S6, t0);
        t0 = c.S6;
        c.V0 = ((int)c.S6 < 3) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 22, (short)3, c.V0, t0);
        if (c.V0 != 0)
        {
            c.FP = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
            CastlevaniaChronicles_stage8.func_8010343C(c, m);
            return;
        }
        c.FP = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 0, c.FP);
        // All three counters are done, so RA, FP and S7 through S0 are restored from SP+112 to
        // SP+148 in that order.
        c.RA = mem.ReadU32(c.SP + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 148u, c.RA);
        c.FP = mem.ReadU32(c.SP + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 144u, c.FP);
        c.S7 = mem.ReadU32(c.SP + 140u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 140u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 136u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 136u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 132u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 132u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 128u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 124u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 120u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 116u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 112u, c.S0);
        t0 = c.SP;
        // Adding 152 releases the frame, so SP now equals the address A1 was read from.
        c.SP = c.SP + 152;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 152, c.SP, t0);
        return;
    }
}
