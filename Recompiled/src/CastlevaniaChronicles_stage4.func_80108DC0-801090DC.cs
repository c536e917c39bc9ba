/*
 * Two routines that each fill a record on the stack at SP+16 and pass it to
 * CastlevaniaChronicles_main.GsSortFlipSprite several times, changing a few fields between calls.
 * Afterwards they restore S0–S7 and RA from the frame and release 96 bytes of stack. Both expect
 * the frame to be set up already and read values held in V0 and the S registers. Because the same
 * record is reused, any field not rewritten before a call keeps its earlier value. When
 * Pgxp.CpuTracking is set, each write is mirrored to PgxpCpu using MIPS register numbers (2 is V0,
 * 16–23 are S0–S7, 29 is SP, 31 is RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Makes three calls, moving the halfword at SP+22 from S5 - 20 to S5 - 36 to S5 - 60 and the
    /// byte at SP+31 from the incoming V0 to 24 to 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80108DC0_stage4(CpuContext c, IMemory m)
    {
        // The cast assumes m is a PSMemory; any other IMemory throws InvalidCastException.
        PSMemory mem = (PSMemory)m;

        // The low byte of V0 as it arrives here goes to SP+31 for the first call. Byte stores are
        // only invalidated in the tracker, not tracked as values.
        mem.WriteU8(c.SP + (uint)31, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + (uint)31, c.V0);
        // pc74 keeps S5 before the subtraction so the tracker gets the source value. For example,
        // S5 = 100 puts 80 at SP+22.
        uint pc74 = c.S5;
        c.V0 = c.S5 - 20;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 21, (short)(-20), c.V0, pc74);
        // S0 = 32 and S3 = 40 go to SP+24 and SP+26 before the first two calls; the third call
        // keeps 32 but puts 24 at SP+26.
        c.S0 = 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(16, c.S0);
        c.S3 = 40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(19, c.S3);
        mem.WriteU8(c.SP + (uint)30, (byte)c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + (uint)30, c.S2);
        // Only the low 16 bits are stored, so a negative result wraps: with S5 = 10, S5 - 20 is
        // stored as 0xFFF6.
        mem.WriteU16(c.SP + (uint)20, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + (uint)20, c.S1);
        mem.WriteU16(c.SP + (uint)22, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + (uint)22, c.V0);
        mem.WriteU16(c.SP + (uint)24, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + (uint)24, c.S0);
        mem.WriteU16(c.SP + (uint)26, (ushort)c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(19, c.SP + (uint)26, c.S3);
        // RA is set to the address after the call, as the MIPS call would set it.
        c.RA = 0x80108DE8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        // A0, A1 and A2 are not set in this method before this first call, so it uses whatever
        // argument values the caller left in them.
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        uint pc433 = c.SP;
        // For every later call in both methods, A0 points at the record (SP+16), A1 is S6 and A2
        // is 13.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, (short)16, c.A0, pc433);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 22, c.A1);
        c.A2 = 13;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        // SP+32 gets 832 and SP+34 gets S7 before the second call. The third call does not rewrite
        // them, so it reuses both values.
        c.V0 = 832;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + (uint)32, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + (uint)32, c.V0);
        c.V0 = 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + (uint)31, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + (uint)31, c.V0);
        uint pc513 = c.S5;
        // SP+20, 24, 26 and 30 are stored again from S1, S0, S3 and S2. This relies on the call
        // leaving the S registers intact, as the MIPS convention requires.
        c.V0 = c.S5 - 36;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 21, (short)(-36), c.V0, pc513);
        mem.WriteU16(c.SP + (uint)34, (ushort)c.S7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(23, c.SP + (uint)34, c.S7);
        mem.WriteU8(c.SP + (uint)30, (byte)c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + (uint)30, c.S2);
        mem.WriteU16(c.SP + (uint)20, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + (uint)20, c.S1);
        mem.WriteU16(c.SP + (uint)22, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + (uint)22, c.V0);
        mem.WriteU16(c.SP + (uint)24, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + (uint)24, c.S0);
        mem.WriteU16(c.SP + (uint)26, (ushort)c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(19, c.SP + (uint)26, c.S3);
        c.RA = 0x80108E24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        uint pc783 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, (short)16, c.A0, pc783);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 22, c.A1);
        c.A2 = 13;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        uint pc802 = c.S5;
        // For the third call, SP+22 becomes S5 - 60, SP+31 becomes 0, and SP+26 becomes 24 (V0 is
        // loaded with 24 only for this).
        c.V0 = c.S5 - 60;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 21, (short)(-60), c.V0, pc802);
        mem.WriteU16(c.SP + (uint)22, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + (uint)22, c.V0);
        c.V0 = 24;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + (uint)30, (byte)c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + (uint)30, c.S2);
        mem.WriteU8(c.SP + (uint)31, (byte)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + (uint)31, 0);
        mem.WriteU16(c.SP + (uint)20, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + (uint)20, c.S1);
        mem.WriteU16(c.SP + (uint)24, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + (uint)24, c.S0);
        mem.WriteU16(c.SP + (uint)26, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + (uint)26, c.V0);
        // This RA is overwritten by the reload from SP+88 right after the call returns.
        c.RA = 0x801096C8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // S0–S7 and RA come back from SP+88 down to SP+56 in 4-byte steps, so the caller gets the
        // saved values rather than the 32 and 40 placed in S0 and S3.
        c.RA = mem.ReadU32(c.SP + (uint)88);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + (uint)88, c.RA);
        c.S7 = mem.ReadU32(c.SP + (uint)84);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + (uint)84, c.S7);
        c.S6 = mem.ReadU32(c.SP + (uint)80);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + (uint)80, c.S6);
        c.S5 = mem.ReadU32(c.SP + (uint)76);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + (uint)76, c.S5);
        c.S4 = mem.ReadU32(c.SP + (uint)72);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + (uint)72, c.S4);
        c.S3 = mem.ReadU32(c.SP + (uint)68);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + (uint)68, c.S3);
        c.S2 = mem.ReadU32(c.SP + (uint)64);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + (uint)64, c.S2);
        c.S1 = mem.ReadU32(c.SP + (uint)60);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + (uint)60, c.S1);
        c.S0 = mem.ReadU32(c.SP + (uint)56);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + (uint)56, c.S0);
        // The old SP is kept because the tracker needs the source after SP itself changes. Adding
        // 96 releases the frame holding the saved slots, so every reload must happen first.
        uint pc1133 = c.SP;
        c.SP = c.SP + 96;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)96, c.SP, pc1133);
    }
    /// <summary>
    /// Makes two calls with every argument set here. The first record has S4 - 16 at SP+20, S5 - 20
    /// at SP+22, 32 at both SP+24 and SP+26, 16 at SP+30 and 120 at SP+31. The second changes SP+22
    /// to S5 - 60, SP+26 to 40 and SP+31 to 80, and adds 832 at SP+32 and S7 at SP+34.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801090DC_stage4(CpuContext c, IMemory m)
    {
        PSMemory mem = (PSMemory)m;

        uint pc1206 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, (short)16, c.A0, pc1206);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 22, c.A1);
        c.A2 = 13;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        // S2 and S1 are replaced with 16 and S4 - 16 for both records, and the epilogue restores
        // them afterwards. With S4 = 50, SP+20 holds 34.
        c.S2 = 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(18, c.S2);
        c.V0 = 120;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        uint pc1255 = c.S4;
        c.S1 = c.S4 - 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(17, 20, (short)(-16), c.S1, pc1255);
        // V0 holds 120 only long enough to be stored as the byte at SP+31.
        mem.WriteU8(c.SP + (uint)31, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + (uint)31, c.V0);
        uint pc1273 = c.S5;
        c.V0 = c.S5 - 20;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 21, (short)(-20), c.V0, pc1273);
        c.S0 = 32;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(16, c.S0);
        mem.WriteU8(c.SP + (uint)30, (byte)c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + (uint)30, c.S2);
        mem.WriteU16(c.SP + (uint)20, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + (uint)20, c.S1);
        mem.WriteU16(c.SP + (uint)22, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + (uint)22, c.V0);
        mem.WriteU16(c.SP + (uint)24, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + (uint)24, c.S0);
        // S0 is stored twice here, so the first record has 32 at both SP+24 and SP+26.
        mem.WriteU16(c.SP + (uint)26, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + (uint)26, c.S0);
        c.RA = 0x80109118;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        uint pc1472 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, (short)16, c.A0, pc1472);
        c.A1 = c.S6;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 22, c.A1);
        c.A2 = 13;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(6, c.A2);
        // Only the fields that differ are loaded into V0 for the second call. S0 still supplies 32
        // for SP+24, while SP+26 changes to 40 through V0.
        c.V0 = 832;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + (uint)32, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + (uint)32, c.V0);
        c.V0 = 80;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + (uint)31, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + (uint)31, c.V0);
        uint pc1561 = c.S5;
        c.V0 = c.S5 - 60;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 21, (short)(-60), c.V0, pc1561);
        mem.WriteU16(c.SP + (uint)22, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + (uint)22, c.V0);
        c.V0 = 40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // S7 at SP+34 is written only for the second call, so the first call sees whatever those
        // bytes already held.
        mem.WriteU16(c.SP + (uint)34, (ushort)c.S7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(23, c.SP + (uint)34, c.S7);
        mem.WriteU8(c.SP + (uint)30, (byte)c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + (uint)30, c.S2);
        mem.WriteU16(c.SP + (uint)20, (ushort)c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(17, c.SP + (uint)20, c.S1);
        mem.WriteU16(c.SP + (uint)24, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + (uint)24, c.S0);
        mem.WriteU16(c.SP + (uint)26, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + (uint)26, c.V0);
        // This RA is replaced by the value reloaded from SP+88 right after the call.
        c.RA = 0x801096C8;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // This is the same restore as in the first method: RA and S7 down to S0 come from SP+88
        // down to SP+56, undoing the values placed in S0, S1 and S2.
        c.RA = mem.ReadU32(c.SP + (uint)88);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + (uint)88, c.RA);
        c.S7 = mem.ReadU32(c.SP + (uint)84);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + (uint)84, c.S7);
        c.S6 = mem.ReadU32(c.SP + (uint)80);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + (uint)80, c.S6);
        c.S5 = mem.ReadU32(c.SP + (uint)76);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + (uint)76, c.S5);
        c.S4 = mem.ReadU32(c.SP + (uint)72);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + (uint)72, c.S4);
        c.S3 = mem.ReadU32(c.SP + (uint)68);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + (uint)68, c.S3);
        c.S2 = mem.ReadU32(c.SP + (uint)64);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + (uint)64, c.S2);
        c.S1 = mem.ReadU32(c.SP + (uint)60);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + (uint)60, c.S1);
        c.S0 = mem.ReadU32(c.SP + (uint)56);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + (uint)56, c.S0);
        // pc37884 keeps the old SP for the tracker, and the 96-byte release must follow every
        // frame read.
        uint pc37884 = c.SP;
        c.SP = c.SP + 96;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)96, c.SP, pc37884);
    }
}
