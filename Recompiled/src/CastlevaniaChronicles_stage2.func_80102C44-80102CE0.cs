/*
 * Three routines work on one guest record, reached through A0 or S0, and on the guest stack
 * through c.SP, with results left in CpuContext registers and PSMemory. func_80102CB0_stage2 fills
 * in starting fields: the byte at +2, the byte at +3, the halfwords from +0x12 to +0x18 and a
 * counter at +0x56. func_80102CE0 later tests the byte at +2 and bumps that counter, and it
 * updates the words at +0x58 and +0x5C. func_80102C44_stage2 passes those same two words to a call
 * into the main module. It then makes a pair of calls that read stack words filled by that call.
 * Each guarded PgxpCpu call repeats the register or memory step above it for PGXP tracking, using
 * standard MIPS register numbers (2 = V0, 4 = A0, 16 = S0, 29 = SP, 31 = RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        /// <summary>
        /// Sets up no frame of its own, yet at exit reads RA and S0 from SP+0x2C and SP+0x28 and
        /// pops 48 bytes. It must therefore run inside a 48-byte frame that already holds those
        /// saved values. On entry V0 picks the path and S0 points at the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102C44_stage2(CpuContext c, IMemory m) {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            PSMemory memory = (PSMemory)m;
            //  func_80102C44_stage2:
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            //  li          $v1, 0xFFFFFFFF
            c.V1 = 4294967295U;
            // V1 is 0xFFFFFFFF, so the branch below tests V0 for -1 as a full 32-bit match.
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            //  beq         $v0, $v1, L_80102CA8
            if (c.V0 == c.V1) {
                //  addiu       $a3, $sp, 0x24
                c.A3 = c.SP + 36;
                // On the V0 == -1 path only A3 is set, in the branch delay slot. A0 still holds
                // the record pointer copied from S0, and control goes straight to the epilogue.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 36, c.A3, c.SP);
            } else {
                //  addiu       $a3, $sp, 0x24
                c.A3 = c.SP + 36;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 36, c.A3, c.SP);
                //  addiu       $a2, $sp, 0x20
                c.A2 = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 32, c.A2, c.SP);
                //  lw          $a0, 0x58($s0)
                c.A0 = memory.ReadU32(0X00000058 + c.S0);
                // The call receives the record's words at +0x58 and +0x5C in A0 and A1. It also
                // receives the stack addresses SP+0x20 and SP+0x24 in A2 and A3, and the loop
                // below reads those same two stack words.
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, 0X00000058 + c.S0, c.A0);
                //  lw          $a1, 0x5C($s0)
                c.A1 = memory.ReadU32(0X0000005C + c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, 0X0000005C + c.S0, c.A1);
                //  move        $s0, $zero
                c.S0 = 0U;
                // S0 is reused as the loop counter once its pointer has been read. Its caller's
                // value comes back from SP+0x28 in the epilogue.
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                //  jal         func_80028638
                c.RA = 2148543592U;
                // RA gets the guest address just past the jal's delay slot, which is what the real
                // call would have left for the callee.
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                //  addiu       $a0, $sp, 0x10
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                // Runs exactly twice: S0 goes 0 to 1 to 2, and the signed test S0 < 2 fails on the
                // second pass.
                while (true) {
                    // Polling at the head of each pass lets pending interrupts be serviced while
                    // the loop is running.
                    Interrupts.Poll(c, m);
                    // A3 is set again on every pass because the call below is free to overwrite
                    // argument registers.
                    c.A3 = 15U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    c.A1 = memory.ReadU32(0X00000020 + c.SP);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, 0X00000020 + c.SP, c.A1);
                    c.A2 = memory.ReadU32(0X00000024 + c.SP);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, 0X00000024 + c.SP, c.A2);
                    uint oldA1 = c.A1;
                    // The arguments are the stack words minus 8 and minus 24. The word at SP+0x20
                    // grows by 16 after each call. For example, with 100 there, the first call
                    // gets A1 = 92 and the second gets 108, while A2 stays the SP+0x24 word minus
                    // 24 both times.
                    c.A1 = c.A1 - 8U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -8, c.A1, oldA1);
                    uint oldA2 = c.A2;
                    c.A2 = c.A2 - 24U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, -24, c.A2, oldA2);
                    //  jal         func_80011E9C
                    c.RA = 2148543620U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80011E9C(c, m);
                    //  lw          $v0, 0x20($sp)
                    c.V0 = memory.ReadU32(0X00000020 + c.SP);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, 0X00000020 + c.SP, c.V0);
                    //  addiu       $s0, $s0, 0x1
                    uint oldS0 = c.S0;
                    c.S0 = c.S0 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, oldS0);
                    //  addiu       $v0, $v0, 0x10
                    uint oldV0 = c.V0;
                    c.V0 = c.V0 + 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, oldV0);
                    //  sw          $v0, 0x20($sp)
                    memory.WriteU32(0X00000020 + c.SP, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, 0X00000020 + c.SP, c.V0);
                    //  slti        $v0, $s0, 0x2
                    c.V0 = (int)c.S0 < 2 ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 2, c.V0, c.S0);
                    //  bnez        $v0, L_80102CD8
                    if (c.V0 == 0U) {
                        // Leaving here skips the A0 reload at the loop's end. The reload after the
                        // loop puts A0 = SP+16 in place for the epilogue path instead.
                        break;
                    }
                    //  addiu       $a0, $sp, 0x10
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                }
                //  addiu       $a0, $sp, 0x10
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            //  lw          $ra, 0x2C($sp)
            c.RA = memory.ReadU32(0X0000002C + c.SP);
            // Both paths join here. RA and S0 come from the frame slots, and SP is raised by 48 to
            // drop the frame.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, 0X0000002C + c.SP, c.RA);
            //  lw          $s0, 0x28($sp)
            c.S0 = memory.ReadU32(0X00000028 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, 0X00000028 + c.SP, c.S0);
            //  jr          $ra
            //  addiu       $sp, $sp, 0x30
            uint oldSp = c.SP;
            c.SP = c.SP + 48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, oldSp);
            return;
        }

        /// <summary>
        /// Leaf routine with no frame and no calls: it writes fixed starting values into the record
        /// at A0. Only A0 and V0 are touched in the register file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102CB0_stage2(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            //  func_80102CB0_stage2:
            //  li          $v0, 0xFFFFFFF8
            c.V0 = 4294967288U;
            // 0xFFFFFFF8 is -8. The halfword stores below keep only its low 16 bits, 0xFFF8, which
            // reads back as -8 when sign-extended.
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            //  sh          $v0, 0x12($a0)
            memory.WriteU16(0X00000012 + c.A0, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, 0X00000012 + c.A0, c.V0);
            //  sh          $v0, 0x14($a0)
            memory.WriteU16(0X00000014 + c.A0, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, 0X00000014 + c.A0, c.V0);
            //  li          $v0, 0x10
            c.V0 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            //  sh          $v0, 0x16($a0)
            memory.WriteU16(0X00000016 + c.A0, (ushort)c.V0);
            // The halfwords at +0x16 and +0x18 get 16, after +0x12 and +0x14 got -8.
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, 0X00000016 + c.A0, c.V0);
            //  sh          $v0, 0x18($a0)
            memory.WriteU16(0X00000018 + c.A0, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, 0X00000018 + c.A0, c.V0);
            //  li          $v0, 0x3
            c.V0 = 3U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            //  sb          $v0, 0x3($a0)
            memory.WriteU8(0X00000003 + c.A0, (byte)c.V0);
            // Byte stores have no dedicated PGXP step, so the tracker is told that the shadow
            // state at that address is invalidated.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(0X00000003 + c.A0, c.V0);
            //  li          $v0, 0x1
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            //  sb          $v0, 0x2($a0)
            memory.WriteU8(0X00000002 + c.A0, (byte)c.V0);
            // A nonzero byte at +2 sends func_80102CE0 down its branch that moves the +0x58 word
            // and counts in +0x56. A zero byte sends it down the branch that calls func_80027EDC.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(0X00000002 + c.A0, c.V0);
            //  sh          $zero, 0x56($a0)
            memory.WriteU16(0X00000056 + c.A0, (ushort)0);
            // Clears the 16-bit counter that func_80102CE0 increments.
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, 0X00000056 + c.A0, 0U);
            //  jr          $ra
            //  nop

            return;
        }

        /// <summary>
        /// Takes the record pointer in A0 and keeps it in S0 for the whole body. The guest halfword
        /// at 0x80060000 - 28088 is read as a signed reference value. If the +0x58 word divided by
        /// 256 is more than that value plus 384, the routine only saves and restores registers.
        /// Otherwise it adds a guest word to +0x5C and then branches on the byte at +2. Frame: 32
        /// bytes, with S0, S1 and RA saved at +0x10, +0x14 and +0x18.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102CE0(CpuContext c, IMemory m) {
            PSMemory memory = (PSMemory)m;
            //  func_80102CE0:
            //  addiu       $sp, $sp, 0xFFE0
            uint oldSpEntry = c.SP;
            c.SP = c.SP - 32;
            // S0 and S1 are saved because the body overwrites them. RA is saved because the body
            // makes calls.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, oldSpEntry);
            //  sw          $s0, 0x10($sp)
            memory.WriteU32(0X00000010 + c.SP, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, 0X00000010 + c.SP, c.S0);
            //  move        $s0, $a0
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            //  sw          $ra, 0x18($sp)
            memory.WriteU32(0X00000018 + c.SP, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, 0X00000018 + c.SP, c.RA);
            //  sw          $s1, 0x14($sp)
            memory.WriteU32(0X00000014 + c.SP, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, 0X00000014 + c.SP, c.S1);
            //  lw          $v1, 0x58($s0)
            c.V1 = memory.ReadU32(0X00000058 + c.S0);
            // The +0x58 word is treated as signed fixed point with 8 fractional bits, as the
            // add-255-then-shift steps show.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, 0X00000058 + c.S0, c.V1);
            //  bgez        $v1, L_80102D2C
            if ((int)c.V1 >= 0) {
                //  lui         $s1, (0x80070158 >> 16)
                c.S1 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            } else {
                //  lui         $s1, (0x80070158 >> 16)
                c.S1 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                //  addiu       $v1, $v1, 0xFF
                uint oldV1Round = c.V1;
                // The 255 bias makes the arithmetic shift below round toward zero, as signed
                // division by 256 does. For example, -1 becomes 254, then 0; -256 becomes -1,
                // which stays -1 after the shift.
                c.V1 = c.V1 + 255U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, oldV1Round);
            }
            // S1 holds 0x80060000 from here to the epilogue. A MIPS callee preserves s-registers,
            // so the later reads at S1 - 28088 rely on it surviving the calls.
            c.V0 = (uint)(short)memory.ReadU16(c.S1 - 28088);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 28088, c.V0);
            //  sra         $v1, $v1, 8
            uint oldV1Shift = c.V1;
            c.V1 = (uint)((int)c.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, oldV1Shift);
            //  addiu       $v0, $v0, 0x180
            uint oldV0Add = c.V0;
            c.V0 = c.V0 + 384U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 384, c.V0, oldV0Add);
            //  slt         $v0, $v0, $v1
            uint left = c.V0;
            uint right = c.V1;
            // If the reference halfword plus 384 is less than the scaled position, everything else
            // is skipped. For example, with the halfword at 100 and +0x58 = 0x20000: 512 > 484, so
            // the routine returns at once.
            c.V0 = (int)left < (int)right ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, left, right);
            if (c.V0 != 0U) {
                //  lui         $v0, (0x8006D0DC >> 16)
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                //  lui         $v0, (0x8006D0DC >> 16)
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                //  lw          $v1, 0x5C($s0)
                c.V1 = memory.ReadU32(0X0000005C + c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, 0X0000005C + c.S0, c.V1);
                // This word sits 4 bytes after the reference halfword read at S1 - 28088. It is
                // added to the record's +0x5C word.
                uint address1 = c.V0 - 28084;
                c.V0 = memory.ReadU32(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                //  nop
                
                //  addu        $v1, $v1, $v0
                uint addLeft = c.V1;
                uint addRight = c.V0;
                c.V1 = addLeft + addRight;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, addLeft, addRight);
                //  lui         $v0, (0x10000 >> 16)
                c.V0 = 65536U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                //  slt         $v0, $v0, $v1
                uint limit = c.V0;
                uint position = c.V1;
                // The store happens on both paths. The signed test 0x10000 < new value adds a call
                // to func_80029498. For example, 0xFF00 plus 0x200 gives 0x10100, so the call is
                // made.
                c.V0 = (int)limit < (int)position ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, limit, position);
                if (c.V0 == 0U) {
                    //  sw          $v1, 0x5C($s0)
                    memory.WriteU32(0X0000005C + c.S0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, 0X0000005C + c.S0, c.V1);
                } else {
                    //  sw          $v1, 0x5C($s0)
                    memory.WriteU32(0X0000005C + c.S0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, 0X0000005C + c.S0, c.V1);
                    //  move        $a0, $s0
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    //  jal         func_80029498
                    c.RA = 2148543816U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029498(c, m);
                }
                //  lbu         $v0, 0x2($s0)
                c.V0 = memory.ReadU8(0X00000002 + c.S0);
                // The byte load has no dedicated PGXP step, so V0's shadow entry is invalidated.
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0U) {
                    //  lui         $v0, (0x8006D0DC >> 16)
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address2 = c.V0 - 27876;
                    // ReadU16 zero-extends here; since only a test against zero follows, sign does
                    // not matter. A nonzero halfword skips the whole inner block.
                    c.V0 = memory.ReadU16(address2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                    //  nop
                    
                    if (c.V0 == 0U) {
                        //  lw          $v1, 0x58($s0)
                        c.V1 = memory.ReadU32(0X00000058 + c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, 0X00000058 + c.S0, c.V1);
                        //  addiu       $v0, $v1, 0xFE00
                        c.V0 = c.V1 - 512U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -512, c.V0, c.V1);
                        if ((int)c.V0 >= 0) {
                            //  sw          $v0, 0x58($s0)
                            memory.WriteU32(0X00000058 + c.S0, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, 0X00000058 + c.S0, c.V0);
                        } else {
                            //  sw          $v0, 0x58($s0)
                            memory.WriteU32(0X00000058 + c.S0, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, 0X00000058 + c.S0, c.V0);
                            //  addiu       $v0, $v1, 0xFEFF
                            c.V0 = c.V1 - 257U;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -257, c.V0, c.V1);
                        }
                        c.V1 = (uint)(short)memory.ReadU16(c.S1 - 28088);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 28088, c.V1);
                        //  sra         $v0, $v0, 8
                        uint oldV0Shift = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, oldV0Shift);
                        //  subu        $v0, $v0, $v1
                        uint subLeft = c.V0;
                        uint subRight = c.V1;
                        c.V0 = subLeft - subRight;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, subLeft, subRight);
                        //  slti        $v0, $v0, -0x10
                        uint difference = c.V0;
                        // If the scaled new position minus the reference halfword is below -16,
                        // func_80029498 is called. For example, a position of 0 with the halfword
                        // at 20 gives -20, so the call is made.
                        c.V0 = (int)c.V0 < -16 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, -16, c.V0, difference);
                        if (c.V0 != 0U) {
                            //  move        $a0, $s0
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            //  jal         func_80029498
                            c.RA = 2148543936U;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80029498(c, m);
                        }
                        //  lhu         $v0, 0x56($s0)
                        c.V0 = memory.ReadU16(0X00000056 + c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, 0X00000056 + c.S0, c.V0);
                        //  addiu       $v0, $v0, 0x1
                        uint oldCounter = c.V0;
                        // The counter is stored as 16 bits, so 0xFFFF plus 1 wraps back to 0. It
                        // advances only when the byte at +2 is set and the halfword at 0x80060000
                        // - 27876 is zero.
                        c.V0 = c.V0 + 1U;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, oldCounter);
                        //  sh          $v0, 0x56($s0)
                        memory.WriteU16(0X00000056 + c.S0, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, 0X00000056 + c.S0, c.V0);
                    }
                } else {
                    //  lui         $v0, (0x8006D0DC >> 16)
                    c.V0 = 2147876864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    //  lw          $a1, 0x58($s0)
                    c.A1 = memory.ReadU32(0X00000058 + c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, 0X00000058 + c.S0, c.A1);
                    //  lw          $a2, 0x5C($s0)
                    c.A2 = memory.ReadU32(0X0000005C + c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, 0X0000005C + c.S0, c.A2);
                    //  move        $a0, $s0
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    //  jal         func_80027EDC
                    c.RA = 2148543848U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // With the byte at +2 clear, the record, its +0x58 word and its +0x5C word go
                    // to func_80027EDC, then the record alone goes to func_80029498.
                    CastlevaniaChronicles_main.func_80027EDC(c, m);
                    //  move        $a0, $s0
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    //  jal         func_80029498
                    c.RA = 2148543856U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029498(c, m);
                }
            }
            //  lw          $ra, 0x18($sp)
            c.RA = memory.ReadU32(0X00000018 + c.SP);
            // Every path ends here. RA, S1 and S0 are restored from the slots saved at entry, and
            // the 32-byte frame is released.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, 0X00000018 + c.SP, c.RA);
            //  lw          $s1, 0x14($sp)
            c.S1 = memory.ReadU32(0X00000014 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, 0X00000014 + c.SP, c.S1);
            //  lw          $s0, 0x10($sp)
            c.S0 = memory.ReadU32(0X00000010 + c.SP);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, 0X00000010 + c.SP, c.S0);
            //  jr          $ra
            //  addiu       $sp, $sp, 0x20
            uint oldSp = c.SP;
            c.SP = c.SP + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, oldSp);
            return;
        }
    }
}
