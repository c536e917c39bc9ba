/*
 * Two routines share a block of globals near 0x80120000 and fields of the record whose address
 * arrives in A0. func_80108F74 fills that record with fixed starting values, derives two scaled
 * offsets from a halfword global, and seeds globals, including the pair at +3310 and +3316, from a
 * byte global. func_801090C0 is a per-call stepper: unless bit 0x4000 of the record's word at +144
 * is set, it counts down the halfword at 0x80120000+3300, and when that reaches zero it advances a
 * wrapping index at +3324 and reads a two-byte table entry into the record's word at +116 and a
 * new countdown. Because func_80108F74 stores 16384 at +144, the stepper changes no memory until
 * that bit is cleared. Each register and memory step is mirrored to PgxpCpu while Pgxp.CpuTracking
 * is on, so the tracker sees the same values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Initialises the record at A0 and a set of globals; it reads two globals as inputs and
        /// returns nothing in a result register.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108F74(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory p = (PSMemory)m;
            // Reserves 16 bytes of stack; the matching addition at the end returns SP to its entry
            // value.
            uint originalSP = c.SP;
            c.SP = c.SP - 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -16, c.SP, originalSP); }
            // 4294967284 is 0xFFFFFFF4; the halfword stores keep its low 16 bits, so +18 and +20
            // both receive 0xFFF4, which reads back as -12 when loaded signed.
            c.V0 = 4294967284;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU16(c.A0 + 18, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 18, c.V0); }
            p.WriteU16(c.A0 + 20, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 20, c.V0); }
            // The fields at +22 and +24 receive 24 and 56.
            c.V0 = 24;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU16(c.A0 + 22, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 22, c.V0); }
            c.V0 = 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU16(c.A0 + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 24, c.V0); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU8(c.A0 + 4, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4, c.V0); }
            // vZero1 feeds the tracker the value of register zero, the source operand of the OR
            // that yields 32768 for the word at +88.
            uint vZero1 = 0;
            c.V0 = 32768;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 0, 32768, c.V0, vZero1); }
            p.WriteU32(c.A0 + 88, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 88, c.V0); }
            // V0 becomes the base 0x80060000; the signed halfword read below comes from 0x80060000
            // - 28086.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU8(c.A0 + 3, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3, 0); }
            // A1 keeps this sign-extended value untouched through the following stores until 100
            // is subtracted from it.
            c.A1 = (uint)(short)p.ReadU16((c.V0 - 28086));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, (c.V0 - 28086), c.A1); }
            // The word at +156 gets 0x800000 and the word at +144 gets 0x4000, the bit that
            // func_801090C0 tests to skip its countdown.
            c.V0 = 8388608;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU32(c.A0 + 156, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 156, c.V0); }
            c.V0 = 16384;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU32(c.A0 + 144, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 144, c.V0); }
            c.V0 = 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU8(c.A0 + 2, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 2, c.V0); }
            // V0 holds the global base 0x80120000 for the byte clear at base-531, after three
            // record bytes are cleared.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU8(c.A0 + 9, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 9, 0); }
            p.WriteU8(c.A0 + 10, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 10, 0); }
            p.WriteU8(c.A0 + 5, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 5, 0); }
            p.WriteU8((c.V0 - 531), (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.V0 - 531), 0); }
            // Each later global store reloads the same base into V0 first; the value is unchanged,
            // and the reload keeps V0 and the tracker in step.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16(c.V0 + 3296, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 3296, 0); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // 196608 is 0x30000; it is written as a word to both +3328 and +3332.
            c.V1 = 196608;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            p.WriteU32(c.V0 + 3332, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 3332, c.V1); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU32(c.V0 + 3328, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.V0 + 3328, c.V1); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16(c.V0 + 3338, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 3338, 0); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16((c.V0 - 526), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 - 526, 0); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16(c.V0 + 3304, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 3304, 0); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16((c.V0 - 540), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 - 540, 0); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16(c.V0 + 3298, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 + 3298, 0); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16((c.V0 - 536), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 - 536, 0); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16((c.V0 - 520), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 - 520, 0); }
            // This reload of the base in V0 serves the halfword clear at base-528 after the record
            // fields at +84, +96, +100 and +116 are zeroed.
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16(c.A0 + 84, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 84, 0); }
            p.WriteU32(c.A0 + 96, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 96, 0); }
            p.WriteU32(c.A0 + 100, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 100, 0); }
            p.WriteU32(c.A0 + 116, 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.A0 + 116, 0); }
            p.WriteU16(c.A0 + 84, (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 84, 0); }
            p.WriteU16((c.V0 - 528), (ushort)0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.V0 - 528, 0); }
            // Example: a halfword of 160 gives A1 = 60, so +92 gets 60<<8 = 15360 and +160 gets
            // 60<<16 = 3932160; a halfword below 100 gives a negative difference, whose shifted
            // bit pattern is stored as is.
            uint originalV1 = c.A1;
            c.A1 = c.A1 - 100;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -100, c.A1, originalV1); }
            uint originalV = c.A1;
            c.V0 = c.A1 << 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 5, 8, c.V0, originalV); }
            p.WriteU32(c.A0 + 92, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 92, c.V0); }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint originalA1 = c.A1;
            c.A1 = c.A1 << 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 5, 16, c.A1, originalA1); }
            // The byte at 0x80060000 - 27924 is read unsigned, then halved and offset by 5: a byte
            // of 20 gives 15 and 255 gives 132, stored to both +3310 and +3316.
            c.V1 = p.ReadU8((c.V0 - 27924));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU32(c.A0 + 160, c.A1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(5, c.A0 + 160, c.A1); }
            uint originalV1_2 = c.V1;
            c.V1 = c.V1 >> 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 1, c.V1, originalV1_2); }
            uint originalV1_3 = c.V1;
            c.V1 = c.V1 + 5;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 5, c.V1, originalV1_3); }
            p.WriteU16(c.V0 + 3310, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 3310, c.V1); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            p.WriteU16(c.V0 + 3316, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 + 3316, c.V1); }
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // Clears the byte at base-532; V1 was loaded with the same base so the next four
            // halfword stores can use it.
            p.WriteU8(c.V0 - 532, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V0 - 532, 0); }
            c.V0 = 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The halfwords at +3340, +3336, base-544 and base-542 get 64, 192, 128 and 512 in
            // turn.
            p.WriteU16(c.V1 + 3340, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 3340, c.V0); }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 192;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU16(c.V1 + 3336, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 3336, c.V0); }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU16(c.V1 - 544, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 - 544, c.V0); }
            c.V1 = 2148663296;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 512;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            p.WriteU16(c.V1 - 542, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 - 542, c.V0); }
            // Restores SP to its entry value, so the caller sees no change in the stack pointer.
            uint originalSP_epilogue = c.SP;
            c.SP = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 16, c.SP, originalSP_epilogue); }
        }

        /// <summary>
        /// Steps a countdown-driven table reader once per call and writes the current entry's first
        /// byte into the record at A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801090C0(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // Only bit 0x4000 of the word at +144 is tested; the other bits have no effect here.
            c.V0 = p.ReadU32(c.A0 + 144);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.A0 + 144, c.V0); }
            uint originalV = c.V0;
            c.V0 = c.V0 & 16384;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 16384, c.V0, originalV); }
            // Both branches load the same base into A2, so A2 holds 0x80120000 on return either
            // way.
            if (c.V0 != 0)
            {
                c.A2 = 2148663296;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
            }
            else
            {
                c.A2 = 2148663296;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(6, c.A2); }
                // The countdown is read unsigned, decremented and stored back, and only its low 16
                // bits matter because the test shifts them to the top. A countdown already at 0
                // becomes 0xFFFF, which is non-zero, so that call does not step the table.
                c.V0 = p.ReadU16((c.A2 + 3300));
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 3300, c.V0); }
                uint originalV2 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1, c.V0, originalV2); }
                p.WriteU16(c.A2 + 3300, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 3300, c.V0); }
                uint originalV3 = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, originalV3); }
                // A non-zero countdown ends the call with only A1 loaded; a zero falls through to
                // advance the index.
                if (c.V0 != 0)
                {
                    c.A1 = 2148663296;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                }
                else
                {
                    c.A1 = 2148663296;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    // The index at +3324 is read and incremented, while the limit at base-538 is
                    // loaded sign-extended for the comparison.
                    c.V0 = p.ReadU16((c.A1 + 3324));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 3324, c.V0); }
                    uint address1 = c.V1 - 538;
                    c.V1 = (uint)(short)p.ReadU16(address1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address1, c.V1); }
                    uint originalV4 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, originalV4); }
                    p.WriteU16(c.A1 + 3324, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 3324, c.V0); }
                    uint originalV5 = c.V0;
                    c.V0 = c.V0 << 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, originalV5); }
                    uint originalV4_2 = c.V0;
                    // Shifting left 16 then arithmetic right 16 sign-extends the new index so that
                    // it compares like the signed limit.
                    c.V0 = (uint)((int)c.V0 >> 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 16, c.V0, originalV4_2); }
                    // Example: index 4 with limit 5 increments to 5, equals the limit and is reset
                    // to 0; index 3 becomes 4 and is kept.
                    if (c.V0 != c.V1)
                    {
                        c.V1 = 2148597760;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    }
                    else
                    {
                        c.V1 = 2148597760;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        p.WriteU16(c.A1 + 3324, (ushort)0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A1 + 3324, 0); }
                    }
                    // The signed selector at base-524 picks a word pointer from the table at
                    // 0x80110000 + 31052; each slot is 4 bytes, so selector 2 reads the word at
                    // table+8.
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint address2 = c.V0 - 524;
                    c.V0 = (uint)(short)p.ReadU16(address2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address2, c.V0); }
                    uint originalV1 = c.V1;
                    c.V1 = c.V1 + 31052;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 31052, c.V1, originalV1); }
                    uint originalV0 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, originalV0); }
                    uint originalV0_2 = c.V0;
                    uint originalV1_2 = c.V1;
                    c.V0 = originalV0_2 + originalV1_2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, originalV0_2, originalV1_2); }
                    // The index is reloaded from memory rather than reused, so a reset to 0 takes
                    // effect; entries are two bytes, so index 3 reads bytes at pointer+6 and
                    // pointer+7.
                    c.V1 = (uint)(short)p.ReadU16((c.A1 + 3324));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 3324, c.V1); }
                    uint address3 = c.V0;
                    c.V0 = p.ReadU32(address3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address3, c.V0); }
                    uint originalV1_3 = c.V1;
                    c.V1 = c.V1 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, originalV1_3); }
                    uint originalV1_4 = c.V1;
                    uint originalV0_3 = c.V0;
                    c.V1 = originalV1_4 + originalV0_3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, originalV1_4, originalV0_3); }
                    // The entry's first byte is zero-extended into the word at +116, and its
                    // second byte becomes the next countdown, so a second byte of 1 makes the next
                    // call step again.
                    c.V0 = p.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    p.WriteU32(c.A0 + 116, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A0 + 116, c.V0); }
                    c.V0 = p.ReadU8((c.V1 + 1));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    p.WriteU16(c.A2 + 3300, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A2 + 3300, c.V0); }
                }
            }
        }
    }
}
