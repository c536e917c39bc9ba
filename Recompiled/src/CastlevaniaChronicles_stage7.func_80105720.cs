/*
 * Builds and submits sprite records from guest memory through an emulated CPU context, in three
 * phases. The first two loops walk records spaced 40 bytes apart from 0x80120000 - 1120, the
 * even-numbered ones first and then the odd ones, and skip each record whose state halfword at +18
 * says so. The third loop runs two 3-byte animated entries at 0x80120000 - 1232, advancing their
 * counters and retiring them after eight steps. For each item drawn, func_80028638 is called with
 * a position in A0/A1 and the stack addresses SP+1848/SP+1852 in A2/A3, and then a record at SP+16
 * is filled from constants, the two halfwords read back from those addresses, and tables on the
 * caller's stack, before GsSortFlipSprite or GsSortFastSprite is called with A1 = S6 and A2 = 13.
 * All shared state lives in CPU registers and guest memory, so S2, S6, S7 and the stack tables
 * must be set on entry. The method ends by loading S0 and S2 through S5 and calling func_80105B04.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105720(CpuContext c, IMemory m) {
            // The cast to PSMemory throws InvalidCastException if m is any other IMemory type,
            // because the typed ReadU8/ReadU16/ReadU32 and Write calls below need it.
            PSMemory p = (PSMemory)m;
            // 0x80120000
            c.V0 = 2148663296u;
            // Each PgxpCpu call runs only when Pgxp.CpuTracking is set and mirrors the update just
            // made, naming registers by number (2 = V0, 3 = V1, 16 = S0, 29 = SP, 31 = RA). Any
            // change to a computation has to keep its tracking call in step.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // The variable before holds a register's old value ahead of each update, so the
            // tracking call can be given both the old and the new value.
            uint before = c.V0;
            // S0 = 0x80120000 - 1120 = 0x8011FBA0 is the first record of the first pass, and S0
            // then steps by 80.
            c.S0 = c.V0 - 1120;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, -1120, c.S0, before); }

            while (true) {
                // Interrupts.Poll is called once at the top of every pass of each of the three
                // loops.
                Interrupts.Poll(c, m);
                // The halfword at record +18 is sign-extended and used as a state code. The value
                // -4 skips the record, -3 draws it only under a flag, and any other value draws
                // it.
                c.V1 = (uint)(short)p.ReadU16(c.S0 + 18);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 18, c.V1); }
                // 0xFFFFFFFC
                c.V0 = 4294967292u; // 0xFFFFFFFC
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // On code -4 this branch only loads V0 and falls through to L0, so nothing is
                // drawn for this record.
                if (c.V1 == c.V0) {
                    // 0xFFFFFFFD
                    c.V0 = 4294967293u; // 0xFFFFFFFD
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    // 0xFFFFFFFD
                    c.V0 = 4294967293u; // 0xFFFFFFFD
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Any code other than -4 and -3 draws the record. The code -3 draws only when
                    // bit 0 of the halfword at S7+84 is clear.
                    if (c.V1 != c.V0) {
                        // 0x738
                        before = c.SP;
                        // Both branches set A2 = SP+1848, so A2 holds that stack address at the
                        // call to func_80028638 whichever path is taken.
                        c.A2 = c.SP + 1848;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 1848, c.A2, before); }
                    } else {
                        // 0x738
                        before = c.SP;
                        c.A2 = c.SP + 1848;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 1848, c.A2, before); }
                        // This halfword is zero-extended, but only bit 0 is tested, so the sign
                        // makes no difference.
                        c.V0 = p.ReadU16(c.S7 + 84u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S7 + 84u, c.V0); }
                        before = c.V0;
                        c.V0 = c.V0 & 1u; // 0x1
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, before); }
                        // With bit 0 set, control jumps straight to L0. Nothing is called and the
                        // record at SP+16 is left as it was.
                        if (c.V0 != 0u) {
                            goto L0;
                        }
                    }
                    // 0x73C
                    before = c.SP;
                    c.A3 = c.SP + 1852;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 1852, c.A3, before); }
                    // The words at record +0 and +4 become A0 and A1 after an arithmetic right
                    // shift by 8 that keeps the sign. For example, 0x00012380 becomes 0x123, and
                    // 0xFFFFFF00 (-256) becomes -1.
                    c.A0 = p.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
                    c.A1 = p.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 4u, c.A1); }
                    before = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, before); }
                    before = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 8, c.A1, before); }
                    // 0x8010576C
                    c.RA = 2148554604; // 0x8010576C
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // RA was just loaded with a fixed value, so the callee sees the same RA on
                    // every call. The halfwords at SP+1848 and SP+1852, whose addresses are passed
                    // in A2 and A3, are read back after the call.
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // 0x40
                    c.V0 = 64u; // 0x40
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The record at SP+16 starts with the word 0x40. The checks on record +16
                    // below may OR 0x400000 and 0x800000 into it.
                    p.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                    // 0x1D
                    c.V0 = 29u; // 0x1D
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The halfwords at SP+28, SP+32 and SP+34 get the fixed values 29, 48 and 500,
                    // and SP+40 and SP+42 both get 8.
                    p.WriteU16(c.SP + 28u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28u, c.V0); }
                    // 0x30
                    c.V0 = 48u; // 0x30
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32u, c.V0); }
                    // 0x1F4
                    c.V0 = 500u; // 0x1F4
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU16(c.SP + 34u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
                    // 0x8
                    c.V0 = 8u; // 0x8
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU16(c.SP + 42u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 42u, c.V0); }
                    p.WriteU16(c.SP + 40u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 40u, c.V0); }

                    // 0x10
                    c.V0 = p.ReadU16(c.S0 + 16u);
                    // The halfword at record +16 is zero-extended here, reduced by 9 and compared
                    // unsigned against 15, which is true only for 9..23. For example, 10 gives 1,
                    // which is below 15, while 5 wraps to 0xFFFFFFFC, which is not.
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 16u, c.V0); }
                    before = c.V0;
                    c.V0 = c.V0 - 9u; // 0xFFF7
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9, c.V0, before); }
                    before = c.V0;
                    c.V0 = (uint)(c.V0 < 15 ? 1 : 0); // 0xF
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 15, c.V0, before); }
                    // When the value is outside 9..23, this branch only loads 0x400000 into V0 and
                    // the word at SP+16 stays 0x40.
                    if (c.V0 == 0u) {
                        // 0x400000
                        c.V0 = 4194304; // 0x400000
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    } else {
                        // 0x400000
                        c.V0 = 4194304; // 0x400000
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        before = c.V0;
                        c.V0 = c.V0 | 64u; // 0x40
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 64, c.V0, before); }
                        // For values 9..23 the first word becomes 0x400040.
                        p.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                    }
                    // The same halfword is now sign-extended and compared signed, and values of 17
                    // or more OR 0x800000 into the word. Combined, 9..16 gives 0x400040, 17..23
                    // gives 0xC00040, 24..32767 gives 0x800040, and anything below 9, including
                    // negative halfwords, leaves 0x40.
                    c.V0 = (uint)(short)p.ReadU16(c.S0 + 16u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 16u, c.V0); }
                    before = c.V0;
                    c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0); // 0x11
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 17, c.V0, before); }
                    if (c.V0 != 0u) {
                        // 0x800000
                        c.V1 = 8388608; // 0x800000
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    } else {
                        // 0x800000
                        c.V1 = 8388608; // 0x800000
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        // The word just stored is read back instead of reusing V0, so it keeps the
                        // 0x400000 bit when that was set above.
                        c.V0 = p.ReadU32(c.SP + 16u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16u, c.V0); }
                        before = c.V0;
                        uint t0 = c.V1;
                        c.V0 = before | t0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, before, t0); }
                        p.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                    }
                    // 0x10
                    c.V0 = (uint)(short)p.ReadU16(c.S0 + 16u);
                    // The signed halfword at record +16 now indexes a byte table at SP+1800. For
                    // example, 20 reads SP+1820, and a negative value reads below SP+1800.
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 16u, c.V0); }
                    // 0x10
                    before = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, before); }
                    before = c.SP;
                    uint t2 = c.V0;
                    c.V0 = before + t2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, before, t2); }
                    // The byte becomes S1 and chooses an entry in the next table.
                    c.S1 = p.ReadU8(c.V0 + 1800u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(17); }
                    // 0x2E8
                    before = c.SP;
                    // S1 selects a 4-byte entry in a table at SP+744. For example, S1 = 3 gives
                    // SP+744+12 = SP+756.
                    c.V1 = c.SP + 744;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 744, c.V1, before); }
                    before = c.S1;
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, before); }
                    uint t4 = c.V1;
                    uint t5 = c.V0;
                    c.V1 = t4 + t5;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, t4, t5); }
                    // Entry byte 0 plus 1 goes to SP+30. It is stored as a byte, so 255 becomes 0.
                    c.V0 = p.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    // S6 is passed through as A1 unchanged, so the caller must have set it.
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
                    before = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, before); }
                    p.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                    // Entry byte 2 plus 1 goes to SP+31, with the same byte wrap.
                    c.A3 = p.ReadU8(c.V1 + 2u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                    // The two halfwords whose addresses were passed to func_80028638 are copied
                    // into the record at SP+20 and SP+22.
                    c.V0 = p.ReadU16(c.SP + 1848u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 1848u, c.V0); }
                    c.V1 = p.ReadU16(c.SP + 1852u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 1852u, c.V1); }
                    // 0xD
                    c.A2 = 13u; // 0xD
                    // A2 = 13 is the third argument for the sprite call. SP+24 and SP+26 both get
                    // 14.
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    p.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
                    // 0xE
                    c.V0 = 14u; // 0xE
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    before = c.A3;
                    c.A3 = c.A3 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1, c.A3, before); }
                    p.WriteU16(c.SP + 22u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22u, c.V1); }
                    p.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24u, c.V0); }
                    p.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26u, c.V0); }
                    p.WriteU8(c.SP + 31u, (byte)c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.A3); }
                    // 0x80105838
                    c.RA = 2148554808; // 0x80105838
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // GsSortFlipSprite gets A0 = SP+16, A1 = S6 and A2 = 13. The whole record is
                    // rebuilt on every drawn pass, so nothing from an earlier record carries over
                    // except through the branches above.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                }
// S2 is the pass counter, taken as the caller left it in this first loop. It advances by 2 and the
// loop stops once it reaches 14 or more (signed compare). Entered with S2 = 0, the body runs for
// S2 = 0, 2, ..., 12, which is seven records at 0x8011FBA0 + 80*k.
L0:             // 0xE
                before = c.S2;
                c.S2 = c.S2 + 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 2, c.S2, before); }
                before = c.S2;
                c.V0 = (uint)((int)c.S2 < 14 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 14, c.V0, before); }
                if (c.V0 == 0u) {
                    break;
                }
                before = c.S0;
                // S0 moves to the next record only when the loop continues.
                c.S0 = c.S0 + 80u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 80, c.S0, before); }
            }
            before = c.S0;
            c.S0 = c.S0 + 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 80, c.S0, before); }

            // In the second pass S2 restarts at 1 and S0 at 0x8011FBA0 + 40 = 0x8011FBC8. The body
            // runs for S2 = 1, 3, ..., 13, which is seven records lying between those of the first
            // pass, so together the passes cover records 40 bytes apart.
            c.S2 = 1; // 0x1
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            // 0x80120000
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            before = c.V0;
            c.V0 = c.V0 - 1120;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1120, c.V0, before); }
            before = c.V0;
            c.S0 = c.V0 + 40; // 0x28
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 40, c.S0, before); }

            while (true) {
                Interrupts.Poll(c, m);
                // The state codes at record +18 work as in the first pass: -4 skips, -3 depends on
                // bit 0 of the halfword at S7+84, and any other value draws.
                c.V1 = (uint)(short)p.ReadU16(c.S0 + 18);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 18, c.V1); }
                // 0xFFFFFFFC
                c.V0 = 4294967292u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0) {
                    // 0xFFFFFFFD
                    c.V0 = 4294967293u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    // 0xFFFFFFFD
                    c.V0 = 4294967293u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 != c.V0) {
                        // 0x738
                        before = c.SP;
                        c.A2 = c.SP + 1848;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 1848, c.A2, before); }
                    } else {
                        // 0x738
                        before = c.SP;
                        c.A2 = c.SP + 1848;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 1848, c.A2, before); }
                        c.V0 = p.ReadU16(c.S7 + 84u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S7 + 84u, c.V0); }
                        before = c.V0;
                        c.V0 = c.V0 & 1u; // 0x1
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, before); }
                        if (c.V0 != 0u) {
                            // With the flag bit set, control jumps to L1 and the record is
                            // skipped.
                            goto L1;
                        }
                    }
                    // 0x73C
                    before = c.SP;
                    c.A3 = c.SP + 1852;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 1852, c.A3, before); }
                    // The position words at record +0 and +4 are again shifted right by 8 with the
                    // sign kept.
                    c.A0 = p.ReadU32(c.S0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
                    c.A1 = p.ReadU32(c.S0 + 4u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 4u, c.A1); }
                    uint r0 = c.A0;
                    c.A0 = (uint)((int)c.A0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 4, 8, c.A0, r0); }
                    uint r1 = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(5, 5, 8, c.A1, r1); }
                    // The fixed RA value differs from the first pass's call to func_80028638.
                    c.RA = 2148554908; // 0x8010589C
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // 0x40
                    c.V0 = 64u; // 0x40
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The record at SP+16 is filled with the same constants as in the first pass:
                    // 0x40, then 29, 48, 500 and 8, 8.
                    p.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                    // 0x1D
                    c.V0 = 29u; // 0x1D
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU16(c.SP + 28u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28u, c.V0); }
                    // 0x30
                    c.V0 = 48u; // 0x30
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32u, c.V0); }
                    // 0x1F4
                    c.V0 = 500u; // 0x1F4
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU16(c.SP + 34u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
                    // 0x8
                    c.V0 = 8u; // 0x8
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU16(c.SP + 42u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 42u, c.V0); }
                    p.WriteU16(c.SP + 40u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 40u, c.V0); }

                    // 0x10
                    c.V0 = p.ReadU16(c.S0 + 16u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 16u, c.V0); }
                    uint r2 = c.V0;
                    c.V0 = c.V0 - 9u; // 0xFFF7
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -9, c.V0, r2); }
                    uint r3 = c.V0;
                    c.V0 = (uint)(c.V0 < 15 ? 1 : 0); // 0xF
                    if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 15, c.V0, r3); }
                    if (c.V0 == 0u) {
                        // 0x400000
                        c.V0 = 4194304; // 0x400000
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    } else {
                        // 0x400000
                        c.V0 = 4194304; // 0x400000
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint r4 = c.V0;
                        c.V0 = c.V0 | 64u; // 0x40
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 64, c.V0, r4); }
                        p.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                    }
                    c.V0 = (uint)(short)p.ReadU16(c.S0 + 16u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 16u, c.V0); }
                    uint r5 = c.V0;
                    c.V0 = (uint)((int)c.V0 < 17 ? 1 : 0); // 0x11
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 17, c.V0, r5); }
                    if (c.V0 != 0u) {
                        // 0x800000
                        c.V1 = 8388608; // 0x800000
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                    } else {
                        // 0x800000
                        c.V1 = 8388608; // 0x800000
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        c.V0 = p.ReadU32(c.SP + 16u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 16u, c.V0); }
                        uint r6 = c.V0;
                        uint t1 = c.V1;
                        c.V0 = r6 | t1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, r6, t1); }
                        p.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                    }
                    // 0x10
                    c.V0 = (uint)(short)p.ReadU16(c.S0 + 16u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 16u, c.V0); }
                    // 0x10
                    before = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, before); }
                    before = c.SP;
                    uint r8 = c.V0;
                    c.V0 = before + r8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, before, r8); }
                    // The byte at SP+1800 plus the signed halfword selects a 4-byte entry at
                    // SP+744, whose bytes 0 and 2, each plus 1, go to SP+30 and SP+31.
                    c.S1 = p.ReadU8(c.V0 + 1800u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(17); }
                    // 0x2E8
                    before = c.SP;
                    c.V1 = c.SP + 744;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 744, c.V1, before); }
                    uint r10 = c.S1;
                    c.V0 = c.S1 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 2, c.V0, r10); }
                    uint r11 = c.V1;
                    uint r12 = c.V0;
                    c.V1 = r11 + r12;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, r11, r12); }
                    c.V0 = p.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
                    uint r13 = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, r13); }
                    p.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                    c.A3 = p.ReadU8(c.V1 + 2u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                    c.V0 = p.ReadU16(c.SP + 1848u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 1848u, c.V0); }
                    c.V1 = p.ReadU16(c.SP + 1852u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 1852u, c.V1); }
                    // 0xD
                    c.A2 = 13u; // 0xD
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    p.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
                    // 0xE
                    c.V0 = 14u; // 0xE
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    uint r18 = c.A3;
                    c.A3 = c.A3 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1, c.A3, r18); }
                    p.WriteU16(c.SP + 22u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22u, c.V1); }
                    p.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24u, c.V0); }
                    p.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26u, c.V0); }
                    p.WriteU8(c.SP + 31u, (byte)c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.A3); }
                    c.RA = 2148555112; // 0x80105968
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // The call passes A0 = SP+16, A1 = S6 and A2 = 13, as in the first pass.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                }
// The loop stops when S2 reaches 14 or more, after S2 = 13 has been handled.
L1:             // 0xE
                before = c.S2;
                c.S2 = c.S2 + 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 2, c.S2, before); }
                before = c.S2;
                c.V0 = (uint)((int)c.S2 < 14 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 14, c.V0, before); }
                if (c.V0 == 0u) {
                    break;
                }
                before = c.S0;
                c.S0 = c.S0 + 80u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 80, c.S0, before); }
            }
            before = c.S0;
            c.S0 = c.S0 + 80u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 80, c.S0, before); }

            // In the third phase S2 indexes two entries (0 and 1), and S3 = 0x80120000 addresses a
            // shared word at S3 - 1236 = 0x8011FB2C.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            // 0x80120000
            c.S3 = 2148663296; // 0x80120000
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(19, c.S3); }
            // 0x80120000
            c.V0 = 2148663296; // 0x80120000
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            before = c.V0;
            // S0 = 0x80120000 - 1232 = 0x8011FB30 is the first 3-byte entry. Byte 0 is an active
            // flag, byte 1 a step and byte 2 a call counter.
            c.S0 = c.V0 - 1232;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, -1232, c.S0, before); }

            while (true) {
                Interrupts.Poll(c, m);
                // When byte 0 is 0, only V1 = 3 is loaded and control drops to the enable check
                // after this block. Any nonzero value means the entry is active.
                c.V0 = p.ReadU8(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 == 0u) {
                    // 0x3
                    c.V1 = 3u; // 0x3
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                } else {
                    // 0x3
                    c.V1 = 3u; // 0x3
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    // For an active entry, byte 2 is incremented on every call. When it reaches 3
                    // it resets to 0 and byte 1 advances. Starting from 0/0, byte 1 becomes 1 on
                    // the third call, 2 on the sixth, and so on.
                    c.V0 = p.ReadU8(c.S0 + 2u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    before = c.V0;
                    c.V0 = c.V0 + 1u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, before); }
                    p.WriteU8(c.S0 + 2u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2, c.V0); }
                    before = c.V0;
                    c.V0 = c.V0 & 255u; // 0xFF
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 255, c.V0, before); }
                    // While the counter is below 3, A2 is set and the entry is drawn with its
                    // current step.
                    if (c.V0 != c.V1) {
                        // 0x738
                        before = c.SP;
                        c.A2 = c.SP + 1848;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 1848, c.A2, before); }
                    } else {
                        // 0x738
                        before = c.SP;
                        c.A2 = c.SP + 1848;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 1848, c.A2, before); }
                        // The step is read before byte 2 is zeroed, then incremented and stored
                        // back as a byte.
                        c.V0 = p.ReadU8(c.S0 + 1u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        p.WriteU8(c.S0 + 2u, 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 2u, 0u); }
                        uint r3 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, r3); }
                        p.WriteU8(c.S0 + 1u, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1u, c.V0); }
                        uint r4 = c.V0;
                        c.V1 = c.V0 & 255u; // 0xFF
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 255, c.V1, r4); }
                        // 0x8
                        c.V0 = 8u; // 0x8
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Any step other than 8 is drawn directly. Reaching 8 (after 24 calls from
                        // 0/0) retires the entry.
                        if (c.V1 != c.V0) {
                            // 0x400
                            c.V0 = 1024u; // 0x400
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        } else {
                            // 0x400
                            c.V0 = 1024u; // 0x400
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            // 1024 << S2 is 1024 for S2 = 0 and 2048 for S2 = 1.
                            uint r6 = c.S2;
                            uint r7 = c.V0;
                            c.V0 = r7 << (int)(r6 & 31);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)r6 & 31, c.V0, r7); }
                            // Retiring clears byte 1 and byte 0.
                            p.WriteU8(c.S0 + 1u, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1u, 0u); }
                            if (c.V0 != 0u) {
                                p.WriteU8(c.S0, 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, 0u); }
                            } else {
                                p.WriteU8(c.S0, 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, 0u); }
                                c.V0 = p.ReadU32(c.S3 - 1236u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 - 1236u, c.V0); }
                                before = c.V0;
                                c.V0 = c.V0 & 1u; // 0x1
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, before); }
                                p.WriteU32(c.S3 - 1236u, c.V0);
                                if (!Pgxp.CpuTracking) { goto L2; }
                                PgxpCpu.Sw(2, c.S3 - 1236u, c.V0);
                                goto L2;
                            }
                            // The whole word at 0x8011FB2C is set to 0, not just this entry's bit,
                            // and A2 is reloaded. The entry is still drawn on this call, with step
                            // 0.
                            p.WriteU32(c.S3 - 1236u, 0u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S3 - 1236u, 0u); }
                            before = c.SP;
                            c.A2 = c.SP + 1848;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 1848, c.A2, before); }
                        }
                    }
// Unlike the first two phases, A0 and A1 are the words at S7+88 and S7+92 used without any shift,
// and both entries use the same two words.
L2:                 c.A0 = p.ReadU32(c.S7 + 88u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S7 + 88u, c.A0); }
                    c.A1 = p.ReadU32(c.S7 + 92u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S7 + 92u, c.A1); }
                    // 0x73C
                    before = c.SP;
                    c.A3 = c.SP + 1852;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 1852, c.A3, before); }
                    // 0x80105A10
                    c.RA = 2148555280; // 0x80105A10
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // As before, A2 and A3 carry SP+1848 and SP+1852, which are read back after
                    // the call.
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // 0x40
                    c.V0 = 64u; // 0x40
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // The record is rebuilt with the word 0x40, the halfwords 27, 48 and 496 at
                    // SP+28, SP+32 and SP+34, and zero at SP+40 and SP+42. No 0x400000 or 0x800000
                    // bits are added in this phase.
                    p.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 16u, c.V0); }
                    // 0x1B
                    c.V0 = 27u; // 0x1B
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU16(c.SP + 28u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28u, c.V0); }
                    // 0x30
                    c.V0 = 48u; // 0x30
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU16(c.SP + 32u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32u, c.V0); }
                    // 0x1F0
                    c.V0 = 496u; // 0x1F0
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    p.WriteU16(c.SP + 34u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34u, c.V0); }
                    uint r20 = c.S2;
                    // S2*8 is the row offset: each entry owns eight consecutive table slots, one
                    // per step 0..7.
                    c.V0 = c.S2 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 3, c.V0, r20); }
                    // 0
                    p.WriteU16(c.SP + 42u, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 42u, 0u); }
                    p.WriteU16(c.SP + 40u, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 40u, 0u); }
                    // 0x1
                    c.V1 = p.ReadU8(c.S0 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    // 0x38
                    before = c.SP;
                    c.A2 = c.SP + 56;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 56, c.A2, before); }
                    // S1 = step + 8*S2. Shifting 3*S1 left by 2 gives 12*S1, which selects a
                    // 12-byte slot in a table at SP+56. For example, S2 = 1 and step 3 give S1 =
                    // 11 and A2 = SP+56+132 = SP+188. The two rows span SP+56..SP+247.
                    uint r24 = c.V1;
                    uint r25 = c.V0;
                    c.S1 = r24 + r25;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(17, 3, 2, c.S1, r24, r25); }
                    uint r26 = c.S1;
                    c.V0 = c.S1 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, 1, c.V0, r26); }
                    uint r27 = c.V0;
                    uint r28 = c.S1;
                    c.V0 = r27 + r28;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, r27, r28); }
                    uint r29 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, r29); }
                    uint r30 = c.A2;
                    uint r31 = c.V0;
                    c.A2 = r30 + r31;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 2, c.A2, r30, r31); }
                    // Slot bytes 0 and 2 go to SP+30 and SP+31 unchanged, without the +1 used in
                    // the earlier phases.
                    c.V0 = p.ReadU8(c.A2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    p.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                    c.V0 = p.ReadU8(c.A2 + 2u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    p.WriteU8(c.SP + 31u, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
                    // SP+20 = halfword at SP+1848 plus slot halfword +8, and SP+22 = SP+1852 plus
                    // slot +10. Both sums are stored as 16 bits, so they wrap past 65535.
                    c.V0 = p.ReadU16(c.SP + 1848u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 1848u, c.V0); }
                    c.V1 = p.ReadU16(c.A2 + 8u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A2 + 8u, c.V1); }
                    uint r34 = c.V0;
                    uint r35 = c.V1;
                    c.V0 = r34 + r35;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, r34, r35); }
                    p.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20u, c.V0); }
                    c.V0 = p.ReadU16(c.SP + 1852u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 1852u, c.V0); }
                    c.V1 = p.ReadU16(c.A2 + 10u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A2 + 10u, c.V1); }
                    before = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, before); }
                    uint r40 = c.V0;
                    uint r41 = c.V1;
                    c.V0 = r40 + r41;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, r40, r41); }
                    p.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22u, c.V0); }
                    // The slot halfwords at +4 and +6 go to SP+24 and SP+26.
                    c.V0 = p.ReadU16(c.A2 + 4u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 4u, c.V0); }
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 22, c.A1); }
                    p.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24u, c.V0); }
                    c.V0 = p.ReadU16(c.A2 + 6u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A2 + 6u, c.V0); }
                    // 0xD
                    c.A2 = 13u; // 0xD
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    p.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26u, c.V0); }
                    // 0x80105AB4
                    c.RA = 2148555444; // 0x80105AB4
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // GsSortFastSprite gets A0 = SP+16, A1 = S6 and A2 = 13. Afterwards S0 moves
                    // to the next 3-byte entry and L3 bypasses the enable check used for inactive
                    // entries.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    uint r52 = c.S0;
                    c.S0 = c.S0 + 3u;
                    if (!Pgxp.CpuTracking) { goto L3; }
                    PgxpCpu.Addi(16, 16, 3, c.S0, r52);
                    goto L3;
                }
                // 0x400
                c.V0 = 1024u; // 0x400
                // For an inactive entry, bit 10 + S2 of the word at 0x8011FB2C turns it on. For
                // example, S2 = 1 tests 2048 (bit 11).
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                c.V1 = p.ReadU32(c.S3 - 1236u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S3 - 1236u, c.V1); }
                uint r54 = c.S2;
                uint r55 = c.V0;
                c.V0 = r55 << (int)(r54 & 31);
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, (int)r54 & 31, c.V0, r55); }
                uint r56 = c.V1;
                uint r57 = c.V0;
                c.V1 = r56 & r57;
                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(3, 3, 2, c.V1, r56, r57); }
                // If the bit is clear, the entry stays off and only V0 = 1 is loaded.
                if (c.V1 == 0u) {
                    // 0x1
                    c.V0 = 1u; // 0x1
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    // 0x1
                    c.V0 = 1u; // 0x1
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // 0x1
                    p.WriteU8(c.S0, (byte)c.V0);
                    // If the bit is set, byte 0 becomes 1, so the entry is drawn from the next
                    // call onward, starting from whatever bytes 1 and 2 hold.
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, c.V0); }
                }
                uint r58 = c.S0;
                // S0 advances by 3 on this path too, so each pass lands on the next entry.
                c.S0 = c.S0 + 3u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 3, c.S0, r58); }
// S2 counts the two entries and the loop ends when it reaches 2. S4 is loaded with 0x80120000 on
// each continuing pass and again after the loop.
L3:             uint r59 = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, r59); }
                uint r60 = c.S2;
                c.V0 = (uint)((int)c.S2 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 2, c.V0, r60); }
                if (c.V0 == 0u) {
                    break;
                }
                // 0x80120000
                c.S4 = 2148663296; // 0x80120000
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(20, c.S4); }
            }
            // 0x80120000
            c.S4 = 2148663296; // 0x80120000
            // These registers are set for func_80105B04: S4 = 0x80120000, S2 = 2, S5 = SP+248 (the
            // first byte past the two rows of 12-byte slots), S0 and S3.
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(20, c.S4); }
            // 0x2
            c.S2 = 2u; // 0x2
            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
            // 0xF8
            before = c.SP;
            c.S5 = c.SP + 248;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 29, 248, c.S5, before); }
            // 0x80120000
            c.V0 = 2148663296; // 0x80120000
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            before = c.V0;
            c.V0 = c.V0 - 1232;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -1232, c.V0, before); }
            before = c.V0;
            // S0 = 0x8011FB30 + 6 = 0x8011FB36, which is the entry base plus two 3-byte entries.
            c.S0 = c.V0 + 6; // 0x6
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, 6, c.S0, before); }
            // 0
            c.S3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 0, c.S3); }
            // func_80105B04 is the last step, and this method does nothing after it returns.
            func_80105B04(c, m);
        }
    }
}
