/*
 * Two setup routines work on a CpuContext and PSMemory. They share a flag word at S1+116 and a
 * block of halfwords and bytes at fixed negative offsets from the base 2148663296. func_80108374
 * is the entry point. It defers to func_80108240 when flag 32 is set, to func_80108DF4 when the
 * halfword at base-19526 equals 4, and otherwise runs its own setup. Both setup paths fill the
 * same fields (bytes at -19484 and -19483, halfwords at -19530 and -19516, a table pointer at
 * -19524, an index of zero at -19466), then read the first two-byte table entry and tail-call a
 * continuation with registers still holding these values. Each register load, store and ALU step
 * is followed by a matching PgxpCpu call, which runs only while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
        public static partial class CastlevaniaChronicles_stage5
        {
        /// <summary>
        /// Reads its first halfword relative to whatever V0 holds on entry; func_80108374 sets V0
        /// to 2148663296 before jumping here. If that halfword is nonzero, control goes to
        /// func_80108978. Otherwise the signed halfword at base-19506 is sorted into below 65, 65
        /// to 159, or 160 and up. The method may then set flag 0x8000 and write 64 to base-19534,
        /// and finally loads the 10/10/6 setup with the table at 2148597760-6640.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80108240(CpuContext c, IMemory m)
        {
            // The IMemory is cast to PSMemory, so any other implementation throws
            // InvalidCastException here.
            var mem = (PSMemory)m;
            uint address = c.V0 - 19534u;
            c.V0 = mem.ReadU16(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
            // Nonzero means base-19534 is already marked (this method writes 64 there later), so
            // the setup is skipped and func_80108978 is entered with V0 reset to the base.
            if (c.V0 != 0u) {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                func_80108978(c, m);
                return;
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The value is sign-extended, so the 160 and 65 comparisons are signed; a stored
            // 0xFFF0 reads as -16 and falls into the below-65 case.
            c.V1 = (uint)(short)mem.ReadU16(c.V0 - 19506u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19506u, c.V1);

            uint tmp_slti_3 = c.V1;
            c.V0 = (uint)((int)c.V1 < 160 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 160, c.V0, tmp_slti_3);
            // For V1 of 160 or more, the slti against 65 always yields 0, so func_80108974 is
            // entered with V0 = 0. Example: V1 = 200 fails both tests, leaving V0 = 0.
            if (c.V0 == 0u) {
                uint tmp_slti_5 = c.V1;
                c.V0 = (uint)((int)c.V1 < 65 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 65, c.V0, tmp_slti_5);
                func_80108974(c, m);
                return;
            }

            uint tmp_slti_6 = c.V1;
            c.V0 = (uint)((int)c.V1 < 65 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 65, c.V0, tmp_slti_6);
            // Only values 65 to 159 reach func_80014754; values below 65 go straight to setting
            // flag 0x8000.
            if (c.V0 == 0u) {
                c.RA = 0x80108278u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Only bit 0 of the V0 returned by func_80014754 is used; RA is first loaded with
                // the address following this call.
                CastlevaniaChronicles_main.func_80014754(c, m);
                uint tmp_andi_4 = c.V0;
                c.V0 = c.V0 & 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, tmp_andi_4);
                // With bit 0 clear, the flag word decides. If bit 512 is set, bit 256 is added and
                // stored, and control leaves for func_8010844C. If 512 is clear, the OR result
                // stays unstored in V0 and the next load overwrites it.
                if (c.V0 == 0u) {
                    c.V1 = mem.ReadU32(c.S1 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
                    uint tmp_andi_6 = c.V1;
                    c.V0 = c.V1 & 512u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 512, c.V0, tmp_andi_6);
                    if (c.V0 == 0u) {
                        uint tmp_ori_2 = c.V1;
                        c.V0 = c.V1 | 256u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 256, c.V0, tmp_ori_2);
                    } else {
                        uint tmp_ori_3 = c.V1;
                        c.V0 = c.V1 | 256u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 3, 256, c.V0, tmp_ori_3);
                        mem.WriteU32(c.S1 + 116u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                        func_8010844C(c, m);
                        return;
                    }
                }
            }

            // Reached for V1 below 65, for 65 to 159 when func_80014754 returns an odd value, or
            // when bit 512 is clear; flag 0x8000 is set on every one of these paths.
            c.V0 = mem.ReadU32(c.S1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
            uint tmp_ori_5 = c.V0;
            c.V0 = c.V0 | 32768u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 32768, c.V0, tmp_ori_5);
            mem.WriteU32(c.S1 + 116u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
            c.RA = 0x801082B4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // An odd result from this second query undoes the flag just set and writes 64 to
            // base-19534. On a later entry with the same base, the nonzero check at the top then
            // skips the setup.
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint tmp_andi_9 = c.V0;
            c.V0 = c.V0 & 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, tmp_andi_9);
            if (c.V0 == 0u) {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU32(c.S1 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
                c.A0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                mem.WriteU16(c.V0 - 19534u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 - 19534u, c.A0);
                uint tmp_andi_22 = c.V1;
                // Mask 32767 clears bit 0x8000 and also every bit above 15; for example, flags
                // 0x18010 become 0x0010.
                c.V1 = c.V1 & 32767u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 32767, c.V1, tmp_andi_22);
                mem.WriteU32(c.S1 + 116u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 116u, c.V1);
            }

            // Shared setup using the 10/10/6 constants: byte 0 at base-19484, byte 10 at
            // base-19483 and halfword 10 at base-19530.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU8(c.V0 - 19484u, (byte)(0u & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19484u, 0u);
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.V1 - 19483u, (byte)(c.V0 & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 19483u, c.V0);

            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.V1 - 19530u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19530u, c.V0);
            // The table pointer 2148597760 - 6640 is stored as a word at base-19524 for the lookup
            // below, while A1 and A2 keep the base for the later accesses.
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tmp_addiu_27 = c.V1;
            c.V0 = c.V1 - 6640u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -6640, c.V0, tmp_addiu_27);
            c.A2 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            mem.WriteU32(c.A2 - 19524u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
            c.V0 = mem.ReadU32(c.S1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
            c.A0 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Clears the word at S1+96 and the table index at base-19466, and sets flag 16 in
            // S1+116. Because the index is zero, the lookup below reads the first entry.
            mem.WriteU32(c.S1 + 96u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96u, 0u);
            mem.WriteU16(c.A1 - 19466u, (ushort)(0u & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 19466u, 0u);
            uint tmp_ori_4 = c.V0;
            c.V0 = c.V0 | 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 16, c.V0, tmp_ori_4);
            mem.WriteU32(c.S1 + 116u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
            // The first table byte is read through V1 - 6640, the same address just stored, and
            // its bit 128 decides whether the byte at S1+6 is toggled.
            c.V0 = (uint)mem.ReadU8(c.V1 - 6640u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tmp_andi_18 = c.V0;
            c.V0 = c.V0 & 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, tmp_andi_18);
            // Both branches store 6 at base-19516. Only the set-bit branch also flips S1+6, where
            // sltiu < 1 turns 0 into 1 and any nonzero value into 0.
            if (c.V0 == 0u) {
                mem.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
            } else {
                mem.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
                c.V0 = (uint)mem.ReadU8(c.S1 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint tmp_sltiu_11 = c.V0;
                c.V0 = (uint)(c.V0 < 1u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, tmp_sltiu_11);
                mem.WriteU8(c.S1 + 6u, (byte)(c.V0 & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
            }

            // The signed index is doubled because entries are two bytes, then added to the table
            // pointer. With index 0 and pointer P, the byte at P goes to halfword base-19532 and
            // the byte at P+1 stays in V1.
            c.V0 = (uint)(short)mem.ReadU16(c.A1 - 19466u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 - 19466u, c.V0);
            c.V1 = mem.ReadU32(c.A2 - 19524u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 - 19524u, c.V1);
            uint tmp_sll_2 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, tmp_sll_2);
            uint tmp_addu_21 = c.V0;
            uint tmp_addu_22 = c.V1;
            c.V0 = tmp_addu_21 + tmp_addu_22;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_addu_21, tmp_addu_22);
            c.A0 = (uint)mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU16(c.V1 - 19532u, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19532u, c.A0);
            c.V1 = (uint)mem.ReadU8(c.V0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // V0 is reset to the base and V1 still holds the entry's second byte when control
            // passes to func_80108970.
            func_80108970(c, m);
            return;
        }

        /// <summary>
        /// Bit 32 of the flag word sends control to func_80108240 with V0 set to the base, and a
        /// halfword of 4 at base-19526 sends it to func_80108DF4. Anything else runs a setup
        /// parallel to func_80108240's, using constants 5/5/1 and the table at 2148597760-6828.
        /// That setup stores both bytes of the first entry and trims the flags before continuing in
        /// func_8010A6D4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80108374(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            c.V0 = mem.ReadU32(c.S1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
            uint tmp_andi_17 = c.V0;
            c.V0 = c.V0 & 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 32, c.V0, tmp_andi_17);
            if (c.V0 != 0u) {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                func_80108240(c, m);
                return;
            }

            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The halfword is read zero-extended, so only an exact 4 takes the func_80108DF4
            // branch.
            c.V1 = mem.ReadU16(c.V0 - 19526u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 19526u, c.V1);
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                func_80108DF4(c, m);
                return;
            }

            // Setup using the 5/5/1 constants: byte 0 at base-19484, halfword 5 at base-19530 and
            // byte 5 at base-19483.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8(c.V0 - 19484u, (byte)(0u & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19484u, 0u);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16(c.V0 - 19530u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19530u, c.V1);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8(c.V0 - 19483u, (byte)(c.V1 & 0xFFu));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19483u, c.V1);
            // The table pointer 2148597760 - 6828 goes to base-19524. A0 = 1 is both the value
            // stored at base-19516 and the operand for the toggle below.
            c.V1 = 2148597760u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint tmp_addiu_23 = c.V1;
            c.V0 = c.V1 - 6828u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -6828, c.V0, tmp_addiu_23);
            c.A2 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            c.A1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.A0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            mem.WriteU32(c.A2 - 19524u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
            c.V0 = (uint)mem.ReadU8(c.V1 - 6828u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU16(c.A1 - 19466u, (ushort)(0u & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 - 19466u, 0u);
            uint tmp_andi_32 = c.V0;
            c.V0 = c.V0 & 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, tmp_andi_32);
            // The same toggle as in func_80108240, written as sltu against A0 = 1: S1+6 becomes 1
            // when it was 0 and 0 otherwise.
            if (c.V0 == 0u) {
                mem.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
            } else {
                mem.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
                c.V0 = (uint)mem.ReadU8(c.S1 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint tmp_sltu_3 = c.V0;
                uint tmp_sltu_3b = c.A0;
                c.V0 = (uint)(tmp_sltu_3 < tmp_sltu_3b ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltu(2, 2, 4, c.V0, tmp_sltu_3, tmp_sltu_3b);
                mem.WriteU8(c.S1 + 6u, (byte)(c.V0 & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
            }

            // The index at base-19466 was just zeroed, so V1 = pointer + 0*2 addresses the first
            // entry, and its first byte goes to base-19532.
            c.V1 = (uint)(short)mem.ReadU16(c.A1 - 19466u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 - 19466u, c.V1);
            c.V0 = mem.ReadU32(c.A2 - 19524u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A2 - 19524u, c.V0);
            uint tmp_sll_4 = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, tmp_sll_4);
            uint tmp_addu_22 = c.V1;
            uint tmp_addu_23 = c.V0;
            c.V1 = tmp_addu_22 + tmp_addu_23;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, tmp_addu_22, tmp_addu_23);
            c.A0 = (uint)mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16(c.V0 - 19532u, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 - 19532u, c.A0);
            c.V0 = mem.ReadU32(c.S1 + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
            c.V1 = (uint)mem.ReadU8(c.V1 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint tmp_andi_42 = c.V0;
            // Mask 16383 clears flags 0x4000 and 0x8000 and every higher bit; for example, 0x8030
            // becomes 0x0030.
            c.V0 = c.V0 & 16383u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16383, c.V0, tmp_andi_42);
            mem.WriteU32(c.S1 + 116u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Unlike func_80108240, the entry's second byte is stored at base-19518 rather than
            // carried in V1, and base-19512 is zeroed before func_8010A6D4.
            mem.WriteU16(c.V0 - 19518u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19518u, c.V1);
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16(c.V0 - 19512u, (ushort)(0u & 0xFFFFu));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19512u, 0u);
            func_8010A6D4(c, m);
            return;
        }
    }
}
