/*
 * Two routines act on a shared CPU register context and a memory image. Each step is written as
 * one register operation, and when Pgxp.CpuTracking is on it is mirrored into PgxpCpu. The first
 * argument of those calls is the register number: 2 for V0, 5 for A1, 29 for SP and 31 for RA.
 * func_8010DC88 counts down a global word counter while a global halfword is zero, then writes the
 * result into the object at A0. func_8010DCD8 computes a value from func_80014754, hands it to
 * func_8002921C by pointer, and may store a constant into a table entry picked by that call's
 * result.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Does nothing but set A1 while the halfword at 0x800A0000 - 27876 is nonzero. Otherwise
        /// it decrements the word at 0x80090000 + 3796 and stores that new count plus 96 at A0+100.
        /// For example, a count of 9 becomes 8, and 104 is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010DC88(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
            PSMemory mem = (PSMemory)m;

            c.V0 = 0x800A0000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint __address = c.V0 - 27876;
            c.V0 = mem.ReadU16(__address);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, __address, c.V0);

            // On the nonzero path the counter and the object at A0 are left untouched. A1 is still
            // loaded, so it holds the same value on both paths.
            if (c.V0 != 0)
            {
                c.A1 = 0x80090000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            }
            else
            {
                c.A1 = 0x80090000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.V0 = mem.ReadU32(c.A1 + 3796);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 3796, c.V0);
                c.V1 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                uint __tmp = c.V0; c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, __tmp);
                // Both branches store the decremented count. Only the branch where the new count
                // is exactly 8 also sets the byte at A0+5 to 1 and the byte at A0+3 to 3.
                if (c.V0 != c.V1)
                {
                    mem.WriteU32(c.A1 + 3796, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 3796, c.V0);
                }
                else
                {
                    mem.WriteU32(c.A1 + 3796, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 3796, c.V0);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.A0 + 5, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.V0);
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.A0 + 3, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
                }

                // The count is read back from memory rather than taken from V0, because V0 was
                // overwritten with 1 and then 3 in the branch for a count of 8.
                c.V0 = mem.ReadU32(c.A1 + 3796);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 3796, c.V0);
                uint __tmp2 = c.V0; c.V0 = c.V0 + 96;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)96), c.V0, __tmp2);
                mem.WriteU32(c.A0 + 100, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 100, c.V0);
            }
            
            return;
        }

        /// <summary>
        /// Keeps a 40-byte stack frame for the whole call. If bit 0 of the halfword at A0+14 is
        /// set, it only pushes and pops that frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010DCD8(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;

            // RA is saved at SP+32 because both calls below replace it. It is restored just before
            // the frame is released.
            uint __tmp = c.SP; c.SP = c.SP - 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-40), c.SP, __tmp);
            mem.WriteU32(c.SP + 32, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
            c.V0 = mem.ReadU16(c.A0 + 14);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 14, c.V0);
            uint __tmp2 = c.V0; c.V0 = c.V0 & 1;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, __tmp2);

            if (c.V0 == 0)
            {
                c.V0 = 56;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The word 56 sits at SP+20, just after the SP+16 word whose address is passed to
                // func_8002921C.
                mem.WriteU32(c.SP + 20, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                // Each call is preceded by loading RA with the address execution resumes at, so RA
                // matches what the callee expects.
                c.RA = 0x80028B00;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);

                // Together with the shift back and the subtraction, both branches yield the
                // remainder of V1 divided by 64, truncated toward zero. Adding 63 first makes the
                // shift round a negative value toward zero.
                if ((int)c.V1 >= 0)
                {
                    uint __tmp3 = c.V0; c.V0 = (uint)((int)c.V0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, __tmp3);
                }
                else
                {
                    uint __tmp4 = c.V0; c.V0 = (uint)((int)c.V0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, __tmp4);
                    uint __tmp5 = c.V1; c.V0 = c.V1 + 63;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)63), c.V0, __tmp5);
                    uint __tmp6 = c.V0; c.V0 = (uint)((int)c.V0 >> 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, __tmp6);
                }

                // Worked case: 130 >> 6 is 2, 2 << 6 is 128, and 130 - 128 leaves 2. For -70: -70
                // + 63 is -7, >> 6 gives -1, << 6 gives -64, and -70 - (-64) leaves -6.
                uint __tmp7 = c.V0; c.V0 = c.V0 << 6;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, __tmp7);
                uint __tmp8 = c.V1, __tmp9 = c.V0; c.V0 = __tmp8 - __tmp9;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, __tmp8, __tmp9);
                // The stored value therefore lies between 3937 and 4063. For instance, 130 gives
                // 4002.
                uint __tmp10 = c.V0; c.V0 = c.V0 + 4000;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4000), c.V0, __tmp10);
                mem.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                // A0 points at the word at SP+16, so func_8002921C receives the computed value
                // through the stack frame rather than in a register.
                uint __tmp11 = c.SP; c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __tmp11);
                c.RA = 0x80028B2C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8002921C(c, m);
                c.A2 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2);
                c.V0 = 0xFFFFFFFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // A result of 0xFFFFFFFF leaves the table alone, and only A1 is loaded.
                if (c.A2 == c.V0)
                {
                    c.A1 = 0x40000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                }
                else
                {
                    c.A1 = 0x40000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    // A1 becomes 0x40000 | 0xE800, which is 0x4E800, the word written into the
                    // entry.
                    uint __tmp12 = c.A1; c.A1 = c.A1 | 59392;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)59392), c.A1, __tmp12);
                    c.A0 = 0x800A0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    uint __tmp13 = c.A0; c.A0 = c.A0 - 22456;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-22456), c.A0, __tmp13);
                    // These shifts and adds multiply the index by 180: the index times 3 is V1, V1
                    // times 16 minus V1 gives index times 45, and shifting left by 2 gives index
                    // times 180. An index of 2 yields byte offset 360 from 0x800A0000 - 22456.
                    uint __tmp14 = c.A2; c.V1 = c.A2 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, __tmp14);
                    uint __tmp15 = c.V1, __tmp16 = c.A2; c.V1 = __tmp15 + __tmp16;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, __tmp15, __tmp16);
                    uint __tmp17 = c.V1; c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, __tmp17);
                    uint __tmp18 = c.V0, __tmp19 = c.V1; c.V0 = __tmp18 - __tmp19;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __tmp18, __tmp19);
                    uint __tmp20 = c.V0; c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __tmp20);
                    uint __tmp21 = c.V0, __tmp22 = c.A0; c.V0 = __tmp21 + __tmp22;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __tmp21, __tmp22);
                    mem.WriteU32(c.V0 + 92, c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 92, c.A1);
                }
            }

            // RA and SP are restored on both paths, so the caller sees its own return address and
            // stack pointer again.
            c.RA = mem.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
            uint __tmp23 = c.SP; c.SP = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, __tmp23);
            return;
        }
    }
}
