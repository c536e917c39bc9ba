/*
 * Fills fields of the structure at S0 from the structure at A0 and from a 30-byte table, then
 * restores RA and S0 and releases a 0x58-byte stack frame. It works on the CPU registers in c and
 * on memory through PSMemory, and it returns to its C# caller. It reads the S0 slots 0x58, 0x7C
 * and 0x74 and byte 6 as inputs. It writes 0x5C, 0x80, the halfwords 0x12 to 0x18, and a counter
 * at 0x54. When Pgxp.CpuTracking is on, each step is mirrored into PgxpCpu by register number: 2
 * is V0, 3 is V1, 4 is A0 and 29 is SP. Byte loads and unaligned copies invalidate rather than
 * track.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    // func_80104EDC @ 0x80104EDC
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104EDC_stage3(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // Stores the incoming V1 before V1 is reused below.
        mem.WriteU32((uint)(c.S0 + 0x58), c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, unchecked(c.S0 + 0x58), c.V1); }
        // Read unsigned but reported to PGXP as a halfword load; this is harmless because only bit
        // 1 is tested next.
        c.V0 = mem.ReadU16((uint)(c.A0 + 0x18));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, unchecked(c.A0 + 0x18), c.V0); }
        c.V1 = mem.ReadU32((uint)(c.S0 + 0x7C));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, unchecked(c.S0 + 0x7C), c.V1); }
        {
            var t0 = c.V0;
            c.V0 &= 0x2;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0x2, c.V0, t0); }
        }
        // If bit 1 of the A0+0x18 flags is clear, V1 keeps the raw S0+0x7C word. The V0 computed
        // on that path is overwritten at L_80104F9C.
        if (c.V0 != 0) goto L_80104F90;
        uint t1a = c.V1;
        c.V0 = (uint)c.V1 >> 31;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, t1a); }
        goto L_80104F9C;
    // Divides V1 by 2, rounding toward zero, by adding the sign bit before the arithmetic shift,
    // then adds 8. For example, -5 gives -4, then -2, then 6, and 5 gives 2, then 10.
    L_80104F90:
        uint t3a = c.V1;
        c.V0 = (uint)c.V1 >> 31;
        if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, c.V0, t3a); }
        {
            var t4 = c.V1; var t5 = c.V0;
            c.V0 = t4 + t5;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, t4, t5); }
        }
        {
            var t6 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, t6); }
        }
        uint t7a = c.V0;
        c.V1 = unchecked((uint)(c.V0 + 8));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 8, c.V1, t7a); }
    // S0+0x5C = word at A0+4 plus V1*256. For example, V1 = 10 adds 0xA00.
    L_80104F9C:
        c.V0 = mem.ReadU32((uint)(c.A0 + 4));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, unchecked(c.A0 + 4), c.V0); }
        {
            var t3 = c.V1;
            c.V1 = (uint)c.V1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, t3); }
        }
        {
            var t5 = c.V0; var t6 = c.V1;
            c.V0 = t5 + t6;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, t5, t6); }
        }
        mem.WriteU32((uint)(c.S0 + 0x5C), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, unchecked(c.S0 + 0x5C), c.V0); }
        // Zero-extended byte, stored as a full word at S0+0x80.
        c.V0 = mem.ReadU8((uint)(c.A0 + 36));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        mem.WriteU32((uint)(c.S0 + 0x80), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, unchecked(c.S0 + 0x80), c.V0); }
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint t7b = c.SP;
        // A0 now points at a stack copy of the table. The copy lives inside the frame that is
        // released at the end of this method.
        c.A0 = unchecked(c.SP + (uint)0x30);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 48, c.A0, t7b); }
        uint t0b = c.V0;
        c.T1 = unchecked(c.V0 + 0x3a4);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 2, 932, c.T1, t0b); }
        // Each left/right pair covers bytes n to n+3 of the table at T1 and merges them into the
        // register. This does not depend on the table's alignment.
        c.A2 = mem.ReadWordLeft(c.A2, (uint)(c.T1 + 0x3));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A2 = mem.ReadWordRight(c.A2, (uint)c.T1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A3 = mem.ReadWordLeft(c.A3, (uint)(c.T1 + 0x7));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.A3 = mem.ReadWordRight(c.A3, (uint)(c.T1 + 0x4));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.T0 = mem.ReadWordLeft(c.T0, (uint)(c.T1 + 0xB));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = mem.ReadWordRight(c.T0, (uint)(c.T1 + 0x8));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        // The matching left/right stores write each word to SP+0x30+n, again without needing
        // alignment.
        mem.WriteWordLeft(unchecked(c.SP + (uint)0x33), c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x33), c.A2); }
        mem.WriteWordRight(unchecked(c.SP + (uint)0x30), c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x30), c.A2); }
        mem.WriteWordLeft(unchecked(c.SP + (uint)0x37), c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x37), c.A3); }
        mem.WriteWordRight(unchecked(c.SP + (uint)0x34), c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x34), c.A3); }
        mem.WriteWordLeft(unchecked(c.SP + (uint)0x3B), c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x3B), c.T0); }
        mem.WriteWordRight(unchecked(c.SP + (uint)0x38), c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x38), c.T0); }
        c.A2 = mem.ReadWordLeft(c.A2, (uint)(c.T1 + 0xF));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A2 = mem.ReadWordRight(c.A2, (uint)(c.T1 + 0xC));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A3 = mem.ReadWordLeft(c.A3, (uint)(c.T1 + 0x13));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.A3 = mem.ReadWordRight(c.A3, (uint)(c.T1 + 0x10));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.T0 = mem.ReadWordLeft(c.T0, (uint)(c.T1 + 0x17));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        c.T0 = mem.ReadWordRight(c.T0, (uint)(c.T1 + 0x14));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        mem.WriteWordLeft(unchecked(c.SP + (uint)0x3F), c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x3F), c.A2); }
        mem.WriteWordRight(unchecked(c.SP + (uint)0x3C), c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x3C), c.A2); }
        mem.WriteWordLeft(unchecked(c.SP + (uint)0x43), c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x43), c.A3); }
        mem.WriteWordRight(unchecked(c.SP + (uint)0x40), c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x40), c.A3); }
        mem.WriteWordLeft(unchecked(c.SP + (uint)0x47), c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x47), c.T0); }
        mem.WriteWordRight(unchecked(c.SP + (uint)0x44), c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x44), c.T0); }
        c.A2 = mem.ReadWordLeft(c.A2, (uint)(c.T1 + 0x1B));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        c.A2 = mem.ReadWordRight(c.A2, (uint)(c.T1 + 0x18));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
        // The last two table bytes are copied as single bytes, for 30 bytes in all (0x00 to 0x1D),
        // landing at SP+0x30 to SP+0x4D.
        c.A3 = unchecked((uint)(sbyte)mem.ReadU8((uint)(c.T1 + 0x1C)));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
        c.T0 = unchecked((uint)(sbyte)mem.ReadU8((uint)(c.T1 + 0x1D)));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
        mem.WriteWordLeft(unchecked(c.SP + (uint)0x4B), c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x4B), c.A2); }
        mem.WriteWordRight(unchecked(c.SP + (uint)0x48), c.A2);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x48), c.A2); }
        mem.WriteU8(unchecked(c.SP + (uint)0x4C), (byte)c.A3);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x4C), c.A3); }
        mem.WriteU8(unchecked(c.SP + (uint)0x4D), (byte)c.T0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(unchecked(c.SP + (uint)0x4D), c.T0); }
        // The low 4 bits of S0+0x74 select a 2-byte entry from the stack table. The index can
        // range from 0 to 15.
        c.V1 = mem.ReadU32((uint)(c.S0 + 0x74));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, unchecked(c.S0 + 0x74), c.V1); }
        c.V0 = mem.ReadU8((uint)(c.S0 + 6));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // A nonzero byte at S0+6 takes the branch that negates the entry's first byte. A zero byte
        // keeps it as stored.
        if (c.V0 == 0) goto L_801051B4;
        {
            var t2 = c.V1;
            c.V1 = (uint)c.V1 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 15, c.V1, t2); }
        }
        goto L_801051C8;
    L_801051B4:
        {
            var t3 = c.V1;
            c.V1 = (uint)c.V1 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, 15, c.V1, t3); }
        }
        {
            var t4 = c.V1;
            c.V1 = (uint)c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, t4); }
        }
        {
            var t5 = c.A0; var t6 = c.V1;
            c.V1 = t5 + t6;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 4, 3, c.V1, t5, t6); }
        }
        c.V0 = mem.ReadU8((uint)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        {
            var t4 = c.V0;
            // Shifting left by 24 and then arithmetically right by 24 sign-extends the byte. For
            // example, 0xFE becomes -2.
            c.V0 = (uint)c.V0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, t4); }
        }
        {
            var t5 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, t5); }
        }
        goto L_801051EC;
    L_801051C8:
        {
            var t5 = c.V1;
            c.V1 = (uint)c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, t5); }
        }
        {
            var t6 = c.A0; var t7 = c.V1;
            c.V1 = t6 + t7;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 4, 3, c.V1, t6, t7); }
        }
        c.V0 = mem.ReadU8((uint)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        {
            var t7 = c.V0;
            c.V0 = (uint)c.V0 << 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, t7); }
        }
        uint t1b = c.V0;
        c.V0 = unchecked((uint)((int)c.V0 >> 24));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, t1b); }
        {
            var t1c = 0u; var t1d = c.V0;
            // Negates the sign-extended first byte. For example, 3 becomes -3.
            c.V0 = t1c - t1d;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, t1c, t1d); }
        }
    // Both paths meet here with V0 holding the signed first byte, negated or not.
    L_801051EC:
        {
            var t2 = c.V0;
            c.V0 = unchecked(c.V0 - 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -4, c.V0, t2); }
        }
        // S0+0x12 = first byte minus 4. Only the low 16 bits are kept. For example, an entry of
        // (3, -2) with S0+6 zero gives -1, and with S0+6 nonzero gives -7.
        mem.WriteU16((uint)(c.S0 + 0x12), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, unchecked(c.S0 + 0x12), c.V0); }
        c.V0 = mem.ReadU8((uint)(c.V1 + 1));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // The constant 8 is written to both S0+0x16 and S0+0x18.
        c.V1 = 0x8;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        mem.WriteU16((uint)(c.S0 + 0x16), (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, unchecked(c.S0 + 0x16), c.V1); }
        mem.WriteU16((uint)(c.S0 + 0x18), (ushort)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, unchecked(c.S0 + 0x18), c.V1); }
        uint t7c = c.V0;
        c.V0 = (uint)c.V0 << 24;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 24, c.V0, t7c); }
        {
            var t0 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 24));
            if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, t0); }
        }
        {
            var t1 = c.V0;
            c.V0 = unchecked(c.V0 - 0x4);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -4, c.V0, t1); }
        }
        // S0+0x14 = signed second byte minus 4. For the entry (3, -2) this gives -6.
        mem.WriteU16((uint)(c.S0 + 0x14), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, unchecked(c.S0 + 0x14), c.V0); }
        c.V0 = mem.ReadU16((uint)(c.S0 + 0x54));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, unchecked(c.S0 + 0x54), c.V0); }
        {
            var t2 = c.V0;
            // The counter at S0+0x54 increases by one and wraps to 0 past 0xFFFF, because only 16
            // bits are stored.
            c.V0 = unchecked(c.V0 + 0x1);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, t2); }
        }
        mem.WriteU16((uint)(c.S0 + 0x54), (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, unchecked(c.S0 + 0x54), c.V0); }
        // RA and S0 are reloaded from the frame slots at SP+0x54 and SP+0x50. S0 must be restored
        // after all its uses above.
        c.RA = mem.ReadU32((uint)(c.SP + 0x54));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, unchecked(c.SP + 0x54), c.RA); }
        c.S0 = mem.ReadU32((uint)(c.SP + 0x50));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, unchecked(c.SP + 0x50), c.S0); }
        {
            var t6 = c.SP;
            // Releases the 0x58-byte frame, so the table at SP+0x30 is no longer in use after
            // this.
            c.SP = unchecked(c.SP + (uint)0x58);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 88, c.SP, t6); }
        }
    }
}
