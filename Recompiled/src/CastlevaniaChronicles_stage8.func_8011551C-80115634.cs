/*
 * Two routines that compare the record at A0 with a global word, after dividing both by 256, and
 * then set fields of that record. func_8011551C checks a flag byte and requires a distance below
 * 105. When the check passes, it writes the state byte at A0+5 and fields at +86, +96, +100, +132,
 * +136, +140 and +144, taking the +136 and +144 values from a byte table at 0x80120000-26372, and
 * returns 1 in V0; otherwise it returns 0. func_80115634 counts down the halfword at A0+86 and
 * writes a second field set when the count reaches zero; when the count is already zero, it runs a
 * similar distance test with a limit of 104 and re-arms the count to 32. Both routines use the
 * global word at 0x80060000-22520 and the same table, and the +86 halfword that func_8011551C sets
 * is the one func_80115634 counts down. When Pgxp.CpuTracking is set, each step is also reported
 * to PgxpCpu with the register numbers and the old values involved.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8011551C(CpuContext c, IMemory m)
        {
            // The cast requires the memory passed in to be a PSMemory; any other IMemory throws
            // InvalidCastException here.
            PSMemory e = (PSMemory)m;
            // A2 holds 0x80060000 for the whole routine, so every later A2-22520 access reaches
            // the same global word.
            c.A2 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            uint _pad0_addiu = c.A2;
            c.V0 = c.A2 - 22520;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 6, -22520, c.V0, _pad0_addiu);
            // The byte 45 past that global word gates the routine: when it is zero, no field is
            // written and the result is 0.
            c.V0 = e.ReadU8((c.V0 + 45));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0)
            {
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            }
            else
            {
                // A1 holds the result; it stays 0 unless one of the two writing branches below
                // runs.
                c.A1 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                // The word at A0+88 is divided by 256 rounding toward zero by adding 255 to
                // negative values before the arithmetic shift; for example -300 becomes -45 and
                // shifts to -1, where a bare shift would give -2.
                c.V1 = e.ReadU32((c.A0 + 88));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 88, c.V1);
                uint _pad0_addiu1 = c.V1;
                if ((int)c.V1 < 0)
                {
                    c.V1 = c.V1 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, _pad0_addiu1);
                }
                // The global word gets the same rounding; its +255 sits only in the else branch
                // because only negative values need it.
                c.V0 = e.ReadU32((c.A2 - 22520));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 - 22520, c.V0);
                if ((int)c.V0 >= 0)
                {
                    uint _pad0_sra = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _pad0_sra);
                }
                else
                {
                    uint _pad1_sra = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _pad1_sra);
                    uint _pad1_addiu1 = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, _pad1_addiu1);
                }
                uint _pad3_sra = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _pad3_sra);
                uint _pad4_subu0 = c.V1;
                uint _pad4_subu1 = c.V0;
                // The difference is A0+88/256 minus global/256; for example 1000 and 300 give 3 -
                // 1 = 2.
                c.V0 = _pad4_subu0 - _pad4_subu1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, _pad4_subu0, _pad4_subu1);
                if ((int)c.V0 < 0)
                {
                    // A negative difference is negated in two's complement (NOT, then +1), so the
                    // limit test sees the absolute distance, e.g. -7 becomes 7.
                    uint _pad1_xor = 0;
                    uint _pad1_xor1 = c.V0;
                    c.V0 = ~(_pad1_xor | _pad1_xor1);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, _pad1_xor, _pad1_xor1);
                    uint _pad3_addiu = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _pad3_addiu);
                }
                uint _pad13_slti = c.V0;
                // Only distances 0 to 104 continue; 105 or more leaves A1 at 0 and writes nothing.
                c.V0 = (uint)((int)c.V0 < 105 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 105, c.V0, _pad13_slti);
                if (c.V0 == 0)
                {
                    c.V1 = 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                else
                {
                    // V1 is set to 9 on both sides because both writing branches store it as the
                    // byte at A0+5.
                    c.V1 = 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // Bit 0x4000 of the word at A0+148 chooses between two field sets; both store
                    // 9 at A0+5, clear A0+140 and return 1.
                    c.V0 = e.ReadU32((c.A0 + 148));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 148, c.V0);
                    uint _pad0_andi = c.V0;
                    c.V0 = c.V0 & 0x00004000;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x00004000, c.V0, _pad0_andi);
                    if (c.V0 != 0)
                    {
                        e.WriteU8((c.A0 + 5), (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.V1);
                        c.V0 = 19;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // This set stores 19 at A0+132, clears the halfword at A0+86, and copies
                        // table bytes 38 and 39 to A0+136 and A0+144.
                        e.WriteU32((c.A0 + 132), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 132, c.V0);
                        c.V0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint _pad30_addiu = c.V0;
                        c.V0 = c.V0 - 26372;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, _pad30_addiu);
                        e.WriteU16((c.A0 + 86), 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 86, 0);
                        c.V1 = e.ReadU8((c.V0 + 38));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        e.WriteU32((c.A0 + 140), 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140, 0);
                        e.WriteU32((c.A0 + 136), c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 136, c.V1);
                        c.V1 = e.ReadU8((c.V0 + 39));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0x00010000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // A0+96 starts at 0x10000 and is replaced by its negation 0xFFFF0000 only
                        // when the word at A0+88 is below the global word, compared signed.
                        e.WriteU32((c.A0 + 96), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 96, c.V0);
                        c.V0 = e.ReadU32((c.A0 + 88));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 88, c.V0);
                        // The table byte must be stored before V1 is reused to hold the global
                        // word for the comparison.
                        e.WriteU32((c.A0 + 144), c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 144, c.V1);
                        c.V1 = e.ReadU32((c.A2 - 22520));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 22520, c.V1);
                        uint _pad31_slt0 = c.V0;
                        uint _pad31_slt1 = c.V1;
                        c.V0 = (uint)((int)_pad31_slt0 < (int)_pad31_slt1 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _pad31_slt0, _pad31_slt1);
                        if (c.V0 != 0)
                        {
                            c.V0 = 0xFFFF0000;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            e.WriteU32((c.A0 + 96), c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 96, c.V0);
                        }
                        // A0+100 is set to 0xFFFD0000, which is -3 times 0x10000, whatever the
                        // comparison gave.
                        c.V0 = 0xFFFD0000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        e.WriteU32((c.A0 + 100), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 100, c.V0);
                        c.A1 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                    else
                    {
                        // With the bit clear, A0+86 gets 6, A0+132 gets 1, A0+96 and A0+100 are
                        // cleared, and table bytes 2 and 3 go to A0+136 and A0+144.
                        e.WriteU8((c.A0 + 5), (byte)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.V1);
                        c.V0 = 6;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16((c.A0 + 86), (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU32((c.A0 + 132), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 132, c.V0);
                        c.V0 = 0x80120000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint _pad29_addiu = c.V0;
                        c.V0 = c.V0 - 26372;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, _pad29_addiu);
                        e.WriteU32((c.A0 + 96), 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 96, 0);
                        e.WriteU32((c.A0 + 100), 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 100, 0);
                        c.V1 = e.ReadU8((c.V0 + 2));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        e.WriteU32((c.A0 + 140), 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140, 0);
                        e.WriteU32((c.A0 + 136), c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 136, c.V1);
                        c.V0 = e.ReadU8((c.V0 + 3));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A1 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        e.WriteU32((c.A0 + 144), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144, c.V0);
                    }
                }
            }

            // The result is returned in V0 as 0 or 1.
            c.V0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80115634(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            // The halfword at A0+86 is a countdown and is read zero-extended.
            c.V0 = e.ReadU16((c.A0 + 86));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A0 + 86, c.V0);
            if (c.V0 != 0)
            {
                // A nonzero count is only decremented here; the store and the expiry test follow
                // after the else block.
                uint _pad0_addiu = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _pad0_addiu);
            }
            else
            {
                // When the count is already zero, the decrement leaves 0xFFFFFFFF in V0, but it is
                // never stored and V0 is overwritten below.
                uint _pad1_addiu = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _pad1_addiu);
                c.A1 = 0x80060000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                // Byte A0+6 is cleared, then set to 1 only when the global word is below the word
                // at A0+104, compared signed.
                e.WriteU8((c.A0 + 6), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6, 0);
                c.V0 = e.ReadU32((c.A1 - 22520));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 22520, c.V0);
                c.V1 = e.ReadU32((c.A0 + 104));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 104, c.V1);
                uint _pad23_slt0 = c.V0;
                uint _pad23_slt1 = c.V1;
                c.V0 = (uint)((int)_pad23_slt0 < (int)_pad23_slt1 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _pad23_slt0, _pad23_slt1);
                if (c.V0 == 0)
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU8((c.A0 + 6), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 6, c.V0);
                }
                // The word at A0+88 and the global word are divided by 256 rounding toward zero,
                // the same way as in func_8011551C, and the difference is left in V1.
                c.V1 = e.ReadU32((c.A0 + 88));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 88, c.V1);
                uint _pad24_addiu = c.V1;
                if ((int)c.V1 < 0)
                {
                    c.V1 = c.V1 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, _pad24_addiu);
                }
                c.V0 = e.ReadU32((c.A1 - 22520));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 - 22520, c.V0);
                if ((int)c.V0 >= 0)
                {
                    uint _pad0_sra = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _pad0_sra);
                }
                else
                {
                    uint _pad1_sra = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, _pad1_sra);
                    uint _pad25_addiu = c.V0;
                    c.V0 = c.V0 + 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, _pad25_addiu);
                }
                uint _pad3_sra = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, _pad3_sra);
                uint _pad26_subu0 = c.V1;
                uint _pad26_subu1 = c.V0;
                c.V1 = _pad26_subu0 - _pad26_subu1;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _pad26_subu0, _pad26_subu1);
                uint _pad27_sll = c.V1;
                // The sign test looks only at bit 15, through the shift by 16, so the difference
                // is treated as a 16-bit value; negative values are negated into A1.
                c.V0 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, _pad27_sll);
                if ((int)c.V0 >= 0)
                {
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                }
                else
                {
                    c.A1 = c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 3, c.A1);
                    uint _pad2_xor = 0;
                    uint _pad2_xor1 = c.V1;
                    c.V0 = ~(_pad2_xor | _pad2_xor1);
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, _pad2_xor, _pad2_xor1);
                    uint _pad5_addiu = c.V0;
                    c.A1 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 1, c.A1, _pad5_addiu);
                }
                uint _pad27_sll1 = c.A1;
                // The low 16 bits of A1 are sign-extended before the comparison; for example a
                // difference of -50 becomes 50 and passes, while -200 becomes 200 and fails.
                c.V0 = c.A1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 16, c.V0, _pad27_sll1);
                uint _pad28_sra = c.V0;
                c.V0 = (uint)((int)c.V0 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _pad28_sra);
                uint _pad29_slti = c.V0;
                c.V0 = (uint)((int)c.V0 < 104 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 104, c.V0, _pad29_slti);
                // At 104 or more, only A0+6 has changed, the count stays at zero, and V0 returns
                // 32.
                if (c.V0 == 0)
                {
                    c.V0 = 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    return;
                }
                c.V0 = 32;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // In range, the count at A0+86 is re-armed to 32, A0+132 is set to 8, A0+140 is
                // cleared, and table bytes 16 and 17 are copied to A0+136 and A0+144. V0 returns
                // the byte from offset 17.
                e.WriteU16((c.A0 + 86), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32((c.A0 + 132), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 132, c.V0);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _pad30_addiu = c.V0;
                c.V0 = c.V0 - 26372;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, _pad30_addiu);
                c.V1 = e.ReadU8((c.V0 + 16));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                e.WriteU32((c.A0 + 140), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140, 0);
                e.WriteU32((c.A0 + 136), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 136, c.V1);
                c.V0 = e.ReadU8((c.V0 + 17));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                e.WriteU32((c.A0 + 144), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 144, c.V0);
                return;
            }
            // The decremented count is stored; for example a count of 1 stores 0, and the 16-bit
            // mask then sends it into the expiry branch.
            e.WriteU16((c.A0 + 86), (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86, c.V0);
            uint _pad31_andi = c.V0;
            c.V0 = c.V0 & 0x0000FFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x0000FFFF, c.V0, _pad31_andi);
            if (c.V0 != 0)
            {
                // While the count is still above zero, V0 returns 1 and nothing else changes.
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // On expiry the record gets byte 1 at A0+5, 5 at A0+132, 0 at A0+140, 3 at A0+3,
                // and table bytes 10 and 11 at A0+136 and A0+144. V0 returns 3.
                e.WriteU8((c.A0 + 5), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5, c.V0);
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU32((c.A0 + 132), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 132, c.V0);
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint _pad32_addiu = c.V0;
                c.V0 = c.V0 - 26372;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, _pad32_addiu);
                c.V1 = e.ReadU8((c.V0 + 10));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                e.WriteU32((c.A0 + 140), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 140, 0);
                e.WriteU32((c.A0 + 136), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 136, c.V1);
                c.V1 = e.ReadU8((c.V0 + 11));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // V1 keeps the offset-11 table byte while V0 is reused for the constant 3, so
                // A0+144 still receives the table byte.
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8((c.A0 + 3), (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.V0);
                e.WriteU32((c.A0 + 144), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 144, c.V1);
            }
            return;
        }
    }
}
