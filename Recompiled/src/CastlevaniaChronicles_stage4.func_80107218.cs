using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Function at 0x80107218.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107218_stage4(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException unless the memory passed in is a PSMemory.
        var e = (PSMemory)m;
        // 0x80107218: lui $v1, 0x8012
        c.V1 = 2148663296;
        // Each register write is mirrored to the precision helper with its MIPS register number (2
        // = v0, 3 = v1, 4 = a0, 8 = t0) so its shadow values stay in step. Skipping one would
        // leave a stale value there.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 0x8010721C: sh $a0, -0x4AF0($v0)
        e.WriteU16((uint)(c.V0 - 19184), (ushort)c.A0);
        // The halfword store uses V0 as it was on entry. It must stay before V0 is reloaded on the
        // next lines.
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 - 19184, c.A0);
        // 0x80107220: lui $v0, 0x8011
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80107224: addiu $v0, $v0, -0xFE4
        uint gzl = c.V0;
        // Adding 0xFFFFF01C wraps to a subtraction of 0xFE4, giving 0x80110000 - 0xFE4 =
        // 0x8010F01C. gzl keeps the pre-add V0 because the tracker needs the source value after V0
        // is overwritten.
        c.V0 = c.V0 + 4294963228u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4068)), c.V0, gzl);
        // 0x80107228: sw $v0, -0x4AF4($v1)
        e.WriteU32((uint)(c.V1 - 19188), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 19188, c.V0);
        // 0x8010722C: lui $v0, 0x8012
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80107230: sh $zero, -0x4AF8($v0)
        e.WriteU16((uint)(c.V0 - 19192), (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19192, 0U);
        // 0x80107234: lui $v0, 0x8012
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80107238: sh $a0, -0x4AEE($v0)
        e.WriteU16((uint)(c.V0 - 19182), (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 - 19182, c.A0);
        // 0x8010723C: addu $a0, $zero, $zero
        c.A0 = 0 + 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
        // 0x80107240: jal 0x80016348
        c.RA = 2148561476u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 is zero as the argument here. The code after the call reads through S1, so it relies
        // on the callee keeping S1, as the MIPS calling convention requires of saved registers.
        CastlevaniaChronicles_main.func_80016348(c, m);
        // lw $a0, 0x9C($s1)
        c.A0 = e.ReadU32((uint)((int)c.S1 + 156));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 156, c.A0);
        // andi $v0, $a0, 0x1
        uint bzd = c.A0;
        c.V0 = c.A0 & 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 4, 1, c.V0, bzd);
        // Both arms set V0 to 0x80120000, so V0 holds that value after this test either way. Only
        // with bit 0 of the word at 0x9C set does the code go on to update 0x7C.
        if (c.V0 == 0) {
            // lui $v0, 0x8012
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            // lui $v0, 0x8012
            c.V0 = 2148663296;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // lh $v0, -0x4A8C($v0)
            uint address1 = (uint)(c.V0 - 19084);
            c.V0 = (uint)(short)e.ReadU16(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
            // A nonzero halfword at 0x80120000 - 0x4A8C leaves 0x7C untouched; only T0 is
            // computed.
            if (c.V0 != 0) {
                // andi $t0, $a0, 0xFE
                uint bzk = c.A0;
                // Clearing bit 0 keeps the low byte even, 0 to 254, so shifting by 8 gives at most
                // 0xFE00.
                c.T0 = c.A0 & 254U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 4, 254, c.T0, bzk);
            } else {
                // andi $t0, $a0, 0xFE
                uint bzu = c.A0;
                c.T0 = c.A0 & 254U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 4, 254, c.T0, bzu);
                // lbu $v1, 0x6($s1)
                c.V1 = e.ReadU8((uint)((int)c.S1 + 6));
                // Byte loads are zero-extended and are not tracked by the precision helper, so its
                // copy of V1 is invalidated instead.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // addiu $v0, $zero, 0x1
                c.V0 = 0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only when the byte at 0x6 equals 1 is the angle mirrored; any other value uses
                // the byte as read.
                if (c.V1 != c.V0) {
                    // sll $v0, $t0, 8
                    uint bzv = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, bzv);
                } else {
                    // sll $v0, $t0, 8
                    uint bzw = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, bzw);
                    // addiu $v0, $t0, -0x40
                    uint bzx = c.T0;
                    // These steps turn the angle byte a into (128 - a) mod 256, mirroring it about
                    // 64. For a = 16: (16-64)&0xFF = 208, 0-208+64 = -144, and -144&0xFF = 112 =
                    // 128-16. The masks keep every step within one byte.
                    c.V0 = c.T0 - 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, unchecked((short)(-64)), c.V0, bzx);
                    // andi $v0, $v0, 0xFF
                    uint bzy = c.V0;
                    c.V0 = c.V0 & 255U;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, bzy);
                    // subu $t0, $zero, $v0
                    uint bzz = c.V0;
                    c.T0 = 0u - bzz;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 2, c.T0, 0u, bzz);
                    // addiu $v0, $t0, 0x40
                    uint caa = c.T0;
                    c.V0 = c.T0 + 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, 64, c.V0, caa);
                    // andi $t0, $v0, 0xFF
                    uint cab = c.V0;
                    c.T0 = c.V0 & 255U;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(8, 2, 255, c.T0, cab);
                    // sll $v0, $t0, 8
                    uint cac = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, cac);
                    // sw $v0, 0x7C($s1)
                    e.WriteU32((uint)((int)c.S1 + 124), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
                    // sll $v0, $t0, 8
                    uint cad = c.T0;
                    c.V0 = c.T0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, cad);
                }
                // sw $v0, 0x7C($s1)
                e.WriteU32((uint)((int)c.S1 + 124), c.V0);
                // At this join V0 is T0 << 8 on either path, so 0x7C ends as the angle byte times
                // 256. A low byte of 0x11 gives T0 = 0x10 and stores 0x1000.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
            }
        }
        // lw $v1, 0xA8($s1)
        c.V1 = e.ReadU32((uint)((int)c.S1 + 168));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 168, c.V1);
        // andi $v0, $v1, 0x1
        uint ckv = c.V1;
        c.V0 = c.V1 & 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, ckv);
        // When bit 0 of the word at 0xA8 is clear, V0 is computed but nothing is stored, so 0x8C
        // keeps its value.
        if (c.V0 == 0) {
            // andi $v0, $v1, 0xFE
            uint dql = c.V1;
            c.V0 = c.V1 & 254U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 254, c.V0, dql);
        } else {
            // andi $v0, $v1, 0xFE
            uint dqm = c.V1;
            c.V0 = c.V1 & 254U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 254, c.V0, dqm);
            // sll $v0, $v0, 8
            uint dqn = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, dqn);
            // sw $v0, 0x8C($s1)
            e.WriteU32((uint)((int)c.S1 + 140), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140, c.V0);
        }
        // lui $v0, 0x8012
        c.V0 = 2148663296;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lh $v0, -0x4B38($v0)
        uint address2 = (uint)(c.V0 - 19256);
        c.V0 = (uint)(short)e.ReadU16(address2);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
        // A nonzero halfword at 0x80120000 - 0x4B38 skips both table steps, leaving 0x7C and 0x8C
        // as set above.
        if (c.V0 != 0) {
            // lui $v1, 0x8005
            c.V1 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            // lui $v1, 0x8005
            c.V1 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // lbu $v0, 0xAC($s1)
            c.V0 = e.ReadU8((uint)((int)c.S1 + 172));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // addiu $v1, $v1, -0x10D0
            uint dlo = c.V1;
            // V1 becomes 0x80050000 - 0x10D0 = 0x8004EF30, the base of a table of 16-bit signed
            // entries indexed by the byte at 0xAC. The index is doubled for the entry size, so
            // index 3 reads base+6.
            c.V1 = c.V1 + 4294962992u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-4304)), c.V1, dlo);
            // sll $v0, $v0, 1
            uint dln = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, dln);
            // addu $v0, $v0, $v1
            uint dlp = c.V0;
            uint dlq = c.V1;
            c.V0 = dlp + dlq;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dlp, dlq);
            // lh $a0, 0x0($v0)
            c.A0 = (uint)(short)e.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
            // Adding 7 to a negative entry before the arithmetic shift by 3 makes the shift round
            // toward zero, like signed division by 8. For -9 the result is (-9+7)>>3 = -1; without
            // the bias it would be -2.
            if ((int)c.A0 < 0) {
                // addiu $a0, $a0, 0x7
                uint dlv = c.A0;
                c.A0 = c.A0 + 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 7, c.A0, dlv);
            }
            // lw $v0, 0x9C($s1)
            c.V0 = e.ReadU32((uint)((int)c.S1 + 156));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156, c.V0);
            // andi $v0, $v0, 0x1
            uint dlr = c.V0;
            c.V0 = c.V0 & 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, dlr);
            // With bit 0 of 0x9C set, the table value is added to the existing 0x7C. Otherwise
            // 0x7C is first reset to 0, or to -0x8000 when the byte at 0x6 equals 1, and the value
            // is then added.
            if (c.V0 != 0) {
                // sra $t0, $a0, 3
                uint dls = c.A0;
                c.T0 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, dls);
            } else {
                // sra $t0, $a0, 3
                uint dlt = c.A0;
                c.T0 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, dlt);
                // lbu $v1, 0x6($s1)
                c.V1 = e.ReadU8((uint)((int)c.S1 + 6));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // addiu $v0, $zero, 0x1
                c.V0 = 0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // -0x8000 is sign-extended to 0xFFFF8000. It is stored only when the byte is 1; in
                // the other arm V0 is set but zero is written.
                if (c.V1 != c.V0) {
                    // addiu $v0, $zero, -0x8000
                    c.V0 = 4294934528;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // sw $zero, 0x7C($s1)
                    e.WriteU32((uint)((int)c.S1 + 124), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 124, 0U);
                } else {
                    // addiu $v0, $zero, -0x8000
                    c.V0 = 4294934528;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // sw $v0, 0x7C($s1)
                    e.WriteU32((uint)((int)c.S1 + 124), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
                }
            }
            // lw $v0, 0x7C($s1)
            c.V0 = e.ReadU32((uint)((int)c.S1 + 124));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
            // lui $v1, 0x8005
            c.V1 = 2147811328;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // addu $v0, $v0, $t0
            uint dma = c.V0;
            uint dmb = c.T0;
            c.V0 = dma + dmb;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, dma, dmb);
            // sw $v0, 0x7C($s1)
            e.WriteU32((uint)((int)c.S1 + 124), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
            // lbu $v0, 0xB0($s1)
            c.V0 = e.ReadU8((uint)((int)c.S1 + 176));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // addiu $v1, $v1, -0x10D0
            uint dmc = c.V1;
            c.V1 = c.V1 + 4294962992u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-4304)), c.V1, dmc);
            // sll $v0, $v0, 1
            uint dmd = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, dmd);
            // addu $v0, $v0, $v1
            uint dme = c.V0;
            uint dmf = c.V1;
            c.V0 = dme + dmf;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dme, dmf);
            // lh $a0, 0x0($v0)
            c.A0 = (uint)(short)e.ReadU16(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
            if ((int)c.A0 < 0) {
                // addiu $a0, $a0, 0x7
                uint dmg = c.A0;
                c.A0 = c.A0 + 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 7, c.A0, dmg);
            }
            // lw $v0, 0xA8($s1)
            c.V0 = e.ReadU32((uint)((int)c.S1 + 168));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 168, c.V0);
            // andi $v0, $v0, 0x1
            uint dmh = c.V0;
            c.V0 = c.V0 & 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, dmh);
            // Bit 0 of 0xA8 decides whether the second table value is added to 0x8C or replaces
            // it.
            if (c.V0 != 0) {
                // sra $t0, $a0, 3
                uint dmi = c.A0;
                c.T0 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, dmi);
                // lw $v0, 0x8C($s1)
                c.V0 = e.ReadU32((uint)((int)c.S1 + 140));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 140, c.V0);
                // addu $v0, $v0, $t0
                uint emb = c.V0;
                uint emc = c.T0;
                c.V0 = emb + emc;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, emb, emc);
                // sw $v0, 0x8C($s1)
                e.WriteU32((uint)((int)c.S1 + 140), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 140, c.V0);
            } else {
                // sra $t0, $a0, 3
                uint dmj = c.A0;
                c.T0 = (uint)((int)c.A0 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, dmj);
                // sw $t0, 0x8C($s1)
                e.WriteU32((uint)((int)c.S1 + 140), c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.S1 + 140, c.T0);
            }
        }
        // lw $v0, 0x94($s1)
        c.V0 = e.ReadU32((uint)((int)c.S1 + 148));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 148, c.V0);
        // lw $v1, 0x74($s1)
        c.V1 = e.ReadU32((uint)((int)c.S1 + 116));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116, c.V1);
        // sll $v0, $v0, 24
        uint ena = c.V0;
        // Shifting left 24 then arithmetic right 16 takes only the low byte of the bound word, as
        // a signed value scaled by 256. A byte of 0x10 gives 4096 and 0xF0 gives -4096; the upper
        // 24 bits of the word are ignored.
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, ena);
        // sra $a0, $v0, 16
        uint enb = c.V0;
        c.A0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, enb);
        // slt $v0, $a0, $v1
        uint enc = c.A0;
        uint end = c.V1;
        c.V0 = (int)enc < (int)end ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, enc, end);
        // If the speed at 0x74 is above the upper bound, it becomes the bound plus the speed's own
        // low byte. The fraction below 256 survives, so the result can sit up to 255 above the
        // bound: speed 0x1234 against bound 0x1000 becomes 0x1034.
        if (c.V0 != 0) {
            // andi $v0, $v1, 0xFF
            uint ene = c.V1;
            c.V0 = c.V1 & 255U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, ene);
            // addu $v0, $a0, $v0
            uint enf = c.A0;
            uint eng = c.V0;
            c.V0 = enf + eng;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, enf, eng);
            // sw $v0, 0x74($s1)
            e.WriteU32((uint)((int)c.S1 + 116), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
        } else {
            // andi $v0, $v1, 0xFF
            uint enh = c.V1;
            // The lower bound from 0x98 is checked only when the upper bound did not apply. A
            // speed already within both bounds is left unchanged.
            c.V0 = c.V1 & 255U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, enh);
            // lw $v0, 0x98($s1)
            c.V0 = e.ReadU32((uint)((int)c.S1 + 152));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 152, c.V0);
            // sll $v0, $v0, 24
            uint eni = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, eni);
            // sra $a0, $v0, 16
            uint enj = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, enj);
            // slt $v0, $v1, $a0
            uint enk = c.V1;
            uint enl = c.A0;
            c.V0 = (int)enk < (int)enl ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, enk, enl);
            if (c.V0 != 0) {
                // andi $v0, $v1, 0xFF
                uint enm = c.V1;
                c.V0 = c.V1 & 255U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, enm);
                // addu $v0, $a0, $v0
                uint enn = c.A0;
                uint eno = c.V0;
                c.V0 = enn + eno;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, enn, eno);
                // sw $v0, 0x74($s1)
                e.WriteU32((uint)((int)c.S1 + 116), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116, c.V0);
            } else {
                // andi $v0, $v1, 0xFF
                uint enp = c.V1;
                c.V0 = c.V1 & 255U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, enp);
            }
        }
        // lw $v0, 0xA0($s1)
        c.V0 = e.ReadU32((uint)((int)c.S1 + 160));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 160, c.V0);
        // lw $v1, 0x84($s1)
        c.V1 = e.ReadU32((uint)((int)c.S1 + 132));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 132, c.V1);
        // sll $v0, $v0, 24
        uint eoa = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, eoa);
        // sra $a0, $v0, 16
        uint eob = c.V0;
        c.A0 = (uint)((int)c.V0 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, eob);
        // slt $v0, $a0, $v1
        uint eoc = c.A0;
        uint eod = c.V1;
        c.V0 = (int)eoc < (int)eod ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, eoc, eod);
        // Same clamp for the speed at 0x84, with its upper bound from 0xA0 and its lower bound
        // from 0xA4.
        if (c.V0 != 0) {
            // andi $v0, $v1, 0xFF
            uint eoe = c.V1;
            c.V0 = c.V1 & 255U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, eoe);
            // addu $v0, $a0, $v0
            uint eof = c.A0;
            uint eog = c.V0;
            c.V0 = eof + eog;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, eof, eog);
            // sw $v0, 0x84($s1)
            e.WriteU32((uint)((int)c.S1 + 132), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132, c.V0);
        } else {
            // andi $v0, $v1, 0xFF
            uint eoh = c.V1;
            c.V0 = c.V1 & 255U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, eoh);
            // lw $v0, 0xA4($s1)
            c.V0 = e.ReadU32((uint)((int)c.S1 + 164));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 164, c.V0);
            // sll $v0, $v0, 24
            uint eoi = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, eoi);
            // sra $a0, $v0, 16
            uint eoj = c.V0;
            c.A0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, eoj);
            // slt $v0, $v1, $a0
            uint eok = c.V1;
            uint eol = c.A0;
            c.V0 = (int)eok < (int)eol ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, eok, eol);
            if (c.V0 != 0) {
                // andi $v0, $v1, 0xFF
                uint eom = c.V1;
                c.V0 = c.V1 & 255U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, eom);
                // addu $v0, $a0, $v0
                uint eon = c.A0;
                uint eoo = c.V0;
                c.V0 = eon + eoo;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, eon, eoo);
                // sw $v0, 0x84($s1)
                e.WriteU32((uint)((int)c.S1 + 132), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 132, c.V0);
            } else {
                // andi $v0, $v1, 0xFF
                uint eop = c.V1;
                c.V0 = c.V1 & 255U;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, eop);
            }
        }
        // lw $v0, 0x7C($s1)
        c.V0 = e.ReadU32((uint)((int)c.S1 + 124));
        // The speeds are read back only after both clamps have written them, so each position at
        // 0x7C and 0x8C moves by the bounded value. The additions wrap modulo 2^32.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 124, c.V0);
        // lw $a0, 0x74($s1)
        c.A0 = e.ReadU32((uint)((int)c.S1 + 116));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 116, c.A0);
        // lw $v1, 0x8C($s1)
        c.V1 = e.ReadU32((uint)((int)c.S1 + 140));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 140, c.V1);
        // lw $a1, 0x84($s1)
        c.A1 = e.ReadU32((uint)((int)c.S1 + 132));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 132, c.A1);
        // addu $v0, $v0, $a0
        uint epa = c.V0;
        uint epb = c.A0;
        c.V0 = epa + epb;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, epa, epb);
        // addu $v1, $v1, $a1
        uint epc = c.V1;
        uint epd = c.A1;
        c.V1 = epc + epd;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, epc, epd);
        // sw $v0, 0x7C($s1)
        e.WriteU32((uint)((int)c.S1 + 124), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 124, c.V0);
        // sw $v1, 0x8C($s1)
        e.WriteU32((uint)((int)c.S1 + 140), c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 140, c.V1);
        // lw $ra, 0x1C($sp)
        c.RA = e.ReadU32((uint)((int)c.SP + 28));
        // These stack slots are read but never written in this method, so they must already hold
        // the register values to restore. SP then drops the 32-byte frame.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
        // lw $s2, 0x18($sp)
        c.S2 = e.ReadU32((uint)((int)c.SP + 24));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        // lw $s1, 0x14($sp)
        c.S1 = e.ReadU32((uint)((int)c.SP + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        // lw $s0, 0x10($sp)
        c.S0 = e.ReadU32((uint)((int)c.SP + 16));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // addiu $sp, $sp, 0x20
        uint epe = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, epe);
    }
}
