/*
 * Steps through a looping table of two-byte entries held in fixed globals near 0x80050000. A
 * halfword index at 0x8004B3F6 walks a table whose base pointer is the word at 0x8004B3BC and
 * whose length is the signed halfword at 0x8004B3C4, wrapping at either end. Bit 0x8000 of the
 * word at A0+0x74 picks the direction: set steps backward, clear steps forward. After each step,
 * the entry's first byte goes to the halfword at 0x8004B3B4 and its second byte reloads the
 * countdown at 0x8004B3C2. func_80106A34 decrements that countdown and steps only when it reaches
 * zero, while func_80106A54_stage5 steps and reloads on every call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Returns after one write, the countdown decrement, unless that result's low 16 bits are
        /// zero: a stored 1 becomes 0 and steps, while a stored 0 wraps to 0xFFFF and does not. V0,
        /// V1 and A0 are overwritten, and after a step A0 holds the entry's first byte and V1 its
        /// second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106A34(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is any other IMemory implementation.
            PSMemory memory = (PSMemory)m;

            c.V1 = 0x80050000;
            // Every PgxpCpu call runs only while tracking is on and repeats the step beside it,
            // using MIPS register numbers (2 is V0, 3 is V1, 4 is A0), so those numbers must match
            // the field being assigned.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = memory.ReadU16(c.V1 - 0x4c3e);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 0x4c3e, c.V0);
            uint oldV0 = c.V0;
            c.V0 = c.V0 - 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xffff), c.V0, oldV0);
            memory.WriteU16(c.V1 - 0x4c3e, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4c3e, c.V0);
            oldV0 = c.V0;
            // Only the 16 bits just written decide the zero test, so bits above bit 15 left by the
            // subtraction cannot block a step.
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, oldV0);
            if (c.V0 == 0u)
            {
                // A0 is still the caller's pointer here; the forward branch and the entry load
                // both replace it later.
                c.V0 = memory.ReadU32(c.A0 + 0x74);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x74, c.V0);
                uint _oldV0_0 = c.V0;
                c.V0 = c.V0 & 32768u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32768, c.V0, _oldV0_0);
                if (c.V0 != 0u)
                {
                    c.V1 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = memory.ReadU16(c.V1 - 0x4c0a);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 0x4c0a, c.V0);
                    uint oldV0_4 = c.V0;
                    c.V0 = c.V0 - 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xffff), c.V0, oldV0_4);
                    memory.WriteU16(c.V1 - 0x4c0a, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4c0a, c.V0);
                    uint oldV0_5 = c.V0;
                    // Shifting left by 16 moves bit 15 into the sign bit, so the test sees the
                    // decremented index as a signed halfword: index 0 becomes 0xFFFF, then
                    // 0xFFFF0000, which is negative and takes the wrap branch.
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x10, c.V0, oldV0_5);
                    if ((int)c.V0 >= 0)
                    {
                        c.V0 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Wrapping backward stores length minus one, e.g. a length of 4 gives
                        // index 3; V1 still holds 0x80050000, so the store hits the index field.
                        uint address1 = c.V0 - 0x4c3c;
                        c.V0 = memory.ReadU16(address1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                        uint oldV0_6 = c.V0;
                        c.V0 = c.V0 - 0x1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xffff), c.V0, oldV0_6);
                        memory.WriteU16(c.V1 - 0x4c0a, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4c0a, c.V0);
                        c.V0 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V1 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // A0 is reused as the base register here, which discards the caller's pointer
                    // on the forward path.
                    c.A0 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.V1 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = memory.ReadU16(c.A0 - 0x4c0a);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 0x4c0a, c.V0);
                    uint address2 = c.V1 - 0x4c3c;
                    // The length is sign-extended so the signed comparison below treats it as a
                    // halfword.
                    c.V1 = (uint)unchecked((short)memory.ReadU16(address2));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address2, c.V1);
                    uint oldV0_1 = c.V0;
                    c.V0 = c.V0 + 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldV0_1);
                    memory.WriteU16(c.A0 - 0x4c0a, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 0x4c0a, c.V0);
                    uint oldV0_2 = c.V0;
                    // The shift pair sign-extends the incremented index to match the signed length
                    // before comparing.
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x10, c.V0, oldV0_2);
                    uint oldV0_3 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 0x10);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 0x10, c.V0, oldV0_3);
                    uint rt = c.V0;
                    uint rs = c.V1;
                    // With length 4, index 3 becomes 4; 4 < 4 is false, so the index wraps to 0,
                    // while index 2 becomes 3 and is kept.
                    c.V0 = (int)rt < (int)rs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, rt, rs);
                    if (c.V0 != 0u)
                    {
                        c.V0 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0x80050000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        memory.WriteU16(c.A0 - 0x4c0a, (ushort)(0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 - 0x4c0a, 0u);
                    }
                }
                // Every branch leaves V0 at 0x80050000, so address3 always names the index field,
                // whichever way it was stepped.
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint address3 = c.V0 - 0x4c0a;
                c.V0 = (uint)unchecked((short)memory.ReadU16(address3));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
                // The entry address is base plus index times two: with index 3 and base B, the
                // entry is read at B+6 and B+7.
                uint address4 = c.V1 - 0x4c44;
                c.V1 = memory.ReadU32(address4);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address4, c.V1);
                uint rt_0 = c.V0;
                c.V0 = c.V0 << 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x1, c.V0, rt_0);
                uint rt_1 = c.V0;
                uint rs_1 = c.V1;
                c.V0 = rt_1 + rs_1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rt_1, rs_1);
                // Byte loads clear the tracker's entry for the target register instead of
                // recording a value.
                c.A0 = memory.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The first byte is zero-extended into a halfword, so values 0 to 255 are stored
                // as-is.
                memory.WriteU16(c.V1 - 0x4c4c, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4c4c, c.A0);
                // The second byte reloads the countdown, so the next step comes on the call that
                // brings it to zero: 1 steps on the very next call, 3 on the third, and 0 only
                // after 65536 calls because it first wraps to 0xFFFF.
                c.V1 = memory.ReadU8(c.V0 + 0x1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                memory.WriteU16(c.V0 - 0x4c3e, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 0x4c3e, c.V1);
            }
        }

        /// <summary>
        /// Runs the same direction test, index step, wrap and entry reload as the gated path of
        /// func_80106A34, but without touching or testing the countdown first, so every call
        /// advances once and restarts the countdown from the new entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106A54_stage5(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException when m is any other IMemory implementation.
            PSMemory memory = (PSMemory)m;

            // The direction bit is read from the caller's A0 before any branch replaces that
            // register.
            c.V0 = memory.ReadU32(c.A0 + 0x74);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x74, c.V0);
            uint _oldV0_0 = c.V0;
            c.V0 = c.V0 & 32768u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32768, c.V0, _oldV0_0);
            if (c.V0 != 0u)
            {
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = memory.ReadU16(c.V1 - 0x4c0a);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 0x4c0a, c.V0);
                uint oldV0_4 = c.V0;
                c.V0 = c.V0 - 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xffff), c.V0, oldV0_4);
                memory.WriteU16(c.V1 - 0x4c0a, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4c0a, c.V0);
                uint oldV0_5 = c.V0;
                // A negative shifted value means the index went from 0 to -1 and must wrap to the
                // last entry.
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x10, c.V0, oldV0_5);
                if ((int)c.V0 >= 0)
                {
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The wrap target is the table length minus one; V1 still holds 0x80050000 for
                    // the store.
                    uint address5 = c.V0 - 0x4c3c;
                    c.V0 = memory.ReadU16(address5);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address5, c.V0);
                    uint oldV0_6 = c.V0;
                    c.V0 = c.V0 - 0x1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)0xffff), c.V0, oldV0_6);
                    memory.WriteU16(c.V1 - 0x4c0a, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4c0a, c.V0);
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // A0 holds the base from here on, so the caller's pointer is lost on the forward
                // path.
                c.A0 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V1 = 0x80050000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = memory.ReadU16(c.A0 - 0x4c0a);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 - 0x4c0a, c.V0);
                uint address6 = c.V1 - 0x4c3c;
                c.V1 = (uint)unchecked((short)memory.ReadU16(address6));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address6, c.V1);
                uint oldV0_1 = c.V0;
                c.V0 = c.V0 + 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldV0_1);
                memory.WriteU16(c.A0 - 0x4c0a, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 0x4c0a, c.V0);
                uint oldV0_2 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x10, c.V0, oldV0_2);
                uint oldV0_3 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 0x10);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 0x10, c.V0, oldV0_3);
                uint rt = c.V0;
                uint rs = c.V1;
                // Signed comparison of the incremented index against the length: index equal to or
                // past the length falls through to the reset.
                c.V0 = (int)rt < (int)rs ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, rt, rs);
                if (c.V0 != 0u)
                {
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80050000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Resetting to zero restarts the table from its first entry.
                    memory.WriteU16(c.A0 - 0x4c0a, (ushort)(0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 - 0x4c0a, 0u);
                }
            }
            // Both branches leave V0 at 0x80050000, so address7 is the index field.
            c.V1 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint address7 = c.V0 - 0x4c0a;
            c.V0 = (uint)unchecked((short)memory.ReadU16(address7));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address7, c.V0);
            uint address8 = c.V1 - 0x4c44;
            c.V1 = memory.ReadU32(address8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address8, c.V1);
            uint rt_0 = c.V0;
            // Entries are two bytes wide, hence the index is doubled before adding the table base.
            c.V0 = c.V0 << 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 0x1, c.V0, rt_0);
            uint rt_1 = c.V0;
            uint rs_1 = c.V1;
            c.V0 = rt_1 + rs_1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, rt_1, rs_1);
            c.A0 = memory.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The first byte of the entry becomes the halfword output at 0x8004B3B4.
            memory.WriteU16(c.V1 - 0x4c4c, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 0x4c4c, c.A0);
            c.V1 = memory.ReadU8(c.V0 + 0x1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The second byte becomes the new countdown that func_80106A34 will decrement on its
            // following calls.
            memory.WriteU16(c.V0 - 0x4c3e, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 0x4c3e, c.V1);
        }
    }
}
