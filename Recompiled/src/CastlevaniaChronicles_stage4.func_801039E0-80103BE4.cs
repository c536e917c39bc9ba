using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        //! address: 0x801039E0
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801039E0(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory.
            PSMemory p = (PSMemory)m;
            // 0x801039E0: lbu         $v1, 0x3($s2)
            c.V1 = p.ReadU8(c.S2 + 3u);
            // Register numbers passed to PgxpCpu follow the CPU numbering (2 = V0, 3 = V1, 16 =
            // S0). A byte load has no tracked precision, so the destination's tracking is dropped.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // 0x801039E4: addiu       $v0, $zero, 0x1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 0x801039E8: bne         $v1, $v0, L_80103BE0
            if (c.V1 != c.V0)
            {
                // 0x801039EC: nop
                // 0x801039F0: j           0x80103BE0
                // 0x801039F4: nop
                func_80103BE0(c, m);
                return;
            }
            // 0x801039F8: nop
            // 0x801039FC: lbu         $v0, 0x0($s2)
            c.V0 = p.ReadU8(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // 0x80103A00: addiu       $v1, $v0, -0x10
            c.V1 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, c.V0);
            // 0x80103A04: sltiu       $v0, $v1, 0x58
            c.V0 = (c.V1 < 88u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 88, c.V0, c.V1);
            // 0x80103A08: beq         $v0, $zero, L_80103BE0
            if (c.V0 == 0u)
            {
                // 0x80103A0C: sll         $v0, $v1, 2
                c.V0 = c.V1 << 2;
                // This shift sits in the branch delay slot, so it runs on the skip path too.
                // Keeping it leaves V0 as the CPU would have it.
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
                // 0x80103A10: j           0x80103BE0
                // 0x80103A14: nop
                func_80103BE0(c, m);
                return;
            }
            // 0x80103A18: sll         $v0, $v1, 2
            c.V0 = c.V1 << 2;
            // Each jump-table entry is 4 bytes. For example, type 20 gives index 4 and offset 16,
            // so the address is read from S4 + 16.
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, c.V1);
            // 0x80103A1C: addu        $v0, $v0, $s4
            c.V0 = c.V0 + c.S4;
            // c.V0 - c.S4 recovers the pre-add value for tracking, because V0 was already
            // overwritten.
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, c.V0 - c.S4, c.S4);
            // 0x80103A20: lw          $v0, 0x0($v0)
            uint address = c.V0;
            c.V0 = p.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            // The dispatched handler must carry the loop on itself. Nothing here advances S2, S3
            // or S0 after the call.
            Dispatcher.Call(c, m, c.V0);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103B9C_stage4(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // 0x80103BA0: addu        $a1, $s0, $zero
            c.A1 = c.S0;
            // A1 is set before the call because it fills the jal delay slot. The callee receives
            // S0 as its second argument.
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // 0x80103B9C: jal         0x8010D880
            c.RA = 0x80103BA4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010D880(c, m);
            // 0x80103BA4: addiu       $s2, $s2, 0xB4
            c.S2 = c.S2 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, c.S2 - 180u);
            // 0x80103BA8: addiu       $s3, $s3, 0x1
            c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, c.S3 - 1u);
            // 0x80103BAC: slti        $v0, $s3, 0x54
            c.V0 = ((int)c.S3 < 84) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, c.S3);
            // 0x80103BB0: bne         $v0, $zero, L_801039E0
            if (c.V0 != 0u)
            {
                // 0x80103BB4: addiu       $s0, $s0, 0xB4
                c.S0 = c.S0 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, c.S0 - 180u);
                func_801039E0(c, m);
                return;
            }
            // S0 advances on the exit path as well, since this add fills the branch delay slot.
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, c.S0 - 180u);
            // The epilogue reloads RA and S4..S0 from the 40-byte frame before SP is released.
            // Popping SP first would read the wrong slots.
            c.RA = p.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = p.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = p.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // Control returns through the C# return, not by jumping to RA. RA is only reloaded to
            // keep register state exact.
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, c.SP - 40u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103BE0(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // 0x80103BE0: addiu       $s2, $s2, 0xB4
            c.S2 = c.S2 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 180, c.S2, c.S2 - 180u);
            // 0x80103BE4: addiu       $s3, $s3, 0x1
            c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, c.S3 - 1u);
            // 0x80103BE8: slti        $v0, $s3, 0x54
            c.V0 = ((int)c.S3 < 84) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, c.S3);
            // 0x80103BEC: bne         $v0, $zero, L_801039E0
            if (c.V0 != 0u)
            {
                // 0x80103BF0: addiu       $s0, $s0, 0xB4
                c.S0 = c.S0 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, c.S0 - 180u);
                // 0x80103BF4: j           0x801039E0
                // 0x80103BF8: nop
                func_801039E0(c, m);
                return;
            }
            // 0x80103BFC: addiu       $s0, $s0, 0xB4
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, c.S0 - 180u);
            // 0x80103C00: lw          $ra, 0x24($sp)
            c.RA = p.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            // 0x80103C04: lw          $s4, 0x20($sp)
            c.S4 = p.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            // 0x80103C08: lw          $s3, 0x1C($sp)
            c.S3 = p.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            // 0x80103C0C: lw          $s2, 0x18($sp)
            c.S2 = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            // 0x80103C10: lw          $s1, 0x14($sp)
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // 0x80103C14: lw          $s0, 0x10($sp)
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // 0x80103C18: jr          $ra
            // 0x80103C1C: addiu       $sp, $sp, 0x28
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, c.SP - 40u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103BE4(CpuContext c, IMemory m)
        {
            PSMemory p = (PSMemory)m;
            // 0x80103BE4: addiu       $s3, $s3, 0x1
            c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, c.S3 - 1u);
            // 0x80103BE8: slti        $v0, $s3, 0x54
            c.V0 = ((int)c.S3 < 84) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, c.S3);
            // 0x80103BEC: bne         $v0, $zero, L_801039E0
            if (c.V0 != 0u)
            {
                // 0x80103BF0: addiu       $s0, $s0, 0xB4
                c.S0 = c.S0 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, c.S0 - 180u);
                // 0x80103BF4: j           0x801039E0
                // 0x80103BF8: nop
                func_801039E0(c, m);
                return;
            }
            // 0x80103BFC: addiu       $s0, $s0, 0xB4
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 180, c.S0, c.S0 - 180u);
            // 0x80103C00: lw          $ra, 0x24($sp)
            c.RA = p.ReadU32(c.SP + 36u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            // 0x80103C04: lw          $s4, 0x20($sp)
            c.S4 = p.ReadU32(c.SP + 32u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            // 0x80103C08: lw          $s3, 0x1C($sp)
            c.S3 = p.ReadU32(c.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            // 0x80103C0C: lw          $s2, 0x18($sp)
            c.S2 = p.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            // 0x80103C10: lw          $s1, 0x14($sp)
            c.S1 = p.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            // 0x80103C14: lw          $s0, 0x10($sp)
            c.S0 = p.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            // 0x80103C18: jr          $ra
            // 0x80103C1C: addiu       $sp, $sp, 0x28
            c.SP = c.SP + 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, c.SP - 40u);
        }
    }
}
