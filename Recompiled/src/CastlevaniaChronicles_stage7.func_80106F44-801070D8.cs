/*
 * Fills arrays of 0x28-byte records from a table of signed 16-bit values and from results of
 * CastlevaniaChronicles_main.func_80014754. The code works directly on the emulated CPU registers
 * in c and the memory in m. func_80106FCC fills fourteen records starting at 0x8011FBA0 from two
 * words of the structure passed in A0. func_80106F44 finishes the record at S0. While its counter
 * in S2 is below 14 it continues through func_80106F2C; otherwise it pops a 0x28-byte frame that
 * it did not push. func_801070B4 returns a value in 0x20..0x2F, and func_801070D8 sets a byte flag
 * in the structure at A0 by comparing its word at 0x58 with a global word.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;

namespace Recompiled
{
#pragma warning disable CS8981,CS0649,CS1570
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Expects S0 to point at the current record, S3 at the 16-bit table and V0 to hold the
        /// value for field +4; the low byte of V0 picks the table entries. Fills fields +4, +8,
        /// +12, +16 and +18 and counts the record in S2. It then either advances S0 and continues
        /// through func_80106F2C, or restores RA and S0–S4 from SP+0x10..0x24 and releases 0x28
        /// bytes of stack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106F44(CpuContext c, IMemory m)
        {
            // The PSMemory view supplies the sized reads and writes, while callees still receive
            // m.
            PSMemory psMem = (PSMemory)m;
            // The _pgxp_tmp locals keep each operation's inputs from before the destination
            // register is overwritten, so PgxpCpu can relate every result to its sources.
            uint _pgxp_tmp0, _pgxp_tmp1;
            psMem.WriteU32(c.S0 + 4, c.V0);
            // Register numbers passed to PgxpCpu are MIPS numbers: 2 is V0, 3 is V1, 16–19 are
            // S0–S3, 29 is SP and 31 is RA.
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
            _pgxp_tmp0 = c.V0;
            // Keeps the low byte as a table index from 0 to 255.
            c.V0 = c.V0 & 0xFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xFF, c.V0, _pgxp_tmp0); }
            _pgxp_tmp0 = c.V0;
            // The second entry sits 0x40 entries further on and the index is not wrapped, so this
            // read covers entries 64..319. For V0 = 0x1C3 the index is 195 and the read is at S3 +
            // (195 + 64) * 2 = S3 + 518.
            c.V1 = c.V0 + 0x40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 0x40, c.V1, _pgxp_tmp0); }
            _pgxp_tmp0 = c.V1;
            c.V1 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, _pgxp_tmp0); }
            _pgxp_tmp0 = c.V1;
            _pgxp_tmp1 = c.S3;
            c.V1 = c.V1 + c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 19, c.V1, _pgxp_tmp0, _pgxp_tmp1); }
            _pgxp_tmp0 = c.S1;
            // S1 advances by one record size alongside S0 but is not read again in this method.
            c.S1 += 0x28;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 0x28, c.S1, _pgxp_tmp0); }
            _pgxp_tmp0 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, _pgxp_tmp0); }
            uint address1 = c.V1;
            // Halfword loads are sign-extended, so negative table entries stay negative through
            // the shifts that follow.
            c.V1 = (uint)(short)psMem.ReadU16(address1);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, address1, c.V1); }
            _pgxp_tmp0 = c.V0;
            _pgxp_tmp1 = c.S3;
            c.V0 = c.V0 + c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 19, c.V0, _pgxp_tmp0, _pgxp_tmp1); }
            _pgxp_tmp0 = c.V1;
            // Field +8 gets the offset entry times 4.
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, _pgxp_tmp0); }
            psMem.WriteU32(c.S0 + 8, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 8, c.V1); }
            uint address2 = c.V0;
            c.V0 = (uint)(short)psMem.ReadU16(address2);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address2, c.V0); }
            _pgxp_tmp0 = c.S2;
            // S2 counts completed records and is compared against 14 below.
            c.S2 += 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, _pgxp_tmp0); }
            _pgxp_tmp0 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, _pgxp_tmp0); }
            // Field +12 stores the magnitude of the base entry times 2: an entry of -300 becomes
            // -600 and is negated to 600, while positive results pass unchanged.
            if ((int)c.V0 < 0)
            {
                _pgxp_tmp0 = c.V0;
                c.V0 = 0 - c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0, _pgxp_tmp0); }
            }
            psMem.WriteU32(c.S0 + 12, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12, c.V0); }
            // RA is set to the address after the original call before calling func_80014754, which
            // leaves its result in V0.
            c.RA = 0x80106F90;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
            _pgxp_tmp0 = c.V0;
            // Only the low four bits of the result are kept, giving 0..15 for the halfword field
            // +16.
            c.V0 = c.V0 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xF, c.V0, _pgxp_tmp0); }
            psMem.WriteU16(c.S0 + 16, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 16, c.V0); }
            // Field +18 receives 0xFFFF, which is -1 as a signed halfword.
            c.V0 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            psMem.WriteU16(c.S0 + 18, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 18, c.V0); }
            _pgxp_tmp0 = c.S2;
            c.V0 = (uint)((int)c.S2 < 0xE ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 0xE, c.V0, _pgxp_tmp0); }
            // With S2 below 14, the next record is handled through func_80106F2C, and that call is
            // this method's last action.
            if (c.V0 != 0)
            {
                _pgxp_tmp0 = c.S0;
                c.S0 += 0x28;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 0x28, c.S0, _pgxp_tmp0); }
                func_80106F2C(c, m);
                return;
            }
            // On the last record S0 still advances before the restore overwrites it. The restore
            // reads RA at 0x24 and S4 down to S0 at 0x20..0x10.
            _pgxp_tmp0 = c.S0;
            c.S0 += 0x28;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 0x28, c.S0, _pgxp_tmp0); }
            c.RA = psMem.ReadU32(c.SP + 0x24);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x24, c.RA); }
            c.S4 = psMem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x20, c.S4); }
            c.S3 = psMem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x1C, c.S3); }
            c.S2 = psMem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x18, c.S2); }
            c.S1 = psMem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14, c.S1); }
            c.S0 = psMem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10, c.S0); }
            _pgxp_tmp0 = c.SP;
            c.SP += 0x28;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x28, c.SP, _pgxp_tmp0); }
        }

        /// <summary>
        /// Builds 14 records of 0x28 bytes starting at 0x8011FBA0 for the structure passed in A0,
        /// saving S0–S3 and RA in a new 0x28-byte frame. Each record gets the structure's words at
        /// +0x58 and +0x5C scaled by 256, two table entries scaled by 8, a 0..15 value from
        /// func_80014754, and -2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106FCC(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            uint _pgxp_tmp0, _pgxp_tmp1;
            _pgxp_tmp0 = c.SP;
            c.SP -= 0x28;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0 - 0x28)), c.SP, _pgxp_tmp0); }
            psMem.WriteU32(c.SP + 0x1C, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 0x1C, c.S3); }
            // S3 holds the structure pointer for the whole loop because saved registers survive
            // the calls to func_80014754.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 4, c.S3); }
            psMem.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 0x14, c.S1); }
            // S1 is the record counter and runs from 0 to 13.
            c.S1 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
            c.V0 = 0x80050000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            psMem.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 0x18, c.S2); }
            _pgxp_tmp0 = c.V0;
            // 0x80050000 - 0x10D0 = 0x8004EF30, the base of the signed 16-bit table.
            c.S2 = c.V0 - 0x10D0;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, unchecked((short)(0 - 0x10D0)), c.S2, _pgxp_tmp0); }
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            psMem.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0x10, c.S0); }
            _pgxp_tmp0 = c.V0;
            // 0x80120000 - 0x460 = 0x8011FBA0 is the first record; fourteen records span 14 * 0x28
            // = 0x230 bytes.
            c.S0 = c.V0 - 0x460;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, unchecked((short)(0 - 0x460)), c.S0, _pgxp_tmp0); }
            psMem.WriteU32(c.SP + 0x20, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x20, c.RA); }

            while (true)
            {
                // Interrupts are polled once per iteration, before the record is filled.
                Interrupts.Poll(c, m);
                c.V0 = psMem.ReadU32(c.S3 + 0x58);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 0x58, c.V0); }
                _pgxp_tmp0 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, _pgxp_tmp0); }
                psMem.WriteU32(c.S0, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0, c.V0); }
                c.V0 = psMem.ReadU32(c.S3 + 0x5C);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S3 + 0x5C, c.V0); }
                _pgxp_tmp0 = c.V0;
                // Field +4 is the word at +0x5C minus 0x2000, then times 256; for example 0x2010
                // gives 0x10 << 8 = 0x1000.
                c.V0 = c.V0 - 0x2000;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0 - 0x2000)), c.V0, _pgxp_tmp0); }
                _pgxp_tmp0 = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, _pgxp_tmp0); }
                psMem.WriteU32(c.S0 + 4, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4, c.V0); }
                c.RA = 0x80107024;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                _pgxp_tmp0 = c.V0;
                c.V1 = c.V0 & 0xF;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 0xF, c.V1, _pgxp_tmp0); }
                _pgxp_tmp0 = c.S1;
                // Adding the sign bit before the arithmetic shift rounds S1 / 2 toward zero;
                // because S1 is never negative here, this equals S1 >> 1.
                c.V0 = c.S1 >> 0x1F;
                if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 17, 31, c.V0, _pgxp_tmp0); }
                _pgxp_tmp0 = c.S1;
                _pgxp_tmp1 = c.V0;
                c.V0 = c.S1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 17, 2, c.V0, _pgxp_tmp0, _pgxp_tmp1); }
                _pgxp_tmp0 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, _pgxp_tmp0); }
                _pgxp_tmp0 = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, c.V0, _pgxp_tmp0); }
                _pgxp_tmp0 = c.V1;
                _pgxp_tmp1 = c.V0;
                c.V0 = c.V1 + c.V0;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, _pgxp_tmp0, _pgxp_tmp1); }
                _pgxp_tmp0 = c.V0;
                // The index is (S1 / 2) * 16 + r - 0x70, wrapped to a byte, where r is the 0..15
                // result. For S1 = 5 and r = 7 this gives 2 * 16 + 7 - 112 = -73, masked to 183.
                // Over S1 = 0..13 the index stays within 144..255.
                c.V0 = c.V0 - 0x70;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0 - 0x70)), c.V0, _pgxp_tmp0); }
                _pgxp_tmp0 = c.V0;
                c.V1 = c.V0 & 0xFF;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 0xFF, c.V1, _pgxp_tmp0); }
                _pgxp_tmp0 = c.V1;
                // Field +8 reads the entry 0x40 further on, which is entry 208..319 given the
                // range above, and scales it by 8.
                c.V0 = c.V1 + 0x40;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 0x40, c.V0, _pgxp_tmp0); }
                _pgxp_tmp0 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, _pgxp_tmp0); }
                _pgxp_tmp0 = c.V0;
                _pgxp_tmp1 = c.S2;
                c.V0 = c.V0 + c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, _pgxp_tmp0, _pgxp_tmp1); }
                uint address3 = c.V0;
                c.V0 = (uint)(short)psMem.ReadU16(address3);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address3, c.V0); }
                _pgxp_tmp0 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, _pgxp_tmp0); }
                psMem.WriteU32(c.S0 + 8, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 8, c.V0); }
                _pgxp_tmp0 = c.V1;
                // Field +12 uses the base entry scaled by 8 and keeps its sign, whereas
                // func_80106F44 stores a magnitude.
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, _pgxp_tmp0); }
                _pgxp_tmp0 = c.V0;
                _pgxp_tmp1 = c.S2;
                c.V0 = c.V0 + c.S2;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, _pgxp_tmp0, _pgxp_tmp1); }
                uint address4 = c.V0;
                c.V0 = (uint)(short)psMem.ReadU16(address4);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address4, c.V0); }
                _pgxp_tmp0 = c.S1;
                // S1 is incremented before the end test, so the loop runs for S1 = 0..13, fourteen
                // records in all.
                c.S1 += 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, _pgxp_tmp0); }
                _pgxp_tmp0 = c.V0;
                c.V0 = c.V0 << 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, c.V0, _pgxp_tmp0); }
                psMem.WriteU32(c.S0 + 12, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 12, c.V0); }
                c.RA = 0x8010707C;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
                _pgxp_tmp0 = c.V0;
                c.V0 = c.V0 & 0xF;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xF, c.V0, _pgxp_tmp0); }
                psMem.WriteU16(c.S0 + 16, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 16, c.V0); }
                // Field +18 receives 0xFFFE, which is -2 as a signed halfword, where func_80106F44
                // writes -1.
                c.V0 = 0xFFFFFFFE;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                psMem.WriteU16(c.S0 + 18, (ushort)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 18, c.V0); }
                _pgxp_tmp0 = c.S1;
                c.V0 = (uint)((int)c.S1 < 0xE ? 1 : 0);
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 0xE, c.V0, _pgxp_tmp0); }
                // Leaves the loop once 14 records are done; otherwise S0 moves to the next record.
                if (c.V0 == 0)
                {
                    break;
                }
                _pgxp_tmp0 = c.S0;
                c.S0 += 0x28;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 0x28, c.S0, _pgxp_tmp0); }
            }
            _pgxp_tmp0 = c.S0;
            c.S0 += 0x28;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 0x28, c.S0, _pgxp_tmp0); }
            // Restores from the slots written in the prologue; S4 is neither saved nor changed by
            // this method.
            c.RA = psMem.ReadU32(c.SP + 0x20);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x20, c.RA); }
            c.S3 = psMem.ReadU32(c.SP + 0x1C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x1C, c.S3); }
            c.S2 = psMem.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x18, c.S2); }
            c.S1 = psMem.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x14, c.S1); }
            c.S0 = psMem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x10, c.S0); }
            _pgxp_tmp0 = c.SP;
            c.SP += 0x28;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x28, c.SP, _pgxp_tmp0); }
        }

        /// <summary>
        /// Returns in V0 the low four bits of func_80014754's result with bit 5 set, so the value
        /// lies in 0x20..0x2F. A result of 0x1234 yields 0x24. The 0x18-byte frame exists only to
        /// keep RA across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801070B4(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            uint _pgxp_tmp0;
            _pgxp_tmp0 = c.SP;
            c.SP -= 0x18;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0 - 0x18)), c.SP, _pgxp_tmp0); }
            psMem.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0x10, c.RA); }
            c.RA = 0x801070C4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            Recompiled.CastlevaniaChronicles_main.func_80014754(c, m);
            _pgxp_tmp0 = c.V0;
            c.V0 = c.V0 & 0xF;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 0xF, c.V0, _pgxp_tmp0); }
            // RA is reloaded before the final OR, and that order does not affect V0.
            c.RA = psMem.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x10, c.RA); }
            _pgxp_tmp0 = c.V0;
            c.V0 = c.V0 | 0x20;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, 0x20, c.V0, _pgxp_tmp0); }
            _pgxp_tmp0 = c.SP;
            c.SP += 0x18;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 0x18, c.SP, _pgxp_tmp0); }
        }

        /// <summary>
        /// Sets the byte at A0 + 6 to 1 when the signed word at A0 + 0x58 is at least the signed
        /// global word at 0x8005A808, and to 0 when it is smaller. V0 is 1 on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801070D8(CpuContext c, IMemory m)
        {
            PSMemory psMem = (PSMemory)m;
            uint _pgxp_tmp0, _pgxp_tmp1;
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = psMem.ReadU32(c.A0 + 0x58);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.A0 + 0x58, c.V1); }
            // 0x80060000 - 0x57F8 = 0x8005A808.
            uint address5 = c.V0 - 0x57F8;
            c.V0 = psMem.ReadU32(address5);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address5, c.V0); }
            _pgxp_tmp0 = c.V1;
            _pgxp_tmp1 = c.V0;
            // The comparison is signed: a field of -5 against a global of 3 counts as smaller and
            // clears the byte.
            c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, _pgxp_tmp0, _pgxp_tmp1); }
            if (c.V1 == 0)
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                psMem.WriteU8(c.A0 + 0x6, (byte)c.V0);
                // The byte store is reported to the tracker as an invalidation of that address
                // rather than as a tracked value.
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x6, c.V0); }
            }
            else
            {
                c.V0 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                psMem.WriteU8(c.A0 + 0x6, (byte)0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 0x6, 0); }
            }
        }

    }
}
