/*
 * Runs one update of a state machine for the object whose address arrives in a0 and stays in s0.
 * Byte 5 of that object holds the state (0, 1, 2, 3 or 5). Bytes 9 and 10 and the halfwords at
 * 0x54 and 0x56 act as flags and countdowns. Words 0x60 and 0x64 are per-call deltas that the
 * closing step divides by 256 and adds to the position words 0x58 and 0x5C. State 0 resets the
 * position from 0x68/0x6C and advances only when func_80028638 leaves a value of at most 256 at
 * sp+16, while func_80027134 returning -1 on a later call sends the object back to state 0. The
 * other states count calls down, set new deltas from func_80014754's result, and query
 * func_80028780 at cell indices (position words divided by 2048) to decide when 0x60 reverses or
 * halts and when 0x64 stops growing, and the 48-byte frame built at entry is unwound by
 * RestoreFrame on each of the five exits.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Entry point for this routine, with arguments and registers in the MIPS calling
        /// convention held in c: a0 carries the object address, s0 to s4 and ra are kept in a stack
        /// frame and restored on exit, and each callee runs as a plain C# call sharing the same
        /// context and memory. NoInlining stops the JIT from merging this large body into its
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8011593C(CpuContext c, IMemory m)
        {
            // Every load and store below goes through this PSMemory view, while the callees
            // receive the IMemory m as passed in; the explicit cast throws if m is some other
            // IMemory implementation.
            var mem = (PSMemory)m;
            // addiu $sp, $sp, -0x30
            {
                // Reserves a 48-byte frame. Offsets 24 to 44 hold s0 to s4 and ra, and sp+16 and
                // sp+20 are the two output slots handed to func_80028638. This method itself never
                // writes the bottom 16 bytes. The value before the subtraction is kept in t0 only
                // so the tracking call can see both old and new sp.
                var t0 = c.SP;
                c.SP = (uint)((int)(c.SP) + -48);
                if (Pgxp.CpuTracking)
                {
                    // When Pgxp.CpuTracking is on, each step reports its effect to PgxpCpu using
                    // MIPS register numbers (29 is sp, 16 to 20 are s0 to s4, 31 is ra, 2 and 3
                    // are v0 and v1, 4 to 7 are a0 to a3), plus the new value and, where one is
                    // captured, the prior one. The new value is read from c, so each tracking
                    // block must stay right after the step it reports when steps are moved.
                    PgxpCpu.Addi(29, 29, (short)(-48), c.SP, t0);
                }
            }
            // sw $s0, 0x18($sp)
            mem.WriteU32(c.SP + 24u, c.S0);
            // Saves the caller's s0 before s0 is repointed at the object. The offset must match
            // the load in RestoreFrame, which restores s0 from sp+24.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + 24u, c.S0);
            }
            // or $s0, $a0, $zero
            c.S0 = c.A0;
            // From here on s0 is the object base, and every object field in this method, from byte
            // 2 up to word 0xB0, is addressed relative to it. The method relies on s0 surviving
            // each callee, as the MIPS convention for s registers requires.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // sw $ra, 0x2C($sp)
            mem.WriteU32(c.SP + 44u, c.RA);
            // ra has to be saved because each jal below overwrites c.RA with a return address
            // before calling out. RestoreFrame reloads the caller's value from sp+44.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + 44u, c.RA);
            }
            // sw $s4, 0x28($sp)
            mem.WriteU32(c.SP + 40u, c.S4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(20, c.SP + 40u, c.S4);
            }
            // sw $s3, 0x24($sp)
            mem.WriteU32(c.SP + 36u, c.S3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(19, c.SP + 36u, c.S3);
            }
            // sw $s2, 0x20($sp)
            mem.WriteU32(c.SP + 32u, c.S2);
            // s1 to s4 are all reused below to carry values across calls. s2 and s4 hold cell
            // indices, and s1 and s3 hold constants and offset indices, so all four are saved
            // here.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(18, c.SP + 32u, c.S2);
            }
            // sw $s1, 0x1C($sp)
            mem.WriteU32(c.SP + 28u, c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(17, c.SP + 28u, c.S1);
            }
            // lw $a0, 0x58($s0)
            c.A0 = mem.ReadU32(c.S0 + 88u);
            // Word 0x58 is the first position word. It is read here only to derive the cell index
            // in s2. The setup block may rewrite 0x58 later without recomputing s2.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            }
            // bgez $a0
            if ((int)(c.A0) < 0)
            {
                // addiu $a0, $a0, 0x7FF
                var t0 = c.A0;
                // Adding 0x7FF to a negative value before the arithmetic shift by 11 makes the
                // result truncate toward zero, like a division by 2048. For example, -3000 becomes
                // -953, which shifts to -1, whereas -3000 >> 11 alone would give -2.
                c.A0 = (uint)((int)(c.A0) + 2047);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 4, (short)0x7FF, c.A0, t0);
                }
            }
            // lw $a1, 0x5C($s0)
            c.A1 = mem.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
            }
            // bgez $a1
            if ((int)(c.A1) >= 0)
            {
                // sra $s2, $a0, 11
                var t0 = c.A0;
                // s2 becomes the cell index of word 0x58 (0x58 / 2048, truncated). The same shift
                // sits in both arms because it is the step after a MIPS branch (its delay slot)
                // and runs whichever way the sign test of a1 goes. Only the bias applied to a1
                // differs between the arms.
                c.S2 = (uint)((int)(c.A0) >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(18, 4, (byte)0xB, c.S2, t0);
                }
            }
            else
            {
                // sra $s2, $a0, 11
                var t0 = c.A0;
                // Same index for 0x58 as in the other arm. This arm also biases the negative 0x5C
                // value by 0x7FF so that its shift truncates toward zero too.
                c.S2 = (uint)((int)(c.A0) >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(18, 4, (byte)0xB, c.S2, t0);
                }
                // addiu $a1, $a1, 0x7FF
                var t1 = c.A1;
                // Example: a 0x5C of -2049 becomes -2, which shifts to -1, matching -2049 / 2048
                // truncated.
                c.A1 = (uint)((int)(c.A1) + 2047);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 5, (short)0x7FF, c.A1, t1);
                }
            }
            // lbu $v0, 5($s0)
            c.V0 = mem.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking)
            {
                // Byte loads are not reported as loads. Tracking is only told to drop whatever it
                // held for v0, and every byte load in this method follows that pattern.
                PgxpCpu.Invalidate(2);
            }
            // bnez $v0
            if (c.V0 != 0)
            {
                // sra $s4, $a1, 11
                var t0 = c.A1;
                // Byte 5 is the state byte, and a nonzero state skips the setup block. Either way,
                // s4 becomes the cell index of word 0x5C (0x5C / 2048, truncated), computed in
                // both arms for the same delay-slot reason as s2.
                c.S4 = (uint)((int)(c.A1) >> 11);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(20, 5, (byte)0xB, c.S4, t0);
                }
            }
            else
            {
                // sra $s4, $a1, 11
                {
                    var t0 = c.A1;
                    // In state 0, s2 and s4 come from the position words as they were before this
                    // block resets them from 0x68/0x6C. If setup succeeds, the cell queries later
                    // in this same call therefore use the cells of the old position.
                    c.S4 = (uint)((int)(c.A1) >> 11);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(20, 5, (byte)0xB, c.S4, t0);
                    }
                }
                // addiu $s1, $zero, 1
                c.S1 = (uint)(0 + 1);
                // State 0 setup. s1 = 1 serves as a constant for the byte stores to 4, 0x10,
                // possibly 6, and finally 5, where it moves the object into state 1.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(17, c.S1);
                }
                // ori $v0, $zero, 0xFF
                c.V0 = (uint)(0 | 0xFF);
                // Byte 2 is set to 0xFF. The later test of byte 2 runs its extra calls and starts
                // the byte-10 countdown only when byte 2 is below 0xFF, so this store keeps that
                // block idle until byte 2 is lowered again.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // sb $v0, 2($s0)
                mem.WriteU8(c.S0 + 2u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                }
                // ori $v0, $zero, 0x60
                c.V0 = (uint)(0 | 0x60);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // lw $a1, 0x68($s0)
                c.A1 = mem.ReadU32(c.S0 + 104u);
                // a1 and a2 take the words at 0x68 and 0x6C. They are written to 0x58 and 0x5C
                // further down, resetting the position words; the -1 path after func_80027134
                // performs the same copy.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0 + 104u, c.A1);
                }
                // lw $a2, 0x6C($s0)
                c.A2 = mem.ReadU32(c.S0 + 108u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.S0 + 108u, c.A2);
                }
                // ori $a0, $zero, 0x60
                c.A0 = (uint)(0 | 0x60);
                // a0 = 96 is the base for word 0x74. It is stored once as is and then reduced by
                // eight times the low three bits of a global byte and stored again.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(4, c.A0);
                }
                // sh $v0, 0x56($s0)
                mem.WriteU16(c.S0 + 86u, (ushort)(c.V0 & 0xFFFF));
                // Halfword 0x56 starts at 96, the same value v0 holds. 0x56 is the countdown that
                // state 1 decrements to zero.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                }
                // lui $v0, 0x8008
                c.V0 = 0x80080000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // sb $s1, 4($s0)
                mem.WriteU8(c.S0 + 4u, (byte)c.S1);
                // Byte 4 is set to 1 and bytes 5 and 3 are cleared. Byte 5 stays 0 unless the
                // result of func_80028638 passes the check below, so a failed check makes the next
                // call run this whole setup again.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 4u, c.S1);
                }
                // sb $zero, 5($s0)
                mem.WriteU8(c.S0 + 5u, (byte)(0 + 0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 5u, (0 + 0));
                }
                // sb $zero, 3($s0)
                mem.WriteU8(c.S0 + 3u, (byte)(0 + 0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 3u, (0 + 0));
                }
                // lbu $v0, -0x6D14($v0)
                c.V0 = mem.ReadU8(c.V0 - 27924u);
                // v0 now holds a global byte, read relative to the 0x80080000 base just loaded.
                // Only its low three bits are used, as n in the values derived below.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // addiu $v1, $zero, 4
                c.V1 = (uint)(0 + 4);
                // v1 = 4 goes to word 0x94. State 3 decrements this counter each time the query at
                // (s2 + 1, s4 + 3) returns 0.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(3, c.V1);
                }
                // sh $zero, 0x54($s0)
                mem.WriteU16(c.S0 + 84u, (ushort)(0 + 0));
                // Halfword 0x54 and the delta words 0x60 and 0x64 are zeroed. The closing step
                // that adds 0x60 and 0x64 to the position therefore moves nothing until a later
                // state sets them.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(0, c.S0 + 84u, (0 + 0));
                }
                // sw $zero, 0x60($s0)
                mem.WriteU32(c.S0 + 96u, 0 + 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 96u, (0 + 0));
                }
                // sw $zero, 0x64($s0)
                mem.WriteU32(c.S0 + 100u, 0 + 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 100u, (0 + 0));
                }
                // sw $a0, 0x74($s0)
                mem.WriteU32(c.S0 + 116u, c.A0);
                // Provisional store of 96 to 0x74. It is overwritten a few steps later with 96 -
                // 8n.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(4, c.S0 + 116u, c.A0);
                }
                // sw $v1, 0x94($s0)
                mem.WriteU32(c.S0 + 148u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.S0 + 148u, c.V1);
                }
                // sb $zero, 9($s0)
                mem.WriteU8(c.S0 + 9u, (byte)(0 + 0));
                // Flag byte 9 and counter byte 10 start at zero, so neither the bit-0 countdown
                // nor the bit-1 branch is active right after setup.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 9u, (0 + 0));
                }
                // sb $zero, 0xA($s0)
                mem.WriteU8(c.S0 + 10u, (byte)(0 + 0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 10u, (0 + 0));
                }
                // andi $v0, $v0, 7
                {
                    var t0 = c.V0;
                    // n = global byte & 7, a value from 0 to 7.
                    c.V0 = (uint)(c.V0 & 0x7);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)0x7, c.V0, t0);
                    }
                }
                // sll $v1, $v0, 3
                {
                    var t0 = c.V0;
                    // v1 = 8n, and the subtraction below gives a0 = 96 - 8n, which is stored to
                    // 0x74. For example, n = 0 gives 96, n = 3 gives 72 and n = 7 gives 40.
                    c.V1 = (uint)(c.V0 << (int)(3));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 2, (byte)0x3, c.V1, t0);
                    }
                }
                // subu $a0, $a0, $v1
                {
                    var t0 = c.A0;
                    var t1 = c.V1;
                    c.A0 = (uint)(c.A0 - c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(4, 4, 3, c.A0, t0, t1);
                    }
                }
                // addiu $v0, $v0, 1
                {
                    var t0 = c.V0;
                    // These steps compute (n + 1) >> 1, take its bitwise complement and add 5.
                    // Since ~k + 5 equals 4 - k, word 0x80 receives 4 - ((n + 1) >> 1). Traced for
                    // n = 3: 4 >> 1 = 2, ~2 = -3, -3 + 5 = 2. n = 0 gives 4 and n = 7 gives 0, so
                    // the result lies between 0 and 4.
                    c.V0 = (uint)((int)((int)(c.V0) + 1) & 0xFFFFFFFF);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 1, c.V0, t0);
                    }
                }
                // sra $v0, $v0, 1
                {
                    var t0 = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, (byte)0x1, c.V0, t0);
                    }
                }
                // nor $v0, $zero, $v0
                {
                    var t0 = c.V0;
                    // A nor against register zero is a plain bitwise complement of v0.
                    c.V0 = (uint)(~(0u | t0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Bitwise(2, 0, 2, c.V0, 0u, t0);
                    }
                }
                // lbu $v1, 8($s0)
                c.V1 = mem.ReadU8(c.S0 + 8u);
                // Byte 8 is stored, widened to a word, into word 0x98 a few steps below.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(3);
                }
                // addiu $v0, $v0, 5
                {
                    var t0 = c.V0;
                    c.V0 = (uint)((int)((int)(c.V0) + 5) & 0xFFFFFFFF);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 5, c.V0, t0);
                    }
                }
                // sw $a1, 0x58($s0)
                mem.WriteU32(c.S0 + 88u, c.A1);
                // Resets the position words from the 0x68/0x6C values loaded earlier.
                // func_80028638 below reads them back from 0x58/0x5C.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(5, c.S0 + 88u, c.A1);
                }
                // sw $a2, 0x5C($s0)
                mem.WriteU32(c.S0 + 92u, c.A2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(6, c.S0 + 92u, c.A2);
                }
                // sw $a0, 0x74($s0)
                mem.WriteU32(c.S0 + 116u, c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(4, c.S0 + 116u, c.A0);
                }
                // sw $v0, 0x80($s0)
                mem.WriteU32(c.S0 + 128u, c.V0);
                // Word 0x80 keeps 4 - ((n + 1) >> 1). State 2 copies it into 0x7C when it sets a
                // new delta, and state 5 reloads 0x7C from it whenever 0x7C counts down to zero.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 128u, c.V0);
                }
                // sw $v1, 0x98($s0)
                mem.WriteU32(c.S0 + 152u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.S0 + 152u, c.V1);
                }
                // lui $v1, 0x8008
                c.V1 = 0x80080000u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                // lw $v1, -0x57F8($v1)
                var address1 = c.V1 - 22520u;
                // v1 takes the global word at offset -0x57F8. The same global is compared against
                // word 0x58 again when state 2 sets a new delta and when state 5 reloads 0x7C.
                c.V1 = mem.ReadU32(address1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, address1, c.V1);
                }
                // or $v0, $a1, $zero
                c.V0 = (uint)(0 | c.A1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(2, 5, c.V0);
                }
                // slt $v0, $v0, $v1
                {
                    var t0 = (uint)(0 | c.V0);
                    var t1 = (uint)(0 | c.V1);
                    // Signed compare of the freshly reset 0x58 value against that global. Byte 6
                    // is set to 1 only when 0x58 is lower. Setup does not otherwise write byte 6,
                    // so in the other case byte 6 keeps the value it held before this call.
                    c.V0 = (uint)((int)(t0) < (int)(t1) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slt(2, 2, 3, c.V0, t0, t1);
                    }
                }
                // beqz $v0
                if (c.V0 == 0)
                {
                    // ori $v0, $zero, 5
                    c.V0 = (uint)(0 | 5);
                    // v0 = 5 appears in both arms because it is the branch's delay-slot step. It
                    // is the value stored into halfword 0x12 right after.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                else
                {
                    // ori $v0, $zero, 5
                    c.V0 = (uint)(0 | 5);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // sb $s1, 6($s0)
                    mem.WriteU8(c.S0 + 6u, (byte)c.S1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 6u, c.S1);
                    }
                }
                // sh $v0, 0x12($s0)
                mem.WriteU16(c.S0 + 18u, (ushort)(c.V0 & 0xFFFF));
                // Halfwords 0x12, 0x14, 0x16 and 0x18 are set to 5, -20, 12 and 44. None of these
                // four is read again in this method.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
                }
                // addiu $v0, $zero, -0x14
                c.V0 = 0xFFFFFFECu;
                // -0x14 sign-extended to 32 bits. Only its low 16 bits (0xFFEC) reach halfword
                // 0x14.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // sh $v0, 0x14($s0)
                mem.WriteU16(c.S0 + 20u, (ushort)(c.V0 & 0xFFFF));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
                }
                // ori $v0, $zero, 0xC
                c.V0 = (uint)(0 | 0xC);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // sh $v0, 0x16($s0)
                mem.WriteU16(c.S0 + 22u, (ushort)(c.V0 & 0xFFFF));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
                }
                // ori $v0, $zero, 0x2C
                c.V0 = (uint)(0 | 0x2C);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                // addiu $a2, $sp, 0x10
                {
                    var t0 = c.SP;
                    // a2 and a3 point at sp+16 and sp+20 inside this frame. func_80028638 thus
                    // gets the reset position in a0/a1 plus two stack addresses, and the word at
                    // sp+16 is read back after the call.
                    c.A2 = (uint)((int)(c.SP) + 16);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(6, 29, (short)0x10, c.A2, t0);
                    }
                }
                // lw $a0, 0x58($s0)
                c.A0 = mem.ReadU32(c.S0 + 88u);
                // Reloading 0x58 and 0x5C from memory yields the values just copied from
                // 0x68/0x6C, not the older ones the cell indices came from.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                }
                // lw $a1, 0x5C($s0)
                c.A1 = mem.ReadU32(c.S0 + 92u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
                }
                // addiu $a3, $sp, 0x14
                {
                    var t0 = c.SP;
                    c.A3 = (uint)((int)(c.SP) + 20);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(7, 29, (short)0x14, c.A3, t0);
                    }
                }
                // sb $s1, 0x10($s0)
                mem.WriteU8(c.S0 + 16u, (byte)c.S1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 16u, c.S1);
                }
                // sh $v0, 0x18($s0)
                mem.WriteU16(c.S0 + 24u, (ushort)(c.V0 & 0xFFFF));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
                }
                // sw $zero, 0xAC($s0)
                mem.WriteU32(c.S0 + 172u, 0 + 0);
                // Words 0xAC and 0xB0 start at zero. 0xB0 decides whether state 1 writes 0 or 1
                // into byte 10, and 0xAC counts the late steps of state 1.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 172u, (0 + 0));
                }
                // sw $zero, 0xB0($s0)
                mem.WriteU32(c.S0 + 176u, 0 + 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + 176u, (0 + 0));
                }
                // jal 0x80028638
                c.RA = 0x80115A74u;
                // c.RA is set to the address after the call, as jal would set it, before the
                // callee runs as an ordinary C# call. RestoreFrame later reloads the caller's ra
                // from the frame, so this value does not leak out.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                // Gate for finishing setup. func_80028638 receives the reset position and the two
                // stack slots, and the word it leaves at sp+16 decides whether byte 5 advances.
                CastlevaniaChronicles_main.func_80028638(c, m);
                // lw $v0, 0x10($sp)
                c.V0 = mem.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                }
                // sltiu $v0, $v0, 0x101
                {
                    var t0 = c.V0;
                    // Unsigned test v0 < 257, so only values from 0 to 256 pass. C# promotes the
                    // uint and int operands to long, which keeps the comparison unsigned. A slot
                    // holding 0xFFFFFFFF counts as 4294967295 and fails, as does 300, while 256
                    // passes.
                    c.V0 = (uint)(c.V0 < (int)(257) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 2, (ushort)0x101, c.V0, t0);
                    }
                }
                // beqz $v0
                if (c.V0 == 0)
                {
                    // Setup failed: byte 5 is still 0, so the next call repeats the full setup.
                    // Each of the five exits runs RestoreFrame exactly once before returning,
                    // which keeps sp and the saved registers balanced.
                    RestoreFrame();
                    return;
                }
                // sb $s1, 5($s0)
                mem.WriteU8(c.S0 + 5u, (byte)c.S1);
                // Byte 5 = 1 (from s1) moves the object into state 1. Execution then continues
                // into the common path within this same call.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 5u, c.S1);
                }
            }
            // or $a0, $s0, $zero
            c.A0 = (uint)(0 | c.S0);
            // Every nonzero state, and a state 0 that has just finished setup, reaches
            // func_80027134 with a0 = the object address.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 16, c.A0);
            }
            // jal 0x80027134
            c.RA = 0x80115A94u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // A result of -1 takes the reset branch below. Any other value continues into the
            // state machine.
            CastlevaniaChronicles_main.func_80027134(c, m);
            // addiu $v1, $zero, -1
            c.V1 = uint.MaxValue;
            // uint.MaxValue is -1 as a 32-bit pattern, so the equality test matches a callee
            // result of -1.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // beq $v0, $v1
            if (c.V0 == c.V1)
            {
                // lw $v0, 0x68($s0)
                c.V0 = mem.ReadU32(c.S0 + 104u);
                // Reset branch. The position words 0x58/0x5C go back to the values at 0x68/0x6C,
                // and bytes 2 to 5 are cleared. With byte 5 at 0 the next call reruns setup, and
                // in this call control goes straight to the final RestoreFrame.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S0 + 104u, c.V0);
                }
                // lw $v1, 0x6C($s0)
                c.V1 = mem.ReadU32(c.S0 + 108u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(3, c.S0 + 108u, c.V1);
                }
                // sb $zero, 5($s0)
                mem.WriteU8(c.S0 + 5u, (byte)(0 + 0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 5u, (0 + 0));
                }
                // sb $zero, 4($s0)
                mem.WriteU8(c.S0 + 4u, (byte)(0 + 0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 4u, (0 + 0));
                }
                // sb $zero, 3($s0)
                mem.WriteU8(c.S0 + 3u, (byte)(0 + 0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 3u, (0 + 0));
                }
                // sb $zero, 2($s0)
                mem.WriteU8(c.S0 + 2u, (byte)(0 + 0));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.S0 + 2u, (0 + 0));
                }
                // sw $v0, 0x58($s0)
                mem.WriteU32(c.S0 + 88u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
                }
                // sw $v1, 0x5C($s0)
                mem.WriteU32(c.S0 + 92u, c.V1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
                }
            }
            else
            {
                // lbu $v0, 2($s0)
                c.V0 = mem.ReadU8(c.S0 + 2u);
                // Byte 2 below 0xFF triggers the block that calls func_80015C88 and func_800193B8
                // and starts the byte-10 countdown. Setup stores 0xFF here and so does this block,
                // so it runs once for each time byte 2 has been lowered since the last such store.
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // sltiu $v0, $v0, 0xFF
                {
                    var t0 = c.V0;
                    // sltiu yields 1 for byte values 0 to 254. Because a byte cannot exceed 255,
                    // 0xFF is the only value that skips the block.
                    c.V0 = (uint)(c.V0 < (int)(255) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 2, (ushort)0xFF, c.V0, t0);
                    }
                }
                // beqz $v0
                if (c.V0 == 0)
                {
                    // lui $v0, 0x8008
                    c.V0 = 0x80080000u;
                    // The lui in both arms is the delay-slot step and leaves the 0x80080000 base
                    // for the global halfword read after the block. Inside the other arm v0 is
                    // overwritten, so that arm loads the base again before it ends.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    // lui $v0, 0x8008
                    c.V0 = 0x80080000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // addiu $a0, $zero, 1
                    c.A0 = (uint)(0 + 1);
                    // func_80015C88 is called with a0 = 1.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    // jal 0x80015C88
                    c.RA = 0x80115AE0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    // ori $a0, $zero, 0x190
                    c.A0 = (uint)(0 | 0x190);
                    // a0 = 0x190 (400). No step between here and the next jal changes a0, so
                    // func_800193B8 receives 400.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                    // ori $v0, $zero, 0xFF
                    c.V0 = (uint)(0 | 0xFF);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // sb $v0, 2($s0)
                    mem.WriteU8(c.S0 + 2u, (byte)c.V0);
                    // Byte 2 goes back to 0xFF, so this block stays idle until byte 2 is lowered
                    // again. Byte 10 = 8 is the starting value for the countdown that bit 0 of
                    // byte 9 switches on a few steps below.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                    }
                    // ori $v0, $zero, 8
                    c.V0 = (uint)(0 | 8);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // sb $v0, 0xA($s0)
                    mem.WriteU8(c.S0 + 10u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
                    }
                    // lbu $v0, 9($s0)
                    c.V0 = mem.ReadU8(c.S0 + 9u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // addiu $v1, $zero, 5
                    c.V1 = (uint)(0 + 5);
                    // v1 = 5 is stored to halfword 0x54, the per-step timer of that countdown.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(3, c.V1);
                    }
                    // sw $zero, 0x60($s0)
                    mem.WriteU32(c.S0 + 96u, 0 + 0);
                    // Clears the delta word 0x60, halfword 0x56, byte 3 and word 0xAC before the
                    // countdown starts.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + 96u, (0 + 0));
                    }
                    // sh $zero, 0x56($s0)
                    mem.WriteU16(c.S0 + 86u, (ushort)(0 + 0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + 86u, (0 + 0));
                    }
                    // sb $zero, 3($s0)
                    mem.WriteU8(c.S0 + 3u, (byte)(0 + 0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 3u, (0 + 0));
                    }
                    // sw $zero, 0xAC($s0)
                    mem.WriteU32(c.S0 + 172u, 0 + 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + 172u, (0 + 0));
                    }
                    // sh $v1, 0x54($s0)
                    mem.WriteU16(c.S0 + 84u, (ushort)(c.V1 & 0xFFFF));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(3, c.S0 + 84u, c.V1);
                    }
                    // ori $v0, $v0, 1
                    {
                        var t0 = c.V0;
                        // Sets bit 0 of byte 9 while keeping its other bits. Bit 0 enables the
                        // halfword 0x54 / byte 10 countdown below.
                        c.V0 = (uint)(c.V0 | 1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Ori(2, 2, (ushort)0x1, c.V0, t0);
                        }
                    }
                    // sb $v0, 9($s0)
                    mem.WriteU8(c.S0 + 9u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0);
                    }
                    // jal 0x800193B8
                    c.RA = 0x80115B1Cu;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // func_800193B8 receives a0 = 400. v0 is then reloaded with the 0x80080000
                    // base, because v0 is not preserved across calls.
                    CastlevaniaChronicles_main.func_800193B8(c, m);
                    // lui $v0, 0x8008
                    c.V0 = 0x80080000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                // lh $v0, -0x6CE4($v0)
                var address2 = c.V0 - 27876u;
                // The instruction is lh, but ReadU16 zero-extends. This value is only tested for
                // zero, so the missing sign extension does not change the outcome.
                c.V0 = mem.ReadU16(address2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, address2, c.V0);
                }
                // bnez $v0
                if (c.V0 != 0)
                {
                    // lbu $v0, 9($s0)
                    c.V0 = mem.ReadU8(c.S0 + 9u);
                    // A nonzero global halfword combined with bit 0 of byte 9 clear ends the call
                    // here, before any countdown, movement or position update.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // andi $v0, $v0, 1
                    {
                        var t0 = c.V0;
                        c.V0 = (uint)(c.V0 & 0x1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, (ushort)0x1, c.V0, t0);
                        }
                    }
                    // beqz $v0
                    if (c.V0 == 0)
                    {
                        RestoreFrame();
                        return;
                    }
                }
                // lbu $v0, 9($s0)
                c.V0 = mem.ReadU8(c.S0 + 9u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // andi $v0, $v0, 1
                {
                    var t0 = c.V0;
                    // Bit 0 of byte 9 selects the countdown. With it clear, the block is skipped
                    // and v0 only receives the global base again.
                    c.V0 = (uint)(c.V0 & 0x1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(2, 2, (ushort)0x1, c.V0, t0);
                    }
                }
                // beqz $v0
                if (c.V0 == 0)
                {
                    // lui $v0, 0x8008
                    c.V0 = 0x80080000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    // lui $v0, 0x8008
                    c.V0 = 0x80080000u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    // lh $v0, 0x54($s0)
                    c.V0 = mem.ReadU16(c.S0 + 84u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                    }
                    // addiu $v0, $v0, -1
                    {
                        var t0 = c.V0;
                        // Halfword 0x54 is decremented and the 16-bit result is tested for zero.
                        // Zero extension on the load is harmless because the result is masked to
                        // 16 bits. A counter already at 0 wraps to 0xFFFF instead of expiring.
                        c.V0 = (uint)((int)((int)(c.V0) + -1) & 0xFFFFFFFF);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, -1, c.V0, t0);
                        }
                    }
                    // sh $v0, 0x54($s0)
                    mem.WriteU16(c.S0 + 84u, (ushort)(c.V0 & 0xFFFF));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                    }
                    // andi $v0, $v0, 0xFFFF
                    {
                        var t0 = c.V0;
                        c.V0 = (uint)(c.V0 & 0xFFFF);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, t0);
                        }
                    }
                    // bnez $v0
                    if (c.V0 == 0)
                    {
                        // lbu $v0, 0xA($s0)
                        c.V0 = mem.ReadU8(c.S0 + 10u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        // addiu $v0, $v0, -1
                        {
                            var t0 = c.V0;
                            // When 0x54 expires, byte 10 steps down by one. From the 8 stored when
                            // bit 0 was set, and with 0x54 reloaded to 5 on every expiry, byte 10
                            // reaches 1 after 7 expiries, which is 35 calls.
                            c.V0 = (uint)((int)((int)(c.V0) + -1) & 0xFFFFFFFF);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, -1, c.V0, t0);
                            }
                        }
                        // andi $v1, $v0, 0xFF
                        {
                            var t0 = c.V0;
                            // v1 keeps the new byte-10 value masked to 8 bits, so a byte already
                            // at 0 becomes 255 rather than -1.
                            c.V1 = (uint)(c.V0 & 0xFF);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(3, 2, (ushort)0xFF, c.V1, t0);
                            }
                        }
                        // sb $v0, 0xA($s0)
                        mem.WriteU8(c.S0 + 10u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
                        }
                        // addiu $v0, $zero, 1
                        c.V0 = (uint)(0 + 1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // bne $v1, $v0
                        if (c.V1 != c.V0)
                        {
                            // addiu $v0, $zero, 5
                            c.V0 = (uint)(0 + 5);
                            // The 5 set in both arms is the reload for halfword 0x54 that is
                            // stored after this branch.
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            // addiu $v0, $zero, 5
                            c.V0 = (uint)(0 + 5);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // lbu $v0, 9($s0)
                            c.V0 = mem.ReadU8(c.S0 + 9u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            // andi $v0, $v0, 2
                            {
                                var t0 = c.V0;
                                // Byte 10 reaching 1 ends the countdown. Byte 9 is overwritten
                                // with only its bit 1, which clears bit 0 and every other bit.
                                c.V0 = (uint)(c.V0 & 0x2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 2, (ushort)0x2, c.V0, t0);
                                }
                            }
                            // bnez $v0
                            if (c.V0 != 0)
                            {
                                // sb $v0, 9($s0)
                                mem.WriteU8(c.S0 + 9u, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0);
                                }
                            }
                            else
                            {
                                // sb $v0, 9($s0)
                                mem.WriteU8(c.S0 + 9u, (byte)c.V0);
                                // If bit 1 was also clear, halfword 0x56 = 96 and byte 5 = v1,
                                // which is 1 here, so the object enters state 1.
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0);
                                }
                                // ori $v0, $zero, 0x60
                                c.V0 = (uint)(0 | 0x60);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // sh $v0, 0x56($s0)
                                mem.WriteU16(c.S0 + 86u, (ushort)(c.V0 & 0xFFFF));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                                }
                                // sb $v1, 5($s0)
                                mem.WriteU8(c.S0 + 5u, (byte)c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S0 + 5u, c.V1);
                                }
                            }
                            // addiu $v0, $zero, 5
                            c.V0 = (uint)(0 + 5);
                            // v0 was overwritten by the byte-9 test, so 5 is loaded again for the
                            // 0x54 reload.
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        // sh $v0, 0x54($s0)
                        mem.WriteU16(c.S0 + 84u, (ushort)(c.V0 & 0xFFFF));
                        // 0x54 is reloaded to 5 on every expiry, whether or not byte 10 reached 1.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                        }
                    }
                    // lbu $v1, 5($s0)
                    c.V1 = mem.ReadU8(c.S0 + 5u);
                    // While bit 0 of byte 9 is set, state 3 with bit 1 clear ends the call just
                    // below. With bit 1 set, the call goes on to the global check.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    // ori $v0, $zero, 3
                    c.V0 = (uint)(0 | 3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // bne $v1, $v0
                    if (c.V1 != c.V0)
                    {
                        // lui $v0, 0x8008
                        c.V0 = 0x80080000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        // lui $v0, 0x8008
                        c.V0 = 0x80080000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        // lbu $v0, 9($s0)
                        c.V0 = mem.ReadU8(c.S0 + 9u);
                        // Bit 1 of byte 9 decides whether state 3 may continue in this call.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        // andi $v0, $v0, 2
                        {
                            var t0 = c.V0;
                            c.V0 = (uint)(c.V0 & 0x2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, (ushort)0x2, c.V0, t0);
                            }
                        }
                        // beqz $v0
                        if (c.V0 == 0)
                        {
                            // lui $v0, 0x8008
                            c.V0 = 0x80080000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            RestoreFrame();
                            return;
                        }
                        // lui $v0, 0x8008
                        c.V0 = 0x80080000u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                }
                // lh $v0, -0x6CE4($v0)
                var address3 = c.V0 - 27876u;
                // The same global halfword is read again, and no call has happened since the first
                // read. When it is nonzero, the state machine and the closing position update are
                // skipped, and the countdown above is all this call does.
                c.V0 = mem.ReadU16(address3);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, address3, c.V0);
                }
                // bnez $v0
                if (c.V0 == 0)
                {
                    // lbu $v0, 9($s0)
                    c.V0 = mem.ReadU8(c.S0 + 9u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(2);
                    }
                    // andi $v0, $v0, 2
                    {
                        var t0 = c.V0;
                        // Bit 1 of byte 9 selects the query of cell (s2, s4 + 3), which either
                        // grows word 0x64 or settles the object.
                        c.V0 = (uint)(c.V0 & 0x2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Andi(2, 2, (ushort)0x2, c.V0, t0);
                        }
                    }
                    // beqz $v0
                    if (c.V0 == 0)
                    {
                        // or $a0, $s2, $zero
                        c.A0 = (uint)(0 | c.S2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                    }
                    else
                    {
                        // or $a0, $s2, $zero
                        c.A0 = (uint)(0 | c.S2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(4, 18, c.A0);
                        }
                        // addiu $a1, $s4, 3
                        {
                            var t0 = c.S4;
                            // a1 = s4 + 3, so func_80028780 is asked about cell (s2, s4 + 3). Its
                            // result is copied to a1 and compared with 1.
                            c.A1 = (uint)((int)(c.S4) + 3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(5, 20, (short)0x3, c.A1, t0);
                            }
                        }
                        // jal 0x80028780
                        c.RA = 0x80115C0Cu;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(31, c.RA);
                        }
                        // The query result comes back in v0.
                        CastlevaniaChronicles_main.func_80028780(c, m);
                        // or $a1, $v0, $zero
                        c.A1 = (uint)(0 | c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Move(5, 2, c.A1);
                        }
                        // ori $v0, $zero, 1
                        c.V0 = (uint)(0 | 1);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // beq $a1, $v0
                        if (c.A1 != c.V0)
                        {
                            // sll $v0, $s4, 0xB
                            {
                                var t0 = c.S4;
                                // The shift is the delay-slot step of the test. In this arm its
                                // result is discarded by the load that follows.
                                c.V0 = (uint)(c.S4 << (int)(0xB));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 20, (byte)0xB, c.V0, t0);
                                }
                            }
                            // lw $v0, 0x64($s0)
                            c.V0 = mem.ReadU32(c.S0 + 100u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
                            }
                            // addiu $v0, $v0, 0x4000
                            {
                                var t0 = c.V0;
                                // For any result other than 1, word 0x64 grows by 0x4000 per call.
                                // The closing step adds 0x64 / 256 to 0x5C, so the step applied to
                                // 0x5C grows by 64 per call: starting from 0, it is 64, then 128,
                                // then 192.
                                c.V0 = (uint)((int)((int)(c.V0) + 16384) & 0xFFFFFFFF);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 16384, c.V0, t0);
                                }
                            }
                            // sw $v0, 0x64($s0)
                            mem.WriteU32(c.S0 + 100u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                            }
                        }
                        else
                        {
                            // sll $v0, $s4, 0xB
                            {
                                var t0 = c.S4;
                                // Result 1: word 0x5C is set to s4 << 11, the start of the cell
                                // whose index s4 holds. For example, s4 = 5 gives 10240. Since s4
                                // came from 0x5C at entry, any remainder inside the cell is
                                // dropped.
                                c.V0 = (uint)(c.S4 << (int)(0xB));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sll(2, 20, (byte)0xB, c.V0, t0);
                                }
                            }
                            // sw $v0, 0x5C($s0)
                            mem.WriteU32(c.S0 + 92u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
                            }
                            // lbu $v0, 9($s0)
                            c.V0 = mem.ReadU8(c.S0 + 9u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            // lbu $a0, 0xA($s0)
                            c.A0 = mem.ReadU8(c.S0 + 10u);
                            // a0 = byte 10, compared with a1, which equals 1 in this arm. Word
                            // 0x64 is cleared next.
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(4);
                            }
                            // sw $zero, 0x64($s0)
                            mem.WriteU32(c.S0 + 100u, 0 + 0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(0, c.S0 + 100u, (0 + 0));
                            }
                            // andi $v1, $v0, 1
                            {
                                var t0 = c.V0;
                                // v1 keeps only bit 0 of byte 9. Both arms below store it to byte
                                // 9, which clears bit 1.
                                c.V1 = (uint)(c.V0 & 0x1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(3, 2, (ushort)0x1, c.V1, t0);
                                }
                            }
                            // bne $a0, $a1
                            if (c.A0 != c.A1)
                            {
                                // sb $v1, 9($s0)
                                mem.WriteU8(c.S0 + 9u, (byte)c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S0 + 9u, c.V1);
                                }
                                // andi $v0, $v1, 0xFF
                                {
                                    var t0 = c.V1;
                                    // If bit 0 was set, byte 9 stays 1 and the countdown goes on.
                                    // The ori result here stays in v0 and is not stored.
                                    c.V0 = (uint)(c.V1 & 0xFF);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Andi(2, 3, (ushort)0xFF, c.V0, t0);
                                    }
                                }
                                // bnez $v0
                                if (c.V0 != 0)
                                {
                                    // ori $v0, $v1, 1
                                    var t0 = c.V1;
                                    c.V0 = (uint)(c.V1 | 1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Ori(2, 3, (ushort)0x1, c.V0, t0);
                                    }
                                }
                                else
                                {
                                    // ori $v0, $v1, 1
                                    {
                                        var t0 = c.V1;
                                        c.V0 = (uint)(c.V1 | 1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Ori(2, 3, (ushort)0x1, c.V0, t0);
                                        }
                                    }
                                    // sb $v0, 9($s0)
                                    mem.WriteU8(c.S0 + 9u, (byte)c.V0);
                                    // If bit 0 was clear, byte 9 becomes 1 and the countdown
                                    // restarts with byte 10 = 7 and 0x54 = 5. It then reaches 1
                                    // after 6 expiries, which is 30 calls.
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0);
                                    }
                                    // ori $v0, $zero, 7
                                    c.V0 = (uint)(0 | 7);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // sb $v0, 0xA($s0)
                                    mem.WriteU8(c.S0 + 10u, (byte)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
                                    }
                                    // addiu $v0, $zero, 5
                                    c.V0 = (uint)(0 + 5);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // sh $v0, 0x54($s0)
                                    mem.WriteU16(c.S0 + 84u, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                                    }
                                }
                            }
                            else
                            {
                                // sb $v1, 9($s0)
                                mem.WriteU8(c.S0 + 9u, (byte)c.V1);
                                // Byte 10 already 1: 0x56 = 96 and byte 5 = a0, which is 1 here,
                                // putting the object in state 1.
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S0 + 9u, c.V1);
                                }
                                // ori $v0, $zero, 0x60
                                c.V0 = (uint)(0 | 0x60);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // sh $v0, 0x56($s0)
                                mem.WriteU16(c.S0 + 86u, (ushort)(c.V0 & 0xFFFF));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                                }
                                // sb $a0, 5($s0)
                                mem.WriteU8(c.S0 + 5u, (byte)c.A0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S0 + 5u, c.A0);
                                }
                            }
                        }
                    }
                    // lbu $v1, 5($s0)
                    c.V1 = mem.ReadU8(c.S0 + 5u);
                    // State 1 runs when byte 5 is 1. Otherwise v0 = 2 is left for the state-2
                    // comparison that follows.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    // addiu $v0, $zero, 1
                    c.V0 = (uint)(0 + 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // bne $v1, $v0
                    if (c.V1 != c.V0)
                    {
                        // addiu $v0, $zero, 2
                        c.V0 = (uint)(0 + 2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        // addiu $v0, $zero, 2
                        c.V0 = (uint)(0 + 2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // lw $v0, 0xB0($s0)
                        c.V0 = mem.ReadU32(c.S0 + 176u);
                        // Byte 10 is rewritten on every state-1 call. It is 0 while word 0xB0 is
                        // zero, and 1 once 0xB0 has been set by leaving state 1 at least once
                        // since setup.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lw(2, c.S0 + 176u, c.V0);
                        }
                        // beqz $v0
                        if (c.V0 == 0)
                        {
                            // sb $zero, 0xA($s0)
                            mem.WriteU8(c.S0 + 10u, (byte)(0 + 0));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0 + 10u, (0 + 0));
                            }
                        }
                        else
                        {
                            // sb $v1, 0xA($s0)
                            mem.WriteU8(c.S0 + 10u, (byte)c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0 + 10u, c.V1);
                            }
                        }
                        // lh $v0, 0x56($s0)
                        c.V0 = mem.ReadU16(c.S0 + 86u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                        }
                        // addiu $v0, $v0, -1
                        {
                            var t0 = c.V0;
                            // Halfword 0x56 counts state 1 down. From 96, it reaches zero on the
                            // 96th call, with the same 16-bit masking as the 0x54 countdown.
                            c.V0 = (uint)((int)((int)(c.V0) + -1) & 0xFFFFFFFF);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, -1, c.V0, t0);
                            }
                        }
                        // sh $v0, 0x56($s0)
                        mem.WriteU16(c.S0 + 86u, (ushort)(c.V0 & 0xFFFF));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                        }
                        // andi $v0, $v0, 0xFFFF
                        {
                            var t0 = c.V0;
                            c.V0 = (uint)(c.V0 & 0xFFFF);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, t0);
                            }
                        }
                        // bnez $v0
                        if (c.V0 != 0)
                        {
                            // sltiu $v0, $v0, 0x10
                            {
                                var t0 = c.V0;
                                // Each nonzero result below 16 adds one to word 0xAC, so a run
                                // down from 96 adds 15, for the values 15 down to 1.
                                c.V0 = (uint)(c.V0 < 16u ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 2, (ushort)0x10, c.V0, t0);
                                }
                            }
                            // beqz $v0
                            if (c.V0 != 0)
                            {
                                // lw $v0, 0xAC($s0)
                                c.V0 = mem.ReadU32(c.S0 + 172u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
                                }
                                // addiu $v0, $v0, 1
                                {
                                    var t0 = c.V0;
                                    c.V0 = (uint)((int)((int)(c.V0) + 1) & 0xFFFFFFFF);
                                    // Word 0xAC is a plain 32-bit counter here.
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, 1, c.V0, t0);
                                    }
                                }
                                // sw $v0, 0xAC($s0)
                                mem.WriteU32(c.S0 + 172u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 172u, c.V0);
                                }
                            }
                        }
                        else
                        {
                            // sltiu $v0, $v0, 0x10
                            {
                                var t0 = c.V0;
                                // The sltiu result is discarded in this arm; it is only the
                                // delay-slot step.
                                c.V0 = (uint)(c.V0 < 16u ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sltiu(2, 2, (ushort)0x10, c.V0, t0);
                                }
                            }
                            // addiu $v0, $zero, 6
                            c.V0 = (uint)(0 + 6);
                            // 0x56 reached zero: halfword 0x54 = 6, word 0xB0 = 1 and byte 5 = 2.
                            // Byte 5 is read again just below, so state 2 starts in this same call
                            // and its first decrement leaves 0x54 at 5.
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // sh $v0, 0x54($s0)
                            mem.WriteU16(c.S0 + 84u, (ushort)(c.V0 & 0xFFFF));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                            }
                            // addiu $v0, $zero, 1
                            c.V0 = (uint)(0 + 1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // sw $v0, 0xB0($s0)
                            mem.WriteU32(c.S0 + 176u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
                            }
                            // addiu $v0, $zero, 2
                            c.V0 = (uint)(0 + 2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // sb $v0, 5($s0)
                            mem.WriteU8(c.S0 + 5u, (byte)c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                            }
                        }
                        // lbu $v1, 5($s0)
                        c.V1 = mem.ReadU8(c.S0 + 5u);
                        // Byte 5 is re-read so that the state-2 test sees a transition made just
                        // above.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        // addiu $v0, $zero, 2
                        c.V0 = (uint)(0 + 2);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    // bne $v1, $v0
                    if (c.V1 == c.V0)
                    {
                        // lh $v0, 0x54($s0)
                        c.V0 = mem.ReadU16(c.S0 + 84u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                        }
                        // addiu $v0, $v0, -1
                        {
                            var t0 = c.V0;
                            // State 2: halfword 0x54 counts down, and each nonzero result ends the
                            // call early, which skips the closing position update.
                            c.V0 = (uint)((int)((int)(c.V0) + -1) & 0xFFFFFFFF);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, -1, c.V0, t0);
                            }
                        }
                        // sh $v0, 0x54($s0)
                        mem.WriteU16(c.S0 + 84u, (ushort)(c.V0 & 0xFFFF));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                        }
                        // andi $v0, $v0, 0xFFFF
                        {
                            var t0 = c.V0;
                            c.V0 = (uint)(c.V0 & 0xFFFF);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, t0);
                            }
                        }
                        // bnez $v0
                        if (c.V0 != 0)
                        {
                            // addiu $v1, $zero, 7
                            c.V1 = (uint)(0 + 7);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }
                            RestoreFrame();
                            return;
                        }
                        // addiu $v1, $zero, 7
                        c.V1 = (uint)(0 + 7);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(3, c.V1);
                        }
                        // lbu $v0, 0xA($s0)
                        c.V0 = mem.ReadU8(c.S0 + 10u);
                        // On expiry, 0x54 is reloaded to 7 and byte 10 rises by one. Entering from
                        // state 1 with byte 10 = 0, it reaches 8 on the eighth expiry; entering
                        // with byte 10 = 1 on a later visit, it reaches 8 on the seventh.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        // sh $v1, 0x54($s0)
                        mem.WriteU16(c.S0 + 84u, (ushort)(c.V1 & 0xFFFF));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sh(3, c.S0 + 84u, c.V1);
                        }
                        // addiu $v1, $zero, 8
                        c.V1 = (uint)(0 + 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(3, c.V1);
                        }
                        // addiu $v0, $v0, 1
                        {
                            var t0 = c.V0;
                            c.V0 = (uint)((int)((int)(c.V0) + 1) & 0xFFFFFFFF);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(2, 2, 1, c.V0, t0);
                            }
                        }
                        // sb $v0, 0xA($s0)
                        mem.WriteU8(c.S0 + 10u, (byte)c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
                        }
                        // andi $v0, $v0, 0xFF
                        {
                            var t0 = c.V0;
                            // Byte 10 equal to 8 sets a new 0x60 delta and moves to state 3. Any
                            // other value leaves the object in state 2, and the s1 = 3 set in that
                            // arm goes unused.
                            c.V0 = (uint)(c.V0 & 0xFF);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, (ushort)0xFF, c.V0, t0);
                            }
                        }
                        // bne $v0, $v1
                        if (c.V0 != c.V1)
                        {
                            // addiu $s1, $zero, 3
                            c.S1 = (uint)(0 + 3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(17, c.S1);
                            }
                        }
                        else
                        {
                            // addiu $s1, $zero, 3
                            c.S1 = (uint)(0 + 3);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(17, c.S1);
                            }
                            // lw $v1, 0x80($s0)
                            c.V1 = mem.ReadU32(c.S0 + 128u);
                            // Word 0x7C takes word 0x80, the 0-to-4 value computed in setup. State
                            // 5 counts it down.
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.S0 + 128u, c.V1);
                            }
                            // addiu $v0, $zero, 0x30
                            c.V0 = (uint)(0 + 48);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // sh $v0, 0x56($s0)
                            mem.WriteU16(c.S0 + 86u, (ushort)(c.V0 & 0xFFFF));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                            }
                            // lui $v0, 0xFFFF
                            c.V0 = 0xFFFF0000u;
                            // 0x60 starts at 0xFFFF0000, which is -65536 as a signed word.
                            // Halfword 0x56 = 48 and byte 3 = 3 are stored alongside it.
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(2, c.V0);
                            }
                            // sb $s1, 3($s0)
                            mem.WriteU8(c.S0 + 3u, (byte)c.S1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0 + 3u, c.S1);
                            }
                            // sw $v0, 0x60($s0)
                            mem.WriteU32(c.S0 + 96u, c.V0);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                            }
                            // sw $v1, 0x7C($s0)
                            mem.WriteU32(c.S0 + 124u, c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, c.S0 + 124u, c.V1);
                            }
                            // jal 0x80014754
                            c.RA = 0x80115D64u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            // The v0 result of func_80014754 is used below. Its arithmetic shift
                            // right by 2 is added to 0x60, which is read back from memory after
                            // the call.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            // addiu $v1, $zero, 9
                            c.V1 = (uint)(0 + 9);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(3, c.V1);
                            }
                            // sb $v1, 0xA($s0)
                            mem.WriteU8(c.S0 + 10u, (byte)c.V1);
                            // Byte 10 = 9 is the starting value for state 3's counter, which moves
                            // the object to state 5 when it reaches 13.
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0 + 10u, c.V1);
                            }
                            // lw $v1, 0x60($s0)
                            c.V1 = mem.ReadU32(c.S0 + 96u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, c.S0 + 96u, c.V1);
                            }
                            // sra $v0, $v0, 2
                            {
                                var t0 = c.V0;
                                // Worked example: a result of 0x1000 shifts to 0x400, so 0x60
                                // becomes -65536 + 1024 = -64512.
                                c.V0 = (uint)((int)(c.V0) >> 2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 2, 2, c.V0, t0);
                                }
                            }
                            // addu $v1, $v1, $v0
                            {
                                var t1 = c.V1;
                                var t2 = c.V0;
                                c.V1 = (uint)((int)((int)(c.V1) + (int)(c.V0)) & 0xFFFFFFFF);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Add(3, 3, 2, c.V1, t1, t2);
                                }
                            }
                            // sw $v1, 0x60($s0)
                            mem.WriteU32(c.S0 + 96u, c.V1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sw(3, c.S0 + 96u, c.V1);
                            }
                            // lui $v1, 0x8008
                            c.V1 = 0x80080000u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lui(3, c.V1);
                            }
                            // lw $v0, 0x58($s0)
                            c.V0 = mem.ReadU32(c.S0 + 88u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                            }
                            // lw $v1, -0x57F8($v1)
                            var address4 = c.V1 - 22520u;
                            c.V1 = mem.ReadU32(address4);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lw(3, address4, c.V1);
                            }
                            // slt $v0, $v0, $v1
                            {
                                var t0 = c.V0;
                                var t1 = c.V1;
                                // If word 0x58 is below the -0x57F8 global, byte 6 = 1 and a
                                // negative 0x60 is negated, so -64512 becomes 64512. Otherwise
                                // byte 6 and 0x60 are left as they are.
                                c.V0 = (uint)((int)(t0) < (int)(t1) ? 1 : 0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slt(2, 2, 3, c.V0, t0, t1);
                                }
                            }
                            // beqz $v0
                            if (c.V0 == 0)
                            {
                                // addiu $v1, $zero, 1
                                c.V1 = (uint)(0 + 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(3, c.V1);
                                }
                            }
                            else
                            {
                                // addiu $v1, $zero, 1
                                c.V1 = (uint)(0 + 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(3, c.V1);
                                }
                                // lw $v0, 0x60($s0)
                                c.V0 = mem.ReadU32(c.S0 + 96u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                                }
                                // sb $v1, 6($s0)
                                mem.WriteU8(c.S0 + 6u, (byte)c.V1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S0 + 6u, c.V1);
                                }
                                // bgez $v0
                                if ((int)(c.V0) < 0)
                                {
                                    // negu $v0, $v0
                                    var t0 = c.V0;
                                    c.V0 = 0u - t0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 0, 2, c.V0, 0u, t0);
                                    }
                                }
                                // sw $v0, 0x60($s0)
                                mem.WriteU32(c.S0 + 96u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                                }
                            }
                            // sb $s1, 5($s0)
                            mem.WriteU8(c.S0 + 5u, (byte)c.S1);
                            // Byte 5 = 3 (from s1) enters state 3. This store is reached only in
                            // the arm where byte 10 hit 8.
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.InvalidateMem(c.S0 + 5u, c.S1);
                            }
                        }
                    }
                    // lbu $v1, 5($s0)
                    c.V1 = mem.ReadU8(c.S0 + 5u);
                    // State-3 test. Both arms then leave v0 = 5 for the state-5 test after this
                    // block.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    // addiu $v0, $zero, 3
                    c.V0 = (uint)(0 + 3);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // skipStateFive is set only when this call moves from state 3 into state 5. It
                    // prevents the state-5 block from also running in the same call.
                    bool skipStateFive = false;
                    // bne $v1, $v0
                    if (c.V1 != c.V0)
                    {
                        // addiu $v0, $zero, 5
                        c.V0 = (uint)(0 + 5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    else
                    {
                        // addiu $v0, $zero, 5
                        c.V0 = (uint)(0 + 5);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(2, c.V0);
                        }
                        // lbu $v0, 9($s0)
                        c.V0 = mem.ReadU8(c.S0 + 9u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        // andi $v0, $v0, 2
                        {
                            var t0 = c.V0;
                            // State 3 acts only while bit 1 of byte 9 is clear. With bit 1 set, v1
                            // still holds 3, so the state-5 test after the block fails.
                            c.V0 = (uint)(c.V0 & 0x2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, (ushort)0x2, c.V0, t0);
                            }
                        }
                        // bnez $v0
                        if (c.V0 != 0)
                        {
                            // addiu $v0, $zero, 5
                            c.V0 = (uint)(0 + 5);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                        }
                        else
                        {
                            // addiu $v0, $zero, 5
                            c.V0 = (uint)(0 + 5);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(2, c.V0);
                            }
                            // addiu $a0, $s2, 1
                            {
                                var t0 = c.S2;
                                c.A0 = (uint)((int)(c.S2) + 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(4, 18, (short)0x1, c.A0, t0);
                                }
                            }
                            // addiu $s1, $s4, 3
                            {
                                var t0 = c.S4;
                                // s1 = s4 + 3 is kept as the row argument for the next side
                                // queries. This query asks about (s2 + 1, s4 + 3).
                                c.S1 = (uint)((int)(c.S4) + 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(17, 20, (short)0x3, c.S1, t0);
                                }
                            }
                            // or $a1, $s1, $zero
                            c.A1 = (uint)(0 | c.S1);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Move(5, 17, c.A1);
                            }
                            // jal 0x80028780
                            c.RA = 0x80115DE8u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(31, c.RA);
                            }
                            CastlevaniaChronicles_main.func_80028780(c, m);
                            // bnez $v0
                            if (c.V0 == 0)
                            {
                                // lw $v0, 0x94($s0)
                                c.V0 = mem.ReadU32(c.S0 + 148u);
                                // Only a 0 result from that query touches word 0x94; any other
                                // result goes straight to the reversal checks.
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                                }
                                // addiu $v0, $v0, -1
                                {
                                    var t0 = c.V0;
                                    // Word 0x94 is decremented. Starting from the 4 set in setup,
                                    // the first three 0 results leave it at 3, 2 and 1, and each
                                    // of them negates 0x60. The fourth brings it to 0 and switches
                                    // to the side queries.
                                    c.V0 = (uint)((int)((int)(c.V0) + -1) & 0xFFFFFFFF);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(2, 2, -1, c.V0, t0);
                                    }
                                }
                                // blez $v0
                                if ((int)(c.V0) <= 0)
                                {
                                    // sw $v0, 0x94($s0)
                                    mem.WriteU32(c.S0 + 148u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                                    }
                                    // stopMoving records whether a side query returned 0. Which
                                    // query runs depends on byte 6: 0 asks about (s2 + 2, s4 + 3),
                                    // 1 asks about (s2, s4 + 3), and any other value asks nothing.
                                    bool stopMoving = false;
                                    // lbu $v0, 6($s0)
                                    c.V0 = mem.ReadU8(c.S0 + 6u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    // bnez $v0
                                    if (c.V0 != 0)
                                    {
                                        // addiu $a0, $s2, 2
                                        var t0 = c.S2;
                                        c.A0 = (uint)((int)(c.S2) + 2);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 18, (short)0x2, c.A0, t0);
                                        }
                                    }
                                    else
                                    {
                                        // addiu $a0, $s2, 2
                                        {
                                            var t0 = c.S2;
                                            c.A0 = (uint)((int)(c.S2) + 2);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(4, 18, (short)0x2, c.A0, t0);
                                            }
                                        }
                                        // or $a1, $s1, $zero
                                        c.A1 = (uint)(0 | c.S1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Move(5, 17, c.A1);
                                        }
                                        // jal 0x80028780
                                        c.RA = 0x80115E30u;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        CastlevaniaChronicles_main.func_80028780(c, m);
                                        // v0 is then set to 4, the value that goes to 0x94 if the
                                        // stop applies.
                                        stopMoving = c.V0 == 0;
                                        // addiu $v0, $zero, 4
                                        c.V0 = (uint)(0 + 4);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                    }
                                    if (!stopMoving)
                                    {
                                        // lbu $v1, 6($s0)
                                        c.V1 = mem.ReadU8(c.S0 + 6u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(3);
                                        }
                                        // addiu $v0, $zero, 1
                                        c.V0 = (uint)(0 + 1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // bne $v1, $v0
                                        if (c.V1 != c.V0)
                                        {
                                            // or $a0, $s2, $zero
                                            c.A0 = (uint)(0 | c.S2);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 18, c.A0);
                                            }
                                        }
                                        else
                                        {
                                            // or $a0, $s2, $zero
                                            c.A0 = (uint)(0 | c.S2);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 18, c.A0);
                                            }
                                            // or $a1, $s1, $zero
                                            c.A1 = (uint)(0 | c.S1);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(5, 17, c.A1);
                                            }
                                            // jal 0x80028780
                                            c.RA = 0x80115E50u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            CastlevaniaChronicles_main.func_80028780(c, m);
                                            stopMoving = c.V0 == 0;
                                            // addiu $v0, $zero, 4
                                            c.V0 = (uint)(0 + 4);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                        }
                                    }
                                    // Halt: word 0x94 = 4, 0x60 = 0, halfword 0x54 = 7, and bit 1
                                    // of byte 9 is set. The bit-1 re-test further down then skips
                                    // the direction and counter updates for this call.
                                    if (stopMoving)
                                    {
                                        // sw $v0, 0x94($s0)
                                        mem.WriteU32(c.S0 + 148u, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                                        }
                                        // lbu $v0, 9($s0)
                                        c.V0 = mem.ReadU8(c.S0 + 9u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        // addiu $v1, $zero, 7
                                        c.V1 = (uint)(0 + 7);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(3, c.V1);
                                        }
                                        // sw $zero, 0x60($s0)
                                        mem.WriteU32(c.S0 + 96u, 0 + 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S0 + 96u, (0 + 0));
                                        }
                                        // sh $v1, 0x54($s0)
                                        mem.WriteU16(c.S0 + 84u, (ushort)(c.V1 & 0xFFFF));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sh(3, c.S0 + 84u, c.V1);
                                        }
                                        // ori $v0, $v0, 2
                                        {
                                            var t0 = c.V0;
                                            // Sets bit 1 while keeping the other bits of byte 9,
                                            // so a running bit-0 countdown is not disturbed.
                                            c.V0 = (uint)(c.V0 | 2);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Ori(2, 2, (ushort)0x2, c.V0, t0);
                                            }
                                        }
                                        // sb $v0, 9($s0)
                                        mem.WriteU8(c.S0 + 9u, (byte)c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0);
                                        }
                                    }
                                }
                                else
                                {
                                    // sw $v0, 0x94($s0)
                                    mem.WriteU32(c.S0 + 148u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                                    }
                                    // lw $v0, 0x60($s0)
                                    c.V0 = mem.ReadU32(c.S0 + 96u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                                    }
                                    // negu $v0, $v0
                                    {
                                        var t0 = c.V0;
                                        // 0x94 still above zero: 0x60 is negated, so each such
                                        // query result reverses its sign.
                                        c.V0 = 0u - t0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sub(2, 0, 2, c.V0, 0u, t0);
                                        }
                                    }
                                    // sw $v0, 0x60($s0)
                                    mem.WriteU32(c.S0 + 96u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                                    }
                                }
                            }
                            // reverse collects the outcome of the checks below. When it is true,
                            // 0x60 is negated once, no matter how many checks fired.
                            bool reverse = false;
                            // lbu $v0, 6($s0)
                            c.V0 = mem.ReadU8(c.S0 + 6u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            // bnez $v0
                            if (c.V0 == 0)
                            {
                                // lw $a0, 0x58($s0)
                                c.A0 = mem.ReadU32(c.S0 + 88u);
                                // Byte 6 = 0: word 0x58 is divided by 256 using the same bias
                                // trick as elsewhere and compared, signed, with the global word at
                                // offset -0x6D00.
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                                }
                                // bgez $a0
                                if ((int)(c.A0) >= 0)
                                {
                                    // lui $v0, 0x8008
                                    c.V0 = 0x80080000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                                else
                                {
                                    // lui $v0, 0x8008
                                    c.V0 = 0x80080000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    // addiu $a0, $a0, 0xFF
                                    {
                                        var t0 = c.A0;
                                        // Example: -300 + 255 = -45, which shifts to -1, matching
                                        // -300 / 256 truncated.
                                        c.A0 = (uint)((int)((int)(c.A0) + 255) & 0xFFFFFFFF);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 4, 255, c.A0, t0);
                                        }
                                    }
                                }
                                // lw $v1, -0x6D00($v0)
                                c.V1 = mem.ReadU32(c.V0 - 27904u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, c.V0 - 27904u, c.V1);
                                }
                                // sra $v0, $a0, 8
                                {
                                    var t0 = c.A0;
                                    c.V0 = (uint)((int)(c.A0) >> 8);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sra(2, 4, 8, c.V0, t0);
                                    }
                                }
                                // slt $v0, $v0, $v1
                                {
                                    var t0 = c.V0;
                                    var t1 = c.V1;
                                    // A scaled 0x58 below that global sets reverse without any
                                    // query. Otherwise the query at (s2, s4) decides.
                                    c.V0 = (uint)((int)(t0) < (int)(t1) ? 1 : 0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slt(2, 2, 3, c.V0, t0, t1);
                                    }
                                }
                                // bnez $v0
                                if (c.V0 != 0)
                                {
                                    // or $a0, $s2, $zero
                                    c.A0 = (uint)(0 | c.S2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 18, c.A0);
                                    }
                                    reverse = true;
                                }
                                else
                                {
                                    // or $a0, $s2, $zero
                                    c.A0 = (uint)(0 | c.S2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 18, c.A0);
                                    }
                                    // or $a1, $s4, $zero
                                    c.A1 = (uint)(0 | c.S4);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 20, c.A1);
                                    }
                                    // jal 0x80028780
                                    c.RA = 0x80115EB4u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    CastlevaniaChronicles_main.func_80028780(c, m);
                                    // addiu $s1, $zero, 1
                                    c.S1 = (uint)(0 + 1);
                                    // s1 = 1 is the value a query must return to count as a
                                    // reverse.
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(17, c.S1);
                                    }
                                    // beq $v0, $s1
                                    if (c.V0 == c.S1)
                                    {
                                        reverse = true;
                                    }
                                    else
                                    {
                                        // lbu $v0, 6($s0)
                                        c.V0 = mem.ReadU8(c.S0 + 6u);
                                        // Byte 6 is read again after the call. Only if it is still
                                        // 0 is (s2, s4 + 2) queried as a second chance to reverse.
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        // bnez $v0
                                        if (c.V0 != 0)
                                        {
                                            // or $a0, $s2, $zero
                                            c.A0 = (uint)(0 | c.S2);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 18, c.A0);
                                            }
                                        }
                                        else
                                        {
                                            // or $a0, $s2, $zero
                                            c.A0 = (uint)(0 | c.S2);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 18, c.A0);
                                            }
                                            // addiu $a1, $s4, 2
                                            {
                                                var t0 = c.S4;
                                                c.A1 = (uint)((int)(c.S4) + 2);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(5, 20, (short)0x2, c.A1, t0);
                                                }
                                            }
                                            // jal 0x80028780
                                            c.RA = 0x80115ED8u;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            CastlevaniaChronicles_main.func_80028780(c, m);
                                            // A result of 1 from this second query also sets
                                            // reverse.
                                            reverse = c.V0 == c.S1;
                                        }
                                    }
                                }
                            }
                            // Only reached when no earlier check set reverse.
                            if (!reverse)
                            {
                                // lbu $s1, 6($s0)
                                c.S1 = mem.ReadU8(c.S0 + 6u);
                                // With byte 6 = 1, column s2 + 3 is queried at rows s4 and s4 + 2,
                                // and a result of 1 from either sets reverse.
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(17);
                                }
                                // addiu $v0, $zero, 1
                                c.V0 = (uint)(0 + 1);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // bne $s1, $v0
                                if (c.S1 != c.V0)
                                {
                                    // addiu $s3, $s2, 3
                                    var t0 = c.S2;
                                    // s3 = s2 + 3 is held across the calls as the column for both
                                    // queries.
                                    c.S3 = (uint)((int)(c.S2) + 3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(19, 18, (short)0x3, c.S3, t0);
                                    }
                                }
                                else
                                {
                                    // addiu $s3, $s2, 3
                                    {
                                        var t0 = c.S2;
                                        c.S3 = (uint)((int)(c.S2) + 3);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(19, 18, (short)0x3, c.S3, t0);
                                        }
                                    }
                                    // or $a0, $s3, $zero
                                    c.A0 = (uint)(0 | c.S3);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(4, 19, c.A0);
                                    }
                                    // or $a1, $s4, $zero
                                    c.A1 = (uint)(0 | c.S4);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Move(5, 20, c.A1);
                                    }
                                    // jal 0x80028780
                                    c.RA = 0x80115EFCu;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(31, c.RA);
                                    }
                                    CastlevaniaChronicles_main.func_80028780(c, m);
                                    // beq $v0, $s1
                                    if (c.V0 != c.S1)
                                    {
                                        // lbu $s2, 6($s0)
                                        c.S2 = mem.ReadU8(c.S0 + 6u);
                                        // s2 is reused here for byte 6, which is 1 on this path
                                        // unless the call changed it. No later step in this call
                                        // needs the s2 cell index, and RestoreFrame restores the
                                        // caller's s2.
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(18);
                                        }
                                        // bne $s2, $s1
                                        if (c.S2 != c.S1)
                                        {
                                            // or $a0, $s3, $zero
                                            c.A0 = (uint)(0 | c.S3);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 19, c.A0);
                                            }
                                        }
                                        else
                                        {
                                            // or $a0, $s3, $zero
                                            c.A0 = (uint)(0 | c.S3);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Move(4, 19, c.A0);
                                            }
                                            // addiu $a1, $s4, 2
                                            {
                                                var t0 = c.S4;
                                                c.A1 = (uint)((int)(c.S4) + 2);
                                                if (Pgxp.CpuTracking)
                                                {
                                                    PgxpCpu.Addi(5, 20, (short)0x2, c.A1, t0);
                                                }
                                            }
                                            // jal 0x80028780
                                            c.RA = 0x80115F1Cu;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            CastlevaniaChronicles_main.func_80028780(c, m);
                                            // Compared with s2, which holds 1 on this path.
                                            reverse = c.V0 == c.S2;
                                        }
                                    }
                                    else
                                    {
                                        reverse = true;
                                    }
                                }
                            }
                            // 0x60 is negated once, whichever check triggered it.
                            if (reverse)
                            {
                                // lw $v0, 0x60($s0)
                                c.V0 = mem.ReadU32(c.S0 + 96u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                                }
                                // negu $v0, $v0
                                {
                                    var t0 = c.V0;
                                    c.V0 = 0u - t0;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 0, 2, c.V0, 0u, t0);
                                    }
                                }
                                // sw $v0, 0x60($s0)
                                mem.WriteU32(c.S0 + 96u, c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                                }
                            }
                            // lbu $v0, 9($s0)
                            c.V0 = mem.ReadU8(c.S0 + 9u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Invalidate(2);
                            }
                            // andi $v0, $v0, 2
                            {
                                var t0 = c.V0;
                                c.V0 = (uint)(c.V0 & 0x2);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 2, (ushort)0x2, c.V0, t0);
                                }
                            }
                            // bnez $v0
                            if (c.V0 == 0)
                            {
                                // lw $v0, 0x60($s0)
                                c.V0 = mem.ReadU32(c.S0 + 96u);
                                // Skipped when the halt above has just set bit 1. Otherwise byte 6
                                // is set from the sign of 0x60: 1 for zero or positive, 0 for
                                // negative.
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                                }
                                // bgez $v0
                                if ((int)(c.V0) >= 0)
                                {
                                    // addiu $v0, $zero, 1
                                    c.V0 = (uint)(0 + 1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // sb $v0, 6($s0)
                                    mem.WriteU8(c.S0 + 6u, (byte)c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0);
                                    }
                                }
                                else
                                {
                                    // addiu $v0, $zero, 1
                                    c.V0 = (uint)(0 + 1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // sb $zero, 6($s0)
                                    mem.WriteU8(c.S0 + 6u, (byte)(0 + 0));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 + 6u, (0 + 0));
                                    }
                                }
                                // lbu $v0, 9($s0)
                                c.V0 = mem.ReadU8(c.S0 + 9u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(2);
                                }
                                // andi $v0, $v0, 2
                                {
                                    var t0 = c.V0;
                                    c.V0 = (uint)(c.V0 & 0x2);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Andi(2, 2, (ushort)0x2, c.V0, t0);
                                    }
                                }
                                // bnez $v0
                                if (c.V0 == 0)
                                {
                                    // lh $v0, 0x56($s0)
                                    c.V0 = mem.ReadU16(c.S0 + 86u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                                    }
                                    // addiu $v0, $v0, -1
                                    {
                                        var t0 = c.V0;
                                        // Halfword 0x56 (48 on entry to state 3) is decremented,
                                        // and byte 10 rises each time the low three bits of the
                                        // result are zero. From 48 it steps at 40, 32, 24 and 16,
                                        // which takes byte 10 from 9 to 13 after 32 calls.
                                        c.V0 = (uint)((int)((int)(c.V0) + -1) & 0xFFFFFFFF);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, -1, c.V0, t0);
                                        }
                                    }
                                    // sh $v0, 0x56($s0)
                                    mem.WriteU16(c.S0 + 86u, (ushort)(c.V0 & 0xFFFF));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                                    }
                                    // andi $v0, $v0, 0xFFFF
                                    {
                                        var t0 = c.V0;
                                        c.V0 = (uint)(c.V0 & 0xFFFF);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, t0);
                                        }
                                    }
                                    // andi $v0, $v0, 7
                                    {
                                        var t0 = c.V0;
                                        c.V0 = (uint)(c.V0 & 0x7);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(2, 2, (ushort)0x7, c.V0, t0);
                                        }
                                    }
                                    // bnez $v0
                                    if (c.V0 == 0)
                                    {
                                        // lbu $v0, 0xA($s0)
                                        c.V0 = mem.ReadU8(c.S0 + 10u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Invalidate(2);
                                        }
                                        // addiu $v0, $v0, 1
                                        {
                                            var t0 = c.V0;
                                            // Byte 10 goes up by one.
                                            c.V0 = (uint)((int)((int)(c.V0) + 1) & 0xFFFFFFFF);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Addi(2, 2, 1, c.V0, t0);
                                            }
                                        }
                                        // sb $v0, 0xA($s0)
                                        mem.WriteU8(c.S0 + 10u, (byte)c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
                                        }
                                    }
                                    // lbu $v1, 0xA($s0)
                                    c.V1 = mem.ReadU8(c.S0 + 10u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(3);
                                    }
                                    // addiu $v0, $zero, 0xD
                                    c.V0 = (uint)(0 + 13);
                                    // Byte 10 = 13 ends this phase of state 3.
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    // bne $v1, $v0
                                    if (c.V1 != c.V0)
                                    {
                                        // addiu $v0, $zero, 9
                                        c.V0 = (uint)(0 + 9);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        // addiu $v0, $zero, 9
                                        c.V0 = (uint)(0 + 9);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // lw $v1, 0x60($s0)
                                        c.V1 = mem.ReadU32(c.S0 + 96u);
                                        // The current 0x60 is saved in 0x84 and 0x60 is cleared.
                                        // Halfword 0x56 = 16, byte 10 goes back to 9 and byte 5 =
                                        // 5.
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(3, c.S0 + 96u, c.V1);
                                        }
                                        // sb $v0, 0xA($s0)
                                        mem.WriteU8(c.S0 + 10u, (byte)c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
                                        }
                                        // addiu $v0, $zero, 0x10
                                        c.V0 = (uint)(0 + 16);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // sh $v0, 0x56($s0)
                                        mem.WriteU16(c.S0 + 86u, (ushort)(c.V0 & 0xFFFF));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                                        }
                                        // addiu $v0, $zero, 5
                                        c.V0 = (uint)(0 + 5);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // sw $zero, 0x60($s0)
                                        mem.WriteU32(c.S0 + 96u, 0 + 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(0, c.S0 + 96u, (0 + 0));
                                        }
                                        // sb $v0, 5($s0)
                                        mem.WriteU8(c.S0 + 5u, (byte)c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                                        }
                                        // sw $v1, 0x84($s0)
                                        mem.WriteU32(c.S0 + 132u, c.V1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(3, c.S0 + 132u, c.V1);
                                        }
                                        // Marks the switch, so neither the byte-5 re-read nor the
                                        // state-5 block runs in this call.
                                        skipStateFive = true;
                                    }
                                }
                            }
                            if (!skipStateFive)
                            {
                                // lbu $v1, 5($s0)
                                c.V1 = mem.ReadU8(c.S0 + 5u);
                                // Otherwise byte 5 is re-read; it is still 3 on this path, so the
                                // state-5 test fails.
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                // addiu $v0, $zero, 5
                                c.V0 = (uint)(0 + 5);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                        }
                    }
                    // bne $v1, $v0
                    if (!skipStateFive && c.V1 == c.V0)
                    {
                        // lbu $v0, 9($s0)
                        c.V0 = mem.ReadU8(c.S0 + 9u);
                        // State 5 acts only while bit 1 of byte 9 is clear. Halfword 0x56 counts
                        // down from 16 and 0x60 stays zero, so the closing step adds nothing to
                        // 0x58 during this phase.
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(2);
                        }
                        // andi $v0, $v0, 2
                        {
                            var t0 = c.V0;
                            c.V0 = (uint)(c.V0 & 0x2);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(2, 2, (ushort)0x2, c.V0, t0);
                            }
                        }
                        // bnez $v0
                        if (c.V0 == 0)
                        {
                            // lh $v0, 0x56($s0)
                            c.V0 = mem.ReadU16(c.S0 + 86u);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
                            }
                            // addiu $v0, $v0, -1
                            {
                                var t0 = c.V0;
                                // Same 16-bit countdown pattern as 0x54; only a result of zero
                                // proceeds.
                                c.V0 = (uint)((int)((int)(c.V0) + -1) & 0xFFFFFFFF);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, -1, c.V0, t0);
                                }
                            }
                            // sh $v0, 0x56($s0)
                            mem.WriteU16(c.S0 + 86u, (ushort)(c.V0 & 0xFFFF));
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                            }
                            // andi $v0, $v0, 0xFFFF
                            {
                                var t0 = c.V0;
                                c.V0 = (uint)(c.V0 & 0xFFFF);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Andi(2, 2, (ushort)0xFFFF, c.V0, t0);
                                }
                            }
                            // bnez $v0
                            if (c.V0 != 0)
                            {
                                // addiu $v0, $zero, 0x30
                                c.V0 = (uint)(0 + 48);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                            }
                            else
                            {
                                // addiu $v0, $zero, 0x30
                                c.V0 = (uint)(0 + 48);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // lw $a0, 0x84($s0)
                                c.A0 = mem.ReadU32(c.S0 + 132u);
                                // 0x56 reached zero: 0x60 gets back the value saved in 0x84,
                                // halfword 0x56 = 48, byte 5 = 3, and word 0x7C is decremented.
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, c.S0 + 132u, c.A0);
                                }
                                // lw $v1, 0x7C($s0)
                                c.V1 = mem.ReadU32(c.S0 + 124u);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(3, c.S0 + 124u, c.V1);
                                }
                                // sh $v0, 0x56($s0)
                                mem.WriteU16(c.S0 + 86u, (ushort)(c.V0 & 0xFFFF));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                                }
                                // addiu $v0, $zero, 3
                                c.V0 = (uint)(0 + 3);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // sb $v0, 5($s0)
                                mem.WriteU8(c.S0 + 5u, (byte)c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                                }
                                // addiu $v1, $v1, -1
                                {
                                    var t0 = c.V1;
                                    // While 0x7C stays nonzero, state 3 resumes with the saved
                                    // delta unchanged. With 0x80 = 2, the first return leaves 0x7C
                                    // at 1, and the second brings it to 0, which triggers the
                                    // re-aim below.
                                    c.V1 = (uint)((int)((int)(c.V1) + -1) & 0xFFFFFFFF);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(3, 3, -1, c.V1, t0);
                                    }
                                }
                                // sw $a0, 0x60($s0)
                                mem.WriteU32(c.S0 + 96u, c.A0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(4, c.S0 + 96u, c.A0);
                                }
                                // bnez $v1
                                if (c.V1 != 0)
                                {
                                    // sw $v1, 0x7C($s0)
                                    mem.WriteU32(c.S0 + 124u, c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(3, c.S0 + 124u, c.V1);
                                    }
                                }
                                else
                                {
                                    // sw $v1, 0x7C($s0)
                                    mem.WriteU32(c.S0 + 124u, c.V1);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(3, c.S0 + 124u, c.V1);
                                    }
                                    // lw $v0, 0x80($s0)
                                    c.V0 = mem.ReadU32(c.S0 + 128u);
                                    // 0x7C reached zero, so it is reloaded from 0x80. Byte 6 is
                                    // recomputed from a signed compare of the -0x57F8 global with
                                    // word 0x58: it is 0 if the global is lower and 1 otherwise.
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, c.S0 + 128u, c.V0);
                                    }
                                    // lw $v1, 0x58($s0)
                                    c.V1 = mem.ReadU32(c.S0 + 88u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
                                    }
                                    // sb $zero, 6($s0)
                                    mem.WriteU8(c.S0 + 6u, (byte)(0 + 0));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 + 6u, (0 + 0));
                                    }
                                    // sw $v0, 0x7C($s0)
                                    mem.WriteU32(c.S0 + 124u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
                                    }
                                    // lui $v0, 0x8008
                                    c.V0 = 0x80080000u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    // lw $v0, -0x57F8($v0)
                                    var address5 = c.V0 - 22520u;
                                    c.V0 = mem.ReadU32(address5);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(2, address5, c.V0);
                                    }
                                    // slt $v0, $v0, $v1
                                    {
                                        var t0 = c.V0;
                                        var t1 = c.V1;
                                        // A result of 1 leaves byte 6 at the 0 just stored; a
                                        // result of 0 stores 1.
                                        c.V0 = (uint)((int)(t0) < (int)(t1) ? 1 : 0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Slt(2, 2, 3, c.V0, t0, t1);
                                        }
                                    }
                                    // bnez $v0
                                    if (c.V0 != 0)
                                    {
                                        // addiu $v0, $zero, 1
                                        c.V0 = (uint)(0 + 1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        // addiu $v0, $zero, 1
                                        c.V0 = (uint)(0 + 1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // sb $v0, 6($s0)
                                        mem.WriteU8(c.S0 + 6u, (byte)c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0);
                                        }
                                    }
                                    // lbu $v0, 6($s0)
                                    c.V0 = mem.ReadU8(c.S0 + 6u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Invalidate(2);
                                    }
                                    // lw $v1, 0x84($s0)
                                    c.V1 = mem.ReadU32(c.S0 + 132u);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(3, c.S0 + 132u, c.V1);
                                    }
                                    // sll $v0, $v0, 0x1F
                                    {
                                        var t0 = c.V0;
                                        // Byte 6 shifted into bit 31 gives 0x80000000 or 0, and
                                        // this value is also written to word 0xAC.
                                        c.V0 = (uint)(c.V0 << (int)(0x1F));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 2, (byte)0x1F, c.V0, t0);
                                        }
                                    }
                                    // sw $v0, 0xAC($s0)
                                    mem.WriteU32(c.S0 + 172u, c.V0);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sw(2, c.S0 + 172u, c.V0);
                                    }
                                    // xor $v0, $v0, $v1
                                    {
                                        var t0 = c.V0;
                                        var t1 = c.V1;
                                        // Bit 31 of the XOR with 0x84 is set exactly when byte 6
                                        // is 1 and 0x84 is non-negative, or byte 6 is 0 and 0x84
                                        // is negative; only a clear bit 31 negates 0x60. So 0x60
                                        // ends positive for byte 6 = 1 and negative for byte 6 =
                                        // 0. For example, byte 6 = 1 with 0x84 = -5000 gives
                                        // 0x7FFFEC78, so 0x60 becomes 5000.
                                        c.V0 = (uint)(c.V0 ^ c.V1);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Bitwise(2, 2, 3, c.V0, t0, t1);
                                        }
                                    }
                                    // bltz $v0
                                    if ((int)(c.V0) >= 0)
                                    {
                                        // lw $v0, 0x60($s0)
                                        c.V0 = mem.ReadU32(c.S0 + 96u);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                                        }
                                        // negu $v0, $v0
                                        {
                                            var t0 = c.V0;
                                            c.V0 = 0u - t0;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sub(2, 0, 2, c.V0, 0u, t0);
                                            }
                                        }
                                        // sw $v0, 0x60($s0)
                                        mem.WriteU32(c.S0 + 96u, c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // lw $v1, 0x60($s0)
                    c.V1 = mem.ReadU32(c.S0 + 96u);
                    // Closing step, reached unless an earlier exit fired or the global halfword
                    // was nonzero. 0x60 / 256, truncated toward zero, is added to 0x58.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S0 + 96u, c.V1);
                    }
                    // bgez $v1
                    if ((int)(c.V1) < 0)
                    {
                        // addiu $v1, $v1, 0xFF
                        var t0 = c.V1;
                        c.V1 = (uint)((int)((int)(c.V1) + 255) & 0xFFFFFFFF);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(3, 3, 255, c.V1, t0);
                        }
                    }
                    // sra $v1, $v1, 8
                    {
                        var t0 = c.V1;
                        // Example: 0x60 = -300 is biased to -45 and shifts to -1, so 0x58 drops by
                        // 1. Without the bias it would shift to -2.
                        c.V1 = (uint)((int)(c.V1) >> 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(3, 3, 8, c.V1, t0);
                        }
                    }
                    // lw $v0, 0x58($s0)
                    c.V0 = mem.ReadU32(c.S0 + 88u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
                    }
                    // lw $a0, 0x64($s0)
                    c.A0 = mem.ReadU32(c.S0 + 100u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0 + 100u, c.A0);
                    }
                    // addu $v0, $v0, $v1
                    {
                        var t0 = c.V0;
                        var t1 = c.V1;
                        // 32-bit wrapping add of the quotient into word 0x58.
                        c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)) & 0xFFFFFFFF);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 3, c.V0, t0, t1);
                        }
                    }
                    // bgez $a0
                    if ((int)(c.A0) >= 0)
                    {
                        // sw $v0, 0x58($s0)
                        mem.WriteU32(c.S0 + 88u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
                        }
                    }
                    else
                    {
                        // sw $v0, 0x58($s0)
                        mem.WriteU32(c.S0 + 88u, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
                        }
                        // addiu $a0, $a0, 0xFF
                        {
                            var t0 = c.A0;
                            // Same biased division for 0x64. The 0x58 store appears in both arms
                            // as the delay-slot step, and only the negative arm adds the bias to
                            // a0.
                            c.A0 = (uint)((int)((int)(c.A0) + 255) & 0xFFFFFFFF);
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Addi(4, 4, 255, c.A0, t0);
                            }
                        }
                    }
                    // lw $v0, 0x5C($s0)
                    c.V0 = mem.ReadU32(c.S0 + 92u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                    }
                    // sra $v1, $a0, 8
                    {
                        var t0 = c.A0;
                        // Example: 0x64 = 0x4000 shifts to 64, so 0x5C grows by 64.
                        c.V1 = (uint)((int)(c.A0) >> 8);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Sra(3, 4, 8, c.V1, t0);
                        }
                    }
                    // addu $v0, $v0, $v1
                    {
                        var t1 = c.V0;
                        var t2 = c.V1;
                        // The sum is written to 0x5C below, completing the per-call position
                        // update.
                        c.V0 = (uint)((int)((int)(c.V0) + (int)(c.V1)) & 0xFFFFFFFF);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Add(2, 2, 3, c.V0, t1, t2);
                        }
                    }
                    // sw $v0, 0x5C($s0)
                    mem.WriteU32(c.S0 + 92u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
                    }
                }
            }
            // Normal exit; this path and the four early exits each unwind the frame once.
            RestoreFrame();

            // Unwinds the frame built at entry. It reloads ra and s0 to s4 from the offsets they
            // were saved at, then releases the 48 bytes. It captures c and mem and addresses the
            // slots through the current sp, so sp must be back at its post-entry value whenever it
            // runs.
            void RestoreFrame()
            {
                // lw $ra, 0x2C($sp)
                c.RA = mem.ReadU32(c.SP + 44u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(31, c.SP + 44u, c.RA);
                }
                // lw $s4, 0x28($sp)
                c.S4 = mem.ReadU32(c.SP + 40u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(20, c.SP + 40u, c.S4);
                }
                // lw $s3, 0x24($sp)
                c.S3 = mem.ReadU32(c.SP + 36u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(19, c.SP + 36u, c.S3);
                }
                // lw $s2, 0x20($sp)
                c.S2 = mem.ReadU32(c.SP + 32u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(18, c.SP + 32u, c.S2);
                }
                // lw $s1, 0x1C($sp)
                c.S1 = mem.ReadU32(c.SP + 28u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(17, c.SP + 28u, c.S1);
                }
                // lw $s0, 0x18($sp)
                c.S0 = mem.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(16, c.SP + 24u, c.S0);
                }
                {
                    // addiu $sp, $sp, 0x30
                    var t0 = c.SP;
                    // Adding 48 returns sp to its value at entry. The C# return that follows takes
                    // the place of jr $ra.
                    c.SP = (uint)((int)(c.SP) + 48);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(29, 29, (short)0x30, c.SP, t0);
                    }
                }
                // jr $ra
            }
        }
    }
}
