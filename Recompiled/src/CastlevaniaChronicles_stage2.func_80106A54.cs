/*
 * Initializes a record addressed by A2, choosing between two paths by a signed comparison of V0
 * (with its low 15 bits forced to one) against a word loaded relative to V1. When that comparison
 * is false, four bytes of the record (offsets 2, 4, 0xa and 0xb) are cleared and nothing else is
 * written. Otherwise it zeroes a 16-word block, fills many byte, halfword and word fields with
 * fixed values or copies, sets a flag from a second comparison against a global word, and calls
 * func_80106BC0 with the record in A0. Both paths share one epilogue that reloads RA from SP+0x10
 * and releases 0x18 bytes of stack. When Pgxp.CpuTracking is on, each register or memory step is
 * mirrored into PgxpCpu using MIPS register numbers (0 = zero, 2 = V0, 3 = V1, 4 = A0, 5 = A1, 6 =
 * A2, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Inputs are V0, V1 and A2 in the CpuContext. A2 must point at the record, because every
        /// write here except the saved RA is relative to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106A54_stage2(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException
            // here, before anything is read or written.
            PSMemory e = (PSMemory)m;
            // Adding 0xffffa80c with uint wraparound subtracts 0x57F4; for example, V1 =
            // 0x80060000 gives 0x8005A80C.
            uint address1 = c.V1 + 0xffffa80c;
            c.V1 = e.ReadU32(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address1, c.V1);
            uint t0 = c.V0;
            // Setting the low 15 bits moves V0 to the last value of its 0x8000-aligned block
            // before comparing; for example, 0x00010000 compares as 0x00017FFF.
            c.V0 = c.V0 | 0x7fff;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x7fff, c.V0, t0);
            uint t1 = c.V0;
            uint t2 = c.V1;
            // Both operands are reinterpreted as signed. V0 becomes 1 only if the widened V0 is
            // strictly less than the loaded word, so equality gives 0.
            c.V0 = (int)t1 < (int)t2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t1, t2);
            // RA is saved before branching so the shared epilogue can reload it; the else path
            // overwrites RA before its call.
            e.WriteU32((uint)(c.SP + 0x10), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x10), c.RA);
            // Comparison false: only the four bytes below are cleared, and all other
            // initialization is skipped.
            if (c.V0 == 0)
            {
                e.WriteU8((uint)(c.A2 + 0x2), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0x2), 0);
                e.WriteU8((uint)(c.A2 + 0x4), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0x4), 0);
                e.WriteU8((uint)(c.A2 + 0xa), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0xa), 0);
                e.WriteU8((uint)(c.A2 + 0xb), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0xb), 0);
            }
            else
            {
                // V1 counts down from 15 and V0 is a pointer starting at A2+60. Each pass stores
                // zero at V0+116 and then steps V0 back by 4.
                c.V1 = 15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                uint t6 = c.A2;
                c.V0 = (uint)(c.A2 + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, 60, c.V0, t6);
                while (true)
                {
                    // Poll runs at the top of every pass, so it is called 16 times before the loop
                    // exits.
                    Interrupts.Poll(c, m);
                    e.WriteU32((uint)((int)c.V0 + 116), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)c.V0 + 116), 0);
                    uint t7 = (uint)c.V1;
                    c.V1 = c.V1 + 0xffffffff;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, t7);
                    // The test follows the decrement, so stores happen for V1 = 15 down to 0. That
                    // is 16 words at A2+176, A2+172, and so on down to A2+116, clearing offsets
                    // 0x74 through 0xB3.
                    if ((int)c.V1 < 0) break;
                    uint t8 = c.V0;
                    c.V0 = c.V0 + 0xfffffffc;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t8);
                }
                uint t9 = c.V0;
                c.V0 = c.V0 + 0xfffffffc;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, t9);
                // The words at +0x68 and +0x6c are read here and later copied to +0x58 and +0x5c.
                c.V1 = e.ReadU32((uint)(c.A2 + 104));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A2 + 104), c.V1);
                c.A0 = e.ReadU32((uint)(c.A2 + 108));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.A2 + 108), c.A0);
                // V0 = 13 goes to byte +2 and 150 goes to byte +1. The 6 loaded next stays in V0
                // until the word store at +0x84.
                c.V0 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8((uint)(c.A2 + 0x2), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0x2), c.V0);
                c.V0 = 150;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8((uint)(c.A2 + 0x1), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0x1), c.V0);
                c.V0 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8((uint)(c.A2 + 0x5), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0x5), 0);
                e.WriteU16((uint)(c.A2 + 0x54), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (uint)(c.A2 + 0x54), 0);
                // Offsets 0x74, 0x78 and 0x7c were already zeroed by the loop; these stores write
                // zero to them again.
                e.WriteU32((uint)(c.A2 + 0x74), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.A2 + 0x74), 0);
                e.WriteU32((uint)(c.A2 + 0x78), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.A2 + 0x78), 0);
                e.WriteU32((uint)(c.A2 + 0x7c), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.A2 + 0x7c), 0);
                e.WriteU32((uint)(c.A2 + 0x84), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A2 + 0x84), c.V0);
                e.WriteU32((uint)(c.A2 + 0x8c), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.A2 + 0x8c), 0);
                // +0x58 receives the copy of +0x68. The next line reads it back, so the comparison
                // below uses that value.
                e.WriteU32((uint)(c.A2 + 0x58), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.A2 + 0x58), c.V1);
                c.V0 = e.ReadU32((uint)(c.A2 + 88));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A2 + 88), c.V0);
                // V1 = 0x80060000; adding 0xffffa808 forms the global address 0x8005A808.
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                e.WriteU32((uint)(c.A2 + 0x5c), c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.A2 + 0x5c), c.A0);
                uint address2 = (uint)(c.V1 + 0xffffa808);
                c.V1 = e.ReadU32(address2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address2, c.V1);
                uint t5 = (uint)c.V0;
                uint t8_1 = (uint)c.V1;
                // This is a signed comparison: V0 = 1 only when the copied +0x68 value is strictly
                // below the global word.
                c.V0 = (int)t5 < (int)t8_1 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, t5, t8_1);
                // The flag at +0x90 ends as 1 when the comparison held and 0 otherwise. Both arms
                // load V0 = 1, which the next constant replaces.
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU32((uint)(c.A2 + 0x90), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.A2 + 0x90), 0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU32((uint)(c.A2 + 0x90), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A2 + 0x90), c.V0);
                }
                // The fixed values set next are: word +0x98 = 4, byte +4 = 1, byte +3 = 3 and byte
                // +0x10 = 6.
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32((uint)(c.A2 + 0x98), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.A2 + 0x98), c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8((uint)(c.A2 + 0x4), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0x4), c.V0);
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8((uint)(c.A2 + 0x3), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0x3), c.V0);
                c.V0 = 6;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8((uint)(c.A2 + 0x10), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0x10), c.V0);
                // 4294967290 is -6 as a 32-bit value. The halfword store keeps its low 16 bits,
                // 0xFFFA, which reads back as -6 when loaded signed. The next stores put -14 at
                // +0x14, 12 at +0x16 and 28 at +0x18.
                c.V0 = 4294967290;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16((uint)(c.A2 + 0x12), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A2 + 0x12), c.V0);
                c.V0 = 4294967282;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16((uint)(c.A2 + 0x14), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A2 + 0x14), c.V0);
                c.V0 = 12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16((uint)(c.A2 + 0x16), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A2 + 0x16), c.V0);
                c.V0 = 28;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A1 = -9, A0 = -11, V1 = 18 and V0 = 22 (set after the next store) are the four
                // values repeated through the groups below.
                c.A1 = 4294967287;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.A0 = 4294967285;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V1 = 18;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                e.WriteU16((uint)(c.A2 + 0x18), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A2 + 0x18), c.V0);
                c.V0 = 22;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // -11 is written every 8 bytes, at +0x1c, +0x24, +0x2c, +0x34 and +0x3c.
                e.WriteU16((uint)(c.A2 + 0x1c), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(c.A2 + 0x1c), c.A0);
                e.WriteU16((uint)(c.A2 + 0x24), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(c.A2 + 0x24), c.A0);
                e.WriteU16((uint)(c.A2 + 0x2c), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(c.A2 + 0x2c), c.A0);
                e.WriteU16((uint)(c.A2 + 0x34), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(c.A2 + 0x34), c.A0);
                e.WriteU16((uint)(c.A2 + 0x3c), (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(c.A2 + 0x3c), c.A0);
                // A0 becomes the record pointer as the argument for func_80106BC0. The remaining
                // stores still use A2, and A0 is not changed again before the call.
                c.A0 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 6, c.A0);
                e.WriteU32((uint)(c.A2 + 0x94), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.A2 + 0x94), 0);
                e.WriteU8((uint)(c.A2 + 0xa), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0xa), 0);
                // These stores complete five 8-byte groups from +0x1a to +0x41. Each group holds
                // the consecutive halfwords -9, -11, 18, 22; for example, +0x22 = -9, +0x24 = -11,
                // +0x26 = 18 and +0x28 = 22.
                e.WriteU16((uint)(c.A2 + 0x1a), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)(c.A2 + 0x1a), c.A1);
                e.WriteU16((uint)(c.A2 + 0x1e), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.A2 + 0x1e), c.V1);
                e.WriteU16((uint)(c.A2 + 0x20), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A2 + 0x20), c.V0);
                e.WriteU16((uint)(c.A2 + 0x22), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)(c.A2 + 0x22), c.A1);
                e.WriteU16((uint)(c.A2 + 0x26), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.A2 + 0x26), c.V1);
                e.WriteU16((uint)(c.A2 + 0x28), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A2 + 0x28), c.V0);
                e.WriteU16((uint)(c.A2 + 0x2a), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)(c.A2 + 0x2a), c.A1);
                e.WriteU16((uint)(c.A2 + 0x2e), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.A2 + 0x2e), c.V1);
                e.WriteU16((uint)(c.A2 + 0x30), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A2 + 0x30), c.V0);
                e.WriteU16((uint)(c.A2 + 0x32), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)(c.A2 + 0x32), c.A1);
                e.WriteU16((uint)(c.A2 + 0x36), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.A2 + 0x36), c.V1);
                e.WriteU16((uint)(c.A2 + 0x38), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A2 + 0x38), c.V0);
                e.WriteU16((uint)(c.A2 + 0x3a), (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, (uint)(c.A2 + 0x3a), c.A1);
                e.WriteU16((uint)(c.A2 + 0x3e), (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.A2 + 0x3e), c.V1);
                e.WriteU16((uint)(c.A2 + 0x40), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.A2 + 0x40), c.V0);
                // Byte +6 is cleared last, after all halfword fields and just before the call.
                e.WriteU8((uint)(c.A2 + 0x6), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A2 + 0x6), 0);
                // RA is given a fixed return address, as a MIPS jal would set it, so the callee
                // sees it in RA.
                c.RA = 2148559792;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80106BC0 receives the same context, so any register it changes, including
                // V0, is what this method's caller sees; only RA and SP are restored afterwards.
                func_80106BC0(c, m);
            }
            // RA is reloaded from the slot written at the start, replacing the constant set before
            // the call.
            c.RA = e.ReadU32((uint)(c.SP + 0x10));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x10), c.RA);
            // This releases 24 bytes of stack; the RA slot at SP+0x10 lies within them.
            uint ab = (uint)c.SP;
            c.SP = (uint)(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, ab);
        }
    }
}
