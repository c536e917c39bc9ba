/*
 * Takes a source object pointer in A0 and, if func_8002921C hands back a slot index other than -1,
 * fills the 180-byte record at that index in the table at 0x8005A848 with values derived from that
 * object. First it reads a 24-byte entry from the table at 0x8011B7B8, picked by 15 minus the
 * object's word at +0x78. It offsets the object's words at +0x58 and +0x5C by that entry and
 * passes the results through func_80012B8C and func_8001468C, which leave two halfwords in the
 * stack frame. It then builds a parameter block on the stack for func_8002921C and, on a
 * non-negative result, writes the record and calls func_80015C88. S0 to S2 and RA are saved on
 * entry and restored at the single exit that both paths reach.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static unsafe partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Follows the MIPS calling convention used by the callees: arguments go in A0 to A3 and
        /// results come back in V0. The caller's S0, S1, S2 and RA are spilled to the stack frame
        /// and reloaded at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D9F8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation; the
            // cast value is what all four callees receive.
            var e = (PSMemory)m;
            // These hold operand values from before a register is overwritten, so the tracking
            // call still gets the old inputs when the destination is also a source, as with SP
            // below.
            uint cpuCopy;
            uint cpuCopy2;
            cpuCopy = c.SP;
            // The 0x38-byte frame holds the saved S0, S1, S2 and RA at +0x28 to +0x34, the
            // parameter block at +0x10 to +0x18, and the two halfwords filled by func_8001468C at
            // +0x20 and +0x22.
            c.SP = c.SP-0x38;
            // Each PgxpCpu call repeats the operation just done, using MIPS register numbers (29
            // is SP, 16 is S0, 31 is RA), and runs only while Pgxp.CpuTracking is set.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x38, c.SP, cpuCopy);
            e.WriteU32(c.SP + 0x28, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x28, c.S0);
            // S0 keeps the source object pointer for the whole method, because A0 is reused for
            // every call's arguments.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU32(c.SP + 0x30, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x30, c.S2);
            cpuCopy = c.V0;
            // 0x80120000 minus 0x4848 gives the table base 0x8011B7B8, kept in S2 for the three
            // entry lookups.
            c.S2 = c.V0-0x4848;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -0x4848, c.S2, cpuCopy);
            e.WriteU32(c.SP + 0x2C, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x2C, c.S1);
            // S1 holds 15, the value from which the source word at +0x78 is subtracted each time
            // an index is formed.
            c.S1 = 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            e.WriteU32(c.SP + 0x34, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x34, c.RA);
            c.V1 = e.ReadU32(c.S0 + 0x78);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 0x78, c.V1);
            c.A3 = e.ReadU32(c.S0 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 0x58, c.A3);
            cpuCopy = c.S1;
            cpuCopy2 = c.V1;
            // Index is 15 minus the word at +0x78, and the shift-add-shift below multiplies it by
            // 24 (x*2 + x, then <<3). A word of 13 gives index 2 and offset 48. The index is not
            // range-checked, so a word above 15 wraps as an unsigned value.
            c.V1 = cpuCopy - cpuCopy2;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 3, c.V1, cpuCopy, cpuCopy2);
            cpuCopy = c.V1;
            c.V0 = (uint)(c.V1 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, cpuCopy);
            cpuCopy = c.V0;
            cpuCopy2 = c.V1;
            c.V0 = cpuCopy + cpuCopy2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cpuCopy, cpuCopy2);
            cpuCopy = c.V0;
            c.V0 = (uint)(c.V0 << 3);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, cpuCopy);
            cpuCopy = c.V0;
            cpuCopy2 = c.S2;
            c.V0 = cpuCopy + cpuCopy2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, cpuCopy, cpuCopy2);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // A2 and A3 take the words at 0x8005A808 and 0x8005A80C as the third and fourth
            // arguments of func_80012B8C. V1 is left at the first word so the second can be read
            // at +4.
            c.A2 = e.ReadU32(c.V1-0x57F8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.V1-0x57F8, c.A2);
            cpuCopy = c.V1;
            c.V1 = c.V1-0x57F8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -0x57F8, c.V1, cpuCopy);
            // Both halfwords are sign-extended, scaled by 256 and added to the source words at
            // +0x58 and +0x5C to form A0 and A1. A halfword of -3 with a word of 0x1000 gives
            // 0x1000 - 0x300 = 0xD00.
            c.A0 = (uint)(short)e.ReadU16(c.V0 + 0x2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 0x2, c.A0);
            c.A1 = (uint)(short)e.ReadU16(c.V0 + 0x6);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 0x6, c.A1);
            c.V0 = e.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            cpuCopy = c.A0;
            c.A0 = (uint)(c.A0 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, cpuCopy);
            cpuCopy = c.A3;
            cpuCopy2 = c.A0;
            c.A0 = cpuCopy + cpuCopy2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 4, c.A0, cpuCopy, cpuCopy2);
            cpuCopy = c.A1;
            c.A1 = (uint)(c.A1 << 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, cpuCopy);
            c.A3 = e.ReadU32(c.V1 + 0x4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1 + 0x4, c.A3);
            cpuCopy = c.V0;
            cpuCopy2 = c.A1;
            c.A1 = cpuCopy + cpuCopy2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 2, 5, c.A1, cpuCopy, cpuCopy2);
            // RA gets a constant return address so callees see a fixed value. The caller's own RA
            // is already saved at SP+0x34.
            c.RA = 2148588136u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012B8C(c, e);
            // The result of func_80012B8C becomes the first argument of func_8001468C. A1 and A2
            // point at the stack halfwords SP+0x20 and SP+0x22, which are read back in both
            // branches further down.
            c.A0 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
            cpuCopy = c.SP;
            c.A1 = c.SP+0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 0x20, c.A1, cpuCopy);
            cpuCopy = c.SP;
            c.A2 = c.SP+0x22;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 0x22, c.A2, cpuCopy);
            c.RA = 2148588152u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001468C(c, e);
            // Parameter block at SP+0x10 for func_8002921C: word +0x00 comes from source +0x68,
            // word +0x04 is the constant 0x3A, and byte +0x08 comes from source +0x6C.
            c.V0 = 0x3A;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.SP + 0x14, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x14, c.V0);
            c.V0 = e.ReadU32(c.S0 + 104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 104, c.V0);
            // For negative values, adding 0xFF before the arithmetic shift makes >>8 round toward
            // zero, as signed division by 256 does. -0x180 becomes -1 instead of -2, and 0x180
            // becomes 1.
            if ((int)c.V0 < 0)
            {
                cpuCopy = c.V0;
                c.V0 = c.V0+0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0xFF, c.V0, cpuCopy);
            }
            cpuCopy = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, cpuCopy);
            e.WriteU32(c.SP + 0x10, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            c.V0 = e.ReadU32(c.S0 + 108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 108, c.V0);
            // Same rounding for the word at +0x6C, but only the low byte of the quotient is
            // stored, so a quotient of 300 stores 44.
            if ((int)c.V0 < 0)
            {
                cpuCopy = c.V0;
                c.V0 = c.V0+0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0xFF, c.V0, cpuCopy);
            }
            cpuCopy = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, cpuCopy);
            e.WriteU8(c.SP + 0x18, (byte)c.V0);
            // Byte stores and byte loads are not tracked by value; the tracker is told to
            // invalidate the address or register instead.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x18, c.V0);
            cpuCopy = c.SP;
            c.A0 = c.SP+0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, cpuCopy);
            c.RA = 2148588224u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // V0 comes back as an index into the 180-byte table at 0x8005A848 or as -1. On -1,
            // nothing below the test runs except the epilogue.
            CastlevaniaChronicles_main.func_8002921C(c, e);
            c.A3 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 2, c.A3);
            c.V0 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A3 == c.V0)
            {
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            }
            else
            {
                // The record address is 0x8005A848 + index*180: take 3*index, multiply by 15 via
                // (x<<4) - x, then shift left by 2. Index 2 gives 6, then 90, then 360.
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                cpuCopy = c.A0;
                c.A0 = c.A0-0x57B8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -0x57B8, c.A0, cpuCopy);
                cpuCopy = c.A3;
                c.V0 = (uint)(c.A3 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, cpuCopy);
                cpuCopy = c.V0;
                cpuCopy2 = c.A3;
                c.V0 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, cpuCopy, cpuCopy2);
                cpuCopy = c.V0;
                c.V1 = (uint)(c.V0 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, cpuCopy);
                cpuCopy = c.V1;
                cpuCopy2 = c.V0;
                c.V1 = cpuCopy - cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, cpuCopy, cpuCopy2);
                cpuCopy = c.V1;
                c.V1 = (uint)(c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, cpuCopy);
                c.V0 = e.ReadU32(c.S0 + 120);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120, c.V0);
                cpuCopy = c.V1;
                cpuCopy2 = c.A0;
                c.A1 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 4, c.A1, cpuCopy, cpuCopy2);
                // Record +120 receives (15 - source +0x78) & 7, which is the entry index cut to
                // three bits. A source value of 3 gives 12 & 7 = 4.
                cpuCopy = c.S1;
                cpuCopy2 = c.V0;
                c.V0 = cpuCopy - cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 17, 2, c.V0, cpuCopy, cpuCopy2);
                cpuCopy = c.V0;
                c.V0 = c.V0 & 0x7;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x7, c.V0, cpuCopy);
                e.WriteU32(c.A1 + 120, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 120, c.V0);
                // The entry address is rebuilt from S2 and source +0x78 because V0 and V1 were
                // reused. The lookup reads the source object, not the record's new +120.
                c.V1 = e.ReadU32(c.S0 + 120);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 120, c.V1);
                cpuCopy = c.S1;
                cpuCopy2 = c.V1;
                c.V1 = cpuCopy - cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 3, c.V1, cpuCopy, cpuCopy2);
                cpuCopy = c.V1;
                c.V0 = (uint)(c.V1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, cpuCopy);
                cpuCopy = c.V0;
                cpuCopy2 = c.V1;
                c.V0 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cpuCopy, cpuCopy2);
                cpuCopy = c.V0;
                c.V0 = (uint)(c.V0 << 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, cpuCopy);
                cpuCopy = c.V0;
                cpuCopy2 = c.S2;
                c.V0 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, cpuCopy, cpuCopy2);
                // This adds the words at entry +0x10 and entry +0, keeps the signed upper 16 bits,
                // rescales them by 256 and adds source +0x58, storing the result at record +88. A
                // sum of 0x00030000 contributes 0x300.
                c.V1 = e.ReadU32(c.V0 + 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x10, c.V1);
                var address1 = c.V0;
                c.V0 = e.ReadU32(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                cpuCopy = c.V1;
                cpuCopy2 = c.V0;
                c.V1 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, cpuCopy, cpuCopy2);
                cpuCopy = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, cpuCopy);
                c.V0 = e.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                cpuCopy = c.V1;
                c.V1 = (uint)(c.V1 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, cpuCopy);
                cpuCopy = c.V0;
                cpuCopy2 = c.V1;
                c.V0 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cpuCopy, cpuCopy2);
                e.WriteU32(c.A1 + 88, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 88, c.V0);
                c.V1 = e.ReadU32(c.S0 + 120);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 120, c.V1);
                c.A0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                cpuCopy = c.S1;
                cpuCopy2 = c.V1;
                c.V1 = cpuCopy - cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 17, 3, c.V1, cpuCopy, cpuCopy2);
                cpuCopy = c.V1;
                c.V0 = (uint)(c.V1 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, cpuCopy);
                cpuCopy = c.V0;
                cpuCopy2 = c.V1;
                c.V0 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cpuCopy, cpuCopy2);
                cpuCopy = c.V0;
                c.V0 = (uint)(c.V0 << 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, cpuCopy);
                cpuCopy = c.V0;
                cpuCopy2 = c.S2;
                c.V0 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, cpuCopy, cpuCopy2);
                // The second coordinate is built the same way from entry +0x14, entry +0x4 and
                // source +0x5C, and both branches below store it at record +92.
                c.V1 = e.ReadU32(c.V0 + 0x14);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 + 0x14, c.V1);
                var address2 = c.V0 + 0x4;
                c.V0 = e.ReadU32(address2);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                // The byte at 0x800592EC chooses how the halfwords at SP+0x20 and SP+0x22 are
                // scaled into record +96 and +100.
                c.A0 = e.ReadU8(c.A0-0x6D14);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                cpuCopy = c.V1;
                cpuCopy2 = c.V0;
                c.V1 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, cpuCopy, cpuCopy2);
                cpuCopy = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, cpuCopy);
                c.V0 = e.ReadU32(c.S0 + 92);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                cpuCopy = c.V1;
                c.V1 = (uint)(c.V1 << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, cpuCopy);
                cpuCopy = c.V0;
                cpuCopy2 = c.V1;
                c.V0 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, cpuCopy, cpuCopy2);
                if (c.A0 == 0)
                {
                    e.WriteU32(c.A1 + 92, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 92, c.V0);
                    // ReadU16 zero-extends, so the pair of <<16 and arithmetic >>22 sign-extends
                    // the halfword and divides it by 64, rounding down; the result is then
                    // tripled. 0x0100 gives 4 and then 12, and 0xFF00 gives -4 and then -12.
                    c.V0 = e.ReadU16(c.SP + 0x20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x20, c.V0);
                    c.A0 = e.ReadU16(c.SP + 0x22);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 0x22, c.A0);
                    cpuCopy = c.V0;
                    c.V0 = (uint)(c.V0 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, cpuCopy);
                    cpuCopy = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 22);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 22, c.V0, cpuCopy);
                    cpuCopy = c.V0;
                    c.V1 = (uint)(c.V0 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, cpuCopy);
                    cpuCopy = c.V1;
                    cpuCopy2 = c.V0;
                    c.V1 = cpuCopy + cpuCopy2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, cpuCopy, cpuCopy2);
                    cpuCopy = c.A0;
                    c.A0 = (uint)(c.A0 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 16, c.A0, cpuCopy);
                    cpuCopy = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 22);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 22, c.A0, cpuCopy);
                    cpuCopy = c.A0;
                    c.V0 = (uint)(c.A0 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, cpuCopy);
                    cpuCopy = c.V0;
                    cpuCopy2 = c.A0;
                    c.V0 = cpuCopy + cpuCopy2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, cpuCopy, cpuCopy2);
                    // In both branches, record +96 gets the value derived from SP+0x20 and +100
                    // the value from SP+0x22, even though the registers carrying them are swapped.
                    e.WriteU32(c.A1 + 96, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 96, c.V1);
                    e.WriteU32(c.A1 + 100, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 100, c.V0);
                }
                else
                {
                    e.WriteU32(c.A1 + 92, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 92, c.V0);
                    // Here the halfwords are only sign-extended and divided by 16, rounding down.
                    // 0x0100 gives 16, where the zero-byte branch gives 12.
                    c.V0 = e.ReadU16(c.SP + 0x20);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x20, c.V0);
                    c.V1 = e.ReadU16(c.SP + 0x22);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x22, c.V1);
                    cpuCopy = c.V0;
                    c.V0 = (uint)(c.V0 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, cpuCopy);
                    cpuCopy = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 20, c.V0, cpuCopy);
                    cpuCopy = c.V1;
                    c.V1 = (uint)(c.V1 << 16);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, cpuCopy);
                    cpuCopy = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 20);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 20, c.V1, cpuCopy);
                    e.WriteU32(c.A1 + 96, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 96, c.V0);
                    e.WriteU32(c.A1 + 100, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 100, c.V1);
                }
                // A0 = 0xB becomes the first argument of func_80015C88.
                c.A0 = 0xB;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.A2 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                cpuCopy = c.A2;
                // 0x80060000 - 0x57A6 = 0x8005A85A, which is the table base plus 0x12. A1
                // therefore points at record +0x12, and the halfwords -5, -13, 10 and 10 go to
                // +0x12, +0x14, +0x16 and +0x18.
                c.A2 = c.A2-0x57A6;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -0x57A6, c.A2, cpuCopy);
                cpuCopy = c.A3;
                c.V0 = (uint)(c.A3 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, cpuCopy);
                cpuCopy = c.V0;
                cpuCopy2 = c.A3;
                c.V0 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, cpuCopy, cpuCopy2);
                cpuCopy = c.V0;
                c.V1 = (uint)(c.V0 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, cpuCopy);
                cpuCopy = c.V1;
                cpuCopy2 = c.V0;
                c.V1 = cpuCopy - cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, cpuCopy, cpuCopy2);
                cpuCopy = c.V1;
                c.V1 = (uint)(c.V1 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, cpuCopy);
                cpuCopy = c.V1;
                cpuCopy2 = c.A2;
                c.A1 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(5, 3, 6, c.A1, cpuCopy, cpuCopy2);
                c.V0 = 0xFFFFFFFB;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.A1 + 0x0, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 0, c.V0);
                c.V0 = 0xFFFFFFF3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.A1 + 0x2, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 2, c.V0);
                c.V0 = 0xA;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                cpuCopy = c.A2;
                // Subtracting 0x12 brings A2 back to the table base, so V1 becomes the record
                // start for the byte writes at +0x10 and +0x03. A2 then passes the base, A3 the
                // index and A1 the +0x12 pointer to func_80015C88.
                c.A2 = c.A2-0x12;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -0x12, c.A2, cpuCopy);
                cpuCopy = c.V1;
                cpuCopy2 = c.A2;
                c.V1 = cpuCopy + cpuCopy2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, cpuCopy, cpuCopy2);
                e.WriteU16(c.A1 + 0x4, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 4, c.V0);
                e.WriteU16(c.A1 + 0x6, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 6, c.V0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.V1 + 0x10, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x10, c.V0);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.V1 + 0x3, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 0x3, c.V0);
                c.RA = 2148588592u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, e);
            }
            // Both the -1 path and the filled-record path reach this epilogue. It reloads RA, S2,
            // S1 and S0 from the slots written at entry and pops the 0x38-byte frame.
            c.RA = e.ReadU32(c.SP + 0x34);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x34, c.RA);
            c.S2 = e.ReadU32(c.SP + 0x30);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x30, c.S2);
            c.S1 = e.ReadU32(c.SP + 0x2C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x2C, c.S1);
            c.S0 = e.ReadU32(c.SP + 0x28);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x28, c.S0);
            cpuCopy = c.SP;
            c.SP = c.SP+0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x38, c.SP, cpuCopy);
        }
    }
}
