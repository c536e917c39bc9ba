/*
 * Chooses one of several sets of stores to globals near 0x80120000, to fields of the record passed
 * in A0, and to a twelve-entry table, based on current global values. The work runs in two phases.
 * The first phase reads globals and the record and builds a flag mask in S0; every path leaves at
 * most one bit set, except the path that keeps a masked result from func_80014754. The second
 * phase, from L13 on, tests the bits of S0 in a fixed priority order and runs the block for the
 * first set bit. Most first-phase exits pass through L11/L12, which increment the halfword at
 * 0x80120000 - 0x4B12, while flags 0x4 and 0x8 jump straight to L13 and skip it. Each `if
 * (Pgxp.CpuTracking)` line mirrors the operation just before it into the PGXP tracker.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Takes the record pointer in A0 and keeps it in S1 for the whole call; all record
        /// accesses use S1 plus an offset (0x6, 0x58, 0x5C, 0x9C, 0xA8, 0xB0). RA, S0, S1 and S2
        /// are saved in a 32-byte frame on entry and reloaded at L24, which is the only exit, so
        /// callers see those registers and SP unchanged. The byte at 0x80060000 - 0x57DD chooses
        /// which first-phase rule set builds the flag mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801063A8(CpuContext c, IMemory m)  {
            // The cast needs m to be a PSMemory at run time; any other IMemory implementation
            // makes it throw InvalidCastException before any register is touched.
            PSMemory mem = (PSMemory)m;
            // Globals are addressed as an upper-half constant in a register plus a negative 16-bit
            // offset, so 0x80060000 - 0x57DD is the mode byte. Later code relies on V0 or V1
            // holding 0x80120000 or 0x80060000 at the moment of each access.
            c.V0 = 0x80060000u;
            // When tracking is on, each register operation is mirrored to PgxpCpu using the MIPS
            // register numbers 2 = V0, 3 = V1, 4..7 = A0..A3, 8 = T0, 16..18 = S0..S2, 29 = SP and
            // 31 = RA. The mirror call must follow its C# counterpart and be given the same value,
            // or the tracker's view of that register drifts away from c.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = mem.ReadU8((uint)((c.V0 - 0x57DDu)));
            // Byte loads are not recorded as tracked values. The destination register is
            // invalidated in the tracker instead; every ReadU8 in this method follows this
            // pattern.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The old SP is captured before the 32-byte frame is opened, because the tracker call
            // needs both the old and the new value. The epilogue adds the same 0x20 back.
            uint oldSp = c.SP;
            c.SP = (uint)(c.SP - 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, oldSp);
            // S1 is about to be reused for the record pointer, so the caller's value goes to
            // SP+0x14 first; L24 reloads it from the same slot.
            mem.WriteU32((c.SP + 0x14u), (uint)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ((c.SP + 0x14u)), c.S1);
            // A0 is reused as scratch and as a call argument many times below. The record pointer
            // therefore lives in S1, which the functions called here are expected to preserve by
            // the MIPS callee-saved convention.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32((c.SP + 0x10u), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ((c.SP + 0x10u)), c.S0);
            // S0 is the flag mask from here on. Starting at zero means a path that sets no bit
            // ends in the default branch after L13.
            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // RA must be saved because the calls to func_80014754 and func_80012B8C overwrite it
            // with their own return addresses; L24 restores it.
            mem.WriteU32((c.SP + 0x1Cu), (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ((c.SP + 0x1Cu)), c.RA);
            // These locals hold a copy of an operand taken before it is overwritten, and exist
            // only to feed the PGXP mirror calls.
            uint src1, src2, src3, src4, src5;
            // The mode byte splits the first phase. A nonzero value uses a short threshold table
            // on the halfword H at 0x80120000 - 0x4B24 and always ends at L11 or L12. Zero runs
            // the longer rule chain that starts after this if/else.
            if ((c.V0 == 0u)) {
                // S2 is stored in both arms so the epilogue's reload from SP+0x18 always gets the
                // caller's value. Only the 0x20 block changes S2.
                mem.WriteU32((c.SP + 0x18u), (uint)(c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ((c.SP + 0x18u)), c.S2);
            } else {
                mem.WriteU32((c.SP + 0x18u), (uint)(c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ((c.SP + 0x18u)), c.S2);
                // V0 becomes the 0x80120000 base. Almost every global in the rest of the method is
                // addressed as this base minus an offset.
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // H is sign-extended from 16 bits, so a stored 0xFFF6 becomes -10 and the
                // comparisons below are signed.
                c.V1 = (uint)((int)((short)mem.ReadU16((uint)((c.V0 - 0x4B24u)))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4B24u)), c.V1);
                // Nonzero-mode table, traced by H. H <= 0 gives S0 = 2. H from 1 to 80 gives S0 =
                // (result of func_80014754) & 0xB0. H from 81 to 104 leaves S0 = 0. H of 105 or
                // more gives S0 = 0x40. Every case then increments the counter at L11/L12.
                if (unchecked((int)(c.V1)) > 0)  {
                    src1 = c.V1;
                    // The < 81 test is computed in both arms. In this arm it decides between the
                    // func_80014754 case and the higher thresholds.
                    c.V0 = (((int)(c.V1)) < 0x51 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(81)), c.V0, src1);
                }
                else  {
                    src2 = c.V1;
                    c.V0 = (((int)(c.V1)) < 0x51 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(81)), c.V0, src2);
                    // H <= 0 sets flag 0x2, which selects the first block after L13.
                    c.S0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    goto L11;
                }
                // V0 == 0 here means H >= 81; the < 105 result computed next picks between S0 = 0
                // and S0 = 0x40.
                if ((c.V0 == 0u)) {
                    src3 = c.V1;
                    c.V0 = (((int)(c.V1)) < 0x69 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(105)), c.V0, src3);
                }
                else  {
                    src4 = c.V1;
                    c.V0 = (((int)(c.V1)) < 0x69 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)(105)), c.V0, src4);
                    // RA is loaded with the address just past the call, as the callee expects. The
                    // result comes back in V0.
                    c.RA = 0x801063FCu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    src5 = c.V0;
                    // Only bits 0x10, 0x20 and 0x80 of the result survive, so S0 can hold several
                    // flags at once. The dispatch after L13 then acts on the first of 0x20, 0x10,
                    // 0x80 in that order. Example: a result of 0xF7 gives S0 = 0xB0, and only the
                    // 0x20 block runs.
                    c.S0 = (((uint)((int)c.V0) & 0xB0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 2, unchecked((ushort)(176)), c.S0, src5);
                    goto L11;
                }
                // For H from 81 to 104, S0 stays 0 and control jumps to L12 with V1 already
                // holding the base. After the counter increment the default branch runs.
                if ((c.V0 != 0u)) {
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    goto L12;
                }
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // For H of 105 or more, flag 0x40 is set before the same jump to L12.
                c.S0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                goto L12;
            }
            // Zero-mode rules begin here. The signed halfword at 0x80120000 - 0x4B26 is tested
            // first; when it is nonzero, every rule is skipped and control drops to the final
            // position comparison with V0 already holding the base.
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint address1 = (uint)((c.V0 - 0x4B26u));
            c.V0 = (uint)((int)((short)mem.ReadU16(address1)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
            uint lhs1, rhs1, lhs2, rhs2, lhs3, rhs3, zero1, neg1, lhs4, rhs4, src6, src7, src8, lhs5, rhs5, src9, lhs6, rhs6, src10, src11, src12, src13, src14, lhs7, rhs7, src15, src16, lhs8, rhs8, lhs9, rhs9, src17, src18, src19, src20, lhs10, rhs10, lhs11, rhs11, src21, src22, src23, lhs12, rhs12, zero2, neg2, src24, src25, lhs13, rhs13, src26;
            // A nonzero halfword leaves this block with V0 = 0x80120000, which the final
            // comparison uses to read the halfword at base - 0x4B20.
            if ((c.V0 != 0u)) {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // H is reloaded here rather than kept in a register. The zero-mode rules test its
                // sign several times and reload it from memory each time.
                c.V1 = (uint)((int)((short)mem.ReadU16((uint)((c.V0 - 0x4B24u)))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4B24u)), c.V1);
                // H >= 0 skips the negative-H check and goes on to the gate on the word at
                // 0x80120000 - 0x4878.
                if ((unchecked((int)(c.V1)) >= 0))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // For negative H, compare with the signed halfword at 0x80120000 - 0x4ADE. If
                    // H is below it, S0 becomes 2 and the rules stop; otherwise control continues
                    // with the word gate. Example: H = -50 with a halfword of -40 gives flag 0x2.
                    uint address2 = (uint)((c.V0 - 0x4ADEu));
                    c.V0 = (uint)((int)((short)mem.ReadU16(address2)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                    lhs1 = c.V1;
                    rhs1 = c.V0;
                    c.V0 = (((int)(lhs1)) < ((int)(rhs1)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs1, rhs1);
                    if ((c.V0 == 0u))  {
                        c.A0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    }
                    else  {
                        c.A0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        // Both outcomes set S0 = 2. Only when the byte at 0x80120000 - 0x4B0B
                        // equals 6 is that byte also cleared to 0 before the counter increment.
                        c.V1 = mem.ReadU8((uint)((c.A0 - 0x4B0Bu)));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 6u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if ((c.V1 != c.V0))  {
                            c.S0 = 2u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                            goto L11;
                        }
                        c.S0 = 2u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                        mem.WriteU8((uint)((c.A0 - 0x4B0Bu)), (byte)(0u));
                        // InvalidateMem marks the stored byte as carrying no tracked value,
                        // matching the byte-load handling above.
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.A0 - 0x4B0Bu)), 0u);
                        goto L11;
                    }
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                // Gate before the distance test. A zero word at 0x80120000 - 0x4878 jumps to L1.
                // So does a byte of 1 at 0x80120000 - 0x4B0B, or H not below the signed halfword
                // at 0x80120000 - 0x4AD2.
                uint address3 = (uint)((c.V0 - 0x4878u));
                c.V0 = mem.ReadU32(address3);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
                if ((c.V0 == 0u))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L1;
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU8((uint)((c.V0 - 0x4B0Bu)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if ((c.V1 == c.V0))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L1;
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint address4 = (uint)((c.V0 - 0x4B24u));
                c.V0 = (uint)((int)((short)mem.ReadU16(address4)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
                // A0 keeps the halfword at 0x80120000 - 0x4AD2 as a threshold. The distance test
                // below compares against it again, so A0 must not be overwritten in between.
                c.A0 = (uint)((int)((short)mem.ReadU16((uint)((c.V1 - 0x4AD2u)))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, ((c.V1 - 0x4AD2u)), c.A0);
                lhs2 = c.V0;
                rhs2 = c.A0;
                c.V0 = (((int)(lhs2)) < ((int)(rhs2)) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs2, rhs2);
                if ((c.V0 == 0u))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L1;
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = (uint)((int)((short)mem.ReadU16((uint)((c.V0 - 0x4B20u)))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4B20u)), c.V1);
                // Distance test: |record word at S1+0x58 - signed halfword at 0x80120000 - 0x4B20|
                // is compared with the same threshold in A0. Example: word 0x500, halfword 0x520,
                // threshold 40 gives -32, absolute value 32, which is below 40, so control goes to
                // L2. With threshold 30, control reaches L0 and sets flag 0x1.
                c.V0 = mem.ReadU32((uint)((c.S1 + 0x58u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c.S1 + 0x58u)), c.V0);
                lhs3 = c.V0;
                rhs3 = c.V1;
                c.V0 = (uint)(lhs3 - rhs3);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs3, rhs3);
                // Negating a negative difference gives the absolute value. A difference of
                // 0x80000000 stays negative after negation and so compares below any threshold.
                if (unchecked((int)(c.V0)) < 0)  {
                    zero1 = 0u;
                    neg1 = c.V0;
                    c.V0 = (uint)(zero1 - neg1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zero1, neg1);
                }
                // A smaller distance goes to L2 with the base already in V0. A distance equal to
                // or above the threshold falls into L0.
                lhs4 = c.V0;
                rhs4 = c.A0;
                c.V0 = (((int)(lhs4)) < ((int)(rhs4)) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs4, rhs4);
                if ((c.V0 != 0u))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L2;
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // L0 is also the target of the L7 test when the absolute value at 0x80120000 -
                // 0x4AFC is below 31; both paths set flag 0x1 and go to the counter increment.
                // Interrupts.Poll runs at this jump target before the flag is set.
                L0:
                Interrupts.Poll(c, m);
                src6 = c.S0;
                c.S0 = (((uint)((int)c.S0) | 0x1u));
                if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)(1)), c.S0, src6);
                goto L11;
                // L1 reloads the base into V0 for the paths that jump here without it. L2 is
                // entered from the distance test with V0 already holding it.
                L1:
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                L2:
                c.V1 = mem.ReadU8((uint)((c.V0 - 0x4B0Bu)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if ((c.V1 != c.V0))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address5 = (uint)((c.V0 - 0x4B0Au));
                    c.V0 = (uint)((int)((short)mem.ReadU16(address5)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address5, c.V0);
                    src7 = c.V0;
                    c.V0 = (((int)(c.V0)) < 0x4 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(4)), c.V0, src7);
                    if ((c.V0 == 0u))  {
                        c.V1 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    }
                    else  {
                        c.V1 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // The load is zero-extended and the sum is stored back through a ushort
                        // cast, so 0xFFFF wraps to 0.
                        c.V0 = mem.ReadU16((uint)((c.V1 - 0x4A88u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ((c.V1 - 0x4A88u)), c.V0);
                        src8 = c.V0;
                        c.V0 = (uint)(c.V0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, src8);
                        mem.WriteU16((uint)((c.V1 - 0x4A88u)), (ushort)(((ushort)c.V0)));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4A88u)), c.V0);
                    }
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                // Positive-H rules. H <= 0 goes to L5. For H > 0 below the signed halfword at
                // 0x80120000 - 0x4ADC, the halfword at 0x80060000 - 0x57E0 decides: 8 gives flag
                // 0x20 through L3, any other value gives flag 0x10.
                c.V1 = (uint)((int)((short)mem.ReadU16((uint)((c.V0 - 0x4B24u)))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4B24u)), c.V1);
                if ((unchecked((int)(c.V1)) <= 0))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address6 = (uint)((c.V0 - 0x4ADCu));
                    c.V0 = (uint)((int)((short)mem.ReadU16(address6)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address6, c.V0);
                    lhs5 = c.V1;
                    rhs5 = c.V0;
                    c.V0 = (((int)(lhs5)) < ((int)(rhs5)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs5, rhs5);
                    if ((c.V0 == 0u))  {
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else  {
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // The zero-extended halfword is compared with exactly 8; 8 jumps to L3.
                        c.V1 = mem.ReadU16((uint)((c.V0 - 0x57E0u)));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x57E0u)), c.V1);
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if ((c.V1 == c.V0))  {
                            goto L3;
                        }
                        src9 = c.S0;
                        c.S0 = (((uint)((int)c.S0) | 0x10u));
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)(16)), c.S0, src9);
                        goto L11;
                    }
                    if ((unchecked((int)(c.V1)) <= 0))  {
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L5;
                    }
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // H > 0 and at least the 0x4ADC halfword. If H is also below the signed
                    // halfword at 0x80120000 - 0x4AD8, the block at 0x80060000 - 0x57F8 decides
                    // between flag 0x20 and falling through to L5. Otherwise control goes straight
                    // to L5.
                    uint address7 = (uint)((c.V0 - 0x4AD8u));
                    c.V0 = (uint)((int)((short)mem.ReadU16(address7)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address7, c.V0);
                    lhs6 = c.V1;
                    rhs6 = c.V0;
                    c.V0 = (((int)(lhs6)) < ((int)(rhs6)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs6, rhs6);
                    if ((c.V0 == 0u))  {
                        c.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L5;
                    }
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    src10 = c.V0;
                    // A0 points at 0x80060000 - 0x57F8. The halfword at +0x18 is the same location
                    // as 0x80060000 - 0x57E0 tested above, and +0x2C is a byte in the same block.
                    c.A0 = (uint)(c.V0 - 0x57F8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(-22520)), c.A0, src10);
                    c.V1 = mem.ReadU16((uint)((c.A0 + 0x18u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.A0 + 0x18u)), c.V1);
                    c.V0 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Not 8: L4 calls func_80014754 and sets flag 0x20 only when the low four bits
                    // of its result are all zero. For example, 0x30 sets the flag and 0x31 falls
                    // through to L5.
                    if ((c.V1 != c.V0))  {
                        goto L4;
                    }
                    // Equal to 8: the byte at +0x2C, compared unsigned, decides. Values 0 to 20
                    // set flag 0x20 through L3. Values of 21 or more jump to L6 with A0 preloaded
                    // with the base.
                    c.V0 = mem.ReadU8((uint)((c.A0 + 0x2Cu)));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    src11 = c.V0;
                    c.V0 = (c.V0 < 0x15u ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(21)), c.V0, src11);
                    if ((c.V0 == 0u))  {
                        c.A0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        goto L6;
                    }
                    c.A0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // L3 is reached three ways: the halfword equal to 8 while H is below the
                    // 0x4ADC halfword, the +0x2C byte below 21, or a zero low nibble from
                    // func_80014754. Interrupts.Poll runs before flag 0x20 is set.
                    L3:
                    Interrupts.Poll(c, m);
                    src12 = c.S0;
                    c.S0 = (((uint)((int)c.S0) | 0x20u));
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)(32)), c.S0, src12);
                    goto L11;
                    L4:
                    c.RA = 0x801065ACu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    src13 = c.V0;
                    // Only the low nibble of the result decides, so a zero nibble gives flag 0x20
                    // regardless of the upper bits.
                    c.V0 = (((uint)((int)c.V0) & 0xFu));
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(15)), c.V0, src13);
                    if ((c.V0 == 0u))  {
                        goto L3;
                    }
                }
                // L5 loads the base into A0, and L6 is entered with A0 already holding it. A byte
                // of 6 at 0x80120000 - 0x4B0B is consumed here: it is cleared to 0 and turned into
                // flag 0x2.
                L5:
                c.A0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                L6:
                c.V1 = mem.ReadU8((uint)((c.A0 - 0x4B0Bu)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if ((c.V1 != c.V0))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Clearing the byte before setting the flag means a later call does not see 6
                    // again unless other code stores it.
                    mem.WriteU8((uint)((c.A0 - 0x4B0Bu)), (byte)(0u));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.A0 - 0x4B0Bu)), 0u);
                    src14 = c.S0;
                    c.S0 = (((uint)((int)c.S0) | 0x2u));
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)(2)), c.S0, src14);
                    goto L11;
                }
                // Negative H compares the signed halfword at 0x80120000 - 0x4ADA with H. If the
                // halfword is below H, flag 0x100 is set. Example: H = -10 with a halfword of -20
                // sets it; a halfword of -5 does not.
                c.V1 = (uint)((int)((short)mem.ReadU16((uint)((c.V0 - 0x4B24u)))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4B24u)), c.V1);
                if ((unchecked((int)(c.V1)) >= 0))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address8 = (uint)((c.V0 - 0x4ADAu));
                    c.V0 = (uint)((int)((short)mem.ReadU16(address8)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address8, c.V0);
                    lhs7 = c.V0;
                    rhs7 = c.V1;
                    c.V0 = (((int)(lhs7)) < ((int)(rhs7)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, lhs7, rhs7);
                    if ((c.V0 == 0u))  {
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else  {
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        src15 = c.S0;
                        c.S0 = (((uint)((int)c.S0) | 0x100u));
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)(256)), c.S0, src15);
                        goto L11;
                    }
                }
                // A byte of 5 at 0x80120000 - 0x4B0B together with a signed halfword at 0x80120000
                // - 0x4B0A below 3 goes straight to the L7 test. Otherwise the comparisons that
                // follow apply.
                c.V1 = mem.ReadU8((uint)((c.V0 - 0x4B0Bu)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if ((c.V1 != c.V0))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address9 = (uint)((c.V0 - 0x4B0Au));
                    c.V0 = (uint)((int)((short)mem.ReadU16(address9)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address9, c.V0);
                    src16 = c.V0;
                    c.V0 = (((int)(c.V0)) < 0x3 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(3)), c.V0, src16);
                    if ((c.V0 != 0u))  {
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L7;
                    }
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Flag 0x80 is set when the signed halfword at 0x80120000 - 0x4AE0 is below the
                // unsigned byte at 0x80120000 - 0x4B14. Failing that, it is set when the halfword
                // at 0x80120000 - 0x4B0E is below the one at 0x80120000 - 0x4B10. Otherwise
                // control goes to L7.
                c.A0 = mem.ReadU8((uint)((c.V0 - 0x4B14u)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V0 = (uint)((int)((short)mem.ReadU16((uint)((c.V1 - 0x4AE0u)))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ((c.V1 - 0x4AE0u)), c.V0);
                lhs8 = c.V0;
                rhs8 = c.A0;
                c.V0 = (((int)(lhs8)) < ((int)(rhs8)) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs8, rhs8);
                if ((c.V0 != 0u))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.A0 = (uint)((int)((short)mem.ReadU16((uint)((c.V0 - 0x4B10u)))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, ((c.V0 - 0x4B10u)), c.A0);
                    c.V0 = (uint)((int)((short)mem.ReadU16((uint)((c.V1 - 0x4B0Eu)))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ((c.V1 - 0x4B0Eu)), c.V0);
                    lhs9 = c.V0;
                    rhs9 = c.A0;
                    c.V0 = (((int)(lhs9)) < ((int)(rhs9)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, lhs9, rhs9);
                    if ((c.V0 == 0u))  {
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L7;
                    }
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                // Both routes that reach here set flag 0x80 and go to the counter increment.
                src17 = c.S0;
                c.S0 = (((uint)((int)c.S0) | 0x80u));
                if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)(128)), c.S0, src17);
                goto L11;
                // L7 splits the halfword at 0x80120000 - 0x4AD4 into a low byte and a high byte,
                // and tests H - low < high. The high byte comes from the sign-extended value
                // divided by 256 toward zero. Example: 0x0305 gives low 5 and high 3, so H = 7
                // passes (2 < 3) and H = 8 fails.
                L7:
                c.V1 = mem.ReadU16((uint)((c.V0 - 0x4AD4u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4AD4u)), c.V1);
                src18 = c.V1;
                // Shifting left 16 and then arithmetically right 16 sign-extends the 16-bit value,
                // so 0xFF00 becomes -256 in A0.
                c.V0 = (uint)((int)c.V1 << 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, src18);
                src19 = c.V0;
                c.A0 = (uint)((int)((int)c.V0) >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, src19);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // A1 keeps H from here to the end of the zero-mode rules. The flag 0x200
                // comparison reads it again without a reload.
                c.A1 = (uint)((int)((short)mem.ReadU16((uint)((c.V0 - 0x4B24u)))));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(5, ((c.V0 - 0x4B24u)), c.A1);
                src20 = c.V1;
                // The low byte is taken from the zero-extended value, so it is always between 0
                // and 255 whatever the sign.
                c.V1 = (((uint)((int)c.V1) & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)(255)), c.V1, src20);
                // Adding 255 to a negative value before the arithmetic shift makes the shift
                // divide by 256 rounding toward zero. For example, -300 becomes -45, and -45 >> 8
                // is -1, where -300 >> 8 alone would give -2. The subtraction is the same in both
                // arms.
                if (unchecked((int)(c.A0)) >= 0)  {
                    lhs10 = c.A1;
                    rhs10 = c.V1;
                    c.V1 = (uint)(lhs10 - rhs10);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 3, c.V1, lhs10, rhs10);
                }
                else  {
                    lhs11 = c.A1;
                    rhs11 = c.V1;
                    c.V1 = (uint)(lhs11 - rhs11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 5, 3, c.V1, lhs11, rhs11);
                    src21 = c.A0;
                    c.A0 = (uint)(c.A0 + 0xFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(255)), c.A0, src21);
                }
                src22 = c.A0;
                c.V0 = (uint)((int)((int)c.A0) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 8, c.V0, src22);
                src23 = c.V0;
                // Masking to 0xFF maps a negative quotient into 0..255. For 0xFF00, (-256 + 255)
                // >> 8 is -1, which becomes 255, so almost any H passes.
                c.V0 = (((uint)((int)c.V0) & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(255)), c.V0, src23);
                lhs12 = c.V1;
                rhs12 = c.V0;
                c.V0 = (((int)(lhs12)) < ((int)(rhs12)) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 2, c.V0, lhs12, rhs12);
                // Pass: the absolute value of the signed halfword at 0x80120000 - 0x4AFC decides.
                // Below 31 jumps to L0 for flag 0x1; 31 or more sets flag 0x40. Example: -20 gives
                // 20 and flag 0x1.
                if ((c.V0 == 0u))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address10 = (uint)((c.V0 - 0x4AFCu));
                    c.V0 = (uint)((int)((short)mem.ReadU16(address10)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address10, c.V0);
                    // Negating a negative halfword is safe here because it was sign-extended from
                    // 16 bits, so the result is at most 32768.
                    if (unchecked((int)(c.V0)) < 0)  {
                        zero2 = 0u;
                        neg2 = c.V0;
                        c.V0 = (uint)(zero2 - neg2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, zero2, neg2);
                    }
                    src24 = c.V0;
                    c.V0 = (((int)(c.V0)) < 0x1F ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(31)), c.V0, src24);
                    if ((c.V0 != 0u))  {
                        goto L0;
                    }
                    src25 = c.S0;
                    c.S0 = (((uint)((int)c.S0) | 0x40u));
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)(64)), c.S0, src25);
                    goto L11;
                }
                // Fail: unless the byte at 0x80120000 - 0x4B0B is 9, flag 0x200 is set when the
                // signed halfword at 0x80120000 - 0x4AD0 is below H, still held in A1. Every other
                // case drops to the final position comparison with V0 holding the base.
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU8((uint)((c.V0 - 0x4B0Bu)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if ((c.V1 == c.V0))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address11 = (uint)((c.V0 - 0x4AD0u));
                    c.V0 = (uint)((int)((short)mem.ReadU16(address11)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address11, c.V0);
                    lhs13 = c.V0;
                    rhs13 = c.A1;
                    c.V0 = (((int)(lhs13)) < ((int)(rhs13)) ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, lhs13, rhs13);
                    if ((c.V0 == 0u))  {
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else  {
                        c.V0 = 0x80120000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        src26 = c.S0;
                        c.S0 = (((uint)((int)c.S0) | 0x200u));
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)(512)), c.S0, src26);
                        goto L11;
                    }
                }
            }
            // Final comparison, reached when the zero-mode rules set no flag. It compares q, the
            // record word at S1+0x58 divided by 256 toward zero, with T, the signed halfword at
            // 0x80120000 - 0x4B20. When q equals T no flag is set; otherwise the signed halfword D
            // at 0x80120000 - 0x4AFC picks flag 0x4 or 0x8.
            c.A0 = mem.ReadU32((uint)((c.S1 + 0x58u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ((c.S1 + 0x58u)), c.A0);
            // V0 must hold 0x80120000 on every path into this point, and each branch that falls
            // here loads it first.
            c.T0 = (uint)((int)((short)mem.ReadU16((uint)((c.V0 - 0x4B20u)))));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(8, ((c.V0 - 0x4B20u)), c.T0);
            uint src27;
            // Same bias-then-shift division as in L7. A word of -0x180 becomes -0x81 and then -1,
            // so q = -1 rather than -2.
            if (unchecked((int)(c.A0)) >= 0)  {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
            } else {
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                src27 = c.A0;
                c.V0 = (uint)(c.A0 + 0xFFu);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, unchecked((short)(255)), c.V0, src27);
            }
            uint src28 = c.V0;
            c.V1 = (uint)((int)((int)c.V0) >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, src28);
            uint lhs14, rhs14, lhs15, rhs15, src29, src30, lhs16, rhs16, src31, src32;
            // Equal: control falls through to L11 with S0 still 0, so after the counter increment
            // the default branch runs.
            if ((c.T0 == c.V1))  {
                lhs14 = c.V1;
                rhs14 = c.T0;
                c.V0 = (((int)(lhs14)) < ((int)(rhs14)) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 8, c.V0, lhs14, rhs14);
            } else {
                // q < T: D below 33 gives flag 0x4 through L8, and otherwise flag 0x8 through L10.
                // Example: q = 5, T = 7, D = 40 gives flag 0x8.
                lhs15 = c.V1;
                rhs15 = c.T0;
                c.V0 = (((int)(lhs15)) < ((int)(rhs15)) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 3, 8, c.V0, lhs15, rhs15);
                if ((c.V0 == 0u))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L9;
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address12 = (uint)((c.V0 - 0x4AFCu));
                c.V0 = (uint)((int)((short)mem.ReadU16(address12)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address12, c.V0);
                src29 = c.V0;
                c.V0 = (((int)(c.V0)) < 0x21 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(33)), c.V0, src29);
                if ((c.V0 == 0u))  {
                    goto L10;
                }
                // Flags 0x4 and 0x8 jump to L13, not L11, so these two outcomes do not increment
                // the halfword at 0x80120000 - 0x4B12. Interrupts.Poll runs at this shared target.
                L8:
                Interrupts.Poll(c, m);
                src30 = c.S0;
                c.S0 = (((uint)((int)c.S0) | 0x4u));
                if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)(4)), c.S0, src30);
                goto L13;
                // q > T: D of -31 or more gives flag 0x4 through L8, and D below -31 gives flag
                // 0x8. Example: q = 9, T = 7, D = -40 gives 0x8. The T0 < V1 test holds on entry
                // because equality was already handled above.
                L9:
                lhs16 = c.T0;
                rhs16 = c.V1;
                c.V0 = (((int)(lhs16)) < ((int)(rhs16)) ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 8, 3, c.V0, lhs16, rhs16);
                if ((c.V0 == 0u))  {
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L11;
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address13 = (uint)((c.V0 - 0x4AFCu));
                c.V0 = (uint)((int)((short)mem.ReadU16(address13)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address13, c.V0);
                src31 = c.V0;
                c.V0 = (((int)(c.V0)) < -31 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(-31)), c.V0, src31);
                if ((c.V0 == 0u))  {
                    goto L8;
                }
                // Reached from both sides of the comparison when D lies beyond the bound for that
                // side.
                L10:
                src32 = c.S0;
                c.S0 = (((uint)((int)c.S0) | 0x8u));
                if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)(8)), c.S0, src32);
                goto L13;
            }
            // L11 loads the base into V1 for the paths that arrive without it. L12 is entered from
            // the nonzero-mode table with V1 already set.
            L11:
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The halfword at 0x80120000 - 0x4B12 goes up by one through a ushort store, so 0xFFFF
            // wraps to 0.
            L12:
            c.V0 = mem.ReadU16((uint)((c.V1 - 0x4B12u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ((c.V1 - 0x4B12u)), c.V0);
            uint src33 = c.V0;
            c.V0 = (uint)(c.V0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, src33);
            mem.WriteU16((uint)((c.V1 - 0x4B12u)), (ushort)(((ushort)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4B12u)), c.V0);
            // Second phase. Bits of S0 are tested in the order 0x2, 0x4, 0x8, 0x20, 0x10, 0x100,
            // 0x40, 0x80, 0x1, 0x200, 0x400, and only the first set bit's block runs. With no bit
            // set, the default branch clears state. Every block ends at L24. Most blocks zero the
            // byte at 0x80120000 - 0x4A44 and store a block-specific value in the byte at -0x4A43,
            // usually also in -0x4B0C: 3 for 0x20, 2 for 0x10, 6 for 0x100, 4 for 0x40, 5 for
            // 0x80, 1 for 0x1, 9 for 0x200, 10 for 0x400.
            L13:
            uint src34 = c.S0;
            c.V0 = (((uint)((int)c.S0) & 0x2u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(2)), c.V0, src34);
            // Flag 0x2 sets the bytes at -0x4A44, -0x4A43 and -0x4A40 to 0, 8 and 17 and the
            // halfwords at -0x4ABA and -0x4AF0 to 256 and 5. It finishes through L21, which copies
            // the halfword at -0x4ACC into -0x4B26.
            if ((c.V0 == 0u))  {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU8((uint)((c.V0 - 0x4A44u)), (byte)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A44u)), 0u);
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4A43u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A43u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4ABAu)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4ABAu)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 17u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4A40u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A40u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4AF0u)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4AF0u)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // V1 carries the halfword to L21, which stores it at 0x80120000 - 0x4B26. The
                // 0x200 block ends through the same store.
                c.V1 = mem.ReadU16((uint)((c.V0 - 0x4ACCu)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4ACCu)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L21;
            }
            // Flags 0x4 and 0x8: the byte at S1+6 selects which constant goes to the word at
            // 0x80120000 - 0x4878 and how record offsets 0x9C and 0xA8 change. These blocks leave
            // the byte at -0x4A44 untouched.
            uint src35 = c.S0;
            c.V0 = (((uint)((int)c.S0) & 0x4u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(4)), c.V0, src35);
            uint src36, src37, src38, src39;
            if ((c.V0 == 0u))  {
                src36 = c.S0;
                // With 0x4 clear, this mask decides whether the 0x8 block runs. With 0x4 set, the
                // same mask is computed but then overwritten by the byte load, so 0x4 takes
                // priority when both bits are set.
                c.V0 = (((uint)((int)c.S0) & 0x8u));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(8)), c.V0, src36);
            } else {
                src37 = c.S0;
                c.V0 = (((uint)((int)c.S0) & 0x8u));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(8)), c.V0, src37);
                c.V0 = mem.ReadU8((uint)((c.S1 + 0x6u)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Byte nonzero: 0xFFFF0000 | 0x4000 = 0xFFFF4000 (-0xC000) is stored and L16 runs.
                // Byte zero: 0xFFFEE000 (-0x12000) is stored, record 0x9C becomes 1, and the old
                // 0xA8 value is masked at L14.
                if ((c.V0 != 0u))  {
                    c.V1 = 0xFFFF0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                } else {
                    c.V1 = 0xFFFF0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V1 = 0xFFFE0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    src38 = c.V1;
                    c.V1 = (uint)(c.V1 | 0xE000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(57344)), c.V1, src38);
                    c.V0 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU32((uint)((c.V0 - 0x4878u)), (uint)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.V0 - 0x4878u)), c.V1);
                    // Record 0xA8 is read before 0x9C is written, and the value read is what L14
                    // masks and stores back.
                    c.V0 = mem.ReadU32((uint)((c.S1 + 0xA8u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c.S1 + 0xA8u)), c.V0);
                    c.V1 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.S1 + 0x9Cu)), c.V1);
                    goto L14;
                }
                src39 = c.V1;
                c.V1 = (uint)(c.V1 | 0x4000u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(16384)), c.V1, src39);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU32((uint)((c.V0 - 0x4878u)), (uint)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.V0 - 0x4878u)), c.V1);
                goto L16;
            }
            // Flag 0x8 with 0x4 clear: a byte of 1 at S1+6 stores 0x12000, the negation of the
            // 0xFFFEE000 used by the 0x4 block, writes that byte (1) to 0x9C and masks 0xA8 at
            // L14. Any other value stores 0xC000 at L15 and continues at L16.
            if ((c.V0 == 0u))  {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L17;
            }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // A0 keeps the byte, and on the equal path it is the value written to record 0x9C, so
            // 0x9C becomes exactly 1.
            c.A0 = mem.ReadU8((uint)((c.S1 + 0x6u)));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            if ((c.A0 != c.V0))  {
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                goto L15;
            }
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V1 = 0x10000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint src40 = c.V1;
            c.V1 = (uint)(c.V1 | 0x2000u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(8192)), c.V1, src40);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)((c.V0 - 0x4878u)), (uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.V0 - 0x4878u)), c.V1);
            c.V0 = mem.ReadU32((uint)((c.S1 + 0xA8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c.S1 + 0xA8u)), c.V0);
            mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(c.A0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, ((c.S1 + 0x9Cu)), c.A0);
            // L14 keeps only bits 1..7 of the value read from 0xA8 and stores it back; for example
            // 0x1D1 & 0xFE = 0xD0.
            L14:
            uint src41 = c.V0;
            c.V0 = (((uint)((int)c.V0) & 0xFEu));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(254)), c.V0, src41);
            mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0xA8u)), c.V0);
            goto L24;
            // L15 stores +0xC000, the positive counterpart of the 0xFFFF4000 that the 0x4 block
            // stores for a nonzero byte.
            L15:
            uint zero3 = 0u;
            c.V0 = 0xC000u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, unchecked((ushort)(49152)), c.V0, zero3);
            mem.WriteU32((uint)((c.V1 - 0x4878u)), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.V1 - 0x4878u)), c.V0);
            // L16 is shared by flag 0x4 with a nonzero byte and flag 0x8 with a byte other than 1.
            // Record 0xA8 becomes 89, and 0x9C keeps only bits 1..7 of its previous value, so 0x83
            // becomes 0x82.
            L16:
            c.V0 = mem.ReadU32((uint)((c.S1 + 0x9Cu)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c.S1 + 0x9Cu)), c.V0);
            c.V1 = 89u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.S1 + 0xA8u)), c.V1);
            uint src42 = c.V0;
            c.V0 = (((uint)((int)c.V0) & 0xFEu));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(254)), c.V0, src42);
            mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0x9Cu)), c.V0);
            goto L24;
            // Flag 0x20: T0 starts as 0xFFFEE000, or 0x12000 when the byte at S1+6 is 1, and is
            // negated when H is negative. So T0 is ±0x12000; for example, byte 1 with H = -3 gives
            // 0xFFFEE000. T0 is stored in the word at 0x80120000 - 0x4A84.
            L17:
            uint src43 = c.S0;
            c.V0 = (((uint)((int)c.S0) & 0x20u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(32)), c.V0, src43);
            uint src44, src45, src46, zero4, neg3, src47, src48, src49, src50, src51, src52, src53, src54, src55, src56, src57, src58, src59, src60, src61, src62, src63, src64, src65, src66, src67, src68;
            if ((c.V0 == 0u))  {
                c.T0 = 0xFFFE0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            } else {
                c.T0 = 0xFFFE0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                c.V0 = mem.ReadU8((uint)((c.S1 + 0x6u)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // S2 = 1 must survive the call to func_80012B8C. It is stored afterwards at
                // 0x80120000 - 0x4A8C and at record offset 0xA8, and its caller value was saved in
                // the prologue.
                c.S2 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                if ((c.V0 != c.S2))  {
                    src44 = c.T0;
                    c.T0 = (uint)(c.T0 | 0xE000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, unchecked((ushort)(57344)), c.T0, src44);
                } else {
                    src45 = c.T0;
                    c.T0 = (uint)(c.T0 | 0xE000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, unchecked((ushort)(57344)), c.T0, src45);
                    c.T0 = 0x10000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    src46 = c.T0;
                    c.T0 = (uint)(c.T0 | 0x2000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(8, 8, unchecked((ushort)(8192)), c.T0, src46);
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address14 = (uint)((c.V0 - 0x4B24u));
                c.V0 = (uint)((int)((short)mem.ReadU16(address14)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address14, c.V0);
                // The sign test uses a fresh load of H. Zero counts as non-negative, so H = 0
                // keeps T0 unnegated.
                if (unchecked((int)(c.V0)) >= 0)  {
                    c.A0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                } else {
                    c.A0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    zero4 = 0u;
                    neg3 = c.T0;
                    c.T0 = (uint)(zero4 - neg3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 8, c.T0, zero4, neg3);
                }
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // A0 already holds 0x80060000 from either arm above and is used below to read the
                // two words at 0x80060000 - 0x57F8.
                mem.WriteU32((uint)((c.V0 - 0x4A84u)), (uint)(c.T0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ((c.V0 - 0x4A84u)), c.T0);
                c.V0 = 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4A41u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A41u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 640u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4ABAu)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4ABAu)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 3072u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU16((uint)((c.V0 - 0x4B34u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B34u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4B32u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B32u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4A44u)), (byte)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A44u)), 0u);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU8((uint)((c.V0 - 0x4A43u)), (byte)(((byte)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A43u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4B0Cu)), (byte)(((byte)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4B0Cu)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The halfword at -0x4AC6 is stored into -0x4B26 in both arms of the next sign
                // test, so it lands whichever way the test goes.
                c.V1 = mem.ReadU16((uint)((c.V0 - 0x4AC6u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4AC6u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // Loads four values: the words at 0x80060000 - 0x57F8 and +4, and the record words
                // at 0x58 and 0x5C. Each is divided by 256 toward zero, with a bias of 255 added
                // when that value itself is negative; the bias steps are interleaved with the next
                // load. The quotients become A0, A1 and A2, and the last quotient plus 16 becomes
                // A3, for func_80012B8C.
                c.A1 = mem.ReadU32((uint)((c.A0 - 0x57F8u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ((c.A0 - 0x57F8u)), c.A1);
                src47 = c.A0;
                c.A0 = (uint)(c.A0 - 0x57F8u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, src47);
                // The sign test is on A1, the value just loaded, and the bias is applied in the
                // arm where A1 is negative. The store of V1 sits in both arms.
                if (unchecked((int)(c.A1)) >= 0)  {
                    mem.WriteU16((uint)((c.V0 - 0x4B26u)), (ushort)(((ushort)c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B26u)), c.V1);
                }
                else  {
                    mem.WriteU16((uint)((c.V0 - 0x4B26u)), (ushort)(((ushort)c.V1)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B26u)), c.V1);
                    src48 = c.A1;
                    c.A1 = (uint)(c.A1 + 0xFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(255)), c.A1, src48);
                }
                uint address15 = (uint)((c.A0 + 0x4u));
                c.A0 = mem.ReadU32(address15);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, address15, c.A0);
                if (unchecked((int)(c.A0)) >= 0)  {
                    src49 = c.A1;
                    c.T0 = (uint)((int)((int)c.A1) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 5, 8, c.T0, src49);
                }
                else  {
                    src50 = c.A1;
                    c.T0 = (uint)((int)((int)c.A1) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 5, 8, c.T0, src50);
                    src51 = c.A0;
                    c.A0 = (uint)(c.A0 + 0xFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(255)), c.A0, src51);
                }
                c.V0 = mem.ReadU32((uint)((c.S1 + 0x58u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c.S1 + 0x58u)), c.V0);
                if (unchecked((int)(c.V0)) >= 0)  {
                    src52 = c.A0;
                    c.A1 = (uint)((int)((int)c.A0) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 4, 8, c.A1, src52);
                }
                else  {
                    src53 = c.A0;
                    c.A1 = (uint)((int)((int)c.A0) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 4, 8, c.A1, src53);
                    src54 = c.V0;
                    c.V0 = (uint)(c.V0 + 0xFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, src54);
                }
                c.A3 = mem.ReadU32((uint)((c.S1 + 0x5Cu)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ((c.S1 + 0x5Cu)), c.A3);
                if (unchecked((int)(c.A3)) >= 0)  {
                    src55 = c.V0;
                    c.S0 = (uint)((int)((int)c.V0) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 8, c.S0, src55);
                }
                else  {
                    src56 = c.V0;
                    c.S0 = (uint)((int)((int)c.V0) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 8, c.S0, src56);
                    src57 = c.A3;
                    c.A3 = (uint)(c.A3 + 0xFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(255)), c.A3, src57);
                }
                src58 = c.A3;
                // A3 is the record word at 0x5C divided by 256 toward zero; for example 0x1000
                // gives 16, and the next step turns it into 32.
                c.A3 = (uint)((int)((int)c.A3) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, src58);
                c.A0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                src59 = c.A3;
                // The +16 is applied after the division, so it shifts the quotient and not the raw
                // value.
                c.A3 = (uint)(c.A3 + 0x10u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(16)), c.A3, src59);
                // Only V0 is read after the call. S0 and S2 are relied on to come back unchanged,
                // as the MIPS convention requires of the callee.
                c.RA = 0x80106980u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80012B8C(c, m);
                src60 = c.V0;
                // The result minus 64 is reduced to its low byte with bit 0 forced on and stored
                // at record 0x9C. Example: 0x50 gives 0x10 and then 0x11; 0x20 gives -32, low byte
                // 0xE0, stored as 0xE1.
                c.T0 = (uint)(c.V0 - 0x40u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)(-64)), c.T0, src60);
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src61 = c.V0;
                // A1 points at the first of the twelve 36-byte entries at 0x80120000 - 0x4A30, and
                // A2 was reset to 0 as the loop counter.
                c.A1 = (uint)(c.V0 - 0x4A30u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, unchecked((short)(-18992)), c.A1, src61);
                src62 = c.T0;
                c.V0 = (((uint)((int)c.T0) & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, unchecked((ushort)(255)), c.V0, src62);
                src63 = c.V0;
                c.V0 = (((uint)((int)c.V0) | 0x1u));
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(1)), c.V0, src63);
                mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0x9Cu)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                mem.WriteU16((uint)((c.V0 - 0x4B38u)), (ushort)(((ushort)c.A0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, ((c.V0 - 0x4B38u)), c.A0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // S2 still holds 1 here, so the halfword at 0x80120000 - 0x4A8C becomes 1.
                mem.WriteU16((uint)((c.V0 - 0x4A8Cu)), (ushort)(((ushort)c.S2)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, ((c.V0 - 0x4A8Cu)), c.S2);
                c.V0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4A40u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A40u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4AF0u)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4AF0u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src64 = c.V0;
                c.V0 = (uint)(c.V0 - 0xFECu);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4076)), c.V0, src64);
                mem.WriteU32((uint)((c.V1 - 0x4AF4u)), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.V1 - 0x4AF4u)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU16((uint)((c.V0 - 0x4AEEu)), (ushort)(((ushort)0u)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.V0 - 0x4AEEu)), 0u);
                c.V0 = 28u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4AECu)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4AECu)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(c.S2));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ((c.S1 + 0xA8u)), c.S2);
                // A0 still holds the 2 stored at 0x80120000 - 0x4B38, so the byte at -0x4AEB also
                // becomes 2.
                mem.WriteU8((uint)((c.V0 - 0x4AEBu)), (byte)(((byte)c.A0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4AEBu)), c.A0);
                // Clears the halfwords at +0x10 and +0x14 of twelve consecutive 36-byte entries.
                // A2 counts 1..12 and the loop breaks when it reaches 12, after the twelfth entry
                // is cleared. Interrupts.Poll runs once per entry.
                while (true) {
                    Interrupts.Poll(c, m);
                    mem.WriteU16((uint)((c.A1 + 0x10u)), (ushort)(((ushort)0u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.A1 + 0x10u)), 0u);
                    mem.WriteU16((uint)((c.A1 + 0x14u)), (ushort)(((ushort)0u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.A1 + 0x14u)), 0u);
                    src65 = c.A2;
                    c.A2 = (uint)(c.A2 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(1)), c.A2, src65);
                    src66 = c.A2;
                    c.V0 = (((int)(c.A2)) < 0xC ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)(12)), c.V0, src66);
                    if ((c.V0 == 0u))  {
                        break;
                    }
                    src67 = c.A1;
                    c.A1 = (uint)(c.A1 + 0x24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(36)), c.A1, src67);
                }
                // A1 is advanced once more after the loop, so it ends pointing one entry past the
                // twelfth.
                src68 = c.A1;
                c.A1 = (uint)(c.A1 + 0x24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(36)), c.A1, src68);
                goto L24;
            }
            // Flag 0x10: the word at 0x80120000 - 0x4878 is read into A1 and then zeroed, and the
            // old value moves to 0x80120000 - 0x4A84. The call setup matches the 0x20 block, with
            // the first word at 0x80060000 - 0x57F8 loaded into A3 before A2 is turned into that
            // address.
            uint src69 = c.S0;
            c.V0 = (((uint)((int)c.S0) & 0x10u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(16)), c.V0, src69);
            uint src70, src71, src72, src73, src74, src75, src76, src77, src78, src79, src80, src81, src82, src83, src84, zero5, neg4, src85, src86, src87, src88, src89, src90, src91, src92;
            if ((c.V0 == 0u))  {
                c.A2 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
            } else {
                c.A2 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4A40u)), (byte)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A40u)), 0u);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4A44u)), (byte)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A44u)), 0u);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                mem.WriteU8((uint)((c.V0 - 0x4A43u)), (byte)(((byte)c.A0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A43u)), c.A0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src70 = c.V0;
                c.V0 = (uint)(c.V0 - 0x4880u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-18560)), c.V0, src70);
                // A3 reads 0x80060000 - 0x57F8 while A2 still holds 0x80060000; A2 becomes the
                // address itself only after the stores below.
                c.A3 = mem.ReadU32((uint)((c.A2 - 0x57F8u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ((c.A2 - 0x57F8u)), c.A3);
                c.A1 = mem.ReadU32((uint)((c.V0 + 0x8u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ((c.V0 + 0x8u)), c.A1);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU8((uint)((c.V1 - 0x4B0Cu)), (byte)(((byte)c.A0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4B0Cu)), c.A0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Zeroing happens after A1 has captured the old word, and that captured value is
                // what reaches -0x4A84.
                mem.WriteU32((uint)((c.V0 + 0x8u)), (uint)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ((c.V0 + 0x8u)), 0u);
                c.V0 = 1024u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4ABAu)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4ABAu)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU16((uint)((c.V0 - 0x4B34u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B34u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4B32u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B32u)), c.V1);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 2u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4B38u)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4B38u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4A41u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A41u)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU16((uint)((c.V0 - 0x4ACAu)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4ACAu)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src71 = c.A2;
                c.A2 = (uint)(c.A2 - 0x57F8u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(-22520)), c.A2, src71);
                mem.WriteU16((uint)((c.V0 - 0x4B26u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B26u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The old word is stored in both arms; only the bias on A3 depends on the sign.
                if (unchecked((int)(c.A3)) >= 0)  {
                    mem.WriteU32((uint)((c.V0 - 0x4A84u)), (uint)(c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, ((c.V0 - 0x4A84u)), c.A1);
                }
                else  {
                    mem.WriteU32((uint)((c.V0 - 0x4A84u)), (uint)(c.A1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(5, ((c.V0 - 0x4A84u)), c.A1);
                    src72 = c.A3;
                    c.A3 = (uint)(c.A3 + 0xFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(255)), c.A3, src72);
                }
                c.A0 = mem.ReadU32((uint)((c.A2 + 0x4u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ((c.A2 + 0x4u)), c.A0);
                if (unchecked((int)(c.A0)) >= 0)  {
                    src73 = c.A3;
                    c.T0 = (uint)((int)((int)c.A3) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 7, 8, c.T0, src73);
                }
                else  {
                    src74 = c.A3;
                    c.T0 = (uint)((int)((int)c.A3) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 7, 8, c.T0, src74);
                    src75 = c.A0;
                    c.A0 = (uint)(c.A0 + 0xFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(255)), c.A0, src75);
                }
                c.V0 = mem.ReadU32((uint)((c.S1 + 0x58u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c.S1 + 0x58u)), c.V0);
                if (unchecked((int)(c.V0)) >= 0)  {
                    src76 = c.A0;
                    c.A1 = (uint)((int)((int)c.A0) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 4, 8, c.A1, src76);
                }
                else  {
                    src77 = c.A0;
                    c.A1 = (uint)((int)((int)c.A0) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 4, 8, c.A1, src77);
                    src78 = c.V0;
                    c.V0 = (uint)(c.V0 + 0xFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(255)), c.V0, src78);
                }
                c.A3 = mem.ReadU32((uint)((c.S1 + 0x5Cu)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ((c.S1 + 0x5Cu)), c.A3);
                if (unchecked((int)(c.A3)) >= 0)  {
                    src79 = c.V0;
                    c.S0 = (uint)((int)((int)c.V0) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 8, c.S0, src79);
                }
                else  {
                    src80 = c.V0;
                    c.S0 = (uint)((int)((int)c.V0) >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 2, 8, c.S0, src80);
                    src81 = c.A3;
                    c.A3 = (uint)(c.A3 + 0xFFu);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(255)), c.A3, src81);
                }
                src82 = c.A3;
                c.A3 = (uint)((int)((int)c.A3) >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, c.A3, src82);
                // Arguments are arranged as in the 0x20 block: two quotients from the 0x80060000 -
                // 0x57F8 words, the record 0x58 quotient, and the record 0x5C quotient plus 16.
                c.A0 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 8, c.A0);
                c.A2 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 16, c.A2);
                src83 = c.A3;
                c.A3 = (uint)(c.A3 + 0x10u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(16)), c.A3, src83);
                c.RA = 0x80106B08u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80012B8C(c, m);
                c.T0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(8, 2, c.T0);
                // Unlike the 0x20 block, a result with bit 0x80 set is negated before 64 is
                // subtracted. Example: 0x90 becomes -0x90, minus 64 gives -0xD0, low byte 0x30,
                // stored as 0x31. A result of 0x30 gives -0x10, low byte 0xF0, stored as 0xF1.
                src84 = c.T0;
                c.V0 = (((uint)((int)c.T0) & 0x80u));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, unchecked((ushort)(128)), c.V0, src84);
                if ((c.V0 != 0u))  {
                    zero5 = 0u;
                    neg4 = c.T0;
                    c.T0 = (uint)(zero5 - neg4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(8, 0, 8, c.T0, zero5, neg4);
                }
                src85 = c.T0;
                c.T0 = (uint)(c.T0 - 0x40u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, unchecked((short)(-64)), c.T0, src85);
                c.A0 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src86 = c.V0;
                c.V1 = (uint)(c.V0 - 0x4A30u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-18992)), c.V1, src86);
                src87 = c.T0;
                c.V0 = (((uint)((int)c.T0) & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 8, unchecked((ushort)(255)), c.V0, src87);
                src88 = c.V0;
                c.V0 = (((uint)((int)c.V0) | 0x1u));
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(1)), c.V0, src88);
                mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0x9Cu)), c.V0);
                // Record 0xA8 becomes 129 in this block, where the 0x20 block stores 1.
                c.V0 = 129u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0xA8u)), c.V0);
                // Same twelve-entry clear, here walking V1 with A0 as the counter.
                while (true) {
                    Interrupts.Poll(c, m);
                    mem.WriteU16((uint)((c.V1 + 0x10u)), (ushort)(((ushort)0u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.V1 + 0x10u)), 0u);
                    mem.WriteU16((uint)((c.V1 + 0x14u)), (ushort)(((ushort)0u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.V1 + 0x14u)), 0u);
                    src89 = c.A0;
                    c.A0 = (uint)(c.A0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(1)), c.A0, src89);
                    src90 = c.A0;
                    c.V0 = (((int)(c.A0)) < 0xC ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, unchecked((short)(12)), c.V0, src90);
                    if ((c.V0 == 0u))  {
                        break;
                    }
                    src91 = c.V1;
                    c.V1 = (uint)(c.V1 + 0x24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(36)), c.V1, src91);
                }
                src92 = c.V1;
                c.V1 = (uint)(c.V1 + 0x24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(36)), c.V1, src92);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // When the signed halfword at 0x80120000 - 0x4B28 is zero, L18 stores 20 in the
                // byte at -0x4AEC and 2 in the byte at -0x4AEB. A nonzero value leaves both bytes
                // unchanged.
                uint address16 = (uint)((c.V0 - 0x4B28u));
                c.V0 = (uint)((int)((short)mem.ReadU16(address16)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address16, c.V0);
                if (c.V0 != 0u)  {
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    goto L24;
                }
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L18;
            }
            // Flag 0x100 zeroes the word at 0x80120000 - 0x4878 and writes fixed values. It copies
            // the halfword at -0x4AC8 to -0x4B26 and clears the twelve entries. When the halfword
            // at -0x4B28 is zero, it also stores 28 at -0x4AEC through L18.
            uint src93 = c.S0;
            c.V0 = (((uint)((int)c.S0) & 0x100u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(256)), c.V0, src93);
            if ((c.V0 == 0u))  {
                c.A1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                goto L19;
            }
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint src94 = c.V0;
            c.A0 = (uint)(c.V0 - 0x4A30u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, unchecked((short)(-18992)), c.A0, src94);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The word is zeroed without being read first, unlike the 0x10, 0x80 and 0x1 blocks,
            // which move the old value to -0x4A84.
            mem.WriteU32((uint)((c.V0 - 0x4878u)), (uint)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ((c.V0 - 0x4878u)), 0u);
            c.V0 = 672u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((uint)((c.V1 - 0x4ABAu)), (ushort)(((ushort)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4ABAu)), c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 1536u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((uint)((c.V1 - 0x4B34u)), (ushort)(((ushort)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4B34u)), c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 896u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((uint)((c.V1 - 0x4B32u)), (ushort)(((ushort)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4B32u)), c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)((c.V1 - 0x4A41u)), (byte)(((byte)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A41u)), c.V0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8((uint)((c.V0 - 0x4A44u)), (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A44u)), 0u);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU8((uint)((c.V0 - 0x4A43u)), (byte)(((byte)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A43u)), c.V1);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8((uint)((c.V0 - 0x4B0Cu)), (byte)(((byte)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4B0Cu)), c.V1);
            c.V0 = 209u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            // Record 0x9C = 209, 0xA8 = 1 and 0xB0 = 40 is the same triple the 0x80 and 0x1 blocks
            // write; the 0x200 block writes 217 instead of 209.
            mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0x9Cu)), c.V0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16((uint)((c.V0 - 0x4B38u)), (ushort)(((ushort)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B38u)), c.V1);
            c.V0 = 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32((uint)((c.S1 + 0xB0u)), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0xB0u)), c.V0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.S1 + 0xA8u)), c.V1);
            c.V1 = mem.ReadU16((uint)((c.V0 - 0x4AC8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4AC8u)), c.V1);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16((uint)((c.V0 - 0x4B26u)), (ushort)(((ushort)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B26u)), c.V1);
            uint src95, src96, src97;
            // Twelve-entry clear again, walking A0 with A1 as the counter.
            while (true) {
                Interrupts.Poll(c, m);
                mem.WriteU16((uint)((c.A0 + 0x10u)), (ushort)(((ushort)0u)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.A0 + 0x10u)), 0u);
                mem.WriteU16((uint)((c.A0 + 0x14u)), (ushort)(((ushort)0u)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.A0 + 0x14u)), 0u);
                src95 = c.A1;
                c.A1 = (uint)(c.A1 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, src95);
                src96 = c.A1;
                c.V0 = (((int)(c.A1)) < 0xC ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, unchecked((short)(12)), c.V0, src96);
                if ((c.V0 == 0u))  {
                    break;
                }
                src97 = c.A0;
                c.A0 = (uint)(c.A0 + 0x24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(36)), c.A0, src97);
            }
            uint src98 = c.A0;
            c.A0 = (uint)(c.A0 + 0x24u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(36)), c.A0, src98);
            // A nonzero halfword at 0x80120000 - 0x4B28 skips L18 and goes straight to the
            // epilogue.
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint address17 = (uint)((c.V0 - 0x4B28u));
            c.V0 = (uint)((int)((short)mem.ReadU16(address17)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address17, c.V0);
            if (c.V0 != 0u)  {
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                goto L24;
            }
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // L18 is shared with the 0x10 block, which arrives with V0 = 20 where this block
            // passes 28. Both then store 2 at -0x4AEB.
            L18:
            mem.WriteU8((uint)((c.V1 - 0x4AECu)), (byte)(((byte)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4AECu)), c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)((c.V1 - 0x4AEBu)), (byte)(((byte)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4AEBu)), c.V0);
            goto L24;
            // Flag 0x40 copies the halfword at -0x4AC2 to -0x4B26 and zeroes record offsets 0x9C
            // and 0xA8. It then sets the word at 0x80120000 - 0x4878 from the byte at S1+6:
            // nonzero gives 0x1C000, and zero gives 0xFFFE4000, which is -0x1C000.
            L19:
            uint src99 = c.S0;
            c.V0 = (((uint)((int)c.S0) & 0x40u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(64)), c.V0, src99);
            uint src100, src101, src102, src103;
            if ((c.V0 == 0u))  {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4A44u)), (byte)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A44u)), 0u);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU8((uint)((c.V0 - 0x4A43u)), (byte)(((byte)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A43u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4B0Cu)), (byte)(((byte)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4B0Cu)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU16((uint)((c.V0 - 0x4AC2u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4AC2u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4B26u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B26u)), c.V1);
                // RA is set to the address after the call. Only the low three bits of the result
                // are used.
                c.RA = 0x80106C88u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                src100 = c.V0;
                // Result & 7 plus 16 gives a byte from 16 to 23 at 0x80120000 - 0x4A41; for
                // example a result of 0x2D gives 5 + 16 = 21.
                c.V0 = (((uint)((int)c.V0) & 0x7u));
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(7)), c.V0, src100);
                src101 = c.V0;
                c.V0 = (uint)(c.V0 + 0x10u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(16)), c.V0, src101);
                mem.WriteU8((uint)((c.V1 - 0x4A41u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A41u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 640u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4ABAu)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4ABAu)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2048u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU16((uint)((c.V0 - 0x4B34u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B34u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4B32u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B32u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4B38u)), (ushort)(((ushort)0u)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.V0 - 0x4B38u)), 0u);
                // The byte at S1+6 is read before the record stores so that its value can choose
                // the sign of the word stored at L20.
                c.V0 = mem.ReadU8((uint)((c.S1 + 0x6u)));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ((c.S1 + 0x9Cu)), 0u);
                if ((c.V0 != 0u))  {
                    mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ((c.S1 + 0xA8u)), 0u);
                } else {
                    mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(0u));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ((c.S1 + 0xA8u)), 0u);
                    c.V1 = 0xFFFE0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    src102 = c.V1;
                    c.V1 = (uint)(c.V1 | 0x4000u);
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(16384)), c.V1, src102);
                    goto L20;
                }
                c.V1 = 0x10000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                src103 = c.V1;
                c.V1 = (uint)(c.V1 | 0xC000u);
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(49152)), c.V1, src103);
                // L20 is reached with V1 holding either 0x1C000 or 0xFFFE4000.
                L20:
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU32((uint)((c.V0 - 0x4878u)), (uint)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.V0 - 0x4878u)), c.V1);
                goto L24;
            }
            // Flag 0x80 writes the same 672, 1536 and 896 values and the 209/1/40 record triple as
            // flag 0x100. Unlike it, this block moves the old word at 0x80120000 - 0x4878 to
            // -0x4A84 before zeroing it, writes 5 to the bytes at -0x4A43 and -0x4B0C, and stores
            // 0x80110000 - 0xFC8 at -0x4AF4.
            uint src104 = c.S0;
            c.V0 = (((uint)((int)c.S0) & 0x80u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(128)), c.V0, src104);
            uint src105, src106, src107, src108, src109, src110, src111;
            if ((c.V0 == 0u))  {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            } else {
                c.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src105 = c.V0;
                c.A2 = (uint)(c.V0 - 0x4A30u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, unchecked((short)(-18992)), c.A2, src105);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4A44u)), (byte)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A44u)), 0u);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                mem.WriteU8((uint)((c.V0 - 0x4A43u)), (byte)(((byte)c.A0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A43u)), c.A0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src106 = c.V0;
                c.V0 = (uint)(c.V0 - 0x4880u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-18560)), c.V0, src106);
                // A1 captures the word at 0x80120000 - 0x4878 before it is zeroed; the value is
                // stored at -0x4A84 just before the loop.
                c.A1 = mem.ReadU32((uint)((c.V0 + 0x8u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ((c.V0 + 0x8u)), c.A1);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU8((uint)((c.V1 - 0x4B0Cu)), (byte)(((byte)c.A0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4B0Cu)), c.A0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU32((uint)((c.V0 + 0x8u)), (uint)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ((c.V0 + 0x8u)), 0u);
                c.V0 = 672u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4ABAu)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4ABAu)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 1536u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4B34u)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4B34u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 896u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4B32u)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4B32u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4A41u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A41u)), c.V0);
                c.V0 = 209u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0x9Cu)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4B38u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B38u)), c.V1);
                c.V0 = 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.S1 + 0xA8u)), c.V1);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU32((uint)((c.S1 + 0xB0u)), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0xB0u)), c.V0);
                c.V0 = 9u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4A40u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A40u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4AF0u)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4AF0u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src107 = c.V0;
                // The word at 0x80120000 - 0x4AF4 gets a different constant in each block that
                // writes it: 0x80110000 - 0xFEC for 0x20, - 0xFC8 here, and - 0xFA8 for 0x200.
                c.V0 = (uint)(c.V0 - 0xFC8u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4040)), c.V0, src107);
                mem.WriteU32((uint)((c.V1 - 0x4AF4u)), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.V1 - 0x4AF4u)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU16((uint)((c.V0 - 0x4AF8u)), (ushort)(((ushort)0u)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.V0 - 0x4AF8u)), 0u);
                c.V0 = 30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4AEEu)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4AEEu)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU16((uint)((c.V0 - 0x4AC4u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4AC4u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4B26u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B26u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU32((uint)((c.V0 - 0x4A84u)), (uint)(c.A1));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, ((c.V0 - 0x4A84u)), c.A1);
                // Twelve-entry clear, walking A2 with A3 as the counter.
                while (true) {
                    Interrupts.Poll(c, m);
                    mem.WriteU16((uint)((c.A2 + 0x10u)), (ushort)(((ushort)0u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.A2 + 0x10u)), 0u);
                    mem.WriteU16((uint)((c.A2 + 0x14u)), (ushort)(((ushort)0u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.A2 + 0x14u)), 0u);
                    src108 = c.A3;
                    c.A3 = (uint)(c.A3 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, unchecked((short)(1)), c.A3, src108);
                    src109 = c.A3;
                    c.V0 = (((int)(c.A3)) < 0xC ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 7, unchecked((short)(12)), c.V0, src109);
                    if ((c.V0 == 0u))  {
                        break;
                    }
                    src110 = c.A2;
                    c.A2 = (uint)(c.A2 + 0x24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(36)), c.A2, src110);
                }
                src111 = c.A2;
                c.A2 = (uint)(c.A2 + 0x24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(36)), c.A2, src111);
                goto L24;
            }
            // Flag 0x1 repeats the 0x80 pattern with different values: 1 in the bytes at -0x4A43
            // and -0x4B0C, 3 at -0x4A40 and 6 at -0x4AEE. It leaves the word at -0x4AF4 and the
            // halfword at -0x4B26 untouched.
            uint src112 = c.S0;
            c.V0 = (((uint)((int)c.S0) & 0x1u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(1)), c.V0, src112);
            uint src113, src114, src115, src116, src117, src118;
            if ((c.V0 == 0u))  {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            } else {
                c.A2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                src113 = c.V0;
                c.V0 = (uint)(c.V0 - 0x4880u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-18560)), c.V0, src113);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                src114 = c.V1;
                c.A1 = (uint)(c.V1 - 0x4A30u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 3, unchecked((short)(-18992)), c.A1, src114);
                // A0 captures the old word at 0x80120000 - 0x4878 before it is zeroed and carries
                // it to -0x4A84 before the loop.
                c.A0 = mem.ReadU32((uint)((c.V0 + 0x8u)));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ((c.V0 + 0x8u)), c.A0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU32((uint)((c.V0 + 0x8u)), (uint)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ((c.V0 + 0x8u)), 0u);
                c.V0 = 672u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4ABAu)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4ABAu)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 1536u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4B34u)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4B34u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 896u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4B32u)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4B32u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4A41u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A41u)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4A44u)), (byte)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A44u)), 0u);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU8((uint)((c.V0 - 0x4A43u)), (byte)(((byte)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A43u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4B0Cu)), (byte)(((byte)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4B0Cu)), c.V1);
                c.V0 = 209u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0x9Cu)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4B38u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B38u)), c.V1);
                c.V0 = 40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.S1 + 0xA8u)), c.V1);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU32((uint)((c.S1 + 0xB0u)), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0xB0u)), c.V0);
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4A40u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A40u)), c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4AF0u)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4AF0u)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU16((uint)((c.V0 - 0x4AF8u)), (ushort)(((ushort)0u)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.V0 - 0x4AF8u)), 0u);
                c.V0 = 6u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16((uint)((c.V1 - 0x4AEEu)), (ushort)(((ushort)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4AEEu)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU32((uint)((c.V0 - 0x4A84u)), (uint)(c.A0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, ((c.V0 - 0x4A84u)), c.A0);
                // Twelve-entry clear, walking A1 with A2 as the counter.
                while (true) {
                    Interrupts.Poll(c, m);
                    mem.WriteU16((uint)((c.A1 + 0x10u)), (ushort)(((ushort)0u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.A1 + 0x10u)), 0u);
                    mem.WriteU16((uint)((c.A1 + 0x14u)), (ushort)(((ushort)0u)));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.A1 + 0x14u)), 0u);
                    src115 = c.A2;
                    c.A2 = (uint)(c.A2 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, unchecked((short)(1)), c.A2, src115);
                    src116 = c.A2;
                    c.V0 = (((int)(c.A2)) < 0xC ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, unchecked((short)(12)), c.V0, src116);
                    if ((c.V0 == 0u))  {
                        break;
                    }
                    src117 = c.A1;
                    c.A1 = (uint)(c.A1 + 0x24u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(36)), c.A1, src117);
                }
                src118 = c.A1;
                c.A1 = (uint)(c.A1 + 0x24u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, unchecked((short)(36)), c.A1, src118);
                goto L24;
            }
            // Flag 0x200 zeroes the word at 0x80120000 - 0x4878 and writes 2048 to both -0x4ABA
            // and -0x4ABC and 4096 to -0x4B34 and -0x4B32. It stores 217 rather than 209 in record
            // 0x9C, and finishes by copying the halfword at -0x4AC0 to -0x4B26 through L21. It
            // does not clear the twelve entries.
            uint src119 = c.S0;
            c.V0 = (((uint)((int)c.S0) & 0x200u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(512)), c.V0, src119);
            if ((c.V0 == 0u))  {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                goto L22;
            }
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)((c.V0 - 0x4878u)), (uint)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ((c.V0 - 0x4878u)), 0u);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2048u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16((uint)((c.V0 - 0x4ABAu)), (ushort)(((ushort)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4ABAu)), c.V1);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The halfword at -0x4ABC is written only by this block and the 0x400 block, each with
            // the same value it puts in -0x4ABA.
            mem.WriteU16((uint)((c.V0 - 0x4ABCu)), (ushort)(((ushort)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4ABCu)), c.V1);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 4096u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16((uint)((c.V0 - 0x4B34u)), (ushort)(((ushort)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B34u)), c.V1);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16((uint)((c.V0 - 0x4B32u)), (ushort)(((ushort)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B32u)), c.V1);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)((c.V1 - 0x4A41u)), (byte)(((byte)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A41u)), c.V0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8((uint)((c.V0 - 0x4A44u)), (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A44u)), 0u);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU8((uint)((c.V0 - 0x4A43u)), (byte)(((byte)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A43u)), c.V1);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8((uint)((c.V0 - 0x4B0Cu)), (byte)(((byte)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4B0Cu)), c.V1);
            c.V0 = 217u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0x9Cu)), c.V0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16((uint)((c.V0 - 0x4B38u)), (ushort)(((ushort)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B38u)), c.V1);
            c.V0 = 40u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.S1 + 0xA8u)), c.V1);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU32((uint)((c.S1 + 0xB0u)), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0xB0u)), c.V0);
            c.V0 = 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8((uint)((c.V1 - 0x4A40u)), (byte)(((byte)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A40u)), c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((uint)((c.V1 - 0x4AF0u)), (ushort)(((ushort)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4AF0u)), c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint src120 = c.V0;
            c.V0 = (uint)(c.V0 - 0xFA8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-4008)), c.V0, src120);
            mem.WriteU32((uint)((c.V1 - 0x4AF4u)), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.V1 - 0x4AF4u)), c.V0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            mem.WriteU16((uint)((c.V0 - 0x4AF8u)), (ushort)(((ushort)0u)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.V0 - 0x4AF8u)), 0u);
            c.V0 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((uint)((c.V1 - 0x4AEEu)), (ushort)(((ushort)c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.V1 - 0x4AEEu)), c.V0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU16((uint)((c.V0 - 0x4AC0u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0 - 0x4AC0u)), c.V1);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // L21 is the shared store into 0x80120000 - 0x4B26 for the 0x2 and 0x200 blocks, and
            // each arrives with V0 = base and V1 = value.
            L21:
            mem.WriteU16((uint)((c.V0 - 0x4B26u)), (ushort)(((ushort)c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B26u)), c.V1);
            goto L24;
            // Flag 0x400 zeroes the halfword at -0x4B26 and writes 256 to -0x4ABA and -0x4ABC, 64
            // to the byte at -0x4A41, 10 to the bytes at -0x4A43 and -0x4B0C, and 1536 to -0x4B34
            // and -0x4B32. It then shares the L23 tail with the default case.
            L22:
            uint src121 = c.S0;
            c.V0 = (((uint)((int)c.S0) & 0x400u));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 16, unchecked((ushort)(1024)), c.V0, src121);
            if ((c.V0 == 0u))  {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4B26u)), (ushort)(((ushort)0u)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.V0 - 0x4B26u)), 0u);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 256u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU16((uint)((c.V0 - 0x4ABAu)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4ABAu)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4ABCu)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4ABCu)), c.V1);
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)((c.V1 - 0x4A41u)), (byte)(((byte)c.V0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V1 - 0x4A41u)), c.V0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4A44u)), (byte)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A44u)), 0u);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 10u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                mem.WriteU8((uint)((c.V0 - 0x4A43u)), (byte)(((byte)c.A0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A43u)), c.A0);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 1536u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU16((uint)((c.V0 - 0x4B34u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B34u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU16((uint)((c.V0 - 0x4B32u)), (ushort)(((ushort)c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, ((c.V0 - 0x4B32u)), c.V1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8((uint)((c.V0 - 0x4B0Cu)), (byte)(((byte)c.A0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4B0Cu)), c.A0);
                goto L23;
            }
            // No flag set: the word at -0x4878 and the bytes at -0x4A44 and -0x4A43 are zeroed
            // before the L23 tail.
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)((c.V0 - 0x4878u)), (uint)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ((c.V0 - 0x4878u)), 0u);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8((uint)((c.V0 - 0x4A44u)), (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A44u)), 0u);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU8((uint)((c.V0 - 0x4A43u)), (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.V0 - 0x4A43u)), 0u);
            // L23 zeroes the halfword at -0x4B38 and masks record 0x9C and 0xA8, so a state left
            // by the 209/1/40 blocks becomes 208 and 0.
            L23:
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU16((uint)((c.V0 - 0x4B38u)), (ushort)(((ushort)0u)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.V0 - 0x4B38u)), 0u);
            c.V0 = mem.ReadU32((uint)((c.S1 + 0x9Cu)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ((c.S1 + 0x9Cu)), c.V0);
            c.V1 = mem.ReadU32((uint)((c.S1 + 0xA8u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c.S1 + 0xA8u)), c.V1);
            uint src122 = c.V0;
            // Each value keeps only bits 1..7: 0xD1 becomes 0xD0, and 0x81 becomes 0x80.
            c.V0 = (((uint)((int)c.V0) & 0xFEu));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(254)), c.V0, src122);
            uint src123 = c.V1;
            c.V1 = (((uint)((int)c.V1) & 0xFEu));
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, unchecked((ushort)(254)), c.V1, src123);
            mem.WriteU32((uint)((c.S1 + 0x9Cu)), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.S1 + 0x9Cu)), c.V0);
            mem.WriteU32((uint)((c.S1 + 0xA8u)), (uint)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ((c.S1 + 0xA8u)), c.V1);
            // L24 is the only exit. It reloads RA, S2, S1 and S0 from the slots written in the
            // prologue and pops the 32 bytes, so any new path must jump here and not return
            // directly.
            L24:
            c.RA = mem.ReadU32((uint)((c.SP + 0x1Cu)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ((c.SP + 0x1Cu)), c.RA);
            c.S2 = mem.ReadU32((uint)((c.SP + 0x18u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, ((c.SP + 0x18u)), c.S2);
            c.S1 = mem.ReadU32((uint)((c.SP + 0x14u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ((c.SP + 0x14u)), c.S1);
            c.S0 = mem.ReadU32((uint)((c.SP + 0x10u)));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ((c.SP + 0x10u)), c.S0);
            // The frame SP is captured before the pop so that the tracker call gets both the old
            // and the new SP.
            uint frameSp = c.SP;
            c.SP = (uint)(c.SP + 0x20u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, frameSp);
        }
    }
}
