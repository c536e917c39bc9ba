/*
 * Builds a bit mask in register S1 from tests on the block addressed by S2, on halfwords and words
 * at fixed negative offsets from the bases 2148663296 and 2147876864, and on the V0 results of
 * repeated calls to CastlevaniaChronicles_main.func_80014754. It then stores the halfword at
 * base-19468 ANDed with that mask to base-19512, and stores 0 or 8 to base-19552. Along the way it
 * may rewrite the halfword at base-19468, the halfword at base-19490 and the word at S2+116.
 * Registers live in the shared CpuContext and memory in PSMemory, and every register write is
 * reported to PgxpCpu when Pgxp.CpuTracking is on. The locals next, storeMode, writeMode and
 * setBit defer shared steps so that many nested branches can join at a few common tails, and the
 * method ends by restoring RA, S2, S1 and S0 from the frame at SP and popping 32 bytes.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// All inputs arrive in registers and memory: entry V0 and V1 act as bases for the first
        /// two halfword loads, S2 addresses the block whose bytes 6 and 7 and words 88 and 116 are
        /// read, and SP points at a 32-byte frame of saved registers. Nothing is returned; the
        /// effects are the memory writes and the values left in V0, V1, A0 to A2 and the restored
        /// S0 to S2, RA and SP. NoInlining keeps the JIT from folding this large body into its
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80107408_stage5(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory; the
            // original m is still what gets passed to each call of func_80014754.
            var mem = (PSMemory)m;
            // Entry V0 is used only as a base here. The halfword at V0-19506 is sign-extended
            // through short, so the negative test below treats stored values 32768 to 65535 as
            // negative. Example: a stored 65520 becomes -16.
            uint _address1 = c.V0 - 19506;
            c.V0 = (uint)(short)mem.ReadU16(_address1);
            // Tracking calls take destination and source register numbers in the standard MIPS
            // numbering (2 is V0, 3 V1, 4 A0, 5 A1, 6 A2, 16 S0, 17 S1, 18 S2, 29 SP, 31 RA),
            // followed by the address or operands and the value just produced, so each call sits
            // after the write whose new value it passes.
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, _address1, c.V0);
            // Unlike the load above, this halfword is zero-extended, so V1 lies in 0 to 65535 and
            // the signed compare below always treats it as non-negative.
            uint _address2 = c.V1 - 19558;
            c.V1 = mem.ReadU16(_address2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, _address2, c.V1);
            // Takes the absolute value of the signed halfword: 0 - V0 in unsigned arithmetic wraps
            // to the positive magnitude. Example: -16 becomes 16. The extreme value -32768 becomes
            // 32768, which still fits in int, so the magnitude is never negative afterwards.
            if ((int)c.V0 < 0)
            {
                uint _v = 0;
                uint _s = c.V0;
                c.V0 = _v - _s;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _v, _s);
            }
            {
                // Signed compare of the magnitude with the zero-extended halfword: V0 becomes 1
                // when the magnitude is smaller, else 0. Example: magnitude 16 against 20 gives 1
                // and skips the call below; magnitude 20 against 20 gives 0 and makes the call.
                uint _a = c.V0;
                uint _b = c.V1;
                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _a, _b);
            }
            // Only when the magnitude is at least the second halfword is func_80014754 called
            // here, and then only the low five bits of its V0 result matter: a result such as 64,
            // whose low five bits are all zero, ORs 512 into S1, while 33 leaves S1 alone.
            if (c.V0 == 0)
            {
                // RA is loaded with a fixed constant before each call to func_80014754, a
                // different constant at each call site, so code reached through the callee sees
                // the link register value belonging to this call.
                c.RA = 2148561968;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // The callee works on the same CpuContext and memory. This method reads only its
                // V0 result, and it uses S1, S2 and SP again afterwards, so it depends on those
                // holding the same values after the call.
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint _prev_v0 = c.V0;
                c.A2 = c.V0 & 31u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(6, 2, 31, c.A2, _prev_v0);
                if (c.A2 == 0)
                {
                    uint _prev_s1 = c.S1;
                    // S1 only ever gains bits in this method through OR, never loses them until
                    // the restore at the end, so any bits it held on entry pass straight through
                    // to the AND that produces the base-19512 halfword.
                    c.S1 = c.S1 | 512;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(17, 17, 512, c.S1, _prev_s1);
                }
            }
            // A nonzero byte at S2+7 sets the 32 bit in S1. The same bit can also be set later by
            // the keepBit32 test; setting it twice has no further effect.
            c.V0 = mem.ReadU8(c.S2 + 7);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (c.V0 != 0)
            {
                uint _prev_s1 = c.S1;
                c.S1 = c.S1 | 32;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(17, 17, 32, c.S1, _prev_s1);
            }
            // Bit 32 of the flag word at S2+116 picks the mask for the next call result: 31 when
            // the bit is set, 63 when it is clear. Both arms first write 31, so the clear arm ends
            // with 63 in S0.
            c.V0 = mem.ReadU32(c.S2 + 116);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 116, c.V0);
            {
                uint _prev_v0 = c.V0;
                c.V0 = c.V0 & 32u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, 32, c.V0, _prev_v0);
            }
            if (c.V0 != 0)
            {
                c.S0 = 31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(16, c.S0);
            }
            else
            {
                c.S0 = 31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(16, c.S0);
                c.S0 = 63;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(16, c.S0);
            }
            // Unlike the first call, this second call to func_80014754 happens on every path
            // through the method.
            c.RA = 2148562036;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // The result is ANDed with the mask in S0, so A2 lies in 0 to 31 or 0 to 63. Example:
            // a result of 100 with mask 63 gives A2 = 36, and with mask 31 gives A2 = 4.
            CastlevaniaChronicles_main.func_80014754(c, m);
            {
                uint _prev_v0 = c.V0;
                uint _prev_s0 = c.S0;
                // A2 keeps this masked value through the keepBit32 block; there only whether it is
                // zero and what its low four bits are make a difference.
                c.A2 = c.V0 & c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Bitwise(6, 2, 16, c.A2, _prev_v0, _prev_s0);
            }
            // keepBit32 decides whether S1 gets the 32 bit after this block. It stays true when A2
            // is zero, and otherwise only when bit 32 of the flag word is clear, the halfword at
            // 2147876864-22496 equals 8 and A2 has no bits in its low four. Example: A2 = 48 under
            // those conditions gives 48 & 15 = 0 and keeps the flag; A2 = 49 gives 1 and clears
            // it.
            bool keepBit32 = true;
            if (c.A2 != 0)
            {
                // The flag word is read again instead of reusing the earlier read, because V0 was
                // overwritten by the call; any change the callee made to S2+116 is seen here.
                c.V0 = mem.ReadU32(c.S2 + 116);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S2 + 116, c.V0);
                {
                    uint _prev_v0 = c.V0;
                    c.V0 = c.V0 & 32u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 2, 32, c.V0, _prev_v0);
                }
                if (c.V0 != 0)
                {
                    // Bit 32 set in the flag word clears keepBit32 outright. V0 gets the base
                    // 2147876864 on both arms, and the other arm uses it at once for the halfword
                    // load.
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    keepBit32 = false;
                }
                else
                {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    // The halfword at 2147876864-22496 is zero-extended and compared with 8 by
                    // exact value, so any stored value other than 8 clears keepBit32.
                    c.V1 = mem.ReadU16(c.V0 - 22496);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.V0 - 22496, c.V1);
                    c.V0 = 8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // When the halfword is not 8, keepBit32 is cleared whatever the low four bits
                    // of A2 are; only the equal-to-8 arm depends on A2 & 15.
                    if (c.V1 != c.V0)
                    {
                        uint _prev_a2 = c.A2;
                        c.V0 = c.A2 & 15u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 6, 15, c.V0, _prev_a2);
                        keepBit32 = false;
                    }
                    else
                    {
                        uint _prev_a2 = c.A2;
                        c.V0 = c.A2 & 15u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 6, 15, c.V0, _prev_a2);
                        if (c.V0 != 0)
                            keepBit32 = false;
                    }
                }
            }
            // S1 gets 32 here under the keepBit32 conditions. S0 is left holding 31 or 63 for now;
            // every later path reloads it with 2147876864, either in the tail steps or on the
            // paths that skip them.
            if (keepBit32)
            {
                uint _prev_s1 = c.S1;
                c.S1 = c.S1 | 32;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(17, 17, 32, c.S1, _prev_s1);
            }
            // Bit 2048 of the flag word gates a test of the word at S2+88 and the byte at S2+6.
            // When the bit is clear nothing changes except V0, and every path out of this block
            // leaves V0 equal to the base 2148663296 that the load after it uses.
            c.V0 = mem.ReadU32(c.S2 + 116);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 116, c.V0);
            {
                uint _prev_v0 = c.V0;
                c.V0 = c.V0 & 2048u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, 2048, c.V0, _prev_v0);
            }
            if (c.V0 == 0)
            {
                c.V0 = 3072;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 3072;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // With bit 2048 set, S1 gains 16 in exactly two cases: the word at S2+88 equals
                // 3072 and the byte at S2+6 equals 1, or the word equals 64512 and the byte is 0.
                // Nothing is written between the two reads of S2+88, so a word of 3072 cannot also
                // match 64512.
                c.V1 = mem.ReadU32(c.S2 + 88);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S2 + 88, c.V1);
                if (c.V1 != c.V0)
                {
                    uint _v = 0;
                    c.V0 = 64512;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(2, 0, 64512, c.V0, _v);
                }
                else
                {
                    {
                        uint _v = 0;
                        c.V0 = 64512;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(2, 0, 64512, c.V0, _v);
                    }
                    // Byte loads report Invalidate for the destination register rather than a load
                    // record, so the tracker keeps no precise value for V1 after this read.
                    c.V1 = mem.ReadU8(c.S2 + 6);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        uint _prev_s1 = c.S1;
                        c.S1 = c.S1 | 16;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(17, 17, 16, c.S1, _prev_s1);
                    }
                    // S2+88 is reread into V1 so the shared compare against 64512 below sees the
                    // word itself on this route as on the other.
                    c.V1 = mem.ReadU32(c.S2 + 88);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.S2 + 88, c.V1);
                    {
                        uint _v = 0;
                        c.V0 = 64512;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(2, 0, 64512, c.V0, _v);
                    }
                }
                // On both routes into this test V1 holds the word at S2+88 and V0 holds 64512.
                if (c.V1 != c.V0)
                {
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    // Here only a zero byte at S2+6 sets 16, the opposite of the 3072 case, which
                    // needs the byte to be 1.
                    c.V0 = mem.ReadU8(c.S2 + 6);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(2);
                    if (c.V0 != 0)
                    {
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        uint _prev_s1 = c.S1;
                        c.S1 = c.S1 | 16;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(17, 17, 16, c.S1, _prev_s1);
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                    }
                }
            }
            // A nonzero halfword at base-19486 skips the test below; a zero one runs it. Every
            // path out of the block leaves V0 at the base 2148663296, which the mode load after it
            // needs.
            uint _address3 = c.V0 - 19486;
            c.V0 = mem.ReadU16(_address3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, _address3, c.V0);
            if (c.V0 != 0)
            {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                uint _address4 = c.V0 - 19506;
                // This rereads the signed halfword at base-19506 and takes its magnitude into V1
                // as at entry, but relative to the fixed base 2148663296 rather than entry V0.
                c.V0 = (uint)(short)mem.ReadU16(_address4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, _address4, c.V0);
                if ((int)c.V0 >= 0)
                {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(3, 2, c.V1);
                }
                else
                {
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(3, 2, c.V1);
                    // Same absolute-value step as at entry, applied to V1: an input of -100 leaves
                    // 100.
                    uint _v0 = 0;
                    uint _v1 = c.V1;
                    c.V1 = _v0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _v0, _v1);
                }
                {
                    uint _a = c.V1;
                    // The magnitude splits into three bands: below 96, 96 to 128, and 129 or more.
                    // The outer two bands compare the signed word at 2147876864-22520 with the
                    // signed word at S2+88 and set S1 bit 1 or 2, with opposite bits for the same
                    // compare result.
                    c.V0 = (uint)((int)c.V1 < 96 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)96, c.V0, _a);
                }
                if (c.V0 == 0)
                {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    {
                        uint _a = c.V1;
                        c.V0 = (uint)((int)c.V1 < 129 ? 1 : 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Slti(2, 3, (short)129, c.V0, _a);
                    }
                    // Magnitudes from 96 up to 128 leave S1 unchanged and fall through with V0 at
                    // the base.
                    if (c.V0 != 0)
                    {
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V1 = mem.ReadU32(c.S2 + 88);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.S2 + 88, c.V1);
                        // For magnitude 129 or more, a stored word below the S2+88 word sets bit
                        // 1, and an equal or larger one sets bit 2. Example: stored 100 against
                        // 200 sets 1; stored 200 against 200 sets 2.
                        uint _address5 = c.V0 - 22520;
                        c.V0 = mem.ReadU32(_address5);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, _address5, c.V0);
                        {
                            uint _a = c.V0;
                            uint _b = c.V1;
                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _a, _b);
                        }
                        if (c.V0 != 0)
                        {
                            uint _prev_s1 = c.S1;
                            c.S1 = c.S1 | 1;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Ori(17, 17, 1, c.S1, _prev_s1);
                        }
                        else
                        {
                            uint _prev_s1 = c.S1;
                            c.S1 = c.S1 | 2;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Ori(17, 17, 2, c.S1, _prev_s1);
                        }
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU32(c.S2 + 88);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(3, c.S2 + 88, c.V1);
                    // For magnitude below 96 the outcome is reversed: stored 100 against 200 sets
                    // bit 2, and equal words set bit 1.
                    uint _address6 = c.V0 - 22520;
                    c.V0 = mem.ReadU32(_address6);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, _address6, c.V0);
                    {
                        uint _a = c.V0;
                        uint _b = c.V1;
                        c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _a, _b);
                    }
                    if (c.V0 != 0)
                    {
                        uint _prev_s1 = c.S1;
                        c.S1 = c.S1 | 2;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(17, 17, 2, c.S1, _prev_s1);
                    }
                    else
                    {
                        uint _prev_s1 = c.S1;
                        c.S1 = c.S1 | 1;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Ori(17, 17, 1, c.S1, _prev_s1);
                    }
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                }
            }
            // The zero-extended halfword at base-19464 selects the next case. The branches below
            // handle exactly 2, 3, 4 and 1; 0 and every value of 5 or more do nothing but set A1
            // and join the tail with next = 15.
            c.V1 = mem.ReadU16(c.V0 - 19464);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.V0 - 19464, c.V1);
            c.V0 = 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // next selects how much of the shared tail runs: 12 first writes V0 to the halfword at
            // V1-19468, then does the 13 and 14 steps; 13 loads S0 with 2147876864 and then does
            // 14; 14 sets A1 = S0 - 22520; 15 skips all three because its path already set A1.
            // Every path therefore reaches the byte read at A1+45 with A1 = 2147876864 - 22520.
            int next = 13;
            // storeMode paths leave 512 in V0; the block after the case analysis writes that value
            // to base-19490 and adjusts the flag word and S1.
            bool storeMode = false;
            // Mode 2 reads the halfword at base-19550 into A2 and splits three ways: 12288 or more
            // changes nothing; 8192 to 12287 compares signs of two fields of the block whose
            // address is the word at base-19504; below 8192 always ORs 8 into S1.
            if (c.V1 == c.V0)
            {
                {
                    uint _a = c.V1;
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 3, (short)3, c.V0, _a);
                }
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.A2 = mem.ReadU16(c.V0 - 19550);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(6, c.V0 - 19550, c.A2);
                {
                    uint _w = c.A2;
                    c.V0 = (uint)(c.A2 < 12288u ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sltiu(2, 6, 12288, c.V0, _w);
                }
                // At 12288 or more, mode 2 changes only V0 before the tail, which with next = 13
                // just reloads S0 and A1.
                if (c.V0 == 0)
                {
                    uint _w = c.A2;
                    c.V0 = (uint)(c.A2 < 8192u ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sltiu(2, 6, 8192, c.V0, _w);
                    next = 13;
                }
                else
                {
                    {
                        uint _w = c.A2;
                        c.V0 = (uint)(c.A2 < 8192u ? 1 : 0);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Sltiu(2, 6, 8192, c.V0, _w);
                    }
                    if (c.V0 == 0)
                    {
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        // A0 takes an address from the word at base-19504, and its fields at +8
                        // and +16 are read as signed words. The steps below reduce field8 -
                        // S2word88 and field16 each to a sign of -1, 0 or 1, stored as uint with
                        // -1 as uint.MaxValue, and compare the two signs.
                        c.A0 = mem.ReadU32(c.V0 - 19504);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(4, c.V0 - 19504, c.A0);
                        c.V0 = mem.ReadU32(c.S2 + 88);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.S2 + 88, c.V0);
                        c.V1 = mem.ReadU32(c.A0 + 8);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(3, c.A0 + 8, c.V1);
                        {
                            uint _prev_v1 = c.V1;
                            uint _prev_v0 = c.V0;
                            c.V1 = _prev_v1 - _prev_v0;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _prev_v1, _prev_v0);
                        }
                        // Sign of the difference: a negative value gives uint.MaxValue, otherwise
                        // 0 < V1 gives 1 or 0. Example: 300 - 200 = 100 gives 1, 200 - 200 gives
                        // 0, and 150 - 200 gives uint.MaxValue.
                        if ((int)c.V1 < 0)
                        {
                            c.A1 = uint.MaxValue;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(5, c.A1);
                        }
                        else
                        {
                            c.A1 = uint.MaxValue;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(5, c.A1);
                            uint _a = 0;
                            uint _b = c.V1;
                            c.A1 = (uint)((int)_a < (int)_b ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(5, 0, 3, c.A1, _a, _b);
                        }
                        // The second sign is taken of field16 alone, not of a difference. Example:
                        // field16 = -3 gives uint.MaxValue, so paired with a difference of 100 the
                        // signs differ.
                        c.V0 = mem.ReadU32(c.A0 + 16);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lw(2, c.A0 + 16, c.V0);
                        if ((int)c.V0 < 0)
                        {
                            c.V1 = uint.MaxValue;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(3, c.V1);
                        }
                        else
                        {
                            c.V1 = uint.MaxValue;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Const(3, c.V1);
                            uint _a = 0;
                            uint _b = c.V0;
                            c.V1 = (uint)((int)_a < (int)_b ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 0, 2, c.V1, _a, _b);
                        }
                        // When the two signs differ, the halfwords at base-19558 and base-19506
                        // are compared below. When they agree, bit 32 is cleared from the
                        // base-19468 halfword with the mask 65503 (65535 minus 32), and the tail
                        // writes it back because next is 12.
                        if (c.A1 != c.V1)
                        {
                            c.V1 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(3, c.V1);
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            // Both halfwords are zero-extended here, matching the unsigned Sltu
                            // compare that follows.
                            uint _address7 = c.V0 - 19558;
                            c.V0 = mem.ReadU16(_address7);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, _address7, c.V0);
                            uint _address8 = c.V1 - 19506;
                            c.V1 = mem.ReadU16(_address8);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(3, _address8, c.V1);
                            {
                                uint _a = c.V0;
                                uint _b = c.V1;
                                c.V0 = (uint)(_a < _b ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, _a, _b);
                            }
                            if (c.V0 == 0)
                            {
                                c.V1 = 2148663296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(3, c.V1);
                            }
                            else
                            {
                                c.V0 = 2148663296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                uint _address9 = c.V0 - 19508;
                                // This halfword is sign-extended, so the zero-or-less test treats
                                // stored values of 32768 and above as negative.
                                c.V0 = (uint)(short)mem.ReadU16(_address9);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lh(2, _address9, c.V0);
                                // Every route here sets V1 to the base 2148663296, so the tail
                                // write through V1-19468 always lands at base-19468.
                                if ((int)c.V0 <= 0)
                                {
                                    c.V1 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(3, c.V1);
                                }
                                else
                                {
                                    c.V1 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(3, c.V1);
                                    c.V0 = mem.ReadU32(c.S2 + 116);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lw(2, c.S2 + 116, c.V0);
                                    {
                                        uint _prev_v0 = c.V0;
                                        c.V0 = c.V0 & 1024u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Andi(2, 2, 1024, c.V0, _prev_v0);
                                    }
                                    if (c.V0 == 0)
                                    {
                                        {
                                            uint _w = c.A2;
                                            c.V0 = (uint)(c.A2 < 4096u ? 1 : 0);
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Sltiu(2, 6, 4096, c.V0, _w);
                                        }
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = 512;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Const(2, c.V0);
                                            storeMode = true;
                                        }
                                    }
                                }
                            }
                            // Unless storeMode was chosen, S1 gains 8 and the base-19468 halfword
                            // loses bits 4 and 32 (65499 is 65535 minus 36); the tail writes the
                            // masked value because next is 12.
                            if (!storeMode)
                            {
                                c.V0 = mem.ReadU16(c.V1 - 19468);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lh(2, c.V1 - 19468, c.V0);
                                uint _prev_s1 = c.S1;
                                c.S1 = c.S1 | 8;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Ori(17, 17, 8, c.S1, _prev_s1);
                                uint _prev_v0 = c.V0;
                                c.V0 = c.V0 & 65499u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 2, 65499, c.V0, _prev_v0);
                                next = 12;
                            }
                        }
                        else
                        {
                            c.V1 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(3, c.V1);
                            c.V1 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(3, c.V1);
                            c.V0 = mem.ReadU16(c.V1 - 19468);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, c.V1 - 19468, c.V0);
                            uint _prev_v0 = c.V0;
                            c.V0 = c.V0 & 65503u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 2, 65503, c.V0, _prev_v0);
                            next = 12;
                        }
                    }
                    else
                    {
                        // Below 8192, S1 gains 8 on both arms. When the base-19558 halfword is not
                        // below the base-19506 halfword and the signed halfword at base-19508 is
                        // zero or less, next becomes 14, which skips the mask write and the S0
                        // reload; S0 already holds 2147876864 there, so the A1 step gives the same
                        // address.
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V1 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        uint _address10 = c.V0 - 19558;
                        c.V0 = mem.ReadU16(_address10);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, _address10, c.V0);
                        uint _address11 = c.V1 - 19506;
                        c.V1 = mem.ReadU16(_address11);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, _address11, c.V1);
                        {
                            uint _a = c.V0;
                            uint _b = c.V1;
                            c.V0 = (uint)(_a < _b ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, _a, _b);
                        }
                        if (c.V0 != 0)
                        {
                            uint _prev_s1 = c.S1;
                            c.S1 = c.S1 | 8;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Ori(17, 17, 8, c.S1, _prev_s1);
                        }
                        else
                        {
                            uint _prev_s1 = c.S1;
                            c.S1 = c.S1 | 8;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Ori(17, 17, 8, c.S1, _prev_s1);
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            uint _address12 = c.V0 - 19508;
                            c.V0 = (uint)(short)mem.ReadU16(_address12);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, _address12, c.V0);
                            if ((int)c.V0 <= 0)
                            {
                                c.S0 = 2147876864;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(16, c.S0);
                                next = 14;
                            }
                            else
                            {
                                c.S0 = 2147876864;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(16, c.S0);
                            }
                        }
                        // Every other route through the below-8192 arm clears bits 4 and 32 of the
                        // base-19468 halfword and has the tail write it.
                        if (next != 14)
                        {
                            c.V1 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(3, c.V1);
                            c.V0 = mem.ReadU16(c.V1 - 19468);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, c.V1 - 19468, c.V0);
                            uint _prev_v0 = c.V0;
                            c.V0 = c.V0 & 65499u;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Andi(2, 2, 65499, c.V0, _prev_v0);
                            next = 12;
                        }
                    }
                }
            }
            else
            {
                {
                    // The mode halfword is zero-extended, so this signed compare with 3 sends 0
                    // and 1 to the last arm and 3 or more to the next one.
                    uint _a = c.V1;
                    c.V0 = (uint)((int)c.V1 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 3, (short)3, c.V0, _a);
                }
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // Modes 3 and 4 are handled from here; any value of 5 or more reaches the
                    // final else of this arm, which sets A1 itself and uses next = 15.
                    c.V0 = 3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        // Mode 3 reads the halfword at base-19550: 12288 or more sets no S1 bits
                        // and jumps to the A1 step with next = 14. Below that, nearTarget is
                        // decided from bit 1024 of the flag word and the +20 field of the block
                        // addressed by the word at base-19504.
                        uint _address13 = c.V0 - 19550;
                        c.V0 = mem.ReadU16(_address13);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, _address13, c.V0);
                        {
                            uint _w = c.V0;
                            c.V0 = (uint)(c.V0 < 12288u ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 12288, c.V0, _w);
                        }
                        if (c.V0 == 0)
                        {
                            c.S0 = 2147876864;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(16, c.S0);
                            next = 14;
                        }
                        else
                        {
                            c.S0 = 2147876864;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(16, c.S0);
                            c.V0 = mem.ReadU32(c.S2 + 116);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(2, c.S2 + 116, c.V0);
                            {
                                uint _prev_v0 = c.V0;
                                c.V0 = c.V0 & 1024u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 2, 1024, c.V0, _prev_v0);
                            }
                            // nearTarget is true only when bit 1024 of the flag word is set and
                            // the signed word at +20 of the addressed block is 512 or more.
                            // Example: a field of 600 with the bit set gives true; a field of 100,
                            // or a clear bit 1024, gives false.
                            bool nearTarget = false;
                            if (c.V0 == 0)
                            {
                                c.V0 = 2148663296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 2148663296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                // V1 takes the block address so that the nearTarget arm below can
                                // read its +8 field without reloading it.
                                c.V1 = mem.ReadU32(c.V0 - 19504);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.V0 - 19504, c.V1);
                                c.V0 = mem.ReadU32(c.V1 + 20);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V1 + 20, c.V0);
                                {
                                    uint _a = c.V0;
                                    c.V0 = (uint)((int)c.V0 < 512 ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Slti(2, 2, (short)512, c.V0, _a);
                                }
                                if (c.V0 == 0)
                                    nearTarget = true;
                            }
                            // Without nearTarget, the sign of field8 - S2word88 is compared with
                            // the sign of field16 as in mode 2: differing signs OR 128 into S1,
                            // matching signs OR 16. Nothing is written to base-19468 on this path,
                            // since next is 13.
                            if (!nearTarget)
                            {
                                c.V0 = 2148663296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                // The address is reloaded into A0 because V1 holds it only when
                                // bit 1024 was set.
                                c.A0 = mem.ReadU32(c.V0 - 19504);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(4, c.V0 - 19504, c.A0);
                                c.V0 = mem.ReadU32(c.S2 + 88);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S2 + 88, c.V0);
                                c.V1 = mem.ReadU32(c.A0 + 8);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.A0 + 8, c.V1);
                                {
                                    uint _prev_v1 = c.V1;
                                    uint _prev_v0 = c.V0;
                                    c.V1 = _prev_v1 - _prev_v0;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _prev_v1, _prev_v0);
                                }
                                if ((int)c.V1 < 0)
                                {
                                    c.A1 = uint.MaxValue;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(5, c.A1);
                                }
                                else
                                {
                                    c.A1 = uint.MaxValue;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(5, c.A1);
                                    uint _a = 0;
                                    uint _b = c.V1;
                                    c.A1 = (uint)((int)_a < (int)_b ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(5, 0, 3, c.A1, _a, _b);
                                }
                                c.V0 = mem.ReadU32(c.A0 + 16);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.A0 + 16, c.V0);
                                if ((int)c.V0 < 0)
                                {
                                    c.V1 = uint.MaxValue;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(3, c.V1);
                                }
                                else
                                {
                                    c.V1 = uint.MaxValue;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(3, c.V1);
                                    uint _a = 0;
                                    uint _b = c.V0;
                                    c.V1 = (uint)((int)_a < (int)_b ? 1 : 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 0, 2, c.V1, _a, _b);
                                }
                                if (c.A1 != c.V1)
                                {
                                    uint _prev_s1 = c.S1;
                                    c.S1 = c.S1 | 128;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Ori(17, 17, 128, c.S1, _prev_s1);
                                }
                                else
                                {
                                    uint _prev_s1 = c.S1;
                                    c.S1 = c.S1 | 16;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Ori(17, 17, 16, c.S1, _prev_s1);
                                }
                                next = 13;
                            }
                            else
                            {
                                // With nearTarget, V1 still holds the block address from
                                // base-19504, so this reads its +8 field. The difference field8 -
                                // S2word88 picks the bit: zero or less ORs 2 and clears bits 1 and
                                // 32 of the base-19468 halfword (65502 is 65535 minus 33);
                                // positive ORs 1 and clears bits 2 and 32 (65501 is 65535 minus
                                // 34). Example: 150 - 200 = -50 takes the first arm.
                                c.V0 = mem.ReadU32(c.V1 + 8);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.V1 + 8, c.V0);
                                c.V1 = mem.ReadU32(c.S2 + 88);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.S2 + 88, c.V1);
                                {
                                    uint _prev_v0 = c.V0;
                                    uint _prev_v1 = c.V1;
                                    c.V0 = _prev_v0 - _prev_v1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _prev_v0, _prev_v1);
                                }
                                if ((int)c.V0 <= 0)
                                {
                                    c.V1 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(3, c.V1);
                                    c.V0 = mem.ReadU16(c.V1 - 19468);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(2, c.V1 - 19468, c.V0);
                                    uint _prev_s1 = c.S1;
                                    c.S1 = c.S1 | 2;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Ori(17, 17, 2, c.S1, _prev_s1);
                                    uint _prev_v0 = c.V0;
                                    c.V0 = c.V0 & 65502u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, 65502, c.V0, _prev_v0);
                                }
                                else
                                {
                                    c.V1 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(3, c.V1);
                                    c.V0 = mem.ReadU16(c.V1 - 19468);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(2, c.V1 - 19468, c.V0);
                                    uint _prev_s1 = c.S1;
                                    c.S1 = c.S1 | 1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Ori(17, 17, 1, c.S1, _prev_s1);
                                    uint _prev_v0 = c.V0;
                                    c.V0 = c.V0 & 65501u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, 65501, c.V0, _prev_v0);
                                }
                                next = 12;
                            }
                        }
                    }
                    else
                    {
                        // Mode 4: a base-19550 halfword of 12288 or more changes nothing. Below
                        // it, field8 - S2word88 chooses bit 2 or 1 as in the mode 3 nearTarget
                        // path, but the masks 65534 and 65533 clear only bit 1 or bit 2 of the
                        // base-19468 halfword and leave bit 32 in place.
                        c.V0 = 4;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.S0 = 2147876864;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(16, c.S0);
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            uint _address14 = c.V0 - 19550;
                            c.V0 = mem.ReadU16(_address14);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, _address14, c.V0);
                            {
                                uint _w = c.V0;
                                c.V0 = (uint)(c.V0 < 12288u ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 12288, c.V0, _w);
                            }
                            if (c.V0 == 0)
                            {
                                c.V0 = 2148663296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                next = 13;
                            }
                            else
                            {
                                c.V0 = 2148663296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                uint _address15 = c.V0 - 19504;
                                c.V0 = mem.ReadU32(_address15);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, _address15, c.V0);
                                c.V1 = mem.ReadU32(c.S2 + 88);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.S2 + 88, c.V1);
                                uint _address16 = c.V0 + 8;
                                c.V0 = mem.ReadU32(_address16);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, _address16, c.V0);
                                {
                                    uint _prev_v0 = c.V0;
                                    uint _prev_v1 = c.V1;
                                    c.V0 = _prev_v0 - _prev_v1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, _prev_v0, _prev_v1);
                                }
                                if ((int)c.V0 <= 0)
                                {
                                    c.V1 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(3, c.V1);
                                    c.V0 = mem.ReadU16(c.V1 - 19468);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(2, c.V1 - 19468, c.V0);
                                    uint _prev_s1 = c.S1;
                                    c.S1 = c.S1 | 2;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Ori(17, 17, 2, c.S1, _prev_s1);
                                    uint _prev_v0 = c.V0;
                                    c.V0 = c.V0 & 65534u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, 65534, c.V0, _prev_v0);
                                }
                                else
                                {
                                    c.V1 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(3, c.V1);
                                    c.V0 = mem.ReadU16(c.V1 - 19468);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(2, c.V1 - 19468, c.V0);
                                    uint _prev_s1 = c.S1;
                                    c.S1 = c.S1 | 1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Ori(17, 17, 1, c.S1, _prev_s1);
                                    uint _prev_v0 = c.V0;
                                    c.V0 = c.V0 & 65533u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, 65533, c.V0, _prev_v0);
                                }
                                next = 12;
                            }
                        }
                        else
                        {
                            // Mode values of 5 or more set S0 and A1 here, so next = 15 skips
                            // every tail step.
                            c.S0 = 2147876864;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(16, c.S0);
                            uint _prev_s0 = c.S0;
                            c.A1 = c.S0 - 22520;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Addi(5, 16, -22520, c.A1, _prev_s0);
                            next = 15;
                        }
                    }
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        // Mode 1 adds 5376 to the base-19550 halfword and compares the sum with
                        // 12288, so halfwords below 6912 take the second arm. Example: 7000 + 5376
                        // = 12376 is not below 12288 and takes the first arm; 6900 + 5376 = 12276
                        // takes the second.
                        c.S0 = 2147876864;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(16, c.S0);
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        uint _address17 = c.V0 - 19550;
                        c.V0 = mem.ReadU16(_address17);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, _address17, c.V0);
                        {
                            uint _v = c.V0;
                            c.V0 = c.V0 + 5376u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5376, c.V0, _v);
                            // The compare is signed, but the halfword is at most 65535 and the sum
                            // at most 70911, so the sum is never negative.
                            uint _a = c.V0;
                            c.V0 = (uint)((int)c.V0 < 12288 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)12288, c.V0, _a);
                        }
                        if (c.V0 == 0)
                        {
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            c.V1 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(3, c.V1);
                            uint _address18 = c.V0 - 19558;
                            c.V0 = mem.ReadU16(_address18);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, _address18, c.V0);
                            uint _address19 = c.V1 - 19506;
                            c.V1 = mem.ReadU16(_address19);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(3, _address19, c.V1);
                            {
                                // The first arm adds 32 to the base-19558 halfword and compares it
                                // signed with the base-19506 halfword: a smaller sum chooses
                                // storeMode with V0 = 512, otherwise S1 gains 8. Example: 10 + 32
                                // = 42 against 50 picks storeMode; 20 + 32 = 52 against 50 sets 8.
                                uint _v = c.V0;
                                c.V0 = c.V0 + 32u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, _v);
                                uint _a = c.V0;
                                uint _b = c.V1;
                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _a, _b);
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = 512;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                                storeMode = true;
                            }
                            else
                            {
                                c.V0 = 512;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(2, c.V0);
                                uint _prev_s1 = c.S1;
                                c.S1 = c.S1 | 8;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Ori(17, 17, 8, c.S1, _prev_s1);
                                next = 13;
                            }
                        }
                        else
                        {
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            // The second arm reads the halfword at base-19528; when it exceeds
                            // 45056 the base-19468 halfword loses bits 4 and 32 through the tail,
                            // and 45056 or less changes nothing.
                            c.V1 = mem.ReadU16(c.V0 - 19528);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(3, c.V0 - 19528, c.V1);
                            {
                                uint _v = 0;
                                // 45056 is built with an OR against register 0 and compared
                                // unsigned, so only halfwords from 45057 to 65535 take the masking
                                // arm.
                                c.V0 = 45056;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Ori(2, 0, 45056, c.V0, _v);
                            }
                            {
                                uint _a = c.V0;
                                uint _b = c.V1;
                                c.V0 = (uint)(_a < _b ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, _a, _b);
                            }
                            if (c.V0 == 0)
                            {
                                c.V1 = 2148663296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(3, c.V1);
                                next = 13;
                            }
                            else
                            {
                                c.V1 = 2148663296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(3, c.V1);
                                c.V0 = mem.ReadU16(c.V1 - 19468);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lh(2, c.V1 - 19468, c.V0);
                                uint _prev_v0 = c.V0;
                                c.V0 = c.V0 & 65499u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 2, 65499, c.V0, _prev_v0);
                                next = 12;
                            }
                        }
                    }
                    else
                    {
                        // Only mode 0 can reach here, because the mode is zero-extended and 1 and
                        // 2 are handled above; it sets A1 and uses next = 15.
                        c.S0 = 2147876864;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(16, c.S0);
                        uint _prev_s0 = c.S0;
                        c.A1 = c.S0 - 22520;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(5, 16, -22520, c.A1, _prev_s0);
                        next = 15;
                    }
                }
            }
            // The 512 that every storeMode path leaves in V0 is stored at base-19490. If bit 1024
            // of the flag word is set, the word is rewritten with that bit cleared and S1 gains 36
            // (bits 4 and 32); otherwise S1 gains only 4. next = 13 then runs the S0 and A1 tail
            // steps.
            if (storeMode)
            {
                c.A0 = mem.ReadU32(c.S2 + 116);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(4, c.S2 + 116, c.A0);
                c.V1 = 2148663296;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                mem.WriteU16(c.V1 - 19490, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.V1 - 19490, c.V0);
                {
                    uint _prev_a0 = c.A0;
                    c.V0 = c.A0 & 1024u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 4, 1024, c.V0, _prev_a0);
                }
                if (c.V0 == 0)
                {
                    c.A1 = 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(5, c.A1);
                }
                else
                {
                    c.A1 = 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(5, c.A1);
                    uint _prev_a0 = c.A0;
                    // 64511 fits in 16 bits, so the AND zeroes every bit above 15 of the flag word
                    // as well as bit 1024. Example: 70656 (65536 + 4096 + 1024) is written back as
                    // 4096.
                    c.V0 = c.A0 & 64511u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 4, 64511, c.V0, _prev_a0);
                    mem.WriteU32(c.S2 + 116, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S2 + 116, c.V0);
                    c.A1 = 36;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(5, c.A1);
                }
                {
                    uint _a = c.S1;
                    uint _b = c.A1;
                    c.S1 = _a | _b;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 5, c.S1, _a, _b);
                }
                next = 13;
            }
            // Only next = 12 writes the masked halfword. Every path that sets 12 leaves the masked
            // value in V0 and the base 2148663296 in V1, so the store always lands at base-19468.
            if (next == 12)
            {
                mem.WriteU16(c.V1 - 19468, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.V1 - 19468, c.V0);
            }
            // The tail steps are ordered so a path can join partway: 12 and 13 reload S0, while 14
            // joins below having set S0 itself.
            if (next <= 13)
            {
                c.S0 = 2147876864;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(16, c.S0);
            }
            // After this step A1 holds 2147876864 - 22520 on every path; that address is the base
            // for the reads at +45, +24 and +44 and equals the S0 - 22520 word read later.
            if (next <= 14)
            {
                uint _prev_s0 = c.S0;
                c.A1 = c.S0 - 22520;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 16, -22520, c.A1, _prev_s0);
            }
            // The byte at A1+45 selects a second case, 1 to 3, which picks one bit to OR into S1
            // through setBit, a store of A2 through writeMode, direct edits of S1 or the
            // base-19468 halfword, or nothing. A byte of 0 or above 3 changes nothing.
            c.V1 = mem.ReadU8(c.A1 + 45);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            // setBit holds at most one bit chosen below and is ORed into S1 after the case block;
            // no path sets both writeMode and a nonzero setBit.
            uint setBit = 0;
            bool writeMode = false;
            if (c.V1 == 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    // Case 1 splits on whether the halfword at A1+24 is 8. When it is not 8, work
                    // is done only if the base-19558 halfword is at least the base-19506 halfword;
                    // otherwise nothing changes.
                    c.V1 = mem.ReadU16(c.A1 + 24);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.A1 + 24, c.V1);
                    c.V0 = 8;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V1 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        uint _address20 = c.V0 - 19558;
                        c.V0 = mem.ReadU16(_address20);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, _address20, c.V0);
                        uint _address21 = c.V1 - 19506;
                        c.V1 = mem.ReadU16(_address21);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, _address21, c.V1);
                        {
                            uint _a = c.V0;
                            uint _b = c.V1;
                            c.V0 = (uint)(_a < _b ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, _a, _b);
                        }
                        if (c.V0 == 0)
                        {
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            {
                                // With the base-19506 halfword below 45, bits 1024 and 128 of the
                                // flag word choose the mask for a call result. At 45 or more, one
                                // call masked with 769 chooses setBit 8 for a zero result or a
                                // writeMode store of the masked value plus 1.
                                uint _w = c.V1;
                                c.V0 = (uint)(c.V1 < 45u ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sltiu(2, 3, 45, c.V0, _w);
                            }
                            if (c.V0 != 0)
                            {
                                // The flag word stays in V1 so both bit tests below work from one
                                // read.
                                c.V1 = mem.ReadU32(c.S2 + 116);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(3, c.S2 + 116, c.V1);
                                {
                                    uint _prev_v1 = c.V1;
                                    c.V0 = c.V1 & 1024u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 3, 1024, c.V0, _prev_v1);
                                }
                                // Bit 1024 clear: the result masked with 257, plus 256, is the
                                // value to store. A zero masked result gives setBit 32; otherwise
                                // writeMode stores 257, 512 or 513. Example: a masked result of
                                // 256 stores 512.
                                if (c.V0 == 0)
                                {
                                    {
                                        uint _prev_v1 = c.V1;
                                        c.V0 = c.V1 & 128u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Andi(2, 3, 128, c.V0, _prev_v1);
                                    }
                                    c.RA = 2148563324;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80014754(c, m);
                                    uint _prev_v0 = c.V0;
                                    c.A2 = c.V0 & 257u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(6, 2, 257, c.A2, _prev_v0);
                                    if (c.A2 == 0)
                                    {
                                        uint _prev_a2 = c.A2;
                                        c.A2 = c.A2 + 256;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Addi(6, 6, 256, c.A2, _prev_a2);
                                        setBit = 32;
                                    }
                                    else
                                    {
                                        uint _prev_a2 = c.A2;
                                        c.A2 = c.A2 + 256;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Addi(6, 6, 256, c.A2, _prev_a2);
                                        writeMode = true;
                                    }
                                }
                                else
                                {
                                    {
                                        uint _prev_v1 = c.V1;
                                        c.V0 = c.V1 & 128u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Andi(2, 3, 128, c.V0, _prev_v1);
                                    }
                                    // Bits 1024 and 128 both set: the mask is 257 and 1 is added,
                                    // so writeMode stores 2, 257 or 258, and a zero masked result
                                    // gives setBit 512.
                                    if (c.V0 != 0)
                                    {
                                        c.RA = 2148563240;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(31, c.RA);
                                        CastlevaniaChronicles_main.func_80014754(c, m);
                                        uint _prev_v0 = c.V0;
                                        c.A2 = c.V0 & 257u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Andi(6, 2, 257, c.A2, _prev_v0);
                                        if (c.A2 == 0)
                                        {
                                            uint _prev_a2 = c.A2;
                                            c.A2 = c.A2 + 1;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(6, 6, 1, c.A2, _prev_a2);
                                            setBit = 512;
                                        }
                                        else
                                        {
                                            uint _prev_a2 = c.A2;
                                            c.A2 = c.A2 + 1;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(6, 6, 1, c.A2, _prev_a2);
                                            writeMode = true;
                                        }
                                    }
                                    else
                                    {
                                        // Bit 1024 set with 128 clear: the mask is 769 (512 + 256
                                        // + 1) and 1 is added; a zero masked result gives setBit
                                        // 32. Example: a masked result of 512 stores 513.
                                        c.RA = 2148563268;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(31, c.RA);
                                        CastlevaniaChronicles_main.func_80014754(c, m);
                                        uint _prev_v0 = c.V0;
                                        c.A2 = c.V0 & 769u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Andi(6, 2, 769, c.A2, _prev_v0);
                                        if (c.A2 == 0)
                                        {
                                            uint _prev_a2 = c.A2;
                                            c.A2 = c.A2 + 1;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(6, 6, 1, c.A2, _prev_a2);
                                            setBit = 32;
                                        }
                                        else
                                        {
                                            uint _prev_a2 = c.A2;
                                            c.A2 = c.A2 + 1;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(6, 6, 1, c.A2, _prev_a2);
                                            writeMode = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Example: a result whose 769-masked value is 256 makes writeMode
                                // store 257, and a result with none of those bits gives setBit 8.
                                c.RA = 2148563296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80014754(c, m);
                                uint _prev_v0 = c.V0;
                                c.A2 = c.V0 & 769u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(6, 2, 769, c.A2, _prev_v0);
                                if (c.A2 == 0)
                                {
                                    uint _prev_a2 = c.A2;
                                    c.A2 = c.A2 + 1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Addi(6, 6, 1, c.A2, _prev_a2);
                                    setBit = 8;
                                }
                                else
                                {
                                    uint _prev_a2 = c.A2;
                                    c.A2 = c.A2 + 1;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Addi(6, 6, 1, c.A2, _prev_a2);
                                    writeMode = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Case 1 with the A1+24 halfword equal to 8 keeps the base-19558 halfword
                        // in A2 and the base-19506 halfword in A0 for later compares, and acts
                        // only when A2 is at least A0.
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V1 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        c.A2 = mem.ReadU16(c.V0 - 19558);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(6, c.V0 - 19558, c.A2);
                        c.A0 = mem.ReadU16(c.V1 - 19506);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(4, c.V1 - 19506, c.A0);
                        {
                            uint _a = c.A2;
                            uint _b = c.A0;
                            c.V0 = (uint)(_a < _b ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 6, 4, c.V0, _a, _b);
                        }
                        if (c.V0 == 0)
                        {
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            c.V1 = mem.ReadU32(c.S2 + 116);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lw(3, c.S2 + 116, c.V1);
                            {
                                uint _prev_v1 = c.V1;
                                c.V0 = c.V1 & 1024u;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Andi(2, 3, 1024, c.V0, _prev_v1);
                            }
                            // Bit 1024 set: a byte at A1+44 below 38 gives setBit 8; at 38 or
                            // more, a clear bit 512 of the flag word gives setBit 16 and a set one
                            // ORs 128 into S1 directly.
                            if (c.V0 != 0)
                            {
                                c.V0 = mem.ReadU8(c.A1 + 44);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(2);
                                {
                                    uint _w = c.V0;
                                    c.V0 = (uint)(c.V0 < 38u ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sltiu(2, 2, 38, c.V0, _w);
                                }
                                if (c.V0 != 0)
                                {
                                    uint _prev_v1 = c.V1;
                                    c.V0 = c.V1 & 512u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 3, 512, c.V0, _prev_v1);
                                    setBit = 8;
                                }
                                else
                                {
                                    uint _prev_v1 = c.V1;
                                    c.V0 = c.V1 & 512u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 3, 512, c.V0, _prev_v1);
                                    if (c.V0 == 0)
                                    {
                                        setBit = 16;
                                    }
                                    else
                                    {
                                        uint _prev_s1 = c.S1;
                                        c.S1 = c.S1 | 128;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Ori(17, 17, 128, c.S1, _prev_s1);
                                    }
                                }
                            }
                            else
                            {
                                // Bit 1024 clear: a byte at A1+44 below 56 gives setBit 8. At 56
                                // or more, the base-19468 halfword loses bits 4 and 32 at once, by
                                // its own store rather than the earlier tail.
                                c.V0 = mem.ReadU8(c.A1 + 44);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Invalidate(2);
                                {
                                    uint _w = c.V0;
                                    c.V0 = (uint)(c.V0 < 56u ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sltiu(2, 2, 56, c.V0, _w);
                                }
                                if (c.V0 != 0)
                                {
                                    c.V0 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(2, c.V0);
                                    setBit = 8;
                                }
                                else
                                {
                                    c.V0 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(2, c.V0);
                                    c.V1 = mem.ReadU16(c.V0 - 19468);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(3, c.V0 - 19468, c.V1);
                                    {
                                        uint _prev_v1 = c.V1;
                                        c.V1 = c.V1 & 65499u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Andi(3, 3, 65499, c.V1, _prev_v1);
                                    }
                                    mem.WriteU16(c.V0 - 19468, (ushort)c.V1);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Sh(3, c.V0 - 19468, c.V1);
                                    {
                                        // behindTarget is true only when A0 is below 33 and equal
                                        // to A2: this arm already has A2 at least A0, so A0 not
                                        // below A2 means the two are equal. Example: A0 = A2 = 20
                                        // sets it; A0 = 20 with A2 = 25 does not, nor does A0 = A2
                                        // = 40.
                                        uint _w = c.A0;
                                        c.V0 = (uint)(c.A0 < 33u ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sltiu(2, 4, 33, c.V0, _w);
                                    }
                                    bool behindTarget = false;
                                    if (c.V0 == 0)
                                    {
                                        uint _a = c.A0;
                                        uint _b = c.A2;
                                        c.V0 = (uint)(_a < _b ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 6, c.V0, _a, _b);
                                    }
                                    else
                                    {
                                        uint _a = c.A0;
                                        uint _b = c.A2;
                                        c.V0 = (uint)(_a < _b ? 1 : 0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 4, 6, c.V0, _a, _b);
                                        if (c.V0 == 0)
                                            behindTarget = true;
                                    }
                                    // Without behindTarget: a clear bit 512 of the flag word gives
                                    // setBit 128; bit 512 set with bit 32 set gives setBit 512;
                                    // bit 512 set with bit 32 clear ORs 16 into S1.
                                    if (!behindTarget)
                                    {
                                        c.A0 = mem.ReadU32(c.S2 + 116);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(4, c.S2 + 116, c.A0);
                                        {
                                            uint _prev_a0 = c.A0;
                                            c.V0 = c.A0 & 512u;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Andi(2, 4, 512, c.V0, _prev_a0);
                                        }
                                        if (c.V0 == 0)
                                        {
                                            uint _prev_a0 = c.A0;
                                            c.V0 = c.A0 & 32u;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Andi(2, 4, 32, c.V0, _prev_a0);
                                            setBit = 128;
                                        }
                                        else
                                        {
                                            uint _prev_a0 = c.A0;
                                            c.V0 = c.A0 & 32u;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Andi(2, 4, 32, c.V0, _prev_a0);
                                            if (c.V0 != 0)
                                            {
                                                setBit = 512;
                                            }
                                            else
                                            {
                                                uint _prev_s1 = c.S1;
                                                c.S1 = c.S1 | 16;
                                                if (Pgxp.CpuTracking)
                                                    PgxpCpu.Ori(17, 17, 16, c.S1, _prev_s1);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With behindTarget: a set bit 512 gives setBit 16, and a
                                        // clear one ORs 128 into S1; bit 32 is not consulted.
                                        c.V0 = mem.ReadU32(c.S2 + 116);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(2, c.S2 + 116, c.V0);
                                        {
                                            uint _prev_v0 = c.V0;
                                            c.V0 = c.V0 & 512u;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Andi(2, 2, 512, c.V0, _prev_v0);
                                        }
                                        if (c.V0 != 0)
                                        {
                                            setBit = 16;
                                        }
                                        else
                                        {
                                            uint _prev_s1 = c.S1;
                                            c.S1 = c.S1 | 128;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Ori(17, 17, 128, c.S1, _prev_s1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Case 2 acts only when the base-19558 halfword is at least the base-19506
                    // halfword. A base-19506 halfword of 49 or more leads to a writeMode store of
                    // a call result masked with 513 or 769, with nothing added.
                    c.V0 = 2;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(2, c.V0);
                        c.V1 = 2148663296;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lui(3, c.V1);
                        uint _address22 = c.V0 - 19558;
                        c.V0 = mem.ReadU16(_address22);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(2, _address22, c.V0);
                        uint _address23 = c.V1 - 19506;
                        c.V1 = mem.ReadU16(_address23);
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Lh(3, _address23, c.V1);
                        {
                            uint _a = c.V0;
                            uint _b = c.V1;
                            c.V0 = (uint)(_a < _b ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 3, c.V0, _a, _b);
                        }
                        if (c.V0 == 0)
                        {
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            {
                                uint _w = c.V1;
                                c.V0 = (uint)(c.V1 < 49u ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Sltiu(2, 3, 49, c.V0, _w);
                            }
                            if (c.V0 == 0)
                            {
                                // Bit 1024 picks the mask: 513 when set, 769 when clear. The
                                // masked value may be 0 here, and writeMode stores it anyway.
                                c.V0 = mem.ReadU32(c.S2 + 116);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S2 + 116, c.V0);
                                {
                                    uint _prev_v0 = c.V0;
                                    c.V0 = c.V0 & 1024u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, 1024, c.V0, _prev_v0);
                                }
                                if (c.V0 != 0)
                                {
                                    c.RA = 2148563628;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80014754(c, m);
                                    uint _prev_v0 = c.V0;
                                    c.A2 = c.V0 & 513u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(6, 2, 513, c.A2, _prev_v0);
                                }
                                else
                                {
                                    c.RA = 2148563644;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80014754(c, m);
                                    uint _prev_v0 = c.V0;
                                    c.A2 = c.V0 & 769u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(6, 2, 769, c.A2, _prev_v0);
                                }
                                writeMode = true;
                            }
                            else
                            {
                                // Below 49: a set bit 512 gives setBit 128. With it clear, a byte
                                // at A1+44 of 57 or more gives setBit 16; below 57, the S2+88 word
                                // is compared signed with the word at S0-22520, which is the word
                                // at A1, and a smaller S2+88 word gives setBit 1 while an equal or
                                // larger one ORs 2 into S1.
                                c.V0 = mem.ReadU32(c.S2 + 116);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S2 + 116, c.V0);
                                {
                                    uint _prev_v0 = c.V0;
                                    c.V0 = c.V0 & 512u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, 512, c.V0, _prev_v0);
                                }
                                if (c.V0 != 0)
                                {
                                    setBit = 128;
                                }
                                else
                                {
                                    c.V0 = mem.ReadU8(c.A1 + 44);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Invalidate(2);
                                    {
                                        uint _w = c.V0;
                                        c.V0 = (uint)(c.V0 < 57u ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sltiu(2, 2, 57, c.V0, _w);
                                    }
                                    if (c.V0 == 0)
                                    {
                                        setBit = 16;
                                    }
                                    else
                                    {
                                        c.V1 = mem.ReadU32(c.S0 - 22520);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(3, c.S0 - 22520, c.V1);
                                        c.V0 = mem.ReadU32(c.S2 + 88);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Lw(2, c.S2 + 88, c.V0);
                                        {
                                            uint _a = c.V0;
                                            uint _b = c.V1;
                                            c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _a, _b);
                                        }
                                        if (c.V0 != 0)
                                        {
                                            setBit = 1;
                                        }
                                        else
                                        {
                                            uint _prev_s1 = c.S1;
                                            c.S1 = c.S1 | 2;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Ori(17, 17, 2, c.S1, _prev_s1);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 3;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            // Case 3 acts only when the zero-extended base-19506 halfword is below
                            // 49, then branches on bit 2048 of the flag word.
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            c.V0 = 2148663296;
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lui(2, c.V0);
                            uint _address24 = c.V0 - 19506;
                            c.V0 = mem.ReadU16(_address24);
                            if (Pgxp.CpuTracking)
                                PgxpCpu.Lh(2, _address24, c.V0);
                            {
                                uint _prev_v0 = c.V0;
                                c.V0 = (uint)(c.V0 < 49u ? 1 : 0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 49, c.V0, _prev_v0);
                            }
                            if (c.V0 != 0)
                            {
                                c.V0 = 2148663296;
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU32(c.S2 + 116);
                                if (Pgxp.CpuTracking)
                                    PgxpCpu.Lw(2, c.S2 + 116, c.V0);
                                {
                                    uint _prev_v0 = c.V0;
                                    c.V0 = c.V0 & 2048u;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Andi(2, 2, 2048, c.V0, _prev_v0);
                                }
                                if (c.V0 != 0)
                                {
                                    // Bit 2048 set: the base-19468 halfword loses bits 4, 32 and
                                    // 128 (65371 is 65535 minus 164) and is written back. If the
                                    // signed halfword at base-19508 is zero or less, bit 32 is put
                                    // back by a second write and setBit 32 is chosen. Example: a
                                    // stored 200 becomes 72, then 104 on the zero-or-less path.
                                    c.A0 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(4, c.A0);
                                    c.V0 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(2, c.V0);
                                    c.V1 = mem.ReadU16(c.A0 - 19468);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(3, c.A0 - 19468, c.V1);
                                    uint _address25 = c.V0 - 19508;
                                    c.V0 = (uint)(short)mem.ReadU16(_address25);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(2, _address25, c.V0);
                                    {
                                        uint _prev_v1 = c.V1;
                                        c.V1 = c.V1 & 65371u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Andi(3, 3, 65371, c.V1, _prev_v1);
                                    }
                                    if ((int)c.V0 > 0)
                                    {
                                        mem.WriteU16(c.A0 - 19468, (ushort)c.V1);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sh(3, c.A0 - 19468, c.V1);
                                    }
                                    else
                                    {
                                        mem.WriteU16(c.A0 - 19468, (ushort)c.V1);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sh(3, c.A0 - 19468, c.V1);
                                        {
                                            uint _prev_v1 = c.V1;
                                            c.V0 = c.V1 | 32u;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Ori(2, 3, 32, c.V0, _prev_v1);
                                        }
                                        mem.WriteU16(c.A0 - 19468, (ushort)c.V0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sh(2, c.A0 - 19468, c.V0);
                                        setBit = 32;
                                    }
                                }
                                else
                                {
                                    // Bit 2048 clear: A1 is reused to hold the base 2148663296, so
                                    // from here on it no longer holds the A1+44 block address. The
                                    // halfword's bits 32 and 128 are cleared (65375 is 65535 minus
                                    // 160).
                                    c.A0 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(4, c.A0);
                                    c.A1 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(5, c.A1);
                                    c.V0 = 2148663296;
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lui(2, c.V0);
                                    c.A0 = mem.ReadU16(c.A1 - 19468);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(4, c.A1 - 19468, c.A0);
                                    // V1 gets the sign-extended halfword from base-19508 while V0
                                    // already holds the masked copy, so both the test and the
                                    // stores below can use them.
                                    c.V1 = (uint)(short)mem.ReadU16(c.V0 - 19508);
                                    if (Pgxp.CpuTracking)
                                        PgxpCpu.Lh(3, c.V0 - 19508, c.V1);
                                    {
                                        uint _prev_a0 = c.A0;
                                        c.V0 = c.A0 & 65375u;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Andi(2, 4, 65375, c.V0, _prev_a0);
                                    }
                                    // Zero or less at base-19508: the masked halfword is written,
                                    // then the low bit of a call result decides. A set bit gives a
                                    // writeMode store of 514. A clear bit stores nothing and picks
                                    // setBit 1 when the word at S0-22520 is below the S2+88 word,
                                    // else setBit 2.
                                    if ((int)c.V1 <= 0)
                                    {
                                        mem.WriteU16(c.A1 - 19468, (ushort)c.V0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sh(2, c.A1 - 19468, c.V0);
                                        c.RA = 2148563860;
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Const(31, c.RA);
                                        CastlevaniaChronicles_main.func_80014754(c, m);
                                        {
                                            uint _prev_v0 = c.V0;
                                            c.A2 = c.V0 & 1u;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Andi(6, 2, 1, c.A2, _prev_v0);
                                        }
                                        if (c.A2 != 0)
                                        {
                                            uint _prev_a2 = c.A2;
                                            c.A2 = c.A2 + 513;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(6, 6, 513, c.A2, _prev_a2);
                                            writeMode = true;
                                        }
                                        else
                                        {
                                            uint _prev_a2 = c.A2;
                                            c.A2 = c.A2 + 513;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Addi(6, 6, 513, c.A2, _prev_a2);
                                            c.V0 = mem.ReadU32(c.S0 - 22520);
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Lw(2, c.S0 - 22520, c.V0);
                                            c.V1 = mem.ReadU32(c.S2 + 88);
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Lw(3, c.S2 + 88, c.V1);
                                            {
                                                uint _a = c.V0;
                                                uint _b = c.V1;
                                                c.V0 = (uint)((int)c.V0 < (int)c.V1 ? 1 : 0);
                                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _a, _b);
                                            }
                                            if (c.V0 == 0)
                                                setBit = 2;
                                            else
                                                setBit = 1;
                                        }
                                    }
                                    else
                                    {
                                        // Positive at base-19508: the halfword is written twice,
                                        // the second time with 65372 applied to the unmasked
                                        // value, which clears bits 1, 2, 32 and 128 (65535 minus
                                        // 163); the second store replaces the first.
                                        mem.WriteU16(c.A1 - 19468, (ushort)c.V0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sh(2, c.A1 - 19468, c.V0);
                                        {
                                            uint _prev_a0 = c.A0;
                                            c.V0 = c.A0 & 65372u;
                                            if (Pgxp.CpuTracking)
                                                PgxpCpu.Andi(2, 4, 65372, c.V0, _prev_a0);
                                        }
                                        mem.WriteU16(c.A1 - 19468, (ushort)c.V0);
                                        if (Pgxp.CpuTracking)
                                            PgxpCpu.Sh(2, c.A1 - 19468, c.V0);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The chosen bit, if any, is ORed into S1. The cast to ushort for the tracker loses
            // nothing, since every setBit value is at most 512.
            if (setBit != 0)
            {
                uint _prev_s1 = c.S1;
                c.S1 = c.S1 | setBit;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(17, 17, (ushort)setBit, c.S1, _prev_s1);
            }
            // writeMode follows the storeMode block but stores A2 rather than 512 at base-19490
            // and builds the S1 bits in A0: 36 when bit 1024 of a fresh read of the flag word is
            // set, in which case that bit and bits 16 to 31 of the word are also cleared,
            // otherwise 4.
            if (writeMode)
            {
                c.V1 = mem.ReadU32(c.S2 + 116);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(3, c.S2 + 116, c.V1);
                c.V0 = 2148663296;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // WriteU16 keeps only the low 16 bits of A2; every value that reaches here fits,
                // the largest being 770.
                mem.WriteU16(c.V0 - 19490, (ushort)c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(6, c.V0 - 19490, c.A2);
                {
                    uint _prev_v1 = c.V1;
                    c.V0 = c.V1 & 1024u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 3, 1024, c.V0, _prev_v1);
                }
                if (c.V0 == 0)
                {
                    c.A0 = 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    c.A0 = 4;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, c.A0);
                    {
                        uint _prev_v1 = c.V1;
                        c.V0 = c.V1 & 64511u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Andi(2, 3, 64511, c.V0, _prev_v1);
                    }
                    mem.WriteU32(c.S2 + 116, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.S2 + 116, c.V0);
                    c.A0 = 36;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(4, c.A0);
                }
                {
                    uint _a = c.S1;
                    uint _b = c.A0;
                    c.S1 = _a | _b;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(17, 17, 4, c.S1, _a, _b);
                }
            }
            // The main output: the base-19468 halfword, after any edits above, ANDed with the S1
            // mask and stored as a halfword at base-19512. Example: a halfword of 255 with S1
            // holding only bits 1, 8 and 512 stores 9.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            uint _address26 = c.V0 - 19468;
            c.V0 = mem.ReadU16(_address26);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, _address26, c.V0);
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            {
                uint _prev_v0 = c.V0;
                uint _prev_s1 = c.S1;
                c.V0 = _prev_v0 & _prev_s1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 17, c.V0, _prev_v0, _prev_s1);
            }
            mem.WriteU16(c.V1 - 19512, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.V1 - 19512, c.V0);
            // A last call's result decides the halfword at base-19552: 8 when none of its low
            // seven bits are set, 0 otherwise. Example: a result of 128 stores 8, and a result of
            // 129 stores 0.
            c.RA = 2148564016;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            {
                uint _prev_v0 = c.V0;
                c.A2 = c.V0 & 127u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(6, 2, 127, c.A2, _prev_v0);
            }
            if (c.A2 != 0)
            {
                c.A2 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
            }
            else
            {
                c.A2 = 0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(6, 0, c.A2);
                c.A2 = 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
            }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            // A2 is exactly 0 or 8 here, so the 16-bit store loses nothing.
            mem.WriteU16(c.V0 - 19552, (ushort)c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(6, c.V0 - 19552, c.A2);
            // This restore assumes SP points at a 32-byte frame holding RA at +28, S2 at +24, S1
            // at +20 and S0 at +16. Restoring S1 overwrites the mask built above, so after return
            // the base-19512 halfword is the only place here that keeps it.
            c.RA = mem.ReadU32(c.SP + 28);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 24, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 20, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            {
                // SP is popped only after all four reloads, so the SP-relative offsets above still
                // address the frame.
                uint _prev_sp = c.SP;
                c.SP = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, _prev_sp);
            }
        }
    }
}
