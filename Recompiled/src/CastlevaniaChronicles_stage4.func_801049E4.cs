/*
 * Draws a row of up to 13 items for the object passed in A1, unless that object's byte at +8 is
 * nonzero. The object's words at +88 and +92 go through func_80028638 first. Its state byte at +5
 * then either bumps a global counter (state 8 with +2 clear, running func_8002921C when the
 * counter was zero) or leads to the drawing pass. The drawing pass calls the routine at 0x80104CF0
 * and fills a record at SP+24. For each of 13 halfwords in a global array, it either sorts that
 * record with GsSortFlipSprite using two lookup tables, or hands the object to the routine at
 * 0x80108694. A value chosen from the state byte (S0, copied or fixed in S1) feeds both paths, and
 * all work ends at the single restore block bb_19.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// A0 is kept in S5 and only passed on: as A0 to 0x80104CF0, as A1 to GsSortFlipSprite and to
    /// 0x80108694. A1 is kept in S2 and is the object whose bytes at +2, +5, +6, +8 and words at
    /// +88, +92, +120 steer the work.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801049E4(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        uint sv;
        sv = c.SP;
        // Frame layout: saved registers at SP+88 to SP+120, two output slots at SP+80 and SP+84, a
        // parameter block at SP+64, the sprite record from SP+24, and outgoing stack arguments at
        // SP+16 and SP+20.
        c.SP = c.SP - 128u;
        // Each Pgxp call repeats the step just above for the precision tracker and runs only when
        // CPU tracking is on; the same pattern follows every step below.
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)(-128), c.SP, sv);
        e.WriteU32(c.SP + 96, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 96u, c.S2);
        c.S2 = c.A1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(18, 5, c.S2);
        e.WriteU32(c.SP + 120, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 120u, c.RA);
        e.WriteU32(c.SP + 116, c.S7);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(23, c.SP + 116u, c.S7);
        e.WriteU32(c.SP + 112, c.S6);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(22, c.SP + 112u, c.S6);
        e.WriteU32(c.SP + 108, c.S5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(21, c.SP + 108u, c.S5);
        e.WriteU32(c.SP + 104, c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(20, c.SP + 104u, c.S4);
        e.WriteU32(c.SP + 100, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 100u, c.S3);
        e.WriteU32(c.SP + 92, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 92u, c.S1);
        e.WriteU32(c.SP + 88, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 88u, c.S0);
        // A nonzero byte at +8 skips all work and goes straight to the restore at bb_19.
        c.V0 = e.ReadU8(c.S2 + 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        // These temporaries keep a register's value before it is overwritten, so the tracker calls
        // receive both the old and the new value.
        uint tv_as, tv_by, tv_do, tv_id, tv_if, tv_in, tv_is, tv_on, tv_or, tv_add, tv_and, tv_cpu, tv_dzi, tv_dzj, tv_dzk, tv_dzl, tv_dzm, tv_dzn, tv_dzo, tv_dzp, tv_dzq, tv_dzr, tv_dzs, tv_dzt, tv_dzu, tv_dzv, tv_dzw, tv_dzx, tv_dzy, tv_dzz, tv_eaa, tv_eab, tv_eac, tv_ead, tv_eae, tv_eaf, tv_eag, tv_eah, tv_eai, tv_eaj, tv_eak, tv_eal, tv_eam;
        if (c.V0 != 0) {
            c.S5 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(21, 4, c.S5);
            goto bb_19;
        } else {
            c.S5 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(21, 4, c.S5);
            tv_cpu = c.SP;
            // func_80028638 receives the object's words at +88 and +92 in A0 and A1, and the
            // addresses of the slots SP+80 and SP+84 in A2 and A3.
            c.A2 = c.SP + 80u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, (short)80, c.A2, tv_cpu);
            c.A0 = e.ReadU32(c.S2 + 88);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(4, c.S2 + 88u, c.A0);
            c.A1 = e.ReadU32(c.S2 + 92);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(5, c.S2 + 92u, c.A1);
            tv_do = c.SP;
            c.A3 = c.SP + 84u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 29, (short)84, c.A3, tv_do);
            // RA is set to the guest return address before every call, as a jal would.
            c.RA = 0x80104A34u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // With +2 nonzero, the state byte goes straight to the test against 7 at bb_7. With +2
            // zero, state 8 takes the counter path below, and any other state also reaches bb_7.
            c.V0 = e.ReadU8(c.S2 + 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                c.V0 = 8;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                goto bb_5;
            }
            c.V0 = 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            c.V1 = e.ReadU8(c.S2 + 5);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            if (c.V1 != c.V0) {
                // V0 holds 7 on every entry to bb_7, so the test there compares the state with 7.
                c.V0 = 7;
                if (!Pgxp.CpuTracking)
                    goto bb_7;
                PgxpCpu.Const(2, c.V0);
                goto bb_7;
            }
            c.V0 = 7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // State 8 with +2 clear: the word at 0x80110000-3964 is incremented and stored back,
            // and the function returns without drawing.
            c.S0 = 0x80110000u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(16, c.S0);
            c.V0 = e.ReadU32(c.S0 - 3964);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 - 3964u, c.V0);
            if (c.V0 != 0) {
                // Counter already nonzero: the stored value is simply the old value plus one.
                tv_and = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, tv_and);
            } else {
                tv_is = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, tv_is);
                // Counter zero: a block is built at SP+64 (word 0x80 at +0, word 0x2b at +4, byte
                // 0x28 at +8, byte 0x19 at +9) and passed in A0 to func_8002921C.
                tv_on = c.SP;
                c.A0 = c.SP + 64u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, (short)64, c.A0, tv_on);
                c.V0 = 0x2b;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.SP + 68, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 68u, c.V0);
                c.V0 = 0x80;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                e.WriteU32(c.SP + 64, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.SP + 64u, c.V0);
                c.V0 = 0x28;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.SP + 72, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 72u, c.V0);
                c.V0 = 0x19;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.SP + 73, (byte)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem(c.SP + 73u, c.V0);
                c.RA = 0x80104A90u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8002921C(c, m);
                // The counter is reloaded after the call, so whatever func_8002921C leaves there
                // is what gets incremented. For example, a counter still at 0 is stored as 1.
                c.V0 = e.ReadU32(c.S0 - 3964);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S0 - 3964u, c.V0);
                tv_as = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)1, c.V0, tv_as);
            }
            e.WriteU32(c.S0 - 3964, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 - 3964u, c.V0);
            goto bb_19;
        }
        bb_5:
        c.V1 = e.ReadU8(c.S2 + 5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 7;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        bb_7:
        if (c.V1 != c.V0) {
            c.A0 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 21, c.A0);
        } else {
            c.A0 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 21, c.A0);
            c.V0 = e.ReadU32(c.S2 + 120);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S2 + 120u, c.V0);
            tv_by = c.V0;
            c.V0 = ((int)tv_by < 96 ? 1u : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 2, (short)96, c.V0, tv_by);
            if (c.V0 == 0) {
                goto bb_19;
            }
        }
        // The routine at 0x80104CF0 gets A0 unchanged (the first argument) and A1 set to the
        // object.
        c.A1 = c.S2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 18, c.A1);
        c.RA = 0x80104AD0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 0x80104CF0u);
        // The record at SP+24 is filled: halfword 0x1d at +12, and zeros at +24 and +26.
        c.V0 = 0x1d;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 36, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 36u, c.V0);
        e.WriteU16(c.SP + 50, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.SP + 50u, 0);
        e.WriteU16(c.SP + 48, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.SP + 48u, 0);
        c.V0 = e.ReadU8(c.S2 + 6);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        // The record's first word is byte +6 shifted to bit 23 and ORed with 0x40. For example,
        // byte 1 gives 0x00800040 and byte 0 gives 0x40.
        tv_do = c.V0;
        c.V0 = c.V0 << 23;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 23, c.V0, tv_do);
        tv_id = c.V0;
        c.V0 = c.V0 | 0x40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(2, 2, (ushort)64, c.V0, tv_id);
        e.WriteU32(c.SP + 24, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.SP + 24u, c.V0);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        // The halfword at 0x80120000-19240 gates drawing: zero always draws, and nonzero draws
        // only when odd. For example, 2 returns and 3 draws. Only bit 0 of the zero-extended copy
        // is tested.
        c.V1 = (uint)(short)e.ReadU16(c.V0 - 19240);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.V0 - 19240u, c.V1);
        uint address = c.V0 - 19240;
        c.V0 = e.ReadU16(address);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, address, c.V0);
        if (c.V1 == 0) {
            tv_if = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort)1, c.V0, tv_if);
        } else {
            tv_in = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort)1, c.V0, tv_in);
            if (c.V0 == 0) {
                goto bb_19;
            }
        }
        // Loop setup: S4 counts passes from 0. S7 is the base of a table of 36-byte entries, S6
        // the base of a byte table, and S3 walks a halfword array 2 bytes per pass.
        c.S4 = 0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(20, 0, c.S4);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        tv_is = c.V0;
        c.S7 = c.V0 - 18992u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(23, 2, (short)(-18992), c.S7, tv_is);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        tv_or = c.V0;
        c.S6 = c.V0 + 2408u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(22, 2, (short)2408, c.S6, tv_or);
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        tv_or = c.V0;
        c.S3 = c.V0 - 19112u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(19, 2, (short)(-19112), c.S3, tv_or);
        bb_17:
        Interrupts.Poll(c, m);
        c.V1 = e.ReadU8(c.S2 + 5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 3;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // S0 by state: 2 gives 0x1fd minus +120/32; 3 gives 0x1f2 or 0x1f0; 4 gives 0x1f0; 5 gives
        // 0x1f6 plus +120/32; any other gives 0x1fd. S1 equals S0, except in state 3 where S1 is
        // 0x1f0.
        if (c.V1 == c.V0) {
            tv_add = c.V1;
            c.V0 = ((int)c.V1 < 4 ? 1u : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, (short)4, c.V0, tv_add);
            goto bb_26;
        } else {
            tv_and = c.V1;
            c.V0 = ((int)c.V1 < 4 ? 1u : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 3, (short)4, c.V0, tv_and);
            if (c.V0 == 0) {
                c.V0 = 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                // Below 4, only state 2 computes a value; states such as 0 or 1 fall through to
                // the fixed 0x1fd.
                if (c.V1 == c.V0) {
                    c.S0 = 0x1fdu;
                    if (!Pgxp.CpuTracking)
                        goto bb_25;
                    PgxpCpu.Const(16, c.S0);
                    goto bb_25;
                }
                c.S0 = 0x1fdu;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(16, c.S0);
                c.S1 = c.S0;
                if (!Pgxp.CpuTracking)
                    goto bb_33;
                PgxpCpu.Move(17, 16, c.S1);
                goto bb_33;
            }
            c.V0 = 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // From 4 up, only states 4 and 5 are special; 6 and above get 0x1fd.
            if (c.V1 == c.V0) {
                c.V0 = 5;
                if (!Pgxp.CpuTracking)
                    goto bb_27;
                PgxpCpu.Const(2, c.V0);
                goto bb_27;
            }
            c.V0 = 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.S0 = 0x1fdu;
                if (!Pgxp.CpuTracking)
                    goto bb_28;
                PgxpCpu.Const(16, c.S0);
                goto bb_28;
            }
            c.S0 = 0x1fdu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(16, c.S0);
            c.S1 = c.S0;
            if (!Pgxp.CpuTracking)
                goto bb_33;
            PgxpCpu.Move(17, 16, c.S1);
            goto bb_33;
        }
        bb_25:
        c.A0 = e.ReadU32(c.S2 + 120);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.S2 + 120u, c.A0);
        if ((int)c.A0 >= 0) {
            c.V1 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(3, 4, c.V1);
        } else {
            c.V1 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(3, 4, c.V1);
            tv_cpu = c.A0;
            c.V1 = c.A0 + 31u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 4, (short)31, c.V1, tv_cpu);
        }
        tv_dzi = c.V1;
        c.V1 = (uint)((int)c.V1 >> 5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 3, 5, c.V1, tv_dzi);
        c.V0 = 0x1fdu;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        tv_dzj = c.V0;
        tv_dzk = c.V1;
        c.S0 = tv_dzj - tv_dzk;
        if (!Pgxp.CpuTracking)
            goto bb_32;
        PgxpCpu.Sub(16, 2, 3, c.S0, tv_dzj, tv_dzk);
        goto bb_32;
        bb_26:
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V0 = e.ReadU8(c.V0 - 19180);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        tv_dzl = c.V0;
        c.V0 = c.V0 & 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)1, c.V0, tv_dzl);
        if (c.V0 == 0) {
            c.S0 = 0x1f2u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(16, c.S0);
        } else {
            c.S0 = 0x1f2u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(16, c.S0);
            c.S1 = 0x1f0u;
            if (!Pgxp.CpuTracking)
                goto bb_33;
            PgxpCpu.Const(17, c.S1);
            goto bb_33;
        }
        bb_27:
        c.S0 = 0x1f0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(16, c.S0);
        c.S1 = 0x1f0u;
        if (!Pgxp.CpuTracking)
            goto bb_33;
        PgxpCpu.Const(17, c.S1);
        goto bb_33;
        bb_28:
        c.V1 = e.ReadU32(c.S2 + 120);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(3, c.S2 + 120u, c.V1);
        if ((int)c.V1 >= 0) {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 3, c.V0);
        } else {
            c.V0 = c.V1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(2, 3, c.V0);
            tv_dzm = c.V1;
            c.V0 = c.V1 + 31u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 3, (short)31, c.V0, tv_dzm);
        }
        tv_dzn = c.V0;
        c.V0 = (uint)((int)c.V0 >> 5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 5, c.V0, tv_dzn);
        tv_dzo = c.V0;
        c.S0 = c.V0 + 0x1f6u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(16, 2, (short)502, c.S0, tv_dzo);
        bb_32:
        c.S1 = c.S0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(17, 16, c.S1);
        bb_33:
        c.V0 = 0x340u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 40, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 40u, c.V0);
        e.WriteU16(c.SP + 42, (ushort)c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(16, c.SP + 42u, c.S0);
        // The halfword at S3 selects the path. A positive value n is a 1-based index for the
        // sprite path; zero or negative calls 0x80108694 instead.
        c.V1 = (uint)(short)e.ReadU16(c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(3, c.S3, c.V1);
        if ((int)c.V1 <= 0) {
            tv_dzp = c.SP;
            c.A2 = c.SP + 80u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, (short)80, c.A2, tv_dzp);
        } else {
            tv_dzq = c.SP;
            c.A2 = c.SP + 80u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(6, 29, (short)80, c.A2, tv_dzq);
            tv_dzr = c.SP;
            c.A3 = c.SP + 84u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(7, 29, (short)84, c.A3, tv_dzr);
            // The entry address is S7 + (n-1)*36, formed as ((n-1)*8 + (n-1))*4. For example, n=3
            // gives S7+72.
            tv_dzs = c.V1;
            c.V1 = c.V1 - 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, (short)(-1), c.V1, tv_dzs);
            tv_dzt = c.V1;
            c.V0 = c.V1 << 3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 3, 3, c.V0, tv_dzt);
            tv_dzu = c.V0;
            tv_dzv = c.V1;
            c.V0 = tv_dzu + tv_dzv;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, tv_dzu, tv_dzv);
            tv_dzw = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 2, c.V0, tv_dzw);
            tv_dzx = c.V0;
            tv_dzy = c.S7;
            c.V0 = tv_dzx + tv_dzy;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 23, c.V0, tv_dzx, tv_dzy);
            // Signed halfwords at +2 and +6 of the entry are shifted left by 8 and converted by
            // func_80028638 into SP+80 and SP+84.
            c.A0 = (uint)(short)e.ReadU16(c.V0 + 2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(4, c.V0 + 2u, c.A0);
            c.A1 = (uint)(short)e.ReadU16(c.V0 + 6);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(5, c.V0 + 6u, c.A1);
            tv_dzz = c.A0;
            c.A0 = c.A0 << 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(4, 4, 8, c.A0, tv_dzz);
            tv_eaa = c.A1;
            c.A1 = c.A1 << 8;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(5, 5, 8, c.A1, tv_eaa);
            c.RA = 0x80104C28u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            tv_eab = c.SP;
            c.A0 = c.SP + 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)24, c.A0, tv_eab);
            c.A1 = c.S5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 21, c.A1);
            c.A2 = 0xdu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            // A3 re-reads n so that the byte at S6+n-1 can be fetched from the byte table.
            c.A3 = (uint)(short)e.ReadU16(c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(7, c.S3, c.A3);
            // Record +4 and +6 get the two converted values minus 8, while +8 and +10 get 16. A
            // 16-by-16 area therefore has the converted point at its centre.
            c.V1 = e.ReadU16(c.SP + 80);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 80u, c.V1);
            c.V0 = 0xd0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            // Byte 0xd0 goes to record +15.
            e.WriteU8(c.SP + 39, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 39u, c.V0);
            c.V0 = 0x10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            e.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.V0 = e.ReadU16(c.SP + 84);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 84u, c.V0);
            tv_eac = c.V1;
            c.V1 = c.V1 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, (short)(-8), c.V1, tv_eac);
            tv_ead = c.A3;
            tv_eae = c.S6;
            c.A3 = tv_ead + tv_eae;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(7, 7, 22, c.A3, tv_ead, tv_eae);
            e.WriteU16(c.SP + 28, (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.SP + 28u, c.V1);
            // Table byte b becomes record byte +14 as b*16+0x40 truncated to a byte. For example,
            // b=1 gives 0x50, and b=12 wraps to 0.
            c.V1 = e.ReadU8(c.A3 - 1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(3);
            tv_eaf = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short)(-8), c.V0, tv_eaf);
            e.WriteU16(c.SP + 30, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 30u, c.V0);
            tv_eag = c.V1;
            c.V1 = c.V1 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(3, 3, 4, c.V1, tv_eag);
            tv_eah = c.V1;
            c.V1 = c.V1 + 0x40u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, (short)64, c.V1, tv_eah);
            e.WriteU8(c.SP + 38, (byte)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 38u, c.V1);
            c.RA = 0x80104C7Cu;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // GsSortFlipSprite receives the record at SP+24 in A0, the first argument in A1 and 13
            // in A2.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            tv_eai = c.S3;
            // S3 advances on both paths, so it stays in step with the pass counter.
            c.S3 = c.S3 + 2u;
            if (!Pgxp.CpuTracking)
                goto bb_38;
            PgxpCpu.Addi(19, 19, (short)2, c.S3, tv_eai);
            goto bb_38;
        }
        // Zero or negative index: the object's +88 and +92 are converted again, with A2 still
        // SP+80 from above.
        c.A0 = e.ReadU32(c.S2 + 88);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, c.S2 + 88u, c.A0);
        c.A1 = e.ReadU32(c.S2 + 92);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(5, c.S2 + 92u, c.A1);
        tv_eaj = c.SP;
        c.A3 = c.SP + 84u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(7, 29, (short)84, c.A3, tv_eaj);
        c.RA = 0x80104C94u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(4, 18, c.A0);
        // 0x80108694 gets the object in A0, the first argument in A1, and the two converted values
        // in A2 and A3. S0 and S1 are its stack arguments at SP+16 and SP+20.
        c.A2 = e.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(6, c.SP + 80u, c.A2);
        c.A3 = e.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(7, c.SP + 84u, c.A3);
        c.A1 = c.S5;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(5, 21, c.A1);
        e.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        e.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        c.RA = 0x80104CB0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 0x80108694u);
        tv_eak = c.S3;
        c.S3 = c.S3 + 2u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(19, 19, (short)2, c.S3, tv_eak);
        bb_38:
        tv_eal = c.S4;
        // The loop runs while the counter is below 13, so exactly 13 halfwords are consumed when
        // drawing starts.
        c.S4 = c.S4 + 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(20, 20, (short)1, c.S4, tv_eal);
        tv_eam = c.S4;
        c.V0 = ((int)c.S4 < 13 ? 1u : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Slti(2, 20, (short)13, c.V0, tv_eam);
        if (c.V0 != 0) {
            goto bb_17;
        }
        bb_19:
        c.RA = e.ReadU32(c.SP + 120);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 120u, c.RA);
        c.S7 = e.ReadU32(c.SP + 116);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 116u, c.S7);
        c.S6 = e.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 112u, c.S6);
        c.S5 = e.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 108u, c.S5);
        c.S4 = e.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 104u, c.S4);
        c.S3 = e.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 100u, c.S3);
        c.S2 = e.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 96u, c.S2);
        c.S1 = e.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 92u, c.S1);
        c.S0 = e.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 88u, c.S0);
        sv = c.SP;
        // Releasing the 128 bytes matches the allocation on entry.
        c.SP = c.SP + 128u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)128, c.SP, sv);
    }
}
