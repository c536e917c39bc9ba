/*
 * Updates four 180-byte records in a table at 0x8005A848, each reached through an index word in an
 * array at S2+116. The method starts mid-routine. It takes V0, A0, A1, A2, S1, S2 and SP from the
 * caller and finishes one step of a counter kept in S1. While that counter is below 4, it hands
 * control to func_8010B08C or func_8010AF88. Once the counter reaches 4, it runs four passes over
 * the records, calling func_8010A1B8, func_8010A300, func_8010A4BC and func_8010A774 on S2 between
 * passes. It ends by restoring S0–S4 and RA from the stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static unsafe partial class CastlevaniaChronicles_stage3
{
/// <summary>
/// env views m as PSMemory for every read and write below. Each Pgxp.CpuTracking line mirrors the
/// operation before it into PGXP tracking, using MIPS register numbers: 2 = V0, 3 = V1, 4..7 =
/// A0..A3, 8 = T0, 16..20 = S0..S4, 29 = SP, 31 = RA.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)] public static void func_8010B090_stage3(CpuContext c, IMemory m) { var env = (PSMemory)m;
    // The shift, add and subtract chain multiplies V0 by 180 without a multiply: 2x, 3x, 48x, 45x,
    // then 180x. For example, index 2 gives 360, and S0 then points at that record in the table
    // based at A1.
    c.V1 = c.V0 << 1;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
    uint tmp139=c.V1; c.V1 = c.V0 + c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp139, c.V0);
    c.V0 = c.V1 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
    uint tmp140=c.V0; c.V0 = c.V0 - c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp140, c.V1);
    uint tmp189=c.V0; c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp189);
    c.S0 = c.V0 + c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, c.V0, c.A1);
    // Loads the record's flag word at +144, which is written back further down once bit 0x20 is
    // cleared. In between, S1 is counted up and the bytes at +5 and +8 are zeroed.
    c.V0 = (uint)(int)env.ReadU32(c.S0 + 144u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
    uint tmp142=c.S1; c.S1 = c.S1 + 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, tmp142);
    env.WriteU8(c.S0 + 5u, (byte)(0u & 0xFF));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, 0);
    env.WriteU8(c.S0 + 8u, (byte)(0u & 0xFF));
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0);
    // AND with 223 (0xDF) clears bit 0x20 and also drops every bit above bit 7, so only the low
    // byte, minus that bit, is stored back.
    uint tmp203=c.V0; c.V0 = c.V0 & 223;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)223, c.V0, tmp203);
    env.WriteU32(c.S0 + 144u, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
    // While the incremented S1 is still below 4, A0 advances by 4 and control passes to
    // func_8010B08C. The return here means everything after this point runs only once S1 has
    // reached 4.
    c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1);
    if (c.V0 != 0) {
        uint tmp143=c.A0; c.A0 = c.A0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, tmp143);
        func_8010B08C(c, m);
        return;
    }
    uint tmp190=c.A0; c.A0 = c.A0 + 4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, tmp190);
    // Reads the index at S2+116 as a signed halfword, while the later passes read the same slot as
    // a full word.
    c.V0 = (uint)(short)env.ReadU16(c.S2 + 116u);
    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 116u, c.V0);
    c.V1 = c.V0 << 1;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
    uint tmp144=c.V1; c.V1 = c.V1 + c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp144, c.V0);
    c.V0 = c.V1 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
    uint tmp145=c.V0; c.V0 = c.V0 - c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp145, c.V1);
    uint tmp201=c.V0; c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp201);
    // The record address is again 180*index + A1. Bit 0x10 of that record's +144 word chooses
    // whether byte S2+6 gets the low byte of A2 or 0.
    c.S0 = c.V0 + c.A1;
    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 5, c.S0, c.V0, c.A1);
    c.V0 = (uint)(int)env.ReadU32(c.S0 + 144u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
    uint tmp202=c.V0; c.V0 = c.V0 & 16;
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, tmp202);
    if (c.V0 != 0) {
        env.WriteU8(c.S2 + 6u, (byte)(c.A2 & 0xFF));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 6u, c.A2);
    } else {
        env.WriteU8(c.S2 + 6u, (byte)(0u & 0xFF));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S2 + 6u, 0);
    }
    uint tmp147=c.S1; c.S1 = c.S1 + 1;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, tmp147);
    // This is a second counted step on S1. Below 4, V0 gets S1*4, a word offset (S1 = 2 gives 8),
    // and control continues at func_8010AF88.
    c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)4, c.V0, c.S1);
    if (c.V0 != 0) {
        c.V0 = c.S1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, c.S1);
        func_8010AF88(c, m);
        return;
    }
    c.V0 = c.S1 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, c.S1);
    c.A2 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    // From here on, the table base is the constant 0x80060000 - 22456 = 0x8005A848, first held in
    // T0.
    c.V0 = 2147876864u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint tmp148=c.V0; c.V0 = c.V0 - 22456;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-22456, c.V0, tmp148);
    c.T0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
    // The index at S2+124 selects one record, and that record's word at +160 becomes A3, the
    // amount added to every eligible record in the first pass.
    c.A0 = (uint)(int)env.ReadU32(c.S2 + 124u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 124u, c.A0);
    c.A1 = c.S2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
    c.V1 = c.A0 << 1;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, c.A0);
    uint tmp149=c.V1; c.V1 = c.V1 + c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, tmp149, c.A0);
    c.V0 = c.V1 << 4;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
    uint tmp150=c.V0; c.V0 = c.V0 - c.V1;
    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp150, c.V1);
    uint tmp200=c.V0; c.V0 = c.V0 << 2;
    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp200);
    c.V1 = c.V0 + c.T0;
    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 8, c.V1, c.V0, c.T0);
    c.A3 = (uint)(int)env.ReadU32(c.V1 + 160u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 160u, c.A3);
    // First pass, four iterations: A2 counts 0..3 while A1 steps through S2, S2+4, and so on, so
    // A1+116 reads each index word in turn. Interrupts.Poll runs at the top of every iteration.
    while (true) {
        Interrupts.Poll(c, m);
        c.A0 = (uint)(int)env.ReadU32(c.A1 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 116u, c.A0);
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
        uint tmp152=c.V0; c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tmp152, c.A0);
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
        uint tmp153=c.V1; c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp153, c.V0);
        uint tmp191=c.V1; c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmp191);
        uint tmp154=c.V1; c.V1 = c.V1 + c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, tmp154, c.T0);
        c.V0 = (uint)(int)env.ReadU32(c.V1 + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 144u, c.V0);
        uint tmp192=c.V0; c.V0 = c.V0 & 32;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32, c.V0, tmp192);
        // Only records with bit 0x20 of +144 clear add A3 to their word at +152. For example,
        // 0x500 plus an A3 of 0x40 stores 0x540.
        if (c.V0 == 0) {
            c.V0 = (uint)(int)env.ReadU32(c.V1 + 152u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 152u, c.V0);
            uint tmp156=c.V0; c.V0 = c.V0 + c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, tmp156, c.A3);
            env.WriteU32(c.V1 + 152u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 152u, c.V0);
        }
        uint tmp157=c.A2; c.A2 = c.A2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, tmp157);
        c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)4, c.V0, c.A2);
        if (c.V0 == 0) break;
        uint tmp155=c.A1; c.A1 = c.A1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, tmp155);
    }
    // This step matches the increment skipped by the break, so A1 ends at S2+16.
    uint tmp158=c.A1; c.A1 = c.A1 + 4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, tmp158);
    // Second pass: S3 counts 0..3, S1 walks the index array from S2, S4 holds the table base, and
    // S0 is each record in turn.
    c.S3 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
    c.V0 = 2147876864u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint tmp159=c.V0; c.S4 = c.V0 - 22456;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, (short)-22456, c.S4, tmp159);
    c.S1 = c.S2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
    while (true) {
        Interrupts.Poll(c, m);
        c.V0 = (uint)(int)env.ReadU32(c.S1 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
        c.V1 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        uint tmp160=c.V1; c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp160, c.V0);
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        uint tmp161=c.V0; c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp161, c.V1);
        uint tmp193=c.V0; c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp193);
        c.S0 = c.V0 + c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 20, c.S0, c.V0, c.S4);
        c.V0 = (uint)(int)env.ReadU32(c.S0 + 144u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
        uint tmp194=c.V0; c.V0 = c.V0 & 32;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32, c.V0, tmp194);
        // Both branches set A1 to SP+32, the halfword slot read after the call. Records with bit
        // 0x20 set skip everything else, so their +148 word stays as it was.
        if (c.V0 != 0) {
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, c.SP);
        } else {
            c.A1 = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)32, c.A1, c.SP);
            // For the other records, the +152 word shifted right by 8 goes in A0; the shift is
            // arithmetic, so the sign is kept (0x540 gives 5). SP+32 and SP+34 go in A1 and A2 for
            // func_8001468C.
            c.A0 = (uint)(int)env.ReadU32(c.S0 + 152u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 152u, c.A0);
            c.A2 = c.SP + 34;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)34, c.A2, c.SP);
            uint tmp195=c.A0; c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, tmp195);
            // RA is set to the return address a MIPS call at this point would leave, before the
            // nested C# call.
            c.RA = 0x8010B490;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001468C(c, m);
            c.V0 = (uint)(int)env.ReadU32(c.S0 + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 144u, c.V0);
            uint tmp196=c.V0; c.V0 = c.V0 & 16;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, tmp196);
            // Bit 0x10 of +144 fixes the sign of the halfword at SP+32. When the bit is clear, the
            // value is stored back as its absolute value (−5 becomes 5); when set, it is stored as
            // minus its absolute value (7 becomes −7).
            if (c.V0 == 0) {
                c.V0 = (uint)(short)env.ReadU16(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
                if ((int)c.V0 < 0) {
                    uint tmp163=c.V0; c.V0 = 0u - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, tmp163);
                }
                env.WriteU16(c.SP + 32u, (ushort)(c.V0 & 0xFFFF));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            } else {
                c.V0 = (uint)(short)env.ReadU16(c.SP + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
                // When the value is already zero or negative, the store is skipped and SP+32 keeps
                // it (−3 stays −3), because the halfword is reloaded from SP+32 below.
                if ((int)c.V0 <= 0) {
                    uint tmp165=c.V0; c.V0 = 0u - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, tmp165);
                } else {
                    uint tmp164=c.V0; c.V0 = 0u - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0u, tmp164);
                    env.WriteU16(c.SP + 32u, (ushort)(c.V0 & 0xFFFF));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                }
            }
            // The final signed halfword is sign-extended and saved as a full word at +148, which
            // the third pass reads.
            c.V0 = (uint)(short)env.ReadU16(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 32u, c.V0);
            env.WriteU32(c.S0 + 148u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
        }
        uint tmp169=c.S3; c.S3 = c.S3 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, tmp169);
        c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)4, c.V0, c.S3);
        if (c.V0 == 0) break;
        uint tmp170=c.S1; c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, tmp170);
    }
    // S1 gets the step skipped by the break. Then func_8010A1B8 runs with A0 = S2 before the third
    // pass.
    uint tmp171=c.S1; c.S1 = c.S1 + 4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, tmp171);
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
    c.RA = 0x8010B4F8;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8010A1B8(c, m);
    c.A2 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
    c.V0 = 2147876864u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint tmp172=c.V0; c.T0 = c.V0 - 22456;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, (short)-22456, c.T0, tmp172);
    c.A3 = 1;
    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.A1 = c.S2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
    // Third pass: A2 counts 0..3, A1 walks the index array, T0 is the table base, and A3 = 1 is
    // the value compared with the byte at S2+5.
    while (true) {
        Interrupts.Poll(c, m);
        c.A0 = (uint)(int)env.ReadU32(c.A1 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 116u, c.A0);
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
        uint tmp173=c.V0; c.V0 = c.V0 + c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, tmp173, c.A0);
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
        uint tmp174=c.V1; c.V1 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp174, c.V0);
        uint tmp197=c.V1; c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, tmp197);
        uint tmp175=c.V1; c.V1 = c.V1 + c.T0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, tmp175, c.T0);
        // The byte at S2+5 is the same for every record. When it equals 1, +96 gets the +148 word
        // arithmetically shifted right by 4; for example, 160 gives 10.
        c.V0 = env.ReadU8(c.S2 + 5u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A0 = (uint)(int)env.ReadU32(c.V1 + 148u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V1 + 148u, c.A0);
        if (c.V0 == c.A3) {
            c.V0 = (uint)((int)c.A0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, c.A0);
        } else {
            c.V0 = (uint)((int)c.A0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, c.A0);
            c.V0 = (uint)(int)env.ReadU32(c.V1 + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 144u, c.V0);
            uint tmp198=c.V0; c.V0 = c.V0 & 16;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16, c.V0, tmp198);
            // Otherwise 16383 is added when bit 0x10 is clear and subtracted when it is set,
            // before the shift by 4. So 160 gives (160+16383)>>4 = 1033, and −160 gives
            // (−16543)>>4 = −1034, since the arithmetic shift rounds down.
            if (c.V0 == 0) {
                uint tmp176=c.A0; c.A0 = c.A0 + 16383;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)16383, c.A0, tmp176);
            } else {
                uint tmp177=c.A0; c.A0 = c.A0 - 16383;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-16383, c.A0, tmp177);
            }
            c.V0 = (uint)((int)c.A0 >> 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 4, c.V0, c.A0);
        }
        env.WriteU32(c.V1 + 96u, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 96u, c.V0);
        uint tmp179=c.A2; c.A2 = c.A2 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)1, c.A2, tmp179);
        c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)4, c.V0, c.A2);
        if (c.V0 == 0) break;
        uint tmp178=c.A1; c.A1 = c.A1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, tmp178);
    }
    // A1 takes the step the break skipped, ending at S2+16.
    uint tmp180=c.A1; c.A1 = c.A1 + 4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)4, c.A1, tmp180);
    // func_8010A300, func_8010A4BC and func_8010A774 run in that order, each with A0 reloaded to
    // S2 before the call and RA set to the matching return address.
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
    c.RA = 0x8010B57C;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8010A300(c, m);
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
    c.RA = 0x8010B584;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8010A4BC(c, m);
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
    c.RA = 0x8010B58C;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8010A774(c, m);
    // Fourth pass: A1 is incremented before the test, so the loop exits after the fourth record.
    // A2 = 255 and A3 = the table base stay fixed throughout.
    c.A1 = 0u;
    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
    c.V0 = 2147876864u;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    uint tmp181=c.V0; c.A3 = c.V0 - 22456;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)-22456, c.A3, tmp181);
    c.A2 = 255;
    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A0 = c.S2;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
    while (true) {
        Interrupts.Poll(c, m);
        c.V0 = (uint)(int)env.ReadU32(c.A0 + 116u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 116u, c.V0);
        uint tmp182=c.A1; c.A1 = c.A1 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, tmp182);
        c.V1 = c.V0 << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        uint tmp183=c.V1; c.V1 = c.V1 + c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp183, c.V0);
        c.V0 = c.V1 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        uint tmp184=c.V0; c.V0 = c.V0 - c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, tmp184, c.V1);
        uint tmp199=c.V0; c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, tmp199);
        uint tmp185=c.V0; c.V0 = c.V0 + c.A3;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, tmp185, c.A3);
        // Each indexed record gets the byte 255 at offset +2.
        env.WriteU8(c.V0 + 2u, (byte)(c.A2 & 0xFF));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 2u, c.A2);
        c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)4, c.V0, c.A1);
        if (c.V0 == 0) break;
        uint tmp186=c.A0; c.A0 = c.A0 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, tmp186);
    }
    // A0 takes the step skipped by the break, ending at S2+16.
    uint tmp187=c.A0; c.A0 = c.A0 + 4;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)4, c.A0, tmp187);
    // Restores RA and S4 down to S0 from SP+60 down to SP+40, then releases the 64-byte frame. RA
    // is only reloaded, and the method returns normally to its C# caller.
    c.RA = (uint)(int)env.ReadU32(c.SP + 60u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 60u, c.RA);
    c.S4 = (uint)(int)env.ReadU32(c.SP + 56u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 56u, c.S4);
    c.S3 = (uint)(int)env.ReadU32(c.SP + 52u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 52u, c.S3);
    c.S2 = (uint)(int)env.ReadU32(c.SP + 48u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 48u, c.S2);
    c.S1 = (uint)(int)env.ReadU32(c.SP + 44u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 44u, c.S1);
    c.S0 = (uint)(int)env.ReadU32(c.SP + 40u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 40u, c.S0);
    uint tmp188=c.SP; c.SP = c.SP + 64;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)64, c.SP, tmp188);
}
}
