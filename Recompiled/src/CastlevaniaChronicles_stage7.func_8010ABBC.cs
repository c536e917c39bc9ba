/*
 * Runs one update step for the record addressed by S2, working on the MIPS register set in c. Two
 * 2-bit values are reduced to 0..2 and stored as global halfwords: the entry V0 and the result of
 * func_80014754. A shared global word is then moved 32768 closer to zero. If byte 9 of the record
 * is zero, that shared word is added to the record's +156 word, the +156 and +160 words are
 * clamped, +88 and +92 are derived from them, and func_8010BE48 is tail-called. Otherwise the
 * record's own +96 and +100 words are added, a global halfword is stepped, four counters are
 * decremented and byte 5 selects the next handler.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010ABBC_stage7(CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast throws InvalidCastException if m is another IMemory implementation. Callees
        // still receive m itself.
        var mem = (RecompOne.Runtime.Memory.PSMemory)m;
        uint original_v0 = c.V0;
        // Only the low two bits of the caller's V0 count. After the branch below, 0 and 1 both end
        // as 0, 2 becomes 1 and 3 becomes 2.
        uint res_0in_0 = c.V0 & 3;
        c.S0 = (uint)(res_0in_0);
        // Each CpuTracking guard reports the step just done to the PGXP tracker. It passes MIPS
        // register numbers (16 is S0, 2 is V0) with the new and old values. With tracking off
        // these calls are skipped and the results are unchanged.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 2, 3, c.S0, original_v0);
        if (c.S0 == 0)
        {
            // Both branches load the same constant into V0, so the store below goes to base+3306
            // whichever way the test went.
            c.V0 = 2148663296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2148663296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint original_s0 = c.S0;
            // This subtraction maps 1..3 down to 0..2. The zero case skips it, so the stored value
            // never becomes -1.
            c.S0 = (uint)((int)c.S0 - (int)1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, -1, c.S0, original_s0);
        }
        // Only the low 16 bits of S0 are stored, which for 0..2 is the whole value.
        mem.WriteU16(c.V0 + 3306, (ushort)(c.S0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.V0 + 3306, c.S0);
        // RA is set before the call to the address execution resumes at, as a MIPS jal would leave
        // it for the callee.
        c.RA = 0x8010ABD4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // func_80014754 replaces V0, and the low two bits of its result are reduced to 0..2 the
        // same way as the entry value.
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint original_v0_1 = c.V0;
        uint res_1in_0 = c.V0 & 3;
        c.S0 = (uint)(res_1in_0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 2, 3, c.S0, original_v0_1);
        if (c.S0 != 0)
        {
            uint original_s0_1 = c.S0;
            c.S0 = (uint)((int)c.S0 - (int)1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, -1, c.S0, original_s0_1);
        }
        // The base is reloaded only after the callee's V0 has been reduced into S0, since this
        // load overwrites V0.
        c.V0 = 2148663296;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        mem.WriteU16(c.V0 + 3308, (ushort)(c.S0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, c.V0 + 3308, c.S0);
        c.V0 = 2148663296;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // S1 is a signed shared word that each call moves 32768 closer to zero.
        c.S1 = mem.ReadU32(c.V0 + 3320);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.V0 + 3320, c.S1);
        // S0 starts as -32768 (4294934528 read as uint) and becomes +32768 only when S1 is
        // negative. Either way the add below steps toward zero.
        c.S0 = 4294934528;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0);
        if ((int)c.S1 >= 0)
        {
            c.V0 = (uint)(c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 17, c.V0);
        }
        else
        {
            // V0 keeps the old S1 so the sign can be compared after the add.
            c.V0 = (uint)(c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 17, c.V0);
            c.S0 = (uint)(0 | 32768);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(16, 0, 32768, c.S0, 0);
        }
        uint original_s1 = c.S1;
        uint original_s0_2 = c.S0;
        c.S1 = (uint)((int)c.S1 + (int)c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(17, 17, 16, c.S1, original_s1, original_s0_2);
        // The overflowed flag is set when the old value (V0) and the new value (S1) have opposite
        // signs, meaning the step passed zero. Example: 10000 becomes -22768 (old positive, new
        // negative), so 0 is stored. A start of 0 takes the subtract path, the old value is not
        // positive, so -32768 is stored.
        bool overflowed = (int)c.S1 > 0 && (int)c.V0 < 0;
        if (!overflowed && (int)c.S1 < 0 && (int)c.V0 > 0)
        {
            c.V0 = 2148663296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            overflowed = true;
        }
        c.V0 = 2148663296;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // A step that passes zero stores 0 instead of the overshoot. Exactly 32768 also lands on
        // 0, with the flag clear.
        if (overflowed)
        {
            mem.WriteU32(c.V0 + 3320, 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.V0 + 3320, 0u);
        }
        else
        {
            // Normal case: the stepped value is stored, for example 40000 becomes 7232 and -50000
            // becomes -17232.
            mem.WriteU32(c.V0 + 3320, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.V0 + 3320, c.S1);
        }
        // Byte 9 of the record selects the path. Zero takes the branch below, which applies the
        // shared word and ends in func_8010BE48. Nonzero continues after that branch with the
        // record's own +96 and +100 words.
        c.V0 = mem.ReadU8(c.S2 + 9);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        if (c.V0 != 0)
        {
            // A0 holds the base here only for the later read of the halfword at A0+3338.
            c.A0 = 2148663296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        }
        else
        {
            c.A0 = 2148663296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            c.V1 = 2148663296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // The shared word read from base+3320 was stored just above, so the record gets the
            // already-decayed value added to its +156 word.
            c.V0 = mem.ReadU32(c.S2 + 156);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 156, c.V0);
            uint address1 = c.V1 + 3320;
            c.V1 = mem.ReadU32(address1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, address1, c.V1);
            uint original_v0_2 = c.V0;
            uint original_v1_2 = c.V1;
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, original_v0_2, original_v1_2);
            // V1 becomes the second constant 2147876864. Offsets -28088 and -28086 from it hold
            // the two signed halfwords used when building +88 and +92.
            c.V1 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            mem.WriteU32(c.S2 + 156, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 156, c.V0);
            uint original_v0_3 = c.V0;
            // +88 becomes (word >> 8) plus (offset << 8), which keeps the offset in the same units
            // as the word's upper half. Example: a word of 5242880 (80 << 16) gives 20480, and an
            // offset of -16 adds -4096, giving 16384.
            c.V0 = (uint)((int)c.V0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, original_v0_3);
            uint address2 = c.V1 - 28088;
            c.V1 = (uint)(short)mem.ReadU16(address2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, address2, c.V1);
            // The signed halfword at +158 is the upper half of the +156 word in little-endian
            // memory. It is read after the store above, so it reflects the new sum.
            c.A0 = (uint)(short)mem.ReadU16(c.S2 + 158);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S2 + 158, c.A0);
            uint original_v1_3 = c.V1;
            c.V1 = (uint)((int)c.V1 << (int)8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 8, c.V1, original_v1_3);
            uint original_v0_4 = c.V0;
            uint original_v1_4 = c.V1;
            c.V0 = (uint)((int)c.V0 + (int)c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, original_v0_4, original_v1_4);
            // This +88 value uses the unclamped word. It is overwritten further down once both
            // clamps have run.
            mem.WriteU32(c.S2 + 88, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 88, c.V0);
            uint existing_1 = c.A0;
            // Clamp: an upper half below 16 resets the word to 1048576 (16 << 16, low half 0). An
            // upper half above 240 resets it to 15728640 (240 << 16). Values 16..240 leave the
            // word as it is. Example: an upper half of 250 stores 15728640.
            c.V0 = (uint)((int)(existing_1) < (int)0x10 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 16, c.V0, existing_1);
            if (c.V0 != 0)
            {
                c.V0 = 1048576;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                mem.WriteU32(c.S2 + 156, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 156, c.V0);
            }
            else
            {
                c.V0 = 1048576;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                uint existing_2 = c.A0;
                c.V0 = (uint)((int)(existing_2) < (int)0xF1 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 241, c.V0, existing_2);
                if (c.V0 != 0)
                {
                    c.V0 = 15728640;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 15728640;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    // An upper half of 241 or more pins the word at the upper bound.
                    mem.WriteU32(c.S2 + 156, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 156, c.V0);
                }
            }
            // On this path the +160 word is clamped the same way using its upper half at +162,
            // with nothing added to it first.
            c.A0 = (uint)(short)mem.ReadU16(c.S2 + 162);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S2 + 162, c.A0);
            uint existing_3 = c.A0;
            c.V0 = (uint)((int)(existing_3) < (int)0x10 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 16, c.V0, existing_3);
            if (c.V0 != 0)
            {
                c.V0 = 1048576;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                mem.WriteU32(c.S2 + 160, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 160, c.V0);
                // Every branch leaves V0 at the second constant, so the +88 and +92 offsets below
                // can be read relative to it.
                c.V0 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 1048576;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                uint existing_4 = c.A0;
                c.V0 = (uint)((int)(existing_4) < (int)0xF1 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 241, c.V0, existing_4);
                if (c.V0 != 0)
                {
                    c.V0 = 2147876864;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 2147876864;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    c.V0 = 15728640;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    mem.WriteU32(c.S2 + 160, c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 160, c.V0);
                    c.V0 = 2147876864;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
            }
            // +88 is recomputed from the clamped +156 word, replacing the earlier value.
            c.V1 = mem.ReadU32(c.S2 + 156);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 156, c.V1);
            uint address3 = c.V0 - 28088;
            c.V0 = (uint)(short)mem.ReadU16(address3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address3, c.V0);
            uint original_v1_5 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, original_v1_5);
            uint original_v0_5 = c.V0;
            c.V0 = (uint)((int)c.V0 << (int)8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, original_v0_5);
            uint original_v1_6 = c.V1;
            uint original_v0_6 = c.V0;
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, original_v1_6, original_v0_6);
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.S2 + 88, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S2 + 88, c.V1);
            // +92 is built from the clamped +160 word and the halfword at offset -28086, which
            // sits next to the one used for +88.
            c.V1 = mem.ReadU32(c.S2 + 160);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 160, c.V1);
            uint address4 = c.V0 - 28086;
            c.V0 = (uint)(short)mem.ReadU16(address4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address4, c.V0);
            uint original_v1_7 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, original_v1_7);
            uint original_v0_7 = c.V0;
            c.V0 = (uint)((int)c.V0 << (int)8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, original_v0_7);
            uint original_v1_8 = c.V1;
            uint original_v0_8 = c.V0;
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, original_v1_8, original_v0_8);
            mem.WriteU32(c.S2 + 92, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S2 + 92, c.V1);
            // The zero-flag path ends in func_8010BE48 with the registers as left here. It skips
            // the countdowns and the table dispatch.
            func_8010BE48(c, m);
            return;
        }
        // Nonzero-flag path: the record's +96 word is added to +156 and its +100 word to +160,
        // before any clamping.
        c.V0 = mem.ReadU32(c.S2 + 156);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 156, c.V0);
        c.V1 = mem.ReadU32(c.S2 + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 96, c.V1);
        // ReadU16 zero-extends, so S0 holds the raw 16 bits of the global halfword at base+3338.
        // Its sign is recovered below by shifting.
        c.S0 = mem.ReadU16(c.A0 + 3338);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(16, c.A0 + 3338, c.S0);
        c.A0 = mem.ReadU32(c.S2 + 100);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S2 + 100, c.A0);
        uint original_v0_9 = c.V0;
        uint original_v1_9 = c.V1;
        c.V0 = (uint)((int)c.V0 + (int)c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, original_v0_9, original_v1_9);
        mem.WriteU32(c.S2 + 156, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 156, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 160);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 160, c.V0);
        c.V1 = mem.ReadU32(c.S2 + 144);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 144, c.V1);
        uint original_v0_10 = c.V0;
        uint original_a0 = c.A0;
        c.V0 = (uint)((int)c.V0 + (int)c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, original_v0_10, original_a0);
        uint original_v1_10 = c.V1;
        // Only bit 8192 of the record's +144 word decides whether func_80014754 is called. The
        // +160 store comes before the call, so both updated words are already in memory when it
        // runs.
        uint res_0in_1 = c.V1 & 8192;
        c.V1 = (uint)(res_0in_1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 8192, c.V1, original_v1_10);
        mem.WriteU32(c.S2 + 160, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 160, c.V0);
        if (c.V1 != 0)
        {
            c.RA = 0x8010AD3C;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
        }
        c.V1 = (uint)(c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 16, c.V1);
        uint original_v1_11 = c.V1;
        c.V0 = (uint)((int)c.V1 << (int)16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 16, c.V0, original_v1_11);
        uint original_v0_11 = c.V0;
        // A1 is the signed 16-bit value (shift left 16, then arithmetic right 16), and A0 is that
        // value plus 1024.
        c.A1 = (uint)((int)c.V0 >> (int)16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(5, 2, 16, c.A1, original_v0_11);
        bool shiftDone = false;
        uint original_v1_12 = c.V1;
        c.A0 = (uint)((int)c.V1 + 1024);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 3, 1024, c.A0, original_v1_12);
        // Zero stays zero. A positive value grows by 1024 and becomes 0 once bit 15 would be set:
        // 32000 gives 33024, negative as 16 bits, so 0. A negative value rises by 1024 and becomes
        // 0 if that takes it above zero: -500 gives 524, so 0, while -3000 gives -1976.
        if (c.A1 != 0)
        {
            c.S0 = (uint)(c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
            if ((int)c.A1 > 0)
            {
                uint original_a0_1 = c.A0;
                c.V0 = (uint)((int)c.A0 << (int)16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 16, c.V0, original_a0_1);
                c.V1 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
                if ((int)c.V0 >= 0)
                {
                    c.V1 = (uint)(c.S0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 16, c.V1);
                }
            }
            else
            {
                c.V1 = (uint)(c.S0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 16, c.V1);
                uint original_a0_2 = c.A0;
                c.V0 = (uint)((int)c.A0 << (int)16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 16, c.V0, original_a0_2);
                uint original_v1_13 = c.V1;
                c.A0 = (uint)((int)c.V1 << (int)16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 3, 16, c.A0, original_v1_13);
                if ((int)c.V0 <= 0)
                {
                    // shiftDone means A0 already holds V1 << 16 from the line above, so the shared
                    // shift after the branch is skipped.
                    shiftDone = true;
                }
                else
                {
                    c.V1 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 0, c.V1);
                }
            }
        }
        if (!shiftDone)
        {
            uint original_v1_14 = c.V1;
            c.A0 = (uint)((int)c.V1 << (int)16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 3, 16, c.A0, original_v1_14);
        }
        uint original_a0_3 = c.A0;
        // A0 becomes bits 8..15 of the new value as a signed byte. Example: -1976 gives -8,
        // because the arithmetic shift rounds down.
        c.A0 = (uint)((int)c.A0 >> (int)24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 24, c.A0, original_a0_3);
        c.V0 = 2148663296;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        // The stepped halfword is saved before the call. A1 still holds the old signed value, so
        // func_8001478C receives the new high byte in A0 and the previous value in A1.
        mem.WriteU16(c.V0 + 3338, (ushort)(c.V1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, c.V0 + 3338, c.V1);
        c.RA = 0x8010AD90;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001478C(c, m);
        uint original_v0_12 = c.V0;
        // The low 16 bits of the callee's V0 are taken as signed and multiplied by 4, by shifting
        // left 16 and then arithmetically right 14. Example: a low half of -1 becomes -4, and
        // subtracting it adds 4 to the +160 word.
        c.V0 = (uint)((int)c.V0 << (int)16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, original_v0_12);
        uint original_v0_13 = c.V0;
        c.V0 = (uint)((int)c.V0 >> (int)14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 14, c.V0, original_v0_13);
        c.V1 = mem.ReadU32(c.S2 + 160);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 160, c.V1);
        // The +158 upper half is read for the +156 clamp. The +160 clamp later reads +162 after
        // the subtraction has been stored.
        c.A0 = (uint)(short)mem.ReadU16(c.S2 + 158);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S2 + 158, c.A0);
        uint original_v1_15 = c.V1;
        uint original_v0_14 = c.V0;
        c.V1 = (uint)((int)c.V1 - (int)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, original_v1_15, original_v0_14);
        uint existing_5 = c.A0;
        c.V0 = (uint)((int)(existing_5) < (int)0x10 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 16, c.V0, existing_5);
        mem.WriteU32(c.S2 + 160, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S2 + 160, c.V1);
        // Same 16..240 clamp on the +156 upper half as on the other path.
        if (c.V0 != 0)
        {
            c.V0 = 1048576;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.S2 + 156, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 156, c.V0);
        }
        else
        {
            uint existing_6 = c.A0;
            c.V0 = (uint)((int)(existing_6) < (int)0xF1 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 241, c.V0, existing_6);
            if (c.V0 != 0)
            {
                c.V0 = 15728640;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 15728640;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                mem.WriteU32(c.S2 + 156, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 156, c.V0);
            }
        }
        c.A0 = (uint)(short)mem.ReadU16(c.S2 + 162);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.S2 + 162, c.A0);
        uint existing_7 = c.A0;
        c.V0 = (uint)((int)(existing_7) < (int)0x10 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 16, c.V0, existing_7);
        // Same clamp on +160, applied to the word just reduced by the callee's scaled result.
        if (c.V0 != 0)
        {
            c.V0 = 1048576;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            mem.WriteU32(c.S2 + 160, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 160, c.V0);
            c.V1 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            c.V0 = 1048576;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint existing_8 = c.A0;
            c.V0 = (uint)((int)(existing_8) < (int)0xF1 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, 241, c.V0, existing_8);
            if (c.V0 != 0)
            {
                c.V1 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                c.V0 = 15728640;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                mem.WriteU32(c.S2 + 160, c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 160, c.V0);
                c.V1 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
        }
        // A0 is set to the base again for the countdown halfwords below.
        c.A0 = 2148663296;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        c.V0 = mem.ReadU32(c.S2 + 156);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 156, c.V0);
        uint address5 = c.V1 - 28088;
        c.V1 = (uint)(short)mem.ReadU16(address5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, address5, c.V1);
        uint original_v0_15 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, original_v0_15);
        uint original_v1_16 = c.V1;
        // A2, and A1 below, keep the two shifted offsets past the countdowns. This lets +88 and
        // +92 be written again at the end without rereading the halfwords.
        c.A2 = (uint)((int)c.V1 << (int)8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(6, 3, 8, c.A2, original_v1_16);
        uint original_v0_16 = c.V0;
        uint original_a2 = c.A2;
        c.V0 = (uint)((int)c.V0 + (int)c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, original_v0_16, original_a2);
        c.V1 = 2147876864;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        mem.WriteU32(c.S2 + 88, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 88, c.V0);
        c.V0 = mem.ReadU32(c.S2 + 160);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 160, c.V0);
        uint address6 = c.V1 - 28086;
        c.V1 = (uint)(short)mem.ReadU16(address6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, address6, c.V1);
        uint original_v0_17 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, original_v0_17);
        uint original_v1_17 = c.V1;
        c.A1 = (uint)((int)c.V1 << (int)8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 3, 8, c.A1, original_v1_17);
        uint original_v0_18 = c.V0;
        uint original_a1 = c.A1;
        c.V0 = (uint)((int)c.V0 + (int)c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, original_v0_18, original_a1);
        mem.WriteU32(c.S2 + 92, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 92, c.V0);
        // Four global halfwords (base-544, base+3336, base+3340, base-542) are each decremented
        // when their signed value is nonzero, so a counter at 0 stays at 0. A negative value keeps
        // decreasing, for example -1 becomes -2.
        c.V0 = (uint)(short)mem.ReadU16(c.A0 - 544);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 - 544, c.V0);
        c.V1 = mem.ReadU16(c.A0 - 544);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 - 544, c.V1);
        bool timer1Active = c.V0 != 0;
        uint original_v1_18 = c.V1;
        c.V0 = (uint)((int)c.V1 - (int)1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -1, c.V0, original_v1_18);
        if (timer1Active)
        {
            mem.WriteU16(c.A0 - 544, (ushort)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 - 544, c.V0);
        }
        c.A0 = 2148663296;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        // Second counter, at base+3336: the signed read decides whether to store, and the
        // zero-extended read supplies the value minus one.
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 3336);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 3336, c.V0);
        c.V1 = mem.ReadU16(c.A0 + 3336);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 3336, c.V1);
        bool timer2Active = c.V0 != 0;
        uint original_v1_19 = c.V1;
        c.V0 = (uint)((int)c.V1 - (int)1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -1, c.V0, original_v1_19);
        if (timer2Active)
        {
            mem.WriteU16(c.A0 + 3336, (ushort)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 3336, c.V0);
        }
        c.A0 = 2148663296;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        // Third counter, at base+3340, handled the same way.
        c.V0 = (uint)(short)mem.ReadU16(c.A0 + 3340);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 3340, c.V0);
        c.V1 = mem.ReadU16(c.A0 + 3340);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 + 3340, c.V1);
        bool timer3Active = c.V0 != 0;
        uint original_v1_20 = c.V1;
        c.V0 = (uint)((int)c.V1 - (int)1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -1, c.V0, original_v1_20);
        if (timer3Active)
        {
            mem.WriteU16(c.A0 + 3340, (ushort)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 + 3340, c.V0);
        }
        c.A0 = 2148663296;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        // Fourth counter, at base-542, handled the same way.
        c.V0 = (uint)(short)mem.ReadU16(c.A0 - 542);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 - 542, c.V0);
        c.V1 = mem.ReadU16(c.A0 - 542);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A0 - 542, c.V1);
        bool timer4Active = c.V0 != 0;
        uint original_v1_21 = c.V1;
        c.V0 = (uint)((int)c.V1 - (int)1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 3, -1, c.V0, original_v1_21);
        if (timer4Active)
        {
            mem.WriteU16(c.A0 - 542, (ushort)(c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.A0 - 542, c.V0);
        }
        // +88 and +92 are written once more from the stored +156 and +160 words and the offsets
        // kept in A2 and A1.
        c.V0 = mem.ReadU32(c.S2 + 156);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 156, c.V0);
        c.V1 = mem.ReadU32(c.S2 + 160);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 160, c.V1);
        // Byte 5 of the record picks the next handler. ReadU8 gives 0..255, and the unsigned
        // compare sends 5 and above to func_8010BDE8.
        c.A0 = mem.ReadU8(c.S2 + 5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
        uint original_v0_19 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, original_v0_19);
        uint original_v0_20 = c.V0;
        uint original_a2_1 = c.A2;
        c.V0 = (uint)((int)c.V0 + (int)c.A2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, original_v0_20, original_a2_1);
        uint original_v1_22 = c.V1;
        c.V1 = (uint)((int)c.V1 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 8, c.V1, original_v1_22);
        uint original_v1_23 = c.V1;
        uint original_a1_1 = c.A1;
        c.V1 = (uint)((int)c.V1 + (int)c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 5, c.V1, original_v1_23, original_a1_1);
        mem.WriteU32(c.S2 + 88, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 88, c.V0);
        uint existing_9 = c.A0;
        c.V0 = (uint)(c.A0 < (uint)0x5 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 4, 5, c.V0, existing_9);
        mem.WriteU32(c.S2 + 92, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S2 + 92, c.V1);
        if (c.V0 == 0)
        {
            func_8010BDE8(c, m);
            return;
        }
        // Table lookup: the entry address is 2148532224 + 3304 + index * 4. For example, index 3
        // reads the word at 2148532224 + 3316.
        c.V0 = 2148532224;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        uint original_v0_21 = c.V0;
        c.V0 = (uint)((int)c.V0 + (int)3304);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 3304, c.V0, original_v0_21);
        uint original_a0_4 = c.A0;
        c.V1 = (uint)((int)c.A0 << (int)2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 4, 2, c.V1, original_a0_4);
        uint original_v1_24 = c.V1;
        uint original_v0_22 = c.V0;
        c.V1 = (uint)((int)c.V1 + (int)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, original_v1_24, original_v0_22);
        c.V0 = mem.ReadU32(c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1, c.V0);
        // Dispatcher.Call transfers control to the address held in the table entry. It is the last
        // action of this method.
        Dispatcher.Call(c, m, c.V0);
    }
}
