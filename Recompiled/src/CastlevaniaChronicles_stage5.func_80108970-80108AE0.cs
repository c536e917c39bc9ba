/*
 * Runs short stretches of MIPS code against a CpuContext register file and PSMemory, and mirrors
 * each register or memory step to the PGXP tracker when Pgxp.CpuTracking is on. The three entry
 * methods at 0x80108970, 0x80108974 and 0x80108978 enter one shared tail at successive instruction
 * addresses, so each later entry skips the steps before it. All three then zero a halfword and
 * pass control to func_8010A6D4. func_80108AE0 picks one of two byte tables from bit 0x20 of the
 * word at S1+0x74 and records the table's address. It reads two bytes from the table into
 * halfwords at 0x8011B3B4 and 0x8011B3C2, copies two words into the S1 record, and ends in the
 * same callee. It and func_80108970 both write the halfword at 0x8011B3C2.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Entry at 0x80108970. The caller must already have set V0 to a base, because the first
        /// store goes to V0-0x4C3E. The low 16 bits of V1 are stored there before V0 is rebuilt as
        /// 0x80120000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108970(CpuContext c, IMemory m)
        {
            // The cast requires the memory object to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            var psm = (PSMemory)m;
            // 0x80108970: sh          $v1, -0x4C3E($v0)
            psm.WriteU16(c.V0 - 19518u, (ushort)c.V1);
            // PGXP calls take MIPS register numbers: 0 is the zero register, 2 is V0, 3 is V1, 4
            // is A0, 5 is A1 and 6 is A2. When tracking is off, memory and registers end up the
            // same.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.V0 - 19518u, c.V1);
            }
            // 0x80108974: lui         $v0, 0x8012
            c.V0 = 2148663296u;
            // V0 is overwritten here, so the caller's base affects only the first store.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // 0x80108978: sh          $zero, -0x4C38($v0)
            psm.WriteU16(c.V0 - 19512u, (ushort)0);
            // With V0 = 0x80120000, this store zeroes the halfword at 0x80120000-0x4C38 =
            // 0x8011B3C8.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.V0 - 19512u, 0u);
            }
            // All three entries finish with this call, so func_8010A6D4 runs after the halfword at
            // V0-0x4C38 has been zeroed, whichever entry ran.
            func_8010A6D4(c, m);
        }

        /// <summary>
        /// Entry one instruction later. It skips the V1 store, sets V0 = 0x80120000 and zeroes the
        /// halfword at 0x8011B3C8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108974(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            // 0x80108974: lui         $v0, 0x8012
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // 0x80108978: sh          $zero, -0x4C38($v0)
            psm.WriteU16(c.V0 - 19512u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.V0 - 19512u, 0u);
            }
            func_8010A6D4(c, m);
        }

        /// <summary>
        /// Entry at the last store. It uses the caller's V0 as the base, so the zeroed halfword is
        /// at V0-0x4C38, which is 0x8011B3C8 only when V0 is 0x80120000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108978(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            // 0x80108978: sh          $zero, -0x4C38($v0)
            psm.WriteU16(c.V0 - 19512u, (ushort)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.V0 - 19512u, 0u);
            }
            func_8010A6D4(c, m);
        }

        /// <summary>
        /// Needs S1 to point at a record. It reads a flag word at +0x74 and a byte at +6, and
        /// writes words at +0x60 and +0x64. It leaves A1 = A2 = 0x80120000 for func_8010A6D4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108AE0(CpuContext c, IMemory m)
        {
            var psm = (PSMemory)m;
            // 0x80108AE0: lw          $v0, 0x74($s1)
            c.V0 = psm.ReadU32(c.S1 + 116u);
            // Each PGXP call receives the address and value already computed, so tracking never
            // changes what is read or written.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
            }
            // 0x80108AE4: andi        $v0, $v0, 0x20
            uint tmp0 = c.V0;
            // Bit 0x20 of the flag word selects the table: clear gives 0x8010E55C, set gives
            // 0x8010E60C.
            c.V0 = c.V0 & 32u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 32, c.V0, tmp0);
            }
            // 0x80108AE8: beqz        $v0, L_80108B20
            if (c.V0 == 0u)
            {
                // 0x80108AEC: lui         $v1, 0x8011
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // 0x80108B20: lui         $v1, 0x8011
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // 0x80108B24: addiu       $v0, $v1, -0x1AA4
                uint tmp2 = c.V1;
                // 0x80110000 - 0x1AA4 = 0x8010E55C. V1 keeps 0x80110000 so that the first table
                // byte can be loaded from the same base below.
                c.V0 = c.V1 - 6820u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, (short)-6820, c.V0, tmp2);
                }
                // 0x80108B28: lui         $a2, 0x8012
                c.A2 = 2148663296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(6, c.A2);
                }
                // 0x80108B2C: lui         $a1, 0x8012
                c.A1 = 2148663296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }
                // 0x80108B30: addiu       $a0, $zero, 0x1
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                // 0x80108B34: sw          $v0, -0x4C44($a2)
                psm.WriteU32(c.A2 - 19524u, c.V0);
                // The table address goes to the word at 0x80120000-0x4C44 = 0x8011B3BC, the same
                // slot the other branch uses. It is read back from there later.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
                }
                // 0x80108B38: lbu         $v0, -0x1AA4($v1)
                c.V0 = psm.ReadU8(c.V1 - 6820u);
                // Byte loads drop V0's PGXP tracking instead of recording a tracked value.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
            }
            else
            {
                // 0x80108AEC: lui         $v1, 0x8011
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // 0x80108AF0: addiu       $v0, $v1, -0x19F4
                uint tmp1 = c.V1;
                // 0x80110000 - 0x19F4 = 0x8010E60C, the table used when bit 0x20 is set.
                c.V0 = c.V1 - 6644u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 3, (short)-6644, c.V0, tmp1);
                }
                // 0x80108AF4: lui         $a2, 0x8012
                c.A2 = 2148663296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(6, c.A2);
                }
                // 0x80108AF8: lui         $a1, 0x8012
                c.A1 = 2148663296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }
                // 0x80108AFC: sw          $v0, -0x4C44($a2)
                psm.WriteU32(c.A2 - 19524u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
                }
                // 0x80108B00: lbu         $v0, -0x19F4($v1)
                c.V0 = psm.ReadU8(c.V1 - 6644u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // 0x80108B04: addiu       $a0, $zero, 0x1
                c.A0 = 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
            }
            // 0x80108B3C: lui         $v1, 0x8012
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // 0x80108B40: sh          $zero, -0x4C0A($a1)
            psm.WriteU16(c.A1 - 19466u, (ushort)0);
            // Zeroes the halfword at 0x80120000-0x4C0A = 0x8011B3F6. It is read back below as the
            // table index, so the entry read is entry 0.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(0, c.A1 - 19466u, 0u);
            }
            // 0x80108B44: andi        $v0, $v0, 0x80
            uint tmp3 = c.V0;
            // Bit 0x80 of the table's first byte decides whether the record byte at S1+6 is
            // flipped. In both cases A0 = 1 is stored to the halfword at 0x8011B3C4.
            c.V0 = c.V0 & 128u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi(2, 2, 128, c.V0, tmp3);
            }
            if (c.V0 == 0u)
            {
                // 0x80108B4C: sh          $a0, -0x4C3C($v1)
                psm.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
                }
            }
            else
            {
                // 0x80108B60: sh          $a0, -0x4C3C($v1)
                psm.WriteU16(c.V1 - 19516u, (ushort)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
                }
                // 0x80108B64: lbu         $v0, 0x6($s1)
                c.V0 = psm.ReadU8(c.S1 + 6u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // 0x80108B68: sltu        $v0, $v0, $a0
                uint tmp4 = c.V0;
                uint tmp5 = c.A0;
                // sltu against A0 = 1 yields 1 only when the byte is 0. So 0 becomes 1, and any
                // nonzero value becomes 0: for example 1 becomes 0 and 5 becomes 0.
                c.V0 = tmp4 < tmp5 ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltu(2, 2, 4, c.V0, tmp4, tmp5);
                }
                // 0x80108B6C: sb          $v0, 0x6($s1)
                psm.WriteU8(c.S1 + 6u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
                }
            }
            // 0x80108B7C: lh          $v0, -0x4C0A($a1)
            c.V0 = (uint)(short)psm.ReadU16(c.A1 - 19466u);
            // The sign-extended index is doubled into a byte offset because entries are two bytes
            // long. Index 0 reads table bytes 0 and 1, and index 3 would read bytes 6 and 7.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, c.A1 - 19466u, c.V0);
            }
            // 0x80108B80: lw          $v1, -0x4C44($a2)
            c.V1 = psm.ReadU32(c.A2 - 19524u);
            // The table base is reloaded from 0x8011B3BC rather than taken from a register, so
            // whichever branch ran has already stored it.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, c.A2 - 19524u, c.V1);
            }
            // 0x80108B84: sll         $v0, $v0, 1
            uint tmp6 = c.V0;
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll(2, 2, 1, c.V0, tmp6);
            }
            // 0x80108B88: addu        $v0, $v0, $v1
            uint tmp7 = c.V0;
            uint tmp8 = c.V1;
            c.V0 = tmp7 + tmp8;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add(2, 2, 3, c.V0, tmp7, tmp8);
            }
            // 0x80108B8C: lbu         $a0, 0x0($v0)
            c.A0 = psm.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(4);
            }
            // 0x80108B90: lui         $v1, 0x8012
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // 0x80108B94: sh          $a0, -0x4C4C($v1)
            psm.WriteU16(c.V1 - 19532u, (ushort)c.A0);
            // The first entry byte goes to the halfword at 0x80120000-0x4C4C = 0x8011B3B4. The
            // second goes to 0x8011B3C2, the same slot that func_80108970 writes from V1.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.V1 - 19532u, c.A0);
            }
            // 0x80108B98: lbu         $v1, 0x1($v0)
            c.V1 = psm.ReadU8(c.V0 + 1u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(3);
            }
            // 0x80108B9C: lui         $v0, 0x8012
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // 0x80108BA0: sh          $v1, -0x4C3E($v0)
            psm.WriteU16(c.V0 - 19518u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, c.V0 - 19518u, c.V1);
            }
            // 0x80108BA4: lui         $v0, 0x8012
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // 0x80108BA8: lui         $v1, 0x8012
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(3, c.V1);
            }
            // 0x80108BAC: lw          $v0, -0x4C5C($v0)
            uint address1 = c.V0 - 19548u;
            // Two words, at 0x80120000-0x4C5C = 0x8011B3A4 and 0x8011B3A8, are copied unchanged
            // into the record at S1+0x60 and S1+0x64.
            c.V0 = psm.ReadU32(address1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(2, address1, c.V0);
            }
            // 0x80108BB0: lw          $v1, -0x4C58($v1)
            uint address2 = c.V1 - 19544u;
            c.V1 = psm.ReadU32(address2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(3, address2, c.V1);
            }
            // 0x80108BB4: sw          $v0, 0x60($s1)
            psm.WriteU32(c.S1 + 96u, c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
            }
            // 0x80108BB8: sw          $v1, 0x64($s1)
            psm.WriteU32(c.S1 + 100u, c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(3, c.S1 + 100u, c.V1);
            }
            // Ends in the same callee as the three entries, with V0 and V1 still holding the two
            // copied words.
            func_8010A6D4(c, m);
        }
    }
}
