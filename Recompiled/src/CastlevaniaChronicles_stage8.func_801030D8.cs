/*
 * Draws a run of sprites from a table of 28-byte records. When a byte in a second object is 134 or
 * more, it also draws two sprites picked from a 160-byte table that is copied onto the stack. The
 * caller supplies three things: an object in V0, whose byte at 0x50 is the end index; a start
 * index in S0; and the words just above the frame at SP+0x130 and SP+0x134. func_80028638 runs
 * before each drawing stage, and the halfwords at SP+0xF8 and SP+0xFC are then added to sprite
 * positions. Every sprite is built in one stack block at SP+0x10 and passed to GsSortFlipSprite or
 * GsSortFastSprite. Both paths end by restoring the saved registers and popping the 0x130-byte
 * frame.
 */
namespace Recompiled;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using static CastlevaniaChronicles_main;

public static partial class CastlevaniaChronicles_stage8 {

    /// <summary>
    /// Expects SP to point at a 0x130-byte frame whose slots SP+0x108 to SP+0x12C hold the
    /// registers restored at the end. The MIPS register file lives in CpuContext, and every guest
    /// operation is mirrored to PgxpCpu with its register numbers when tracking is on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801030D8_stage8(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless the IMemory passed in is a PSMemory.
        PSMemory cpu = (PSMemory)m;
        // prev, lhs and rhs keep the source values so each Pgxp call can be given both the old
        // operands and the result.
        uint prev, lhs, rhs;
        // The end index is a byte load, so its Pgxp shadow is invalidated rather than tracked.
        c.V0 = cpu.ReadU8(c.V0 + 0x00000050);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.A3 = c.SP + 0x000000FC;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)252, c.A3, c.SP);
        // The end index is spilled to SP+0x100 because V0 and the T registers are not preserved
        // across the call under the MIPS convention; it is reloaded after the call and again after
        // each sprite call.
        cpu.WriteU32(c.SP + 0x00000100, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x00000100, c.V0);
        // RA gets the guest address just past the call so the callee sees the same return address
        // the guest would.
        c.RA = 0x801030E8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80028638(c, m);
        c.T3 = cpu.ReadU32(c.SP + 0x00000100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 0x00000100, c.T3);
        c.S3 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 16, c.S3);
        // The comparison is signed, so the loop is skipped when the start index in S0 is already
        // at or past the end index, including an end index of 0.
        c.V0 = (uint)((int)c.S3 < (int)c.T3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 11, c.V0, c.S3, c.T3);

        // Nothing is drawn in this branch; V0 is overwritten before it is read again.
        if (c.V0 == 0) {
            c.V0 = c.S3 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 3, c.V0, c.S3);
        } else {
            // The record offset is index*28, computed as (index*8 - index)*4; for index 3 that
            // gives (24-3)*4 = 84.
            c.V0 = c.S3 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 3, c.V0, c.S3);
            prev = c.V0;
            c.V0 = prev - c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, prev, c.S3);
            prev = c.V0;
            c.V0 = prev << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            // Each register holds one field offset within the current record: +0 word in S1, +4
            // byte in S2, +8 byte in S4, +12 halfword in S7, +16 halfword in FP, +20 halfword in
            // S5, +24 halfword in S6. Every one of these registers moves 28 bytes per record.
            c.FP = c.V0 + 0x00000010;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, (short)16, c.FP, c.V0);
            c.S7 = c.V0 + 0x0000000C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, (short)12, c.S7, c.V0);
            c.S6 = c.V0 + 0x00000018;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, (short)24, c.S6, c.V0);
            c.S5 = c.V0 + 0x00000014;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, (short)20, c.S5, c.V0);
            c.S4 = c.V0 + 0x00000008;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, (short)8, c.S4, c.V0);
            c.S2 = c.V0 + 0x00000004;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)4, c.S2, c.V0);
            // The table base is 0x80120000 minus 30776; S1 is then the address of the first
            // record's leading word.
            c.V1 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.S0 = c.V1 - 30776u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, (short)(-30776), c.S0, c.V1);
            c.S1 = c.V0 + c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 16, c.S1, c.V0, c.S0);

            while (true) {
                // Interrupts are polled once per sprite so a long run does not starve them.
                Interrupts.Poll(c, m);
                // A0 points at the sprite block on the stack, and A2 carries 14 as the third
                // argument of every sprite call in this method.
                c.A0 = c.SP + 0x00000010;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
                c.A2 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.T1 = c.FP + c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(9, 30, 16, c.T1, c.FP, c.S0);
                prev = c.FP;
                c.FP = prev + 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (short)28, c.FP, prev);
                c.T0 = c.S7 + c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 23, 16, c.T0, c.S7, c.S0);
                prev = c.S7;
                c.S7 = prev + 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)28, c.S7, prev);
                c.A3 = c.S6 + c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 22, 16, c.A3, c.S6, c.S0);
                c.V0 = cpu.ReadU32(c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                prev = c.S6;
                c.S6 = prev + 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (short)28, c.S6, prev);
                prev = c.V0;
                // Bit 0x40 is forced on in the record's attribute word before it is stored at
                // SP+0x10.
                c.V0 = prev | 64;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prev);
                cpu.WriteU32(c.SP + 0x00000010, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x00000010, c.V0);
                c.V0 = c.S2 + c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, c.S2, c.S0);
                c.V0 = cpu.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = c.S5 + c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 21, 16, c.V1, c.S5, c.S0);
                cpu.WriteU8(c.SP + 0x0000001E, ((byte)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001E, c.V0);
                c.V0 = c.S4 + c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 16, c.V0, c.S4, c.S0);
                c.V0 = cpu.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                prev = c.S5;
                c.S5 = prev + 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)28, c.S5, prev);
                cpu.WriteU8(c.SP + 0x0000001F, ((byte)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001F, c.V0);
                // The X position is the halfword at SP+0xF8 plus the record's +20 halfword.
                // ReadU16 zero-extends while Pgxp records an Lh, but only the low 16 bits are
                // stored, so the stored value does not depend on the extension.
                c.V0 = cpu.ReadU16(c.SP + 0x000000F8);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x000000F8, c.V0);
                uint address1 = c.V1;
                c.V1 = cpu.ReadU16(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address1, c.V1);
                prev = c.S1;
                c.S1 = prev + 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)28, c.S1, prev);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                cpu.WriteU16(c.SP + 0x00000014, ((ushort)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000014, c.V0);
                // The Y position is built the same way from SP+0xFC and the record's +24 halfword.
                c.V0 = cpu.ReadU16(c.SP + 0x000000FC);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x000000FC, c.V0);
                c.V1 = cpu.ReadU16(c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3, c.V1);
                // A1 is re-read from SP+0x130 for each sprite because argument registers are not
                // preserved across calls.
                c.A1 = cpu.ReadU32(c.SP + 0x00000130);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x00000130, c.A1);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                cpu.WriteU16(c.SP + 0x00000016, ((ushort)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000016, c.V0);
                // The +12 and +16 halfwords go to offsets 0x18 and 0x1A, the width and height of
                // the sprite block.
                c.V0 = cpu.ReadU16(c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
                // The index is advanced before the call, so the check after the call tests the
                // next index; for start 2 and end 5, records 2, 3 and 4 are drawn.
                prev = c.S3;
                c.S3 = prev + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, prev);
                cpu.WriteU16(c.SP + 0x00000018, ((ushort)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000018, c.V0);
                c.V0 = cpu.ReadU16(c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1, c.V0);
                prev = c.S2;
                c.S2 = prev + 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)28, c.S2, prev);
                cpu.WriteU16(c.SP + 0x0000001A, ((ushort)(c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x0000001A, c.V0);
                c.RA = 0x801031B8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GsSortFlipSprite(c, m);
                c.T4 = cpu.ReadU32(c.SP + 0x00000100);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 0x00000100, c.T4);
                // The loop exits when the advanced index is no longer below the reloaded end
                // index.
                c.V0 = (uint)((int)c.S3 < (int)c.T4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 12, c.V0, c.S3, c.T4);
                if (c.V0 == 0) break;
                // S4 moves only after the exit test. Its extra step after the loop makes sure S4
                // also advances exactly once per drawn record.
                prev = c.S4;
                c.S4 = prev + 28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)28, c.S4, prev);
            }
            prev = c.S4;
            c.S4 = prev + 28;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)28, c.S4, prev);
        }

        // The object pointer stored at SP+0x134 is read, and its byte at +8 is compared unsigned
        // against 134; values below 134 skip straight to the register restore.
        c.T5 = cpu.ReadU32(c.SP + 0x00000134);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 0x00000134, c.T5);
        c.V0 = cpu.ReadU8(c.T5 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        prev = c.V0;
        c.V0 = (uint)(prev < 134u ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)134, c.V0, prev);

        if (c.V0 != 0) {
            c.V1 = c.SP + 0x00000058;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)88, c.V1, c.SP);
        } else {
            c.V1 = c.SP + 0x00000058;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)88, c.V1, c.SP);
            // 160 bytes are copied from 0x80100174 to SP+0x58 in 16-byte chunks, which takes ten
            // passes; the loop stops when the source pointer reaches start+160.
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = prev + 372;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)372, c.V0, prev);
            c.A0 = c.V0 + 160;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)160, c.A0, c.V0);

            while (true) {
                Interrupts.Poll(c, m);
                c.T2 = cpu.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0, c.T2);
                c.T3 = cpu.ReadU32(c.V0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 4, c.T3);
                c.T4 = cpu.ReadU32(c.V0 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 8, c.T4);
                c.T5 = cpu.ReadU32(c.V0 + 12);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 12, c.T5);
                cpu.WriteU32(c.V1, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1, c.T2);
                cpu.WriteU32(c.V1 + 4, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 4, c.T3);
                cpu.WriteU32(c.V1 + 8, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1 + 8, c.T4);
                cpu.WriteU32(c.V1 + 12, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1 + 12, c.T5);
                prev = c.V0;
                c.V0 = prev + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, prev);
                if (c.V0 == c.A0) break;
                prev = c.V1;
                c.V1 = prev + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
            }
            prev = c.V1;
            c.V1 = prev + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);

            // The word at 0x80060000 minus 27912 is divided by 4 with rounding toward zero, where
            // 3 is added before the arithmetic shift when the word is negative. The result is
            // masked to 0..7 and multiplied by 5 (v*4+v), which picks one of eight 5-word entries
            // in the copy. For 45 the steps give 11, then 3, then word index 15 (SP+0x94). For -5
            // they give -1, then 7, then 35.
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint address2 = c.V0 - 27912u;
            c.V0 = cpu.ReadU32(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
            if ((int)c.V0 < 0) {
                prev = c.V0;
                c.V0 = prev + 3;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, prev);
            }
            prev = c.V0;
            c.V0 = (uint)((int)prev >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
            prev = c.V0;
            c.V0 = prev & 7;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
            c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, c.V0);
            c.S3 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, c.V1, c.V0);

            // A0 and A1 come from the words at +88 and +92 of the SP+0x134 object. A2 and A3 point
            // at SP+0xF8 and SP+0xFC, the two halfwords read back for the positions below.
            c.T2 = cpu.ReadU32(c.SP + 0x00000134);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 0x00000134, c.T2);
            c.A2 = c.SP + 0x000000F8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)248, c.A2, c.SP);
            c.A0 = cpu.ReadU32(c.T2 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 88, c.A0);
            c.A1 = cpu.ReadU32(c.T2 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T2 + 92, c.A1);
            c.A3 = c.SP + 0x000000FC;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)252, c.A3, c.SP);
            c.RA = 0x80103260;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80028638(c, m);

            // First sprite: attribute 64; offsets 0x20 and 0x22 set to 48 and 485; byte 0x1E set
            // to 224; byte 0x1F taken from entry word 2; width and height 16. S2 and S1 hold 48
            // and 16, and S0 holds the copy base, because S registers survive the GsSortFastSprite
            // call and the second sprite reuses them.
            c.A0 = c.SP + 0x00000010;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
            c.V0 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.S2 = 48;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            cpu.WriteU32(c.SP + 0x00000010, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x00000010, c.V0);
            c.V0 = 485;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            cpu.WriteU16(c.SP + 0x00000022, ((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000022, c.V0);
            c.V0 = 224;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            cpu.WriteU8(c.SP + 0x0000001E, ((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001E, c.V0);
            c.V0 = c.S3 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)2, c.V0, c.S3);
            prev = c.V0;
            c.V0 = prev << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            c.S0 = c.SP + 0x00000058;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)88, c.S0, c.SP);
            rhs = c.V0;
            c.V0 = c.S0 + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, rhs);
            cpu.WriteU16(c.SP + 0x00000020, ((ushort)(c.S2)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 0x00000020, c.S2);
            c.V0 = cpu.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = cpu.ReadU16(c.SP + 0x000000F8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x000000F8, c.V1);
            c.A2 = 14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            cpu.WriteU8(c.SP + 0x0000001F, ((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001F, c.V0);
            // X is SP+0xF8 plus entry word 3, and Y is SP+0xFC plus entry word 4, each truncated
            // to 16 bits on store.
            c.V0 = c.S3 + 3;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)3, c.V0, c.S3);
            prev = c.V0;
            c.V0 = prev << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            rhs = c.V0;
            c.V0 = c.S0 + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, rhs);
            uint address3 = c.V0;
            c.V0 = cpu.ReadU16(address3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
            c.A1 = cpu.ReadU32(c.SP + 0x00000130);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x00000130, c.A1);
            lhs = c.V1;
            c.V1 = lhs + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0);
            c.V0 = c.S3 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)4, c.V0, c.S3);
            prev = c.V0;
            c.V0 = prev << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            rhs = c.V0;
            c.V0 = c.S0 + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, rhs);
            cpu.WriteU16(c.SP + 0x00000014, ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000014, c.V1);
            c.V1 = cpu.ReadU16(c.SP + 0x000000FC);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x000000FC, c.V1);
            uint address4 = c.V0;
            c.V0 = cpu.ReadU16(address4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
            c.S1 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            cpu.WriteU16(c.SP + 0x00000018, ((ushort)(c.S1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x00000018, c.S1);
            cpu.WriteU16(c.SP + 0x0000001A, ((ushort)(c.S1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x0000001A, c.S1);
            lhs = c.V1;
            c.V1 = lhs + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, c.V0);
            cpu.WriteU16(c.SP + 0x00000016, ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000016, c.V1);
            c.RA = 0x801032EC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GsSortFastSprite(c, m);

            // The second sprite reuses the same block and rewrites the same fields, except offsets
            // 0x1C and 0x1D, which nothing in this method writes. Its attribute is entry word 0
            // with bit 0x40 set, and offset 0x22 becomes 483.
            c.A0 = c.SP + 0x00000010;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
            c.V0 = c.S3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, c.S3);
            rhs = c.V0;
            c.V0 = c.S0 + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, c.S0, rhs);
            c.A2 = 14;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = cpu.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            c.V0 = 483;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            cpu.WriteU16(c.SP + 0x00000022, ((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000022, c.V0);
            c.V0 = c.S3 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)1, c.V0, c.S3);
            prev = c.V0;
            c.V0 = prev << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            c.A1 = cpu.ReadU32(c.SP + 0x00000130);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x00000130, c.A1);
            c.A3 = cpu.ReadU16(c.SP + 0x000000FC);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 0x000000FC, c.A3);
            // S0 moves to entry word 1, whose low byte becomes byte 0x1E; byte 0x1F is fixed at
            // 208.
            lhs = c.S0;
            c.S0 = lhs + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, c.V0);
            cpu.WriteU16(c.SP + 0x00000020, ((ushort)(c.S2)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 0x00000020, c.S2);
            prev = c.V1;
            c.V1 = prev | 64;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)64, c.V1, prev);
            cpu.WriteU32(c.SP + 0x00000010, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x00000010, c.V1);
            c.T0 = cpu.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.V1 = cpu.ReadU16(c.SP + 0x000000F8);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x000000F8, c.V1);
            c.V0 = 208;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            cpu.WriteU8(c.SP + 0x0000001F, ((byte)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001F, c.V0);
            // This sprite is placed exactly at the SP+0xF8 and SP+0xFC halfwords, with no entry
            // offset added.
            cpu.WriteU16(c.SP + 0x00000016, ((ushort)(c.A3)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 0x00000016, c.A3);
            cpu.WriteU16(c.SP + 0x00000018, ((ushort)(c.S1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x00000018, c.S1);
            cpu.WriteU16(c.SP + 0x0000001A, ((ushort)(c.S1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x0000001A, c.S1);
            cpu.WriteU16(c.SP + 0x00000014, ((ushort)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000014, c.V1);
            cpu.WriteU8(c.SP + 0x0000001E, ((byte)(c.T0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001E, c.T0);
            c.RA = 0x80103350;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GsSortFlipSprite(c, m);
        }

        // Both branches meet here. S0 through S7, FP and RA are reloaded from SP+0x108 to
        // SP+0x12C, and SP is raised by 0x130, so after the return the caller's registers and
        // stack pointer match what it had.
        c.RA = cpu.ReadU32(c.SP + 0x0000012C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0000012C, c.RA);
        c.FP = cpu.ReadU32(c.SP + 0x00000128);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x00000128, c.FP);
        c.S7 = cpu.ReadU32(c.SP + 0x00000124);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x00000124, c.S7);
        c.S6 = cpu.ReadU32(c.SP + 0x00000120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x00000120, c.S6);
        c.S5 = cpu.ReadU32(c.SP + 0x0000011C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x0000011C, c.S5);
        c.S4 = cpu.ReadU32(c.SP + 0x00000118);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x00000118, c.S4);
        c.S3 = cpu.ReadU32(c.SP + 0x00000114);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x00000114, c.S3);
        c.S2 = cpu.ReadU32(c.SP + 0x00000110);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000110, c.S2);
        c.S1 = cpu.ReadU32(c.SP + 0x0000010C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x0000010C, c.S1);
        c.S0 = cpu.ReadU32(c.SP + 0x00000108);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000108, c.S0);
        prev = c.SP;
        c.SP = prev + 0x00000130;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)304, c.SP, prev);
    }
}
