/*
 * Steps a halfword counter and uses its value to pick one of five adjustments to a second halfword
 * or to a nearby word. It works on guest memory through the CpuContext registers and a PSMemory
 * view. All of the work is gated on a halfword flag being zero; otherwise the method returns with
 * only V0 changed. When the byte at offset 2 of the record addressed by A0 is below 24, the
 * counter at base+3836 first advances within 128..255. Its signed value then selects the action on
 * base+3792, and every register step is mirrored to PgxpCpu while Pgxp.CpuTracking is set.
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
        /// All inputs come from registers and memory, and no defined result is left in any
        /// register: V0 is overwritten on every path, and V1, A0 and A1 on most.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010CB14(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            RecompOne.Runtime.Memory.PSMemory e = (RecompOne.Runtime.Memory.PSMemory)m;
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The flag address is the loaded upper constant minus 27876. The halfword there is
            // zero-extended into V0, so any nonzero bit pattern skips all later work.
            uint address = (uint)(c.V0 - 27876);
            c.V0 = e.ReadU16(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
            if (c.V0 == 0)
            {
                // ReadU8 zero-extends, so the unsigned test against 24 below lets only byte values
                // 0..23 advance the counter.
                c.V0 = e.ReadU8(c.A0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                {
                    uint s_0 = c.V0;
                    c.V0 = (uint)((c.V0 < 24) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 24, c.V0, s_0);
                }
                if (c.V0 == 0)
                {
                    // Both arms load the same base, 2148663296, into V1; only the taken arm also
                    // updates the counter at base+3836.
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = e.ReadU16((uint)(c.V1 + 3836));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 3836, c.V0);
                    {
                        uint s_0 = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, s_0);
                    }
                    {
                        uint s_0 = c.V0;
                        // The add of 1, the mask to 7 bits and the forced bit 7 keep the counter
                        // cycling through 128..255. For example, 130 becomes 131, while 255
                        // becomes 256, masks to 0 and is ORed back to 128.
                        c.V0 = c.V0 & 127;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 127, c.V0, s_0);
                    }
                    {
                        uint s_0 = c.V0;
                        c.V0 = c.V0 | 128;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, s_0);
                    }
                    e.WriteU16((uint)(c.V1 + 3836), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 3836, c.V0);
                }
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The counter is re-read with sign extension whether or not it was just advanced.
                // A counter left untouched, because the byte was 24 or more, may hold any value,
                // and negative values fall into the below-192 case.
                c.V1 = (uint)(short)e.ReadU16((uint)(c.V0 + 3836));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 + 3836, c.V1);
                {
                    uint s_0 = c.V1;
                    // Counter values below 192 nudge the halfword at base+3792 one step toward 4
                    // and then return.
                    c.V0 = (uint)(((int)(c.V1)) < 192 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 192, c.V0, s_0);
                }
                if (c.V0 == 0)
                {
                    c.A1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                }
                else
                {
                    c.A1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    // The same halfword is read twice: A0 gets it sign-extended for the signed
                    // comparisons with 5 and 4, while V1 keeps it zero-extended for the
                    // arithmetic.
                    c.A0 = (uint)(short)e.ReadU16((uint)(c.A1 + 3792));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.A1 + 3792, c.A0);
                    c.V1 = e.ReadU16((uint)(c.A1 + 3792));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 3792, c.V1);
                    {
                        uint s_0 = c.A0;
                        c.V0 = (uint)(((int)(c.A0)) < 5 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 5, c.V0, s_0);
                    }
                    // A0 of 5 or more takes the else arm, which stores one less, so 7 becomes 6;
                    // values below 5 go on to the test against 4.
                    if (c.V0 != 0)
                    {
                        {
                            uint s_0 = c.A0;
                            c.V0 = (uint)(((int)(c.A0)) < 4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 4, c.V0, s_0);
                        }
                    }
                    else
                    {
                        {
                            uint s_0 = c.A0;
                            c.V0 = (uint)(((int)(c.A0)) < 4 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 4, c.V0, s_0);
                        }
                        {
                            uint s_0 = c.V1;
                            c.V0 = c.V1 - 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -1, c.V0, s_0);
                        }
                        e.WriteU16((uint)(c.A1 + 3792), (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 3792, c.V0);
                        return;
                    }
                    // Only A0 below 4 stores V1+1, so 2 becomes 3 and a stored 65535, read as -1,
                    // becomes 0. A0 equal to 4 returns with the halfword unchanged.
                    if (c.V0 == 0)
                    {
                        {
                            uint s_0 = c.V1;
                            c.V0 = c.V1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, s_0);
                        }
                    }
                    else
                    {
                        {
                            uint s_0 = c.V1;
                            c.V0 = c.V1 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, s_0);
                        }
                        e.WriteU16((uint)(c.A1 + 3792), (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 3792, c.V0);
                    }
                    return;
                }
                {
                    uint s_0 = c.V1;
                    // Counter values 192..225 decrement base+3792 by one and return; 226 and above
                    // go on to the 240 test.
                    c.V0 = (uint)(((int)(c.V1)) < 226 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 226, c.V0, s_0);
                }
                if (c.V0 == 0)
                {
                    {
                        uint s_0 = c.V1;
                        // After this test V0 is 1 for 226..239, which leads through the else arm
                        // to the add-2 step. It is 0 for 240 and above, which go through the 248
                        // and 255 tests.
                        c.V0 = (uint)(((int)(c.V1)) < 240 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 240, c.V0, s_0);
                    }
                }
                else
                {
                    {
                        uint s_0 = c.V1;
                        c.V0 = (uint)(((int)(c.V1)) < 240 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 240, c.V0, s_0);
                    }
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // The halfword is zero-extended and the result is truncated on store, so 0 is
                    // written back as 65535.
                    c.V0 = e.ReadU16((uint)(c.V1 + 3792));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 3792, c.V0);
                    {
                        uint s_0 = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, s_0);
                    }
                    e.WriteU16((uint)(c.V1 + 3792), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 3792, c.V0);
                    return;
                }
                if (c.V0 == 0)
                {
                    {
                        uint s_0 = c.V1;
                        c.V0 = (uint)(((int)(c.V1)) < 248 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 248, c.V0, s_0);
                    }
                    // Values 240..247 leave this block without returning and reach the add-2 step;
                    // 248 and above take the else arm.
                    if (c.V0 != 0)
                    {
                        {
                            uint s_0 = c.V1;
                            c.V0 = (uint)(((int)(c.V1)) < 255 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 255, c.V0, s_0);
                        }
                    }
                    else
                    {
                        {
                            uint s_0 = c.V1;
                            c.V0 = (uint)(((int)(c.V1)) < 255 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 255, c.V0, s_0);
                        }
                        // Counter values 248..254 store a zero word at base minus 5352, while 255
                        // stores nothing; both cases return right after.
                        if (c.V0 == 0)
                        {
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            e.WriteU32((uint)(c.V0 - 5352), 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 5352, 0);
                        }
                        return;
                    }
                }
                else
                {
                    {
                        uint s_0 = c.V1;
                        c.V0 = (uint)(((int)(c.V1)) < 248 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 248, c.V0, s_0);
                    }
                }
                // Interrupts are polled only on the add-2 path, that is, for counter values
                // 226..247, and before the read-modify-write of base+3792.
                Interrupts.Poll(c, m);
                c.V1 = 2148663296;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = e.ReadU16((uint)(c.V1 + 3792));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 3792, c.V0);
                {
                    uint s_0 = c.V0;
                    // For example, counter 230 with 10 at base+3792 stores 12. The sum is
                    // truncated to 16 bits on store, so 65535 becomes 1.
                    c.V0 = c.V0 + 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, s_0);
                }
                e.WriteU16((uint)(c.V1 + 3792), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 3792, c.V0);
            }
        }
    }
}
