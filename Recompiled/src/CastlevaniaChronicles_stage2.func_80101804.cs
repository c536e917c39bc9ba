/*
 * Runs one update step for the guest object whose address arrives in A0 and stays in S3. This is
 * MIPS code rendered as C#, and each register or memory operation is mirrored into PgxpCpu
 * whenever Pgxp.CpuTracking is set. If func_80027134 returns -1 in V0, the step ends at once. If
 * byte +5 is 1, the 16-bit counter at +0x54 is stepped, and func_80029720 runs when the counter
 * reaches 0x100. Otherwise one of two pairs of six-word tables is copied into the frame and drives
 * six calls to func_80028890; then a 4-by-7 block of bytes located from the words at +0x58 and
 * +0x5C is zeroed, and func_80029658 runs when byte +8 is 1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101804(CpuContext c, IMemory m) {
        // The direct cast throws InvalidCastException if m is any other IMemory implementation;
        // every load and store below goes through e.
        PSMemory e = (PSMemory)m;
        // These locals hold an operand's value from before a register is overwritten, so the
        // PgxpCpu call can be given both the source value and the result.
        uint v0, a0, a1, t0, t1, src, temp, old, swap, cpu;
        // Holds the full 64-bit signed product so that both LO and HI can be filled, as the MIPS
        // mult instruction does.
        long result;
        
        // saved_sp keeps the pre-decrement SP only so the tracker can see the source value of the
        // addi.
        uint saved_sp = c.SP;
        // Reserves a 0x58-byte frame: sp+0x10..0x3F holds two copied tables, and sp+0x40..0x57
        // holds the saved registers.
        c.SP -= 0x58; if (Pgxp.CpuTracking) PgxpCpu.Addi(29 /*sp*/, 29 /*sp*/, unchecked((short)-(0x58)), c.SP, saved_sp);
        // S3 is saved before it is overwritten on the next line; every return path restores it
        // from sp+0x4C.
        e.WriteU32(c.SP + 0x4C, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19 /*s3*/, c.SP + 0x4C, c.S3);
        // The object address is kept in callee-saved S3 because A0 is reused as an argument for
        // every call below.
        c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19 /*s3*/, 4 /*a0*/, c.S3);
        e.WriteU32(c.SP + 0x54, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31 /*ra*/, c.SP + 0x54, c.RA);
        e.WriteU32(c.SP + 0x50, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20 /*s4*/, c.SP + 0x50, c.S4);
        e.WriteU32(c.SP + 0x48, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18 /*s2*/, c.SP + 0x48, c.S2);
        e.WriteU32(c.SP + 0x44, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17 /*s1*/, c.SP + 0x44, c.S1);
        e.WriteU32(c.SP + 0x40, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16 /*s0*/, c.SP + 0x40, c.S0);
        // RA is loaded with the guest address that follows the call site, as a jal would, before
        // control passes to the callee.
        c.RA = (uint)(0x80101828); if (Pgxp.CpuTracking) PgxpCpu.Const(31 /*ra*/, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        // -1 from func_80027134 makes the function skip all work and go straight to the register
        // restore.
        c.V1 = unchecked((uint)(-1)); if (Pgxp.CpuTracking) PgxpCpu.Const(3 /*v1*/, c.V1);
        if (c.V0 == c.V1) {
            // S0 is set to 1 on both paths to match the branch-delay slot; on the path below it is
            // the constant compared with byte +5, added to the counter and written into byte +5.
            c.S0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(16 /*s0*/, c.S0);
        } else {
            c.S0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(16 /*s0*/, c.S0);
            // ReadU8 carries no precision data, so Invalidate(2) drops whatever the tracker held
            // for V0.
            c.V0 = e.ReadU8(c.S3 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == c.S0) {
                c.V1 = 0x100; if (Pgxp.CpuTracking) PgxpCpu.Const(3 /*v1*/, c.V1);
                // The halfword is zero-extended, so V0 ranges from 0 to 0xFFFF before the
                // increment.
                c.V0 = e.ReadU16(c.S3 + 0x54u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2 /*v0*/, c.S3 + 0x54u, c.V0);
                { v0 = c.V0; temp = c.S0; c.V0 = (uint)(v0 + temp); if (Pgxp.CpuTracking) PgxpCpu.Add(2 /*v0*/, 2 /*v0*/, 16, c.V0, v0, temp); }
                // Only the low 16 bits are stored, so 0xFFFF + 1 writes back 0.
                e.WriteU16(c.S3 + 0x54u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2 /*v0*/, c.S3 + 0x54u, c.V0);
                { v0 = c.V0; temp = 0xFFFF; c.V0 = (uint)(v0 & temp); if (Pgxp.CpuTracking) PgxpCpu.Andi(2 /*v0*/, 2 /*v0*/, unchecked((ushort)temp), c.V0, v0); }
                // Matches only when the stored value steps from 0xFF to 0x100. For example, 0xFF
                // becomes 0x100 and func_80029720 runs with the object in A0; 0x100 becomes 0x101
                // and nothing is called.
                if (c.V0 == c.V1) {
                    c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4 /*a0*/, 19 /*s3*/, c.A0);
                    c.RA = (uint)(0x80101868); if (Pgxp.CpuTracking) PgxpCpu.Const(31 /*ra*/, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
            } else {
                c.V1 = 0x100; if (Pgxp.CpuTracking) PgxpCpu.Const(3 /*v1*/, c.V1);
                // When byte +2 is zero, func_80016348 runs with 0x17 and byte +8 chooses the table
                // pair; any other value goes straight to the second pair without touching byte +5.
                c.V0 = e.ReadU8(c.S3 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                bool firstTable = false;
                if (c.V0 == 0) {
                    c.A0 = 0x17; if (Pgxp.CpuTracking) PgxpCpu.Const(4 /*a0*/, c.A0);
                    c.RA = (uint)(0x80101888); if (Pgxp.CpuTracking) PgxpCpu.Const(31 /*ra*/, c.RA);
                    CastlevaniaChronicles_main.func_80016348(c, m);
                    // Byte +8 equal to zero selects the tables at 0x80100144 and 0x8010015C; any
                    // other value falls through to the pair at 0x80100174 and 0x8010018C.
                    c.V0 = e.ReadU8(c.S3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0) {
                        // Both sub-branches set byte +5 to 1, so a later call that still finds it
                        // at 1 takes the counter path instead.
                        e.WriteU8(c.S3 + 5u, (byte)c.S0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 5u, c.S0);
                    } else {
                        e.WriteU8(c.S3 + 5u, (byte)c.S0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 5u, c.S0);
                        // Records that the first table pair has already been processed, so the
                        // block guarded below is skipped.
                        firstTable = true;
                        c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16 /*s0*/, 0, c.S0);
                        c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /*v0*/, c.V0);
                        // S4 = 0x80110000 - 0x1584 = 0x8010EA7C, the base of the 8-byte records
                        // that entries of the first table index into.
                        c.S4 = (c.V0 - 0x1584); if (Pgxp.CpuTracking) PgxpCpu.Addi(20 /*s4*/, 2 /*v0*/, -5508, c.S4, c.V0);
                        { v0 = c.SP; c.S2 = (uint)(v0 + 0x28); if (Pgxp.CpuTracking) PgxpCpu.Addi(18 /*s2*/, 29 /*sp*/, unchecked((short)(0x28)), c.S2, v0); }
                        { v0 = c.SP; c.S1 = (uint)(v0 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Addi(17 /*s1*/, 29 /*sp*/, unchecked((short)(0x10)), c.S1, v0); }
                        // The four 24-byte tables used here lie back to back from 0x80100144:
                        // 0x144, 0x15C, 0x174 and 0x18C each differ by 0x18.
                        c.V0 = 0x80100000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /*v0*/, c.V0);
                        { t1 = c.V0; c.T3 = (c.V0 + 0x144); if (Pgxp.CpuTracking) PgxpCpu.Addi(11 /*t3*/, 2 /*v0*/, unchecked((short)(0x144)), c.T3, t1); }
                        // Copies 24 bytes from T3 to sp+0x10..0x27 as two groups of three words.
                        // Only the copy is read by the loop, and S1 points at it.
                        c.T0 = e.ReadU32(c.T3 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /*t0*/, c.T3 + 0u, c.T0);
                        c.T1 = e.ReadU32(c.T3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /*t1*/, c.T3 + 4u, c.T1);
                        c.T2 = e.ReadU32(c.T3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10 /*t2*/, c.T3 + 8u, c.T2);
                        e.WriteU32(c.SP + 0x10u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /*t0*/, c.SP + 0x10u, c.T0);
                        e.WriteU32(c.SP + 0x14u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /*t1*/, c.SP + 0x14u, c.T1);
                        e.WriteU32(c.SP + 0x18u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10 /*t2*/, c.SP + 0x18u, c.T2);
                        c.T0 = e.ReadU32(c.T3 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /*t0*/, c.T3 + 12u, c.T0);
                        c.T1 = e.ReadU32(c.T3 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /*t1*/, c.T3 + 16u, c.T1);
                        c.T2 = e.ReadU32(c.T3 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10 /*t2*/, c.T3 + 20u, c.T2);
                        e.WriteU32(c.SP + 0x1Cu, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /*t0*/, c.SP + 0x1Cu, c.T0);
                        e.WriteU32(c.SP + 0x20u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /*t1*/, c.SP + 0x20u, c.T1);
                        e.WriteU32(c.SP + 0x24u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10 /*t2*/, c.SP + 0x24u, c.T2);
                        c.V0 = 0x80100000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /*v0*/, c.V0);
                        { t1 = c.V0; c.T3 = (c.V0 + 0x15C); if (Pgxp.CpuTracking) PgxpCpu.Addi(11 /*t3*/, 2 /*v0*/, unchecked((short)(0x15C)), c.T3, t1); }
                        // Copies the next 24 bytes to sp+0x28..0x3F, the area S2 points at.
                        c.T0 = e.ReadU32(c.T3 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /*t0*/, c.T3 + 0u, c.T0);
                        c.T1 = e.ReadU32(c.T3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /*t1*/, c.T3 + 4u, c.T1);
                        c.T2 = e.ReadU32(c.T3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10 /*t2*/, c.T3 + 8u, c.T2);
                        e.WriteU32(c.SP + 0x28u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /*t0*/, c.SP + 0x28u, c.T0);
                        e.WriteU32(c.SP + 0x2Cu, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /*t1*/, c.SP + 0x2Cu, c.T1);
                        e.WriteU32(c.SP + 0x30u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10 /*t2*/, c.SP + 0x30u, c.T2);
                        c.T0 = e.ReadU32(c.T3 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /*t0*/, c.T3 + 12u, c.T0);
                        c.T1 = e.ReadU32(c.T3 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /*t1*/, c.T3 + 16u, c.T1);
                        c.T2 = e.ReadU32(c.T3 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10 /*t2*/, c.T3 + 20u, c.T2);
                        e.WriteU32(c.SP + 0x34u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /*t0*/, c.SP + 0x34u, c.T0);
                        e.WriteU32(c.SP + 0x38u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /*t1*/, c.SP + 0x38u, c.T1);
                        e.WriteU32(c.SP + 0x3Cu, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10 /*t2*/, c.SP + 0x3Cu, c.T2);
                        // A1 = 4 serves both as the word stride for S1 and S2 and as the second
                        // argument to func_80028890.
                        c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5 /*a1*/, c.A1);
                        // Runs six times, once per word in each copied table, with S0 counting the
                        // calls.
                        while (true) {
                            /* Interrupt check */
                            Interrupts.Poll(c, m);
                            // Arguments for func_80028890: A2 is fixed at 0x3C0, and A3 is the
                            // current word of the second table.
                            c.A2 = 0x3C0; if (Pgxp.CpuTracking) PgxpCpu.Const(6 /*a2*/, c.A2);
                            c.A3 = e.ReadU32(c.S2 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7 /*a3*/, c.S2 + 0u, c.A3);
                            { v0 = c.S2; a1 = c.A1; c.S2 = (uint)(v0 + a1); if (Pgxp.CpuTracking) PgxpCpu.Add(18 /*s2*/, 18 /*s2*/, 5, c.S2, v0, a1); }
                            c.A0 = e.ReadU32(c.S1 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /*a0*/, c.S1 + 0u, c.A0);
                            { v0 = c.S1; a1 = c.A1; c.S1 = (uint)(v0 + a1); if (Pgxp.CpuTracking) PgxpCpu.Add(17 /*s1*/, 17 /*s1*/, 5, c.S1, v0, a1); }
                            // S0 is callee-saved, so the count survives func_80028890; it is
                            // bumped before the call, and the check after the call compares the
                            // bumped value.
                            c.S0 = (c.S0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(16 /*s0*/, 16 /*s0*/, unchecked((short)(0x1)), c.S0, /*s0*/ c.S0 - 0x1);
                            { old = c.A0; c.A0 = (uint)(c.A0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(4 /*a0*/, 4 /*a0*/, 3, c.A0, old); }
                            { v0 = c.A0; a1 = c.S4; c.A0 = (uint)(v0 + a1); if (Pgxp.CpuTracking) PgxpCpu.Add(4 /*a0*/, 4 /*a0*/, 20, c.A0, v0, a1); }
                            c.RA = (uint)(0x80101944); if (Pgxp.CpuTracking) PgxpCpu.Const(31 /*ra*/, c.RA);
                            CastlevaniaChronicles_main.func_80028890(c, m);
                            { cpu = c.S0; c.V0 = (int)c.S0 < 6 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /*v0*/, 16 /*s0*/, unchecked((short)(6)), c.V0, cpu); }
                            // Exits after the sixth call, when S0 has reached 6.
                            if (c.V0 == 0) break;
                            // A1 is reset because the callee may have overwritten it, and both the
                            // next stride and the next argument depend on it being 4.
                            c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5 /*a1*/, c.A1);
                        }
                        c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5 /*a1*/, c.A1);
                    }
                }
                // Reached when byte +2 is nonzero, or when byte +2 is zero and byte +8 is nonzero.
                // It mirrors the block above but uses the tables at 0x80100174 and 0x8010018C.
                if (!firstTable) {
                    c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16 /*s0*/, 0, c.S0);
                    c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /*v0*/, c.V0);
                    c.S4 = (c.V0 - 0x1584); if (Pgxp.CpuTracking) PgxpCpu.Addi(20 /*s4*/, 2 /*v0*/, -5508, c.S4, c.V0);
                    { v0 = c.SP; c.S2 = (uint)(v0 + 0x28); if (Pgxp.CpuTracking) PgxpCpu.Addi(18 /*s2*/, 29 /*sp*/, unchecked((short)(0x28)), c.S2, v0); }
                    { v0 = c.SP; c.S1 = (uint)(v0 + 0x10); if (Pgxp.CpuTracking) PgxpCpu.Addi(17 /*s1*/, 29 /*sp*/, unchecked((short)(0x10)), c.S1, v0); }
                    c.V0 = 0x80100000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /*v0*/, c.V0);
                    { t1 = c.V0; c.T3 = (c.V0 + 0x174); if (Pgxp.CpuTracking) PgxpCpu.Addi(11 /*t3*/, 2 /*v0*/, unchecked((short)(0x174)), c.T3, t1); }
                    c.T0 = e.ReadU32(c.T3 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /*t0*/, c.T3 + 0u, c.T0);
                    c.T1 = e.ReadU32(c.T3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /*t1*/, c.T3 + 4u, c.T1);
                    c.T2 = e.ReadU32(c.T3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10 /*t2*/, c.T3 + 8u, c.T2);
                    e.WriteU32(c.SP + 0x10u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /*t0*/, c.SP + 0x10u, c.T0);
                    e.WriteU32(c.SP + 0x14u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /*t1*/, c.SP + 0x14u, c.T1);
                    e.WriteU32(c.SP + 0x18u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10 /*t2*/, c.SP + 0x18u, c.T2);
                    c.T0 = e.ReadU32(c.T3 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /*t0*/, c.T3 + 12u, c.T0);
                    c.T1 = e.ReadU32(c.T3 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /*t1*/, c.T3 + 16u, c.T1);
                    c.T2 = e.ReadU32(c.T3 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10 /*t2*/, c.T3 + 20u, c.T2);
                    e.WriteU32(c.SP + 0x1Cu, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /*t0*/, c.SP + 0x1Cu, c.T0);
                    e.WriteU32(c.SP + 0x20u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /*t1*/, c.SP + 0x20u, c.T1);
                    e.WriteU32(c.SP + 0x24u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10 /*t2*/, c.SP + 0x24u, c.T2);
                    c.V0 = 0x80100000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /*v0*/, c.V0);
                    { t1 = c.V0; c.T3 = (c.V0 + 0x18C); if (Pgxp.CpuTracking) PgxpCpu.Addi(11 /*t3*/, 2 /*v0*/, unchecked((short)(0x18C)), c.T3, t1); }
                    c.T0 = e.ReadU32(c.T3 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /*t0*/, c.T3 + 0u, c.T0);
                    c.T1 = e.ReadU32(c.T3 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /*t1*/, c.T3 + 4u, c.T1);
                    c.T2 = e.ReadU32(c.T3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10 /*t2*/, c.T3 + 8u, c.T2);
                    e.WriteU32(c.SP + 0x28u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /*t0*/, c.SP + 0x28u, c.T0);
                    e.WriteU32(c.SP + 0x2Cu, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /*t1*/, c.SP + 0x2Cu, c.T1);
                    e.WriteU32(c.SP + 0x30u, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10 /*t2*/, c.SP + 0x30u, c.T2);
                    c.T0 = e.ReadU32(c.T3 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8 /*t0*/, c.T3 + 12u, c.T0);
                    c.T1 = e.ReadU32(c.T3 + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9 /*t1*/, c.T3 + 16u, c.T1);
                    c.T2 = e.ReadU32(c.T3 + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(10 /*t2*/, c.T3 + 20u, c.T2);
                    e.WriteU32(c.SP + 0x34u, c.T0); if (Pgxp.CpuTracking) PgxpCpu.Sw(8 /*t0*/, c.SP + 0x34u, c.T0);
                    e.WriteU32(c.SP + 0x38u, c.T1); if (Pgxp.CpuTracking) PgxpCpu.Sw(9 /*t1*/, c.SP + 0x38u, c.T1);
                    e.WriteU32(c.SP + 0x3Cu, c.T2); if (Pgxp.CpuTracking) PgxpCpu.Sw(10 /*t2*/, c.SP + 0x3Cu, c.T2);
                    c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5 /*a1*/, c.A1);
                    // Makes the same six calls as the first loop, with A0 built from the new
                    // first-table words on the same 0x8010EA7C base.
                    while (true) {
                        /* Interrupt check */
                        Interrupts.Poll(c, m);
                        c.A2 = 0x3C0; if (Pgxp.CpuTracking) PgxpCpu.Const(6 /*a2*/, c.A2);
                        c.A3 = e.ReadU32(c.S2 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(7 /*a3*/, c.S2 + 0u, c.A3);
                        { v0 = c.S2; a1 = c.A1; c.S2 = (uint)(v0 + a1); if (Pgxp.CpuTracking) PgxpCpu.Add(18 /*s2*/, 18 /*s2*/, 5, c.S2, v0, a1); }
                        c.A0 = e.ReadU32(c.S1 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4 /*a0*/, c.S1 + 0u, c.A0);
                        { v0 = c.S1; a1 = c.A1; c.S1 = (uint)(v0 + a1); if (Pgxp.CpuTracking) PgxpCpu.Add(17 /*s1*/, 17 /*s1*/, 5, c.S1, v0, a1); }
                        c.S0 = (c.S0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(16 /*s0*/, 16 /*s0*/, unchecked((short)(0x1)), c.S0, /*s0*/ c.S0 - 0x1);
                        { old = c.A0; c.A0 = (uint)(c.A0 << 3); if (Pgxp.CpuTracking) PgxpCpu.Sll(4 /*a0*/, 4 /*a0*/, 3, c.A0, old); }
                        { v0 = c.A0; a1 = c.S4; c.A0 = (uint)(v0 + a1); if (Pgxp.CpuTracking) PgxpCpu.Add(4 /*a0*/, 4 /*a0*/, 20, c.A0, v0, a1); }
                        c.RA = (uint)(0x80101A04); if (Pgxp.CpuTracking) PgxpCpu.Const(31 /*ra*/, c.RA);
                        CastlevaniaChronicles_main.func_80028890(c, m);
                        { cpu = c.S0; c.V0 = (int)c.S0 < 6 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /*v0*/, 16 /*s0*/, unchecked((short)(6)), c.V0, cpu); }
                        if (c.V0 == 0) break;
                        c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5 /*a1*/, c.A1);
                    }
                    c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5 /*a1*/, c.A1);
                }
                // The word at +0x58 is divided by 2048 with rounding toward zero to give A1. A
                // negative value gets a bias of 0x7FF before the arithmetic shift: -1 gives 0x7FE
                // >> 11 = 0, not -1, and -2048 gives -1. A positive 0x5000 gives 10.
                c.V0 = e.ReadU32(c.S3 + 0x58u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /*v0*/, c.S3 + 0x58u, c.V0);
                if ((int)c.V0 >= 0) {
                    { src = c.V0; c.A1 = unchecked((uint)((int)c.V0 >> 0xB)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5 /*a1*/, 2 /*v0*/, 11, c.A1, src); }
                } else {
                    { src = c.V0; c.A1 = unchecked((uint)((int)c.V0 >> 0xB)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5 /*a1*/, 2 /*v0*/, 11, c.A1, src); }
                    { v0 = c.V0; c.V0 = (uint)(v0 + 0x7FF); if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /*v0*/, 2 /*v0*/, unchecked((short)(0x7FF)), c.V0, v0); }
                    { src = c.V0; c.A1 = unchecked((uint)((int)c.V0 >> 0xB)); if (Pgxp.CpuTracking) PgxpCpu.Sra(5 /*a1*/, 2 /*v0*/, 11, c.A1, src); }
                }
                // A0 counts rows 0..6 and S0 counts columns 0..3. A3 = 0x8005E450 is the base of
                // the cleared bytes, and A2 = 0x80060000 is used to reach the halfword at
                // 0x80059314.
                c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4 /*a0*/, 0, c.A0);
                c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2 /*v0*/, c.V0);
                c.A3 = (c.V0 - 0x1BB0); if (Pgxp.CpuTracking) PgxpCpu.Addi(7 /*a3*/, 2 /*v0*/, -7088, c.A3, c.V0);
                c.A2 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(6 /*a2*/, c.A2);
                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16 /*s0*/, 0, c.S0);
                // Clears 7 x 4 = 28 bytes. A0 advances only after S0 has covered four columns.
                while (true) {
                    /* Interrupt check */
                    Interrupts.Poll(c, m);
                    // The word at +0x5C is reloaded on every pass rather than kept in a register,
                    // and it is scaled by 2048 toward zero just like +0x58.
                    c.V0 = e.ReadU32(c.S3 + 0x5Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(2 /*v0*/, c.S3 + 0x5Cu, c.V0);
                    if ((int)c.V0 < 0) {
                        { v0 = c.V0; c.V0 = (uint)(v0 + 0x7FF); if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /*v0*/, 2 /*v0*/, unchecked((short)(0x7FF)), c.V0, v0); }
                    }
                    { src = c.V0; c.V0 = unchecked((uint)((int)c.V0 >> 0xB)); if (Pgxp.CpuTracking) PgxpCpu.Sra(2 /*v0*/, 2 /*v0*/, 11, c.V0, src); }
                    { v0 = c.V0; a0 = c.A0; c.V0 = (uint)(v0 + a0); if (Pgxp.CpuTracking) PgxpCpu.Add(2 /*v0*/, 2 /*v0*/, 4, c.V0, v0, a0); }
                    // The halfword at 0x80059314 multiplies the row index, so each step of A0
                    // moves the target by that many bytes. Only the low 32 bits of the product
                    // (LO) are used.
                    c.V1 = e.ReadU16(c.A2 - 0x6CECu); if (Pgxp.CpuTracking) PgxpCpu.Lh(3 /*v1*/, c.A2 - 0x6CECu, c.V1);
                    { v0 = c.V0; c.V0 = (c.V0 - 4); if (Pgxp.CpuTracking) PgxpCpu.Addi(2 /*v0*/, 2 /*v0*/, unchecked((short)(-4)), c.V0, v0); }
                    { result = (long)(int)c.V0 * (long)(int)c.V1; c.LO = (uint)result; c.HI = (uint)(result >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2 /*v0*/, 3 /*v1*/, c.HI, c.LO, c.V0, c.V1, true); } { c.T0 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(8 /*t0*/, c.T0, c.LO); }
                    { t0 = c.T0; a1 = c.A1; c.V0 = (uint)(t0 + a1); if (Pgxp.CpuTracking) PgxpCpu.Add(2 /*v0*/, 8 /*t0*/, 5, c.V0, t0, a1); }
                    { v0 = c.V0; swap = c.S0; c.V0 = (uint)(v0 + swap); if (Pgxp.CpuTracking) PgxpCpu.Add(2 /*v0*/, 2 /*v0*/, 16, c.V0, v0, swap); }
                    // S0 has already been added to the address before this increment, so the
                    // offsets are 0..3, which the -1 in the store turns into -1..+2.
                    c.S0 = (c.S0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(16 /*s0*/, 16 /*s0*/, unchecked((short)(0x1)), c.S0, /*s0*/ c.S0 - 0x1);
                    { t0 = c.V0; t1 = c.A3; c.V0 = (uint)(t0 + t1); if (Pgxp.CpuTracking) PgxpCpu.Add(2 /*v0*/, 2 /*v0*/, 7, c.V0, t0, t1); }
                    // Worked example: +0x58 = 0x5000 gives 10, +0x5C = 0x3000 gives 6, and the
                    // halfword is 64. For the first byte: (6 + 0 - 4) * 64 = 128, plus 10 plus 0
                    // gives 138, so the byte at 0x8005E450 + 137 is zeroed. Rows therefore run
                    // from Y-4 to Y+2 and columns from X-1 to X+2.
                    e.WriteU8(c.V0 - 0x1u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 0x1u, 0);
                    { cpu = c.S0; c.V0 = (int)c.S0 < 4 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /*v0*/, 16 /*s0*/, unchecked((short)(4)), c.V0, cpu); }
                    // When the fourth column is done, the row advances and the column restarts.
                    if (c.V0 == 0) {
                        { old = c.A0; c.A0 = (uint)(c.A0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(4 /*a0*/, 4 /*a0*/, unchecked((short)(0x1)), c.A0, old); }
                        { old = c.A0; c.V0 = (int)old < 7 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2 /*v0*/, 4 /*a0*/, unchecked((short)(7)), c.V0, old); }
                        // Ends after row 6, the seventh row.
                        if (c.V0 == 0) break;
                        c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16 /*s0*/, 0, c.S0);
                    }
                }
                c.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16 /*s0*/, 0, c.S0);
                // Byte +8 equal to 1 triggers func_80029658 with A0 = 0x99 and A1, A2 and A3 all
                // zero; any other value makes no call.
                c.V1 = e.ReadU8(c.S3 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2 /*v0*/, c.V0);
                if (c.V1 != c.V0) {
                    c.A0 = 0x99; if (Pgxp.CpuTracking) PgxpCpu.Const(4 /*a0*/, c.A0);
                } else {
                    c.A0 = 0x99; if (Pgxp.CpuTracking) PgxpCpu.Const(4 /*a0*/, c.A0);
                    c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5 /*a1*/, 0, c.A1);
                    // A2 and A3 copy the zero in A1 rather than loading zero separately, so all
                    // three arguments are zero.
                    c.A2 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(6 /*a2*/, 5, c.A2);
                    c.A3 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(7 /*a3*/, 5, c.A3);
                    c.RA = (uint)(0x80101AB8); if (Pgxp.CpuTracking) PgxpCpu.Const(31 /*ra*/, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                }
            }
        }
        // The epilogue reloads RA and S0–S4 from the same frame offsets they were saved to. SP is
        // released last because every load here is addressed through it.
        c.RA = e.ReadU32(c.SP + 0x54u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31 /*ra*/, c.SP + 0x54u, c.RA);
        c.S4 = e.ReadU32(c.SP + 0x50u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20 /*s4*/, c.SP + 0x50u, c.S4);
        c.S3 = e.ReadU32(c.SP + 0x4Cu); if (Pgxp.CpuTracking) PgxpCpu.Lw(19 /*s3*/, c.SP + 0x4Cu, c.S3);
        c.S2 = e.ReadU32(c.SP + 0x48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18 /*s2*/, c.SP + 0x48u, c.S2);
        c.S1 = e.ReadU32(c.SP + 0x44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17 /*s1*/, c.SP + 0x44u, c.S1);
        c.S0 = e.ReadU32(c.SP + 0x40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16 /*s0*/, c.SP + 0x40u, c.S0);
        // Adding back exactly the 0x58 removed at entry returns SP to the caller's value on every
        // path through the function.
        uint restore_sp = c.SP; c.SP += 0x58; if (Pgxp.CpuTracking) PgxpCpu.Addi(29 /*sp*/, 29 /*sp*/, unchecked((short)(0x58)), c.SP, restore_sp);
    }
}
}
