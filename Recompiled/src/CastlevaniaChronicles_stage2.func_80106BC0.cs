/*
 * Tries to claim five 180-byte entries from a fixed table for the object whose address arrives in
 * A0, and chains them by index through byte 8 of the object and of each entry. Indices come one at
 * a time from func_80029768. Getting all five sets the object's byte 10 to 1, and a later call
 * that finds byte 10 already 1 does nothing. If the source returns a negative value first, the
 * object's bytes 1 and 2 are cleared and the partial chain is walked from the object's byte 8,
 * resetting byte 1 of each claimed entry to 0.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

using static RecompOne.Runtime.Interrupts;
using static Recompiled.CastlevaniaChronicles_main;
using static Recompiled.CastlevaniaChronicles_stage2;
using static Recompiled.CastlevaniaChronicles_stage5;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Expects the object address in A0. RA, S0–S3 and SP hold their entry values again on return,
    /// and V0 is left at 5 or 1 depending on the path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106BC0(CpuContext c, IMemory m)
    {
        // The runtime memory must be a PSMemory, or this cast throws InvalidCastException.
        PSMemory mem = (PSMemory)m;
        uint spBefore = c.SP;
        // Sets up a 40-byte frame; the five saved registers sit at offsets 16 to 32. When
        // Pgxp.CpuTracking is on, each step is mirrored to PgxpCpu using MIPS register numbers (29
        // is sp, 31 is ra, 16 to 19 are s0 to s3).
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, -40, c.SP, spBefore);
        mem.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        // A0 is reused for each returned index, so the object address is kept in S2 for the whole
        // call.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        mem.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // Byte 10 is the completion flag; only the value 1 skips all the work below.
        c.V1 = mem.ReadU8(c.S2 + 10u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // These locals hold source operands captured before the destination register is
        // overwritten, so the PgxpCpu calls still see the old inputs.
        uint tableHi, a0ForShift, a0Times2, a0ForAdd, a0Times3, a0Times48, a0Times3ForSub, a0Times45, entryOffset, tableBase, countBefore, countForCompare, listHi, indexForShift, indexTimes2, indexForAdd, indexTimes3, indexTimes48, indexTimes3ForSub, indexTimes45, nodeOffset, listBase, countBeforeStop, countBeforeNext;
        if (c.V1 == c.V0)
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 0, c.S1);
        }
        else
        {
            c.S1 = 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 0, c.S1);
            // S3 keeps the table base for the whole claim loop; it is built from an upper constant
            // minus 22456.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            tableHi = c.V0;
            c.S3 = c.V0 - 22456u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(19, 2, -22456, c.S3, tableHi);
            do
            {
                // Interrupt polling runs once on every pass of the loop.
                Poll(c, m);
                // RA is set to this call site's guest return address before the call, as the
                // callee may read or save it.
                c.RA = 2148559868u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                func_80029768(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 2, c.A0);
                // A negative result means no index was available and ends the loop. V0 is set to 5
                // on this exit and on the normal one, so the later check of S1 against 5 works for
                // both.
                if ((int)c.A0 < 0)
                {
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    break;
                }
                c.V0 = 5u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // The first index goes into the object's byte 8. Each later index goes into byte 8
                // of the previous entry, because S0 still points there until it is recomputed
                // below. Only the low byte of the index is stored.
                if (c.S1 == 0u)
                {
                    mem.WriteU8(c.S2 + 8u, (byte)c.A0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S2 + 8u, c.A0);
                }
                else
                {
                    mem.WriteU8(c.S0 + 8u, (byte)c.A0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0 + 8u, c.A0);
                }
                // Computes the entry offset as index*180 with shifts: 2i+i=3i, 48i−3i=45i, then
                // 45i*4=180i. For example, index 3 gives offset 540.
                a0ForShift = c.A0;
                c.V1 = c.A0 << 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 4, 1, c.V1, a0ForShift);
                a0Times2 = c.V1;
                a0ForAdd = c.A0;
                c.V1 = a0Times2 + a0ForAdd;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(3, 3, 4, c.V1, a0Times2, a0ForAdd);
                a0Times3 = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 3, 4, c.V0, a0Times3);
                a0Times48 = c.V0;
                a0Times3ForSub = c.V1;
                c.V0 = a0Times48 - a0Times3ForSub;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 3, c.V0, a0Times48, a0Times3ForSub);
                a0Times45 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(2, 2, 2, c.V0, a0Times45);
                entryOffset = c.V0;
                tableBase = c.S3;
                c.S0 = entryOffset + tableBase;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(16, 2, 19, c.S0, entryOffset, tableBase);
                // Byte 1 is set to 255, the marker that the rollback walk checks for. Bytes 2 and
                // 5 get 13 and 0.
                c.V0 = 255u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S0 + 1u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 1u, c.V0);
                c.V0 = 13u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S0 + 2u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                mem.WriteU8(c.S0 + 5u, (byte)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S0 + 5u, 0u);
                // Entry words 88 and 92 are copied from the object's words 104 and 108. Word 92 is
                // written in both branches below.
                c.V0 = mem.ReadU32(c.S2 + 104u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S2 + 104u, c.V0);
                countBefore = c.S1;
                // S1 counts the entries claimed in this call.
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(17, 17, 1, c.S1, countBefore);
                mem.WriteU32(c.S0 + 88u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
                c.V1 = mem.ReadU32(c.S2 + 108u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S2 + 108u, c.V1);
                c.V0 = 5u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                c.V0 = 4u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.S0 + 152u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0 + 152u, c.V0);
                countForCompare = c.S1;
                // This is a signed less-than-5 test, so V0 becomes 0 once the fifth entry has been
                // claimed.
                c.V0 = (uint)((int)c.S1 < 5 ? 1 : 0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 17, 5, c.V0, countForCompare);
                mem.WriteU32(c.S0 + 120u, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.S0 + 120u, 0u);
                mem.WriteU32(c.S0 + 124u, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.S0 + 124u, 0u);
                mem.WriteU32(c.S0 + 140u, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                mem.WriteU32(c.S0 + 144u, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.S0 + 144u, 0u);
                mem.WriteU32(c.S0 + 148u, 0u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(0, c.S0 + 148u, 0u);
                // After the fifth entry the loop exits. That entry's byte 8 is never written, so
                // the chain has no stored end marker.
                if (c.V0 == 0u)
                {
                    mem.WriteU32(c.S0 + 92u, c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
                    c.V0 = 5u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    break;
                }
                mem.WriteU32(c.S0 + 92u, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
            } while (true);
            // S1 equals 5 only when all five claims succeeded; setting byte 10 then makes later
            // calls return early.
            if (c.S1 == c.V0)
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.S2 + 10u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S2 + 10u, c.V0);
            }
            else
            {
                c.V0 = 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // Loads the head index for the rollback walk. When S1 is 0 this byte was not
                // written in this call, but it is not used in that case.
                c.A0 = mem.ReadU8(c.S2 + 8u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Invalidate(4);
                // The object's bytes 1 and 2 are cleared on every failure path, whatever the
                // count.
                mem.WriteU8(c.S2 + 1u, (byte)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.S2 + 1u, 0u);
                if ((int)c.S1 <= 0)
                {
                    mem.WriteU8(c.S2 + 2u, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S2 + 2u, 0u);
                }
                else
                {
                    mem.WriteU8(c.S2 + 2u, (byte)0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S2 + 2u, 0u);
                    // The walk uses the same table base in A2 and keeps the 255 marker in A1 for
                    // comparison.
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    listHi = c.V0;
                    c.A2 = c.V0 - 22456u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(6, 2, -22456, c.A2, listHi);
                    c.A1 = 255u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(5, c.A1);
                    // Visits at most S1 entries. Trace with S1=2: at the first entry, byte 1 is
                    // 255, S1 drops to 1, the next index is read, byte 1 is cleared and the loop
                    // continues. At the second entry, S1 drops to 0, byte 1 is cleared and the
                    // loop stops. The unwritten byte 8 of the last entry is read but never
                    // followed.
                    while (true)
                    {
                        Poll(c, m);
                        indexForShift = c.A0;
                        c.V0 = c.A0 << 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(2, 4, 1, c.V0, indexForShift);
                        indexTimes2 = c.V0;
                        indexForAdd = c.A0;
                        c.V0 = indexTimes2 + indexForAdd;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(2, 2, 4, c.V0, indexTimes2, indexForAdd);
                        indexTimes3 = c.V0;
                        c.V1 = c.V0 << 4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 2, 4, c.V1, indexTimes3);
                        indexTimes48 = c.V1;
                        indexTimes3ForSub = c.V0;
                        c.V1 = indexTimes48 - indexTimes3ForSub;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sub(3, 3, 2, c.V1, indexTimes48, indexTimes3ForSub);
                        indexTimes45 = c.V1;
                        c.V1 = c.V1 << 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sll(3, 3, 2, c.V1, indexTimes45);
                        nodeOffset = c.V1;
                        listBase = c.A2;
                        c.S0 = nodeOffset + listBase;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(16, 3, 6, c.S0, nodeOffset, listBase);
                        c.V0 = mem.ReadU8(c.S0 + 1u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(2);
                        // The walk stops at the first entry whose byte 1 is not 255, leaving that
                        // entry and any later ones untouched.
                        if (c.V0 != c.A1)
                        {
                            countBeforeStop = c.S1;
                            c.S1 = c.S1 - 1u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(17, 17, -1, c.S1, countBeforeStop);
                            break;
                        }
                        countBeforeNext = c.S1;
                        c.S1 = c.S1 - 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(17, 17, -1, c.S1, countBeforeNext);
                        // The next index is read before this entry's byte 1 is cleared.
                        c.A0 = mem.ReadU8(c.S0 + 8u);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Invalidate(4);
                        if ((int)c.S1 <= 0)
                        {
                            mem.WriteU8(c.S0 + 1u, (byte)0);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
                            break;
                        }
                        mem.WriteU8(c.S0 + 1u, (byte)0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
                    }
                }
            }
        }
        // Both paths meet here, and the saved registers are reloaded from the frame.
        c.RA = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        c.S3 = mem.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint spBeforeRestore = c.SP;
        // Releases the 40-byte frame, so SP is back to its entry value.
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, 40, c.SP, spBeforeRestore);
    }
}
