/*
 * Writes fixed values and table bytes into memory near 0x80120000, then steps an array of records
 * that sit 40 bytes apart. func_8010432C_stage7 fills those words, calls func_801067A4 and then
 * func_80106880 with S1 as the argument, and releases a 48-byte stack frame. func_80104704 picks a
 * path from the signed state halfword at offset 18 of the record that A2 points at. When that
 * state equals T2 it goes to func_8010479C, which steps the record, moves A2 to the next record
 * and counts T0 up, re-entering func_80104704 while T0 is below 14. Each operation is followed by
 * a PgxpCpu call, made only when Pgxp.CpuTracking is on, that repeats its MIPS register number,
 * address and value, so the two lines must be edited together.
 */
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using System.Runtime;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010432C_stage7(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            // V1 becomes the base for the stores at offsets -1252 and -1212, giving 0x80120000 -
            // 1252 for the first.
            c.V1 = 0x80120000;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            // This store is based on V0 as it stood on entry, not on V1, so its target depends on
            // the caller.
            e.WriteU16(c.V0 - 1220, 0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 1220, 0);

            c.V0 = 8;

            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            e.WriteU32(c.V1 - 1252, c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1252, c.V0);

            c.V1 = 0x80120000;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

            c.A0 = 0x80110000;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);

            uint _t98_rhs = c.A0;
            // V0 = 0x80110000 + 29880 is both the pointer saved at V1 - 1212 and the base for the
            // byte read below.
            c.V0 = c.A0 + 29880;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)(29880), c.V0, _t98_rhs);

            e.WriteU32(c.V1 - 1212, c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 1212, c.V0);

            // A1, A2 and A3 are never set in this method, so these three stores land wherever the
            // caller's values point.
            e.WriteU16(c.A1 - 1260, 0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 1260, 0);

            // Reads the byte at table offset 1; the read at A0 + 29880 further down reaches the
            // same table at offset 0.
            c.V1 = e.ReadU8(c.V0 + 1);

            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // Load-op loses register tracking

            c.V0 = 4;

            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            e.WriteU16(c.A2 - 1248, (ushort)c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A2 - 1248, c.V0);

            // Only the low 16 bits of V1 are kept, and since V1 came from a byte read, the stored
            // halfword is 0..255.
            e.WriteU16(c.A3 - 1126, (ushort)c.V1);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A3 - 1126, c.V1);

            c.V1 = e.ReadU8(c.A0 + 29880);

            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // Load-op loses register tracking

            c.V0 = 0x80120000;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            e.WriteU16(c.V0 - 1254, (ushort)c.V1);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 1254, c.V1);

            c.A0 = c.S1;

            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

            // RA is set to the return address before each call, so a callee that saves or reads RA
            // sees a consistent value.
            c.RA = 0x801046DC;

            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            func_801067A4(c, m);

            c.A0 = c.S1;

            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

            c.RA = 0x801046E4;

            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

            // Both calls get S1 in A0, reloaded from S1 before each one, in this fixed order.
            func_80106880(c, m);

            // Expects SP to point at a 48-byte frame whose words at +32, +36 and +40 hold S0, S1
            // and RA, which are reloaded before SP moves back up by 48.
            c.RA = e.ReadU32(c.SP + 40);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);

            c.S1 = e.ReadU32(c.SP + 36);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);

            c.S0 = e.ReadU32(c.SP + 32);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);

            uint _t1485_rhs = c.SP;
            c.SP = c.SP + 48;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _t1485_rhs);
        }
        /// <summary>
        /// Dispatches on the record at A2. T2 goes to func_8010479C; -2 steps the record in place;
        /// any other value of -2 or above goes to func_80104800; below -2, T1 goes to func_801047FC
        /// and anything else skips the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104704(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            // The halfword is sign-extended, so a stored 0xFFFE reads as -2 for the comparisons
            // below.
            c.V1 = (uint)(short)e.ReadU16(c.A2 + 18);

            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 18, c.V1);

            if (c.V1 == c.T2) {
                uint _t19515_lhs = c.V1;
                // V0 gets the state < -2 flag on this path too, so func_8010479C is entered with
                // V0 already set.
                c.V0 = (uint)((int)c.V1 < -2 ? 1 : 0);

                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -2, c.V0, _t19515_lhs);

                func_8010479C(c, m);
                return;
            }

            uint _t19520_lhs = c.V1;
            c.V0 = (uint)((int)c.V1 < -2 ? 1 : 0);

            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -2, c.V0, _t19520_lhs);

            // A state of -2 or above lands here, and the only one that updates the record is -2.
            if (c.V0 == 0) {
                c.V0 = 0xFFFFFFFE;

                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0xFFFFFFFE;

                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                if (c.V1 == c.T1) {
                    func_801047FC(c, m);
                    return;
                }

                // For states below -2 other than T1, A2 moves on 40 bytes to the next record
                // before func_80104804 runs.
                uint _t19542_rhs = c.A2;
                c.A2 = c.A2 + 40;

                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 40, c.A2, _t19542_rhs);

                func_80104804(c, m);
                return;
            }
            if (c.V1 != c.V0) {
                func_80104800(c, m);
                return;
            }
            c.A3 = 1;

            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);

            // Word +0 grows by word +8, and word +4 grows by the old word +12 before that word
            // changes.
            c.V0 = e.ReadU32(c.A2);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);

            c.A0 = e.ReadU32(c.A2 + 8);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 8, c.A0);

            c.V1 = e.ReadU32(c.A2 + 4);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4, c.V1);

            c.A1 = e.ReadU32(c.A2 + 12);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 12, c.A1);

            uint _t19600_lhs = c.V0;
            uint _t19600_rhs = c.A0;
            c.V0 = _t19600_lhs + _t19600_rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t19600_lhs, _t19600_rhs);

            uint _t19601_lhs = c.V1;
            uint _t19601_rhs = c.A1;
            c.V1 = _t19601_lhs + _t19601_rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _t19601_lhs, _t19601_rhs);

            e.WriteU32(c.A2, c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);

            c.V0 = c.A1;

            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);

            e.WriteU32(c.A2 + 4, c.V1);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 4, c.V1);

            // The halfword is read without sign extension, but only its low 4 bits survive the
            // mask below.
            c.V1 = e.ReadU16(c.A2 + 16);

            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 16, c.V1);

            uint _t19622_rhs = c.V0;
            // Word +12 grows by 0x4000 per call, so a value of 0x1000 becomes 0x5000 and adds that
            // much to word +4 on the next call.
            c.V0 = c.V0 + 0x4000;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(16384), c.V0, _t19622_rhs);

            e.WriteU32(c.A2 + 12, c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 12, c.V0);

            uint _t19633_lhs = c.V1;
            uint _t19633_rhs = c.A3;
            c.V1 = _t19633_lhs + _t19633_rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, _t19633_lhs, _t19633_rhs);

            uint _t19636_rhs = c.V1;
            // The counter at +16 wraps within 0..15, so 15 + 1 gives 0.
            c.V1 = c.V1 & 15;

            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, _t19636_rhs);

            e.WriteU16(c.A2 + 16, (ushort)c.V1);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 16, c.V1);

            c.V1 = e.ReadU32(c.A2 + 4);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4, c.V1);

            c.V0 = 0xDE0000;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            uint _t19641_lhs = c.V0;
            uint _t19641_rhs = c.V1;
            // The comparison is signed, so a word +4 of 0x80000000 counts as negative and never
            // passes the 0xDE0000 limit.
            c.V0 = (uint)((int)_t19641_lhs < (int)_t19641_rhs ? 1 : 0);

            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _t19641_lhs, _t19641_rhs);

            if (c.V0 == 0) {
                func_80104800(c, m);
                return;
            }

            c.V0 = e.ReadU32(c.A2 + 12);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 + 12, c.V0);

            // Once word +4 passes the limit, the state becomes T2 and word +12 is negated, e.g.
            // 0x5000 becomes 0xFFFFB000, and the next call takes the T2 branch.
            e.WriteU16(c.A2 + 18, (ushort)c.T2);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(10, c.A2 + 18, c.T2);

            uint _t19647_lhs = 0;
            uint _t19647_rhs = c.V0;
            c.V0 = _t19647_lhs - _t19647_rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, _t19647_lhs, _t19647_rhs);

            e.WriteU32(c.A2 + 12, c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 12, c.V0);

            func_80104800(c, m);
        }
        /// <summary>
        /// Steps the record for state T2 the same way as the -2 path, with a step of 0xA000 and a
        /// limit of 0xDF0000, then moves to the next record and either loops back or ends the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010479C(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            c.A3 = 1;

            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);

            c.V0 = e.ReadU32(c.A2);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2, c.V0);

            c.A0 = e.ReadU32(c.A2 + 8);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 8, c.A0);

            c.V1 = e.ReadU32(c.A2 + 4);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4, c.V1);

            c.A1 = e.ReadU32(c.A2 + 12);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 12, c.A1);

            uint _t19693_lhs = c.V0;
            uint _t19693_rhs = c.A0;
            c.V0 = _t19693_lhs + _t19693_rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t19693_lhs, _t19693_rhs);

            uint _t19694_lhs = c.V1;
            uint _t19694_rhs = c.A1;
            c.V1 = _t19694_lhs + _t19694_rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _t19694_lhs, _t19694_rhs);

            uint _t19695_lhs = 0;
            // Word +12 grows by 0xA000 per call here, in place of the 0x4000 used for state -2.
            c.A0 = 0xA000;

            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, (ushort)(40960), c.A0, _t19695_lhs);

            e.WriteU32(c.A2, c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2, c.V0);

            c.V0 = c.A1;

            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 5, c.V0);

            e.WriteU32(c.A2 + 4, c.V1);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A2 + 4, c.V1);

            c.V1 = e.ReadU16(c.A2 + 16);

            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 + 16, c.V1);

            uint _t19705_lhs = c.V0;
            uint _t19705_rhs = c.A0;
            c.V0 = _t19705_lhs + _t19705_rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _t19705_lhs, _t19705_rhs);

            e.WriteU32(c.A2 + 12, c.V0);

            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 + 12, c.V0);

            uint _t19716_lhs = c.V1;
            uint _t19716_rhs = c.A3;
            c.V1 = _t19716_lhs + _t19716_rhs;

            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, _t19716_lhs, _t19716_rhs);

            uint _t19719_rhs = c.V1;
            c.V1 = c.V1 & 15;

            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, _t19719_rhs);

            e.WriteU16(c.A2 + 16, (ushort)c.V1);

            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A2 + 16, c.V1);

            c.V1 = e.ReadU32(c.A2 + 4);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 4, c.V1);

            c.V0 = 0xDF0000;

            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            uint _t19724_lhs = c.V0;
            uint _t19724_rhs = c.V1;
            c.V0 = (uint)((int)_t19724_lhs < (int)_t19724_rhs ? 1 : 0);

            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, _t19724_lhs, _t19724_rhs);

            // Passing the signed limit sets the state to T1 but leaves word +12 unchanged, unlike
            // the -2 path.
            if (c.V0 != 0) {
                e.WriteU16(c.A2 + 18, (ushort)c.T1);

                if (Pgxp.CpuTracking) PgxpCpu.Sh(9, c.A2 + 18, c.T1);
            }
            uint _t19737_rhs = c.A2;
            // A2 moves 40 bytes to the next record and T0 counts records done; T0 must be set
            // before the first call.
            c.A2 = c.A2 + 40;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 40, c.A2, _t19737_rhs);

            uint _t19740_rhs = c.T0;
            c.T0 = c.T0 + 1;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, 1, c.T0, _t19740_rhs);

            uint _t19745_lhs = c.T0;
            c.V0 = (uint)((int)c.T0 < 14 ? 1 : 0);

            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 8, 14, c.V0, _t19745_lhs);

            // While T0 < 14 the next record goes through func_80104704 again; at 14 the loop ends.
            if (c.V0 != 0) {
                c.V0 = 14;

                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                func_80104704(c, m);
                return;
            }
            c.V0 = 14;

            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            if (c.A3 != c.V0) {
                c.V0 = 0x80120000;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80120000;

                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                // Reads the signed halfword at 0x80120000 - 1240, which picks whether one or two
                // calls follow.
                c.V1 = (uint)(short)e.ReadU16(c.V0 - 1240);

                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 1240, c.V1);

                c.V0 = 0xFFFFFFFF;

                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // When that halfword is -1, only the call with A0 = S1 is made.
                if (c.V1 == c.V0) {
                    uint _t19780_lhs = c.V1;
                    c.V0 = c.V1 << 1;
    
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _t19780_lhs);

                } else {
                    uint _t19782_lhs = c.V1;
                    c.V0 = c.V1 << 1;
    
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _t19782_lhs);


                    uint _t19783_lhs = c.V0;
                    uint _t19783_rhs = c.V1;
                    c.V0 = _t19783_lhs + _t19783_rhs;

                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _t19783_lhs, _t19783_rhs);


                    uint _t19784_lhs = c.V0;
                    // V0 = 3 × value and V1 = 16 × V0 - V0 = 45 × value.
                    c.V1 = c.V0 << 4;

                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, _t19784_lhs);


                    uint _t19785_lhs = c.V1;
                    uint _t19785_rhs = c.V0;
                    c.V1 = _t19785_lhs - _t19785_rhs;

                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _t19785_lhs, _t19785_rhs);


                    uint _t19786_lhs = c.V1;
                    // Shifting left by 2 gives 180 × value, so value 2 gives 360.
                    c.V1 = c.V1 << 2;

                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _t19786_lhs);


                    c.A0 = 0x80060000;

                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);


                    uint _t19787_rhs = c.A0;
                    c.A0 = c.A0 - 22456;

                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22456), c.A0, _t19787_rhs);


                    uint _t19789_lhs = c.V1;
                    uint _t19789_rhs = c.A0;
                    // A0 = (0x80060000 - 22456) + 180 × value, an entry in a table with a 180-byte
                    // stride, and it is passed to func_80029498.
                    c.A0 = _t19789_lhs + _t19789_rhs;

                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, _t19789_lhs, _t19789_rhs);

                    c.RA = 0x8010484C;

                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                    CastlevaniaChronicles_main.func_80029498(c, m);
                }
                // Both branches end with func_80029498 called on S1.
                c.A0 = c.S1;

                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);

                c.RA = 0x80104854;

                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);

                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // Same frame release as in func_8010432C_stage7: S0, S1 and RA come from SP + 32, 36
            // and 40, then SP rises by 48.
            c.RA = e.ReadU32(c.SP + 40);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40, c.RA);

            c.S1 = e.ReadU32(c.SP + 36);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);

            c.S0 = e.ReadU32(c.SP + 32);

            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);

            uint _t19804_rhs = c.SP;
            c.SP = c.SP + 48;

            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _t19804_rhs);
        }
    }
}
