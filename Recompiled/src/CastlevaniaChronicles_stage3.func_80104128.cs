/*
 * Runs one tick of a state machine for the object whose guest-memory address arrives in A0, inside
 * a 40-byte stack frame that saves S0 and RA and restores them on exit. While byte 4 is zero it
 * waits for the object's position word at 0x68 to leave a window around a global 16-bit value, and
 * then arms the object by filling its fields. Once armed, it either finishes the object with two
 * calls when byte 2 is zero, or ticks countdowns that move byte 5 between phases 0 and 1. Phase 1
 * walks six byte pairs copied onto the stack. After each register or memory write, a matching
 * PgxpCpu call runs when Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// c is the guest register file and m the guest memory. Results come back only through writes
    /// to c and to memory, since the method returns nothing. m must be a PSMemory, because the cast
    /// below throws InvalidCastException for any other IMemory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104128(CpuContext c, IMemory m)
    {

        var mem = (PSMemory)m;
        // prev keeps a register's value from before an update, and lhs/rhs keep both operands. The
        // Pgxp calls then get the true inputs even when the destination register is also a source,
        // as in addiu $sp,$sp or subu $a1,$a1,$v0.
        uint prev, lhs, rhs;

        // addiu $sp, $sp, -0x28
        prev = c.SP;
        // The frame is 40 bytes. SP+16..SP+27 holds the 12-byte table copy, SP+32 holds the
        // caller's S0 and SP+36 holds RA. All three are used until the epilogue puts SP back up by
        // the same 40.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, prev);

        // sw $s0, 0x20 ($sp)
        mem.WriteU32(c.SP + 32u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);

        // or $s0, $a0, $zero
        c.S0 = c.A0;
        // From here on S0 is the object base for every field access, including those made after
        // the calls below. Those reads rely on the callees leaving S0 unchanged.
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);

        // lui $v0, 0x8010
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

        // sw $ra, 0x24 ($sp)
        mem.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);

        // addiu $t3, $v0, 0x328
        prev = c.V0;
        // T3 = 0x80100328 is the source of the 12 bytes copied onto the stack below. Only the copy
        // is read later, never T3 itself.
        c.T3 = c.V0 + 808u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)808, c.T3, prev);

        // lwl $t0, 0x3 ($t3)
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
        // Each lwl/lwr pair loads the four bytes at T3, T3+4 or T3+8 whatever their alignment.
        // Each half merges its bytes into the register's old value, which is why the current
        // T0/T1/T2 is passed in. Because these partial loads are not tracked, Pgxp just
        // invalidates the register.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

        // lwr $t0, 0x0 ($t3)
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);

        // lwl $t1, 0x7 ($t3)
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);

        // lwr $t1, 0x4 ($t3)
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);

        // lwl $t2, 0xb ($t3)
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);

        // lwr $t2, 0x8 ($t3)
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);

        // swl $t0, 0x13 ($sp)
        mem.WriteWordLeft(c.SP + 19u, c.T0);
        // The matching swl/swr pairs write T0, T1 and T2 to SP+16, SP+20 and SP+24 byte for byte.
        // This gives six two-byte entries that the phase-1 code later indexes with word 0x7C times
        // 2.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);

        // swr $t0, 0x10 ($sp)
        mem.WriteWordRight(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);

        // swl $t1, 0x17 ($sp)
        mem.WriteWordLeft(c.SP + 23u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.T1);

        // swr $t1, 0x14 ($sp)
        mem.WriteWordRight(c.SP + 20u, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.T1);

        // swl $t2, 0x1b ($sp)
        mem.WriteWordLeft(c.SP + 27u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.T2);

        // swr $t2, 0x18 ($sp)
        mem.WriteWordRight(c.SP + 24u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.T2);

        // lbu $v0, 0x4 ($s0)
        c.V0 = mem.ReadU8(c.S0 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

        // Byte 4 picks the mode. Zero means the object is not yet armed and is checked against the
        // window below. Any other value means it is running and takes the else branch.
        if (c.V0 == 0u)
        {
            // lw $v1, 0x68 ($s0)
            c.V1 = mem.ReadU32(c.S0 + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 104u, c.V1);

            // or $a0, $v1, $zero
            c.A0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);

            // Word 0x68 becomes a whole number by adding 255 when it is negative and then shifting
            // right 8. That is signed division by 256 rounded toward zero. For example, 600 gives
            // 2, and -300 gives (-45)>>8 = -1 rather than the floor value -2.
            if ((int)c.V1 < 0)
            {
                // addiu $a0, $v1, 0xff
                prev = c.V1;
                c.A0 = c.V1 + 255u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)255, c.A0, prev);
            }

            // lui $v0, 0x8007
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // lh $a1, -0x6db8 ($v0)
            c.A1 = (uint)(short)mem.ReadU16(c.V0 - 28088u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 - 28088u, c.A1);

            // sra $a0, $a0, 8
            prev = c.A0;
            // A0 is now the rounded position. A1 holds the sign-extended 16-bit value read from
            // 0x80069248, which both bounds of the window are built on.
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, prev);

            // addiu $v0, $a1, -0x40
            prev = c.A1;
            c.V0 = c.A1 - 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-64), c.V0, prev);

            // slt $v0, $a0, $v0
            lhs = c.A0;
            rhs = c.V0;
            // This is the first bound test, taken when position < A1-64 as signed numbers. With
            // A1=100 it fires for positions 35 and below.
            c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, lhs, rhs);

            bool inRange = c.V0 != 0u;

            // addiu $v0, $zero, 0x1
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // V0 is set to 1 between the test and the branch, so whichever way the tests come out,
            // the byte-4 store below writes 1. The upper bound is only checked when the lower test
            // failed.
            if (!inRange)
            {
                // addiu $v0, $a1, 0x140
                prev = c.A1;
                c.V0 = c.A1 + 320u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)320, c.V0, prev);

                // slt $v0, $v0, $a0
                lhs = c.V0;
                rhs = c.A0;
                // This is the second bound test, taken when A1+320 < position. So inRange ends up
                // true when the position lies outside [A1-64, A1+320]. For A1=100 that is anything
                // below 36 or above 420. For a position of 200, both tests fail and the object
                // stays unarmed.
                c.V0 = ((int)lhs < (int)rhs) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs, rhs);

                inRange = c.V0 != 0u;

                // addiu $v0, $zero, 0x1
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }

            // Arming: byte 4 becomes 1 so the next tick takes the running branch, byte 3 is set to
            // 3, and byte 2 to 20. Bytes 5 (phase) and 11 are cleared so the running branch starts
            // in phase 0 with no pending call.
            if (inRange)
            {
                // sb $v0, 0x4 ($s0)
                mem.WriteU8(c.S0 + 4u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, c.V0);

                // addiu $v0, $zero, 0x3
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // sb $v0, 0x3 ($s0)
                mem.WriteU8(c.S0 + 3u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);

                // addiu $v0, $zero, 0x14
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // addiu $a1, $zero, 0x1
                c.A1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

                // lui $v1, 0x8011
                c.V1 = 2148597760u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);

                // sb $v0, 0x2 ($s0)
                mem.WriteU8(c.S0 + 2u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);

                // lui $v0, 0x8007
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                // sb $zero, 0x5 ($s0)
                mem.WriteU8(c.S0 + 5u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, 0u);

                // sb $zero, 0xb ($s0)
                mem.WriteU8(c.S0 + 11u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, 0u);

                // lbu $v0, -0x6d14 ($v0)
                c.V0 = mem.ReadU8(c.V0 - 27924u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                // lbu $a0, 0x8 ($s0)
                c.A0 = mem.ReadU8(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

                // addiu $v1, $v1, 0x26d4
                prev = c.V1;
                // V1 = 0x801126D4 is the base of a byte table. It is indexed by the global byte
                // read from 0x800692EC into V0. The addu and lbu below fetch entry[global byte],
                // with no bounds check on the index.
                c.V1 = c.V1 + 9940u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)9940, c.V1, prev);

                // sw $zero, 0x60 ($s0)
                mem.WriteU32(c.S0 + 96u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96u, 0u);

                // sw $zero, 0x64 ($s0)
                mem.WriteU32(c.S0 + 100u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100u, 0u);

                // sh $a1, 0x56 ($s0)
                mem.WriteU16(c.S0 + 86u, (ushort)c.A1);
                // Halfword 0x56 is the phase-0 countdown. Setting it to 1 means the next phase-0
                // tick decrements it to 0, and the tick after that starts the proximity check.
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S0 + 86u, c.A1);

                // addu $v0, $v0, $v1
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);

                // lbu $v1, 0x0 ($v0)
                c.V1 = mem.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

                // addiu $v0, $zero, 0x8
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // sw $zero, 0x7c ($s0)
                mem.WriteU32(c.S0 + 124u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124u, 0u);

                // sw $v0, 0x80 ($s0)
                mem.WriteU32(c.S0 + 128u, c.V0);
                // Word 0x7C is the step index (0..5) and word 0x80 the frame countdown for phase
                // 1. They start at 0 and 8, though phase 0 rewrites them before phase 1 runs. Byte
                // 0x10 gets A1, which is 1.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128u, c.V0);

                // sb $a1, 0x10 ($s0)
                mem.WriteU8(c.S0 + 16u, (byte)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 16u, c.A1);

                // sw $v1, 0x74 ($s0)
                mem.WriteU32(c.S0 + 116u, c.V1);
                // The table byte goes to both 0x74 and 0x78. 0x78 is the working count that phase
                // 1 decrements. 0x74 keeps the starting value, so 0x78 can be reloaded when it
                // drops below zero.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116u, c.V1);

                // sw $v1, 0x78 ($s0)
                mem.WriteU32(c.S0 + 120u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 120u, c.V1);

                // Byte 8 is read here and again in the running branch. Here it picks halfword
                // 0x12: -4 when set, -12 when clear. Byte 6 records which case was taken (1 or 0).
                // Halfwords 0x14, 0x16 and 0x18 get -24, 18 and 38 either way.
                if (c.A0 != 0u)
                {
                    // addiu $v0, $zero, -0x4
                    c.V0 = 4294967292u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sh $v0, 0x12 ($s0)
                    mem.WriteU16(c.S0 + 18u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18u, c.V0);

                    // addiu $v0, $zero, -0x18
                    c.V0 = 4294967272u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sh $v0, 0x14 ($s0)
                    mem.WriteU16(c.S0 + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20u, c.V0);

                    // addiu $v0, $zero, 0x12
                    c.V0 = 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sh $v0, 0x16 ($s0)
                    mem.WriteU16(c.S0 + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22u, c.V0);

                    // addiu $v0, $zero, 0x26
                    c.V0 = 38u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sb $a1, 0x6 ($s0)
                    mem.WriteU8(c.S0 + 6u, (byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, c.A1);

                    // sh $v0, 0x18 ($s0)
                    mem.WriteU16(c.S0 + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
                }
                else
                {
                    // addiu $v0, $zero, -0xc
                    c.V0 = 4294967284u;
                    // The (ushort) casts keep the low 16 bits, so -12 is stored as 0xFFF4 and -24
                    // as 0xFFE8. A signed 16-bit read of these fields gives the negative values
                    // back.
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sh $v0, 0x12 ($s0)
                    mem.WriteU16(c.S0 + 18u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 18u, c.V0);

                    // addiu $v0, $zero, -0x18
                    c.V0 = 4294967272u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sh $v0, 0x14 ($s0)
                    mem.WriteU16(c.S0 + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 20u, c.V0);

                    // addiu $v0, $zero, 0x12
                    c.V0 = 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sh $v0, 0x16 ($s0)
                    mem.WriteU16(c.S0 + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 22u, c.V0);

                    // addiu $v0, $zero, 0x26
                    c.V0 = 38u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sb $zero, 0x6 ($s0)
                    mem.WriteU8(c.S0 + 6u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6u, 0u);

                    // sh $v0, 0x18 ($s0)
                    mem.WriteU16(c.S0 + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
                }
            }
        }
        else
        {
            // lbu $v0, 0x2 ($s0)
            c.V0 = mem.ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

            // A running object whose byte 2 is zero is finished in this tick. It calls
            // func_80015C88 with A0=3, then func_80029658, then clears byte 4 so the next tick is
            // back in the unarmed window check.
            if (c.V0 == 0u)
            {
                // addiu $a0, $zero, 0x3
                c.A0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

                // jal 0x80015c88
                c.RA = 2148549260u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);

                // lbu $v0, 0x8 ($s0)
                c.V0 = mem.ReadU8(c.S0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                // addiu $a0, $zero, 0xf
                c.A0 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

                // Byte 8 is reloaded after the first call, since that call may have clobbered V0.
                // Both arms pass A0=15, A1 = word 0x58, A2 = word 0x5C and A3=1. The only
                // difference is the extra subtraction on A1 when byte 8 is zero.
                if (c.V0 != 0u)
                {
                    // lw $a1, 0x58 ($s0)
                    c.A1 = mem.ReadU32(c.S0 + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88u, c.A1);

                    // lw $a2, 0x5c ($s0)
                    c.A2 = mem.ReadU32(c.S0 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92u, c.A2);

                    // addiu $a3, $zero, 0x1
                    c.A3 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                }
                else
                {
                    // addiu $a3, $zero, 0x1
                    c.A3 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);

                    // lw $a1, 0x58 ($s0)
                    c.A1 = mem.ReadU32(c.S0 + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 88u, c.A1);

                    // lw $a2, 0x5c ($s0)
                    c.A2 = mem.ReadU32(c.S0 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0 + 92u, c.A2);

                    // addiu $a1, $a1, -0x600
                    prev = c.A1;
                    // 0x600 is 1536, which is 6 × 256. Since 0x58 is read in the same
                    // 8-bit-fraction form that the code below rounds with >>8, this moves A1 back
                    // by six whole units.
                    c.A1 = c.A1 - 1536u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-1536), c.A1, prev);
                }

                // jal 0x80029658
                c.RA = 2148549316u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80029658 receives the A0..A3 set up above. When it returns, byte 4 is
                // cleared, which ends the running state for this object.
                CastlevaniaChronicles_main.func_80029658(c, m);

                // sb $zero, 0x4 ($s0)
                mem.WriteU8(c.S0 + 4u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
            }
            else
            {
                // lbu $v0, 0xb ($s0)
                c.V0 = mem.ReadU8(c.S0 + 11u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                // Byte 11 is a one-shot request. When it is set, the code calls func_80016348 with
                // A0=18, loads byte 7 with 8 and clears byte 11, so the call happens on one tick
                // only. Arming also clears byte 11.
                if (c.V0 != 0u)
                {
                    // addiu $a0, $zero, 0x12
                    c.A0 = 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

                    // jal 0x80016348
                    c.RA = 2148549348u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80016348(c, m);

                    // addiu $v0, $zero, 0x8
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                    // sb $v0, 0x7 ($s0)
                    mem.WriteU8(c.S0 + 7u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 7u, c.V0);

                    // sb $zero, 0xb ($s0)
                    mem.WriteU8(c.S0 + 11u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 11u, 0u);
                }

                // lbu $v0, 0x7 ($s0)
                c.V0 = mem.ReadU8(c.S0 + 7u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                // The rest of the running branch is skipped while byte 7 is nonzero. Nothing in
                // this method decrements byte 7, so only another writer can reopen this path after
                // the 8 stored above.
                bool ready = c.V0 == 0u;

                // lui $v0, 0x8007
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                if (ready)
                {
                    // lh $v0, -0x6ce4 ($v0)
                    var address1 = c.V0 - 27876u;
                    // This halfword at 0x8006931C is used only in a zero test. Reading it unsigned
                    // therefore gives the same branch as a sign-extending load. Any nonzero value
                    // skips both phases for this tick.
                    c.V0 = mem.ReadU16(address1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);

                    if (c.V0 == 0u)
                    {
                        // lbu $v1, 0x5 ($s0)
                        c.V1 = mem.ReadU8(c.S0 + 5u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);

                        // addiu $v0, $zero, 0x1
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                        // Byte 5 is the phase. Phase 0 runs the 0x56 countdown and then a
                        // proximity test. Phase 1 is the else-if below, taken when byte 5 equals
                        // the 1 just put in V0. Any other value does nothing.
                        if (c.V1 == 0u)
                        {
                            // lh $v0, 0x56 ($s0)
                            c.V0 = mem.ReadU16(c.S0 + 86u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);

                            // expired is taken before the decrement. A nonzero 0x56 is stored back
                            // one lower, while zero is left as 0 and not wrapped to 0xFFFF. Thus a
                            // count of 74 needs 74 ticks before the proximity test runs, and then
                            // that test repeats on every tick until it passes.
                            bool expired = c.V0 == 0u;

                            // addiu $v0, $v0, -0x1
                            prev = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev);

                            if (!expired)
                            {
                                // sh $v0, 0x56 ($s0)
                                mem.WriteU16(c.S0 + 86u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                            }
                            else
                            {
                                // lbu $v0, 0x8 ($s0)
                                c.V0 = mem.ReadU8(c.S0 + 8u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                                bool flipped = c.V0 != 0u;

                                // lui $v0, 0x8007
                                c.V0 = 2147876864u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                                // Both arms load the object word 0x58 and the global word at
                                // 0x8006A808 and round each toward zero by 256. Byte 8 only
                                // decides which one is the minuend. With byte 8 set the object
                                // value comes first; otherwise the global value does.
                                if (flipped)
                                {
                                    // lw $v1, 0x58 ($s0)
                                    c.V1 = mem.ReadU32(c.S0 + 88u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88u, c.V1);

                                    if ((int)c.V1 < 0)
                                    {
                                        // addiu $v1, $v1, 0xff
                                        prev = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev);
                                    }

                                    // lw $v0, -0x57f8 ($v0)
                                    var address2 = c.V0 - 22520u;
                                    c.V0 = mem.ReadU32(address2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                                }
                                else
                                {
                                    // lw $v1, -0x57f8 ($v0)
                                    c.V1 = mem.ReadU32(c.V0 - 22520u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);

                                    if ((int)c.V1 < 0)
                                    {
                                        // addiu $v1, $v1, 0xff
                                        prev = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev);
                                    }

                                    // lw $v0, 0x58 ($s0)
                                    c.V0 = mem.ReadU32(c.S0 + 88u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                                }

                                // sra $v1, $v1, 8
                                prev = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);

                                if ((int)c.V0 < 0)
                                {
                                    // addiu $v0, $v0, 0xff
                                    prev = c.V0;
                                    c.V0 = c.V0 + 255u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
                                }

                                // sra $v0, $v0, 8
                                prev = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);

                                // addiu $v0, $v0, 0x18
                                prev = c.V0;
                                c.V0 = c.V0 + 24u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24, c.V0, prev);

                                // subu $a1, $v1, $v0
                                lhs = c.V1;
                                rhs = c.V0;
                                // A1 = first − (second + 24). For example, with byte 8 set, 0x58 =
                                // 0x6400 (100) and the global = 0x3200 (50), so A1 = 100 − 74 =
                                // 26.
                                c.A1 = lhs - rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, lhs, rhs);

                                // addiu $v0, $a1, -0x1
                                prev = c.A1;
                                c.V0 = c.A1 - 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, (short)(-1), c.V0, prev);

                                // sltiu $v0, $v0, 0x6f
                                prev = c.V0;
                                // Subtracting 1 and comparing unsigned against 111 accepts exactly
                                // 1 ≤ A1 ≤ 111. A1 = 0 becomes 0xFFFFFFFF and fails, and so does
                                // any negative A1. In the example, 26 − 1 = 25 passes.
                                c.V0 = (c.V0 < 111u) ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)111, c.V0, prev);

                                bool near = c.V0 != 0u;

                                // addiu $v1, $zero, 0x2
                                c.V1 = 2u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

                                // Passing the test moves to phase 1. The step index 0x7C is reset
                                // to 0, countdown 0x80 is set to 2 (from V1), and byte 5 is
                                // incremented from 0 to 1.
                                if (near)
                                {
                                    // lbu $v0, 0x5 ($s0)
                                    c.V0 = mem.ReadU8(c.S0 + 5u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                                    // sw $zero, 0x7c ($s0)
                                    mem.WriteU32(c.S0 + 124u, 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124u, 0u);

                                    // sw $v1, 0x80 ($s0)
                                    mem.WriteU32(c.S0 + 128u, c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 128u, c.V1);

                                    // addiu $v0, $v0, 0x1
                                    prev = c.V0;
                                    c.V0 = c.V0 + 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prev);

                                    // sb $v0, 0x5 ($s0)
                                    mem.WriteU8(c.S0 + 5u, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                                }
                            }
                        }
                        else if (c.V1 == c.V0)
                        {
                            // lw $v0, 0x80 ($s0)
                            c.V0 = mem.ReadU32(c.S0 + 128u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 128u, c.V0);

                            // firstStep is true when countdown 0x80 equals 1, meaning it reaches 0
                            // on this tick. Only then is step index 0x7C checked for 5 to run the
                            // action below. Other counts just fall through to the
                            // decrement-and-store with V0 = count − 1.
                            bool firstStep = c.V0 == c.V1;

                            // addiu $v0, $v0, -0x1
                            prev = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev);

                            if (firstStep)
                            {
                                // lw $v1, 0x7c ($s0)
                                c.V1 = mem.ReadU32(c.S0 + 124u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124u, c.V1);

                                // addiu $v0, $zero, 0x5
                                c.V0 = 5u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                                // The action runs on the last frame of step 5. It rebuilds the
                                // horizontal difference A1 exactly as phase 0 does, then corrects
                                // it with a vertical term from object word 0x5C and the global
                                // word at 0x8006A80C.
                                if (c.V1 == c.V0)
                                {
                                    // lbu $v0, 0x8 ($s0)
                                    c.V0 = mem.ReadU8(c.S0 + 8u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                                    bool flipped = c.V0 != 0u;

                                    // lui $v0, 0x8007
                                    c.V0 = 2147876864u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                                    if (flipped)
                                    {
                                        // lw $v1, 0x58 ($s0)
                                        c.V1 = mem.ReadU32(c.S0 + 88u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88u, c.V1);

                                        if ((int)c.V1 < 0)
                                        {
                                            // addiu $v1, $v1, 0xff
                                            prev = c.V1;
                                            c.V1 = c.V1 + 255u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev);
                                        }

                                        // lw $v0, -0x57f8 ($v0)
                                        var address3 = c.V0 - 22520u;
                                        c.V0 = mem.ReadU32(address3);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
                                    }
                                    else
                                    {
                                        // lw $v1, -0x57f8 ($v0)
                                        c.V1 = mem.ReadU32(c.V0 - 22520u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);

                                        if ((int)c.V1 < 0)
                                        {
                                            // addiu $v1, $v1, 0xff
                                            prev = c.V1;
                                            c.V1 = c.V1 + 255u;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev);
                                        }

                                        // lw $v0, 0x58 ($s0)
                                        c.V0 = mem.ReadU32(c.S0 + 88u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                                    }

                                    // sra $v1, $v1, 8
                                    prev = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, prev);

                                    if ((int)c.V0 < 0)
                                    {
                                        // addiu $v0, $v0, 0xff
                                        prev = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
                                    }

                                    // sra $v0, $v0, 8
                                    prev = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, prev);

                                    // addiu $v0, $v0, 0x18
                                    prev = c.V0;
                                    c.V0 = c.V0 + 24u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24, c.V0, prev);

                                    // subu $a1, $v1, $v0
                                    lhs = c.V1;
                                    rhs = c.V0;
                                    c.A1 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 3, 2, c.A1, lhs, rhs);

                                    // lui $v0, 0x8007
                                    c.V0 = 2147876864u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                                    // lw $v0, -0x57f4 ($v0)
                                    var address4 = c.V0 - 22516u;
                                    c.V0 = mem.ReadU32(address4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, c.V0);

                                    // Both vertical values are rounded toward zero by 256, like
                                    // the horizontal ones. A0 holds the global and V0 the object
                                    // value, which gives V0 = A0 − V0.
                                    if ((int)c.V0 < 0)
                                    {
                                        // addiu $v0, $v0, 0xff
                                        prev = c.V0;
                                        c.V0 = c.V0 + 255u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)255, c.V0, prev);
                                    }

                                    // lw $v1, 0x5c ($s0)
                                    c.V1 = mem.ReadU32(c.S0 + 92u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92u, c.V1);

                                    // sra $a0, $v0, 8
                                    prev = c.V0;
                                    c.A0 = (uint)((int)c.V0 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 8, c.A0, prev);

                                    if ((int)c.V1 < 0)
                                    {
                                        // addiu $v1, $v1, 0xff
                                        prev = c.V1;
                                        c.V1 = c.V1 + 255u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, prev);
                                    }

                                    // sra $v0, $v1, 8
                                    prev = c.V1;
                                    c.V0 = (uint)((int)c.V1 >> 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 8, c.V0, prev);

                                    // subu $v0, $a0, $v0
                                    lhs = c.A0;
                                    rhs = c.V0;
                                    c.V0 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, lhs, rhs);

                                    // addiu $v0, $v0, -0x1c
                                    prev = c.V0;
                                    c.V0 = c.V0 - 28u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-28), c.V0, prev);

                                    // sra $v0, $v0, 2
                                    prev = c.V0;
                                    // V0 = (vertical − 28) >> 2 is an arithmetic shift, so it
                                    // floors. For example, −3 becomes −1 and 9 becomes 2. This is
                                    // then subtracted from A1, so a vertical difference above 28
                                    // lowers A1 and one below 28 raises it.
                                    c.V0 = (uint)((int)c.V0 >> 2);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);

                                    // subu $a1, $a1, $v0
                                    lhs = c.A1;
                                    rhs = c.V0;
                                    c.A1 = lhs - rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(5, 5, 2, c.A1, lhs, rhs);

                                    // slti $v0, $a1, 0x81
                                    prev = c.A1;
                                    // slti is computed before the sign test, and it also holds for
                                    // negative A1. That is why the negative case is checked first.
                                    // Together the arms clamp A1 to 0..128: below 0 becomes 0,
                                    // 0..128 stays, and 129 or more becomes 128. A0 = S0 on every
                                    // arm.
                                    c.V0 = ((int)c.A1 < 129) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)129, c.V0, prev);

                                    if ((int)c.A1 < 0)
                                    {
                                        // or $a1, $zero, $zero
                                        c.A1 = 0u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);

                                        // or $a0, $s0, $zero
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    }
                                    else if (c.V0 != 0u)
                                    {
                                        // or $a0, $s0, $zero
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    }
                                    else
                                    {
                                        // or $a0, $s0, $zero
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);

                                        // addiu $a1, $zero, 0x80
                                        c.A1 = 128u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);

                                        // or $a0, $s0, $zero
                                        c.A0 = c.S0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    }

                                    // sra $v0, $a1, 1
                                    prev = c.A1;
                                    // The clamped value is halved with an arithmetic shift and
                                    // masked with 0xFFF8, which rounds down to a multiple of 8 in
                                    // 0..64. For example, 128 gives 64, 47 gives 23 and then 16,
                                    // and 7 gives 0. The result is stored in word 0x9C.
                                    c.V0 = (uint)((int)c.A1 >> 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 1, c.V0, prev);

                                    // andi $v0, $v0, 0xfff8
                                    prev = c.V0;
                                    c.V0 = c.V0 & 65528u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65528, c.V0, prev);

                                    // sw $v0, 0x9c ($s0)
                                    mem.WriteU32(c.S0 + 156u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156u, c.V0);

                                    // jal 0x80104874
                                    c.RA = 2148549832u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // func_80104874 is called with A0 = the object and A1 = the
                                    // clamped, unhalved 0..128 value.
                                    func_80104874(c, m);

                                    // lw $v0, 0x78 ($s0)
                                    c.V0 = mem.ReadU32(c.S0 + 120u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 120u, c.V0);

                                    // addiu $v0, $v0, -0x1
                                    prev = c.V0;
                                    // Each action uses up one of the count in 0x78, which arming
                                    // set from the table byte. A start value of n allows n+1
                                    // actions before the count goes negative, because 0 is still
                                    // accepted and only −1 triggers the reset.
                                    c.V0 = c.V0 - 1u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev);

                                    // sw $v0, 0x78 ($s0)
                                    mem.WriteU32(c.S0 + 120u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 120u, c.V0);

                                    // When the count drops below zero, the object goes back to
                                    // phase 0. Byte 5 is cleared, and 0x78 is reloaded from the
                                    // saved value in 0x74 for the next cycle.
                                    if ((int)c.V0 < 0)
                                    {
                                        // lui $v0, 0x8007
                                        c.V0 = 2147876864u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

                                        // sb $zero, 0x5 ($s0)
                                        mem.WriteU8(c.S0 + 5u, (byte)0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, 0u);

                                        // lbu $a0, -0x6d14 ($v0)
                                        c.A0 = mem.ReadU8(c.V0 - 27924u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

                                        // addiu $v1, $zero, 0x50
                                        c.V1 = 80u;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

                                        // sh $v1, 0x56 ($s0)
                                        mem.WriteU16(c.S0 + 86u, (ushort)c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);

                                        // sll $v0, $a0, 1
                                        prev = c.A0;
                                        // A0 is the global byte from 0x800692EC, the same one used
                                        // as the table index at arming. Shifting left 1 and adding
                                        // A0 gives 3 × A0.
                                        c.V0 = c.A0 << 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, prev);

                                        // addu $v0, $v0, $a0
                                        lhs = c.V0;
                                        rhs = c.A0;
                                        c.V0 = lhs + rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);

                                        // lw $a0, 0x74 ($s0)
                                        c.A0 = mem.ReadU32(c.S0 + 116u);
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 116u, c.A0);

                                        // subu $v1, $v1, $v0
                                        lhs = c.V1;
                                        rhs = c.V0;
                                        // The phase-0 countdown 0x56 becomes 80 − 3 × byte, so the
                                        // store of 80 above is overwritten at once. A byte of 2
                                        // gives 74 ticks. Large bytes wrap in the 16-bit store,
                                        // because the result is not clamped.
                                        c.V1 = lhs - rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);

                                        // sh $v1, 0x56 ($s0)
                                        mem.WriteU16(c.S0 + 86u, (ushort)c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);

                                        // sw $a0, 0x78 ($s0)
                                        mem.WriteU32(c.S0 + 120u, c.A0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 120u, c.A0);
                                    }
                                }

                                // lw $v0, 0x80 ($s0)
                                c.V0 = mem.ReadU32(c.S0 + 128u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 128u, c.V0);

                                // addiu $v0, $v0, -0x1
                                prev = c.V0;
                                // Word 0x80 is reread because V0 was overwritten by the step
                                // check, the action and the call. This recomputes count − 1 on
                                // every firstStep path.
                                c.V0 = c.V0 - 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), c.V0, prev);
                            }

                            // The decremented count is stored either way. When it reaches 0, the
                            // code advances to the next step and reloads the count from the stack
                            // table.
                            bool counting = c.V0 != 0u;

                            // sw $v0, 0x80 ($s0)
                            mem.WriteU32(c.S0 + 128u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128u, c.V0);

                            if (!counting)
                            {
                                // lw $v1, 0x7c ($s0)
                                c.V1 = mem.ReadU32(c.S0 + 124u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124u, c.V1);

                                // addiu $v0, $zero, 0x5
                                c.V0 = 5u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                                // The step index runs 0..5 and wraps: 5 goes back to 0, and
                                // anything else goes up by 1. Index × 2 + 1 therefore stays at
                                // most 11, inside the 12 bytes copied to SP+16.
                                bool lastFrame = c.V1 == c.V0;

                                // addiu $v0, $v1, 0x1
                                prev = c.V1;
                                c.V0 = c.V1 + 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)1, c.V0, prev);

                                if (lastFrame)
                                {
                                    // sw $zero, 0x7c ($s0)
                                    mem.WriteU32(c.S0 + 124u, 0u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 124u, 0u);
                                }
                                else
                                {
                                    // sw $v0, 0x7c ($s0)
                                    mem.WriteU32(c.S0 + 124u, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
                                }

                                // lw $v0, 0x7c ($s0)
                                c.V0 = mem.ReadU32(c.S0 + 124u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124u, c.V0);

                                // addiu $v1, $sp, 0x10
                                prev = c.SP;
                                // V1 = SP+16 is the base of the stack copy. Each step owns two
                                // bytes at SP+16 + index × 2. 0x7C is read back from memory, so
                                // the just-stored index is the one used.
                                c.V1 = c.SP + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)16, c.V1, prev);

                                // sll $v0, $v0, 1
                                prev = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);

                                // addu $v0, $v1, $v0
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V0 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, lhs, rhs);

                                // lbu $a0, 0x0 ($v0)
                                c.A0 = mem.ReadU8(c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);

                                // lw $v0, 0x7c ($s0)
                                c.V0 = mem.ReadU32(c.S0 + 124u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 124u, c.V0);

                                // sll $v0, $v0, 1
                                prev = c.V0;
                                c.V0 = c.V0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, prev);

                                // addu $v1, $v1, $v0
                                lhs = c.V1;
                                rhs = c.V0;
                                c.V1 = lhs + rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);

                                // sw $a0, 0x88 ($s0)
                                mem.WriteU32(c.S0 + 136u, c.A0);
                                // The step's first byte goes to word 0x88, and its second byte
                                // becomes the new countdown in 0x80. For example, wrapping from 5
                                // to 0 reads SP+16 into 0x88 and SP+17 into 0x80. A second byte of
                                // 0 is stored as-is.
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 136u, c.A0);

                                // lbu $v0, 0x1 ($v1)
                                c.V0 = mem.ReadU8(c.V1 + 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);

                                // sw $v0, 0x80 ($s0)
                                mem.WriteU32(c.S0 + 128u, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 128u, c.V0);
                            }
                        }
                    }
                }
            }
        }

        // lw $ra, 0x24 ($sp)
        c.RA = mem.ReadU32(c.SP + 36u);
        // Every path reaches this epilogue. It restores RA and the caller's S0 from the frame and
        // then releases the 40 bytes, so SP matches its value on entry.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);

        // lw $s0, 0x20 ($sp)
        c.S0 = mem.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);

        // addiu $sp, $sp, 0x28
        prev = c.SP;
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, prev);
    }
}
