/*
 * func_80106EF4 builds four 40-byte records in a block 400 bytes past a source base. Each record
 * takes 8 bytes from a source record, two signed halfwords read from a table at S3, and two
 * results of CastlevaniaChronicles_main.func_80014754. It saves S0–S4 and RA in a 40-byte stack
 * frame and keeps its loop state in those registers. func_80106F2C and func_80106F38 enter the
 * middle of that loop body and pass control back and forth instead of looping, so they depend on
 * the frame and registers func_80106EF4 set up. Every register change is also reported to PgxpCpu
 * when Pgxp.CpuTracking is on.
 */
using System;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Loop form of the routine. It allocates the frame, sets S0–S4, fills the records, then
    /// restores everything, so the caller's S registers, RA and SP come back unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106EF4(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        UInt32 prevSp = c.SP;
        // The frame is 40 bytes: S0..S4 go in slots 16..32 and RA goes in 36. Each S register is
        // stored before it is first overwritten below, so moving an assignment above its store
        // would lose the caller's value.
        c.SP = c.SP - 40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -40, c.SP, prevSp);
        mem.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        // S2 counts up from 10, and the loop ends once the incremented count reaches 14. It passes
        // through 11, 12, 13 and 14, which gives four records.
        c.S2 = 10;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(18, c.S2);
        c.V0 = 2147811328;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        UInt32 upperTable = c.V0;
        // S3 is the base of the halfword table that both lookups in the loop index.
        c.S3 = c.V0 - 4304;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(19, 2, -4304, c.S3, upperTable);
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(20, c.SP + 32, c.S4);
        UInt32 upperSource = c.V0;
        // S4 is the source base. Source records sit at S4 + S1, where S1 steps by 40.
        c.S4 = c.V0 - 1120;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(20, 2, -1120, c.S4, upperSource);
        mem.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        UInt32 sourceBase = c.S4;
        // S0 is the destination cursor. It starts 400 bytes past the source base and also steps by
        // 40, so record i is copied from S4+40i to S4+400+40i.
        c.S0 = c.S4 + 400;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 20, 400, c.S0, sourceBase);
        mem.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 0, c.S1);
        mem.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 36, c.RA);
        while (true)
        {
            // Interrupts are polled once at the top of every pass.
            Interrupts.Poll(c, m);
            UInt32 srcOffset = c.S1;
            UInt32 srcBase = c.S4;
            // V1 holds the current source record address. It is still needed after the call for
            // nothing but the +4 read, which happens before the call.
            c.V1 = srcOffset + srcBase;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 17, 20, c.V1, srcOffset, srcBase);
            // Copies the source record's first two words to destination offsets 0 and 4.
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1, c.V0);
            mem.WriteU32(c.S0, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0, c.V0);
            c.V0 = mem.ReadU32(c.V1 + 4);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.V1 + 4, c.V0);
            mem.WriteU32(c.S0 + 4, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 4, c.V0);
            // The callee always receives this fixed value in RA. The second call uses a different
            // one.
            c.RA = 2148560712;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            UInt32 firstResult = c.V0;
            // Only the low byte of the first result is kept, giving an index a in 0..255.
            c.V0 = c.V0 & 255;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 255, c.V0, firstResult);
            UInt32 angle = c.V0;
            // The first lookup uses entry a+64, and the second uses entry a. Doubling turns an
            // entry number into a halfword byte offset. For example, a result of 0x1234 gives
            // a=52, so the reads come from S3+232 and S3+104.
            c.V1 = c.V0 + 64;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 2, 64, c.V1, angle);
            UInt32 shiftedAngle = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 1, c.V1, shiftedAngle);
            UInt32 firstOffset = c.V1;
            UInt32 firstTable = c.S3;
            c.V1 = firstOffset + firstTable;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 19, c.V1, firstOffset, firstTable);
            UInt32 prevSrcOffset = c.S1;
            // S1 is advanced only after V1 already holds this pass's address, so the next pass
            // reads the next 40-byte source record.
            c.S1 = c.S1 + 40;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(17, 17, 40, c.S1, prevSrcOffset);
            UInt32 plainAngle = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 1, c.V0, plainAngle);
            var address1 = c.V1;
            // The halfword is sign-extended to 32 bits before it is scaled.
            c.V1 = ((UInt32)(Int16)mem.ReadU16(address1));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, address1, c.V1);
            UInt32 secondOffset = c.V0;
            UInt32 secondTable = c.S3;
            c.V0 = secondOffset + secondTable;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 19, c.V0, secondOffset, secondTable);
            UInt32 firstValue = c.V1;
            // The first table value times 4 goes to destination offset 8. For example, -100 is
            // stored as -400.
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 2, c.V1, firstValue);
            mem.WriteU32(c.S0 + 8, c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(3, c.S0 + 8, c.V1);
            var address2 = c.V0;
            c.V0 = ((UInt32)(Int16)mem.ReadU16(address2));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, address2, c.V0);
            UInt32 prevCount = c.S2;
            c.S2 = c.S2 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(18, 18, 1, c.S2, prevCount);
            UInt32 secondValue = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 1, c.V0, secondValue);
            // The second table value is doubled and then made non-negative. For example, -300
            // becomes -600 and then 600 at offset 12.
            if (((Int32)c.V0) < 0)
            {
                UInt32 zero = 0;
                UInt32 negative = c.V0;
                c.V0 = zero - negative;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 0, 2, c.V0, zero, negative);
            }

            mem.WriteU32(c.S0 + 12, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 12, c.V0);
            c.RA = 2148560784;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            UInt32 secondResult = c.V0;
            // Only the low four bits of the second call's result are kept (0..15). They are stored
            // as a halfword at offset 16.
            c.V0 = c.V0 & 15;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 15, c.V0, secondResult);
            mem.WriteU16(c.S0 + 16, ((UInt16)c.V0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S0 + 16, c.V0);
            // Truncating all ones to 16 bits stores 0xFFFF at offset 18.
            c.V0 = UInt32.MaxValue;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.S0 + 18, ((UInt16)c.V0));
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S0 + 18, c.V0);
            UInt32 count = c.S2;
            // This is a signed compare. A false result on the fourth pass, when S2 is 14, exits
            // the loop.
            c.V0 = (UInt32)((Int32)(c.S2) < 14 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 18, 14, c.V0, count);
            if (c.V0 == 0) break;
            // S0 moves to the next record only when another pass follows. After the last pass the
            // same step is taken once more below.
            UInt32 prevDest = c.S0;
            c.S0 = c.S0 + 40;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, 40, c.S0, prevDest);
        }

        UInt32 lastDest = c.S0;
        c.S0 = c.S0 + 40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 16, 40, c.S0, lastDest);
        // The saved registers are reloaded from the slots written in the prologue, and then SP is
        // raised by the same 40 bytes.
        c.RA = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        UInt32 frameSp = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 40, c.SP, frameSp);
        return;
    }

    /// <summary>
    /// Entry at the top of a loop pass without polling interrupts. It needs the frame and S0–S4 in
    /// the state func_80106EF4's loop keeps.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106F2C(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        UInt32 srcOffset = c.S1;
        UInt32 srcBase = c.S4;
        // It forms the source record address and loads its first word. These are exactly the V1
        // and V0 that func_80106F38 expects on entry.
        c.V1 = srcOffset + srcBase;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 17, 20, c.V1, srcOffset, srcBase);
        c.V0 = mem.ReadU32(c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V1, c.V0);
        func_80106F38(c, m);
        return;
    }

    /// <summary>
    /// Performs one loop pass starting at the first store. On entry V0 must hold the source
    /// record's first word and V1 its address.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106F38(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        mem.WriteU32(c.S0, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S0, c.V0);
        c.V0 = mem.ReadU32(c.V1 + 4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(2, c.V1 + 4, c.V0);
        mem.WriteU32(c.S0 + 4, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S0 + 4, c.V0);
        // The same two RA constants as in the loop form are passed to the callee.
        c.RA = 2148560712;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        UInt32 firstResult = c.V0;
        c.V0 = c.V0 & 255;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 255, c.V0, firstResult);
        UInt32 angle = c.V0;
        c.V1 = c.V0 + 64;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(3, 2, 64, c.V1, angle);
        UInt32 shiftedAngle = c.V1;
        c.V1 = c.V1 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 3, 1, c.V1, shiftedAngle);
        UInt32 firstOffset = c.V1;
        UInt32 firstTable = c.S3;
        c.V1 = firstOffset + firstTable;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 19, c.V1, firstOffset, firstTable);
        // S1 is advanced after V1 is formed, as in the loop, so the next source record is read on
        // the following pass.
        UInt32 prevSrcOffset = c.S1;
        c.S1 = c.S1 + 40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(17, 17, 40, c.S1, prevSrcOffset);
        UInt32 plainAngle = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 1, c.V0, plainAngle);
        var address3 = c.V1;
        c.V1 = ((UInt32)(Int16)mem.ReadU16(address3));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, address3, c.V1);
        UInt32 secondOffset = c.V0;
        UInt32 secondTable = c.S3;
        c.V0 = secondOffset + secondTable;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 2, 19, c.V0, secondOffset, secondTable);
        UInt32 firstValue = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 3, 2, c.V1, firstValue);
        mem.WriteU32(c.S0 + 8, c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(3, c.S0 + 8, c.V1);
        var address4 = c.V0;
        c.V0 = ((UInt32)(Int16)mem.ReadU16(address4));
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, address4, c.V0);
        UInt32 prevCount = c.S2;
        c.S2 = c.S2 + 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(18, 18, 1, c.S2, prevCount);
        UInt32 secondValue = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 1, c.V0, secondValue);
        // The doubled second value is negated when negative, so offset 12 never receives a
        // negative signed result.
        if (((Int32)c.V0) < 0)
        {
            UInt32 zero = 0;
            UInt32 negative = c.V0;
            c.V0 = zero - negative;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 0, 2, c.V0, zero, negative);
        }

        mem.WriteU32(c.S0 + 12, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.S0 + 12, c.V0);
        c.RA = 2148560784;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014754(c, m);
        UInt32 secondResult = c.V0;
        c.V0 = c.V0 & 15;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, 15, c.V0, secondResult);
        mem.WriteU16(c.S0 + 16, ((UInt16)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.S0 + 16, c.V0);
        c.V0 = UInt32.MaxValue;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.S0 + 18, ((UInt16)c.V0));
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.S0 + 18, c.V0);
        // It uses the same signed check against 14 as the loop, so the number of passes left
        // depends on S2 at entry.
        UInt32 count = c.S2;
        c.V0 = (UInt32)((Int32)(c.S2) < 14 ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Slti(2, 18, 14, c.V0, count);
        // Rather than jumping back, it calls func_80106F2C for the next record. Each remaining
        // record adds one nested call, and every nested call returns straight through.
        if (c.V0 != 0)
        {
            UInt32 prevDest = c.S0;
            c.S0 = c.S0 + 40;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, 40, c.S0, prevDest);
            func_80106F2C(c, m);
            return;
        }

        // The epilogue reads the slots at SP+16..36 and releases 40 bytes. SP must therefore still
        // be the frame func_80106EF4 allocated, or the wrong values are restored.
        UInt32 lastDest = c.S0;
        c.S0 = c.S0 + 40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 16, 40, c.S0, lastDest);
        c.RA = mem.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = mem.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = mem.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        UInt32 frameSp = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 40, c.SP, frameSp);
        return;
    }

}
