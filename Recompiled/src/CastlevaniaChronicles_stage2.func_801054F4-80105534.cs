/*
 * Two entry points finish a record addressed by S0 and then act on the counter in S1: they either
 * hand off to func_80105484, set byte 10 of the S6 block, or walk a chain of records through
 * ClearLinkedSlots. func_801054F4_stage2 writes the record's fields, advances S2 by 0x200 and S1
 * by one, and then compares S1 with 12. func_80105534 starts at that same comparison and runs the
 * same tail. Both paths that do not hand off end in RestoreFrame, which reloads the saved
 * registers and releases the 56-byte stack frame. Every register or memory change is mirrored to
 * PgxpCpu when tracking is on.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Expects S0 to point at the record being written and S2 and S3 to hold the values stored
        /// at 0x5C and 0x58. S6 must address the block touched at offsets 1, 8 and 10, and SP must
        /// address the caller's saved frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801054F4_stage2(CpuContext c, IMemory m)
        {
            // The cast requires the IMemory to be a PSMemory. The uncast m is still what
            // func_80105484 and Interrupts.Poll receive.
            var mem = (PSMemory)m;

            // sw          $s2, 0x5C($s0)
            mem.WriteU32(c.S0 + 92u, c.S2);
            // Tracking calls pass MIPS register numbers: 18 is s2, 17 s1, 2 v0, 0 the zero
            // register. Byte stores only invalidate the touched address.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.S0 + 92u, c.S2);
            // addiu       $s2, $s2, 0x200
            uint oldS2 = c.S2;
            // Offset 0x5C keeps S2 from before the 512 is added. The advanced S2 only matters on
            // the func_80105484 path, because RestoreFrame reloads S2 on the others.
            c.S2 = c.S2 + 512u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)512, c.S2, oldS2);
            // addiu       $s1, $s1, 0x1
            uint oldS1 = c.S1;
            // S1 is incremented before the comparisons, so an entry value of 11 becomes 12 and
            // takes the equal-to-12 branch. An entry value of 10 becomes 11 and hands off.
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, oldS1);
            // addiu       $v0, $zero, 0xFF
            c.V0 = 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sb          $v0, 0x1($s0)
            mem.WriteU8(c.S0 + 1u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, c.V0);
            // addiu       $v0, $zero, 0x7
            c.V0 = 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sb          $v0, 0x2($s0)
            mem.WriteU8(c.S0 + 2u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
            // addiu       $v0, $zero, 0x5
            c.V0 = 5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sw          $v0, 0x74($s0)
            mem.WriteU32(c.S0 + 116u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
            // slti        $v0, $s1, 0xC
            c.V0 = (uint)((int)(c.S1) < 12 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)12, c.V0, c.S1);
            // sb          $zero, 0x5($s0)
            mem.WriteU8(c.S0 + 5u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, 0u);
            // sw          $s3, 0x58($s0)
            mem.WriteU32(c.S0 + 88u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.S0 + 88u, c.S3);
            // sw          $zero, 0x60($s0)
            mem.WriteU32(c.S0 + 96u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96u, 0u);
            // sw          $zero, 0x64($s0)
            mem.WriteU32(c.S0 + 100u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100u, 0u);
            // When S1 is below 12, the 0x7C word is cleared and control continues in
            // func_80105484. This method then returns without RestoreFrame, leaving the advanced
            // S1 and S2 and the current SP in place.
            if (c.V0 != 0u) {
                // sw          $zero, 0x7C($s0)
                mem.WriteU32(c.S0 + 124u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124u, 0u);
                func_80105484(c, m);
                return;
            }
            // sw          $zero, 0x7C($s0)
            mem.WriteU32(c.S0 + 124u, 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124u, 0u);
            // addiu       $v0, $zero, 0xC
            c.V0 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // At this point S1 is at least 12. Exactly 12 only clears byte 8 of the record and
            // sets byte 10 of the S6 block to 1.
            if (c.S1 == c.V0) {
                // sb          $zero, 0x8($s0)
                mem.WriteU8(c.S0 + 8u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                // addiu       $v0, $zero, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sb          $v0, 0xA($s6)
                mem.WriteU8(c.S6 + 10u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 10u, c.V0);
            } else {
                // sb          $zero, 0x8($s0)
                mem.WriteU8(c.S0 + 8u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                // lbu         $a0, 0x8($s6)
                c.A0 = mem.ReadU8(c.S6 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // slti        $v0, $s1, 0x2
                c.V0 = (uint)((int)(c.S1) < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)2, c.V0, c.S1);
                // sb          $zero, 0x1($s6)
                mem.WriteU8(c.S6 + 1u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 1u, 0u);
                // On this path S1 is at least 13, so this test always passes and the chain walk
                // always runs.
                if (c.V0 == 0u) {
                    // lui         $v0, 0x8009
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // addiu       $a2, $v0, -0x5798
                    c.A2 = c.V0 - 22456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-22456), c.A2, c.V0);
                    // addiu       $a1, $zero, 0xFF
                    c.A1 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    ClearLinkedSlots(c, mem, m);
                }
            }
            // Must come after every use of S0, S1 and S6, because it overwrites them with the
            // saved values.
            RestoreFrame(c, mem);
        }

        /// <summary>
        /// Enters the same tail at the S1 comparison, using whatever S0, S1 and S6 the caller
        /// holds. It writes none of the record fields set by func_801054F4_stage2 and does not
        /// increment S1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80105534(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;

            // addiu       $v0, $zero, 0xC
            c.V0 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.S1 == c.V0) {
                // sb          $zero, 0x8($s0)
                mem.WriteU8(c.S0 + 8u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                // addiu       $v0, $zero, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sb          $v0, 0xA($s6)
                mem.WriteU8(c.S6 + 10u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 10u, c.V0);
            } else {
                // sb          $zero, 0x8($s0)
                mem.WriteU8(c.S0 + 8u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                // lbu         $a0, 0x8($s6)
                c.A0 = mem.ReadU8(c.S6 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // slti        $v0, $s1, 0x2
                c.V0 = (uint)((int)(c.S1) < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)2, c.V0, c.S1);
                // sb          $zero, 0x1($s6)
                mem.WriteU8(c.S6 + 1u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S6 + 1u, 0u);
                // Unlike the first entry, S1 here can be below 2. In that case the chain walk is
                // skipped and only byte 1 of the S6 block is cleared.
                if (c.V0 == 0u) {
                    // lui         $v0, 0x8009
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // addiu       $a2, $v0, -0x5798
                    c.A2 = c.V0 - 22456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, (short)(-22456), c.A2, c.V0);
                    // addiu       $a1, $zero, 0xFF
                    c.A1 = 255u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    ClearLinkedSlots(c, mem, m);
                }
            }
            RestoreFrame(c, mem);
        }

        /// <summary>
        /// Walks records linked by their byte 8, starting at index A0 in the table at A2. Each pass
        /// clears a record's offset-1 marker and offset-8 link, then follows the old link. The walk
        /// ends when a record's marker differs from A1, leaving that record untouched, or when the
        /// decremented S1 falls below 2. S1 drops on every pass, so entering with S1 = 5 clears at
        /// most 4 records.
        /// </summary>
        private static void ClearLinkedSlots(CpuContext c, PSMemory mem, IMemory m)
        {
            while (true) {
                // Interrupts are polled once at the top of every pass.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // sll         $v0, $a0, 1
                c.V0 = c.A0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                // addu        $v0, $v0, $a0
                uint oldV0 = c.V0;
                c.V0 = c.V0 + c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, oldV0, c.A0);
                // sll         $v1, $v0, 4
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, c.V0);
                // subu        $v1, $v1, $v0
                uint oldV1 = c.V1;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, oldV1, c.V0);
                // sll         $v1, $v1, 2
                oldV1 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, oldV1);
                // addu        $s0, $v1, $a2
                c.S0 = c.V1 + c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 6, c.S0, c.V1, c.A2);
                // lbu         $v0, 0x1($s0)
                c.V0 = mem.ReadU8(c.S0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // addiu       $s1, $s1, -0x1
                uint oldS1 = c.S1;
                c.S1 = c.S1 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(-1), c.S1, oldS1);
                // S1 has already been decremented when this exit is taken.
                if (c.V0 != c.A1) {
                    break;
                }
                // lbu         $a0, 0x8($s0)
                c.A0 = mem.ReadU8(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                // slti        $v0, $s1, 0x2
                c.V0 = (uint)((int)(c.S1) < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)2, c.V0, c.S1);
                // sb          $zero, 0x1($s0)
                mem.WriteU8(c.S0 + 1u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, 0u);
                // sb          $zero, 0x8($s0)
                mem.WriteU8(c.S0 + 8u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 8u, 0u);
                // The S1 limit is checked only after clearing, so the record that brings S1 below
                // 2 is still cleared.
                if (c.V0 != 0u) {
                    break;
                }
            }
        }

        /// <summary>
        /// Reloads RA, then S7 down to S0, from SP+0x30 down to SP+0x10, then pops 56 bytes. RA is
        /// only loaded; the return itself happens when the C# method returns.
        /// </summary>
        private static void RestoreFrame(CpuContext c, PSMemory mem)
        {
            // lw          $ra, 0x30($sp)
            c.RA = mem.ReadU32(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA);
            // lw          $s7, 0x2C($sp)
            c.S7 = mem.ReadU32(c.SP + 44u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 44u, c.S7);
            // lw          $s6, 0x28($sp)
            c.S6 = mem.ReadU32(c.SP + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 40u, c.S6);
            // lw          $s5, 0x24($sp)
            c.S5 = mem.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 36u, c.S5);
            // lw          $s4, 0x20($sp)
            c.S4 = mem.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            // lw          $s3, 0x1C($sp)
            c.S3 = mem.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            // lw          $s2, 0x18($sp)
            c.S2 = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            // lw          $s1, 0x14($sp)
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // lw          $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // addiu       $sp, $sp, 0x38
            uint oldSP = c.SP;
            // SP moves only after all loads, because each load is addressed from the old SP.
            c.SP = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)56, c.SP, oldSP);
        }
    }
}
