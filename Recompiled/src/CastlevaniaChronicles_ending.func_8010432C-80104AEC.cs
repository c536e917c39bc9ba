/*
 * Two routines that work on emulated MIPS state: they read and write registers in CpuContext and
 * guest memory through PSMemory, and report each step to PgxpCpu with its register numbers when
 * Pgxp.CpuTracking is on. func_8010432C_ending ORs A2 into a flag word and advances a 16-bit
 * counter at offset 86 of the object in S0. It then picks one of two handlers from a halfword at a
 * fixed address and calls func_80103798 with S1. func_80104AEC runs its body only once a global
 * word reaches 608. It advances the same offset-86 counter on the object passed in A0, claims up
 * to ten free 48-byte table slots on every 8th tick, and at 288 stores the limit and calls
 * func_80029720. Both load RA before each call and restore saved registers from the stack before
 * returning.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;

    public static partial class CastlevaniaChronicles_ending {
        /// <summary>
        /// Has no prologue: it expects a 32-byte frame already on the stack, holding S0 at SP+16,
        /// S1 at SP+20 and RA at SP+24, and it releases that frame at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010432C_ending(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Read-modify-write of the flag word at A0+15116: A2's bits are ORed in below and the
            // word is stored back, so bits already set are kept.
            c.V0 = mem.ReadU32(c.A0 + 15116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 15116u, c.V0);
            // Only the low 16 bits, 32769 (0x8001), reach memory through the halfword store below;
            // bit 15 of that value is set.
            c.V1 = 4294934529U; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16(c.A1 + 15100u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A1 + 15100u, c.V1);
            { uint __a = c.V0; uint __b = c.A2; c.V0 = __a | __b; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(/*OR*/2, /*reg*/2, /*reg*/6, c.V0, __a, __b); };
            mem.WriteU32(c.A0 + 15116u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 15116u, c.V0);
            // The halfword read below is sign-extended through short, so a stored 0x8001 reads
            // back as a negative value with bit 15 still set.
            c.V1 = 2148597760U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The counter is read zero-extended, and it is written back as a ushort, so 65535 plus
            // one wraps to 0.
            c.V0 = mem.ReadU16(c.S0 + 86u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            { uint __address = c.V1 + 15100u; c.V1 = (uint)(short)mem.ReadU16(__address); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, __address, c.V1); }
            { uint __s = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, __s); };
            // A zero halfword means no handler runs, but the counter increment is still stored in
            // both branches.
            if (c.V1 == 0) {
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
            } else {
                mem.WriteU16(c.S0 + 86u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                uint __src_vi_avi_opcode_51 = c.V1;
                // Bit 15 chooses the handler: clear calls func_80103328, set calls func_801033E4;
                // if A1 held the same base as the read above, the 0x8001 just written would select
                // func_801033E4.
                c.V0 = c.V1 & 32768U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)32768, c.V0, __src_vi_avi_opcode_51);
                if (c.V0 == 0) {
                    c.RA = 2148551360U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80103328(c, mem);
                } else {
                    c.RA = 2148551376U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801033E4(c, mem);
                }
            }
            // func_80103798 always runs, whichever branch was taken, with S1 as its first
            // argument.
            c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148551384U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80103798(c, mem);
            // Restores the caller-saved values from the frame it was given, then pops 32 bytes.
            c.RA = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            { uint __old = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, __old); };
        }
        /// <summary>
        /// Takes the object pointer in A0 (kept in S1 for the whole call) and builds a 40-byte
        /// frame for RA and S0 to S4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104AEC(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // The global read here gates the whole body; the frame is set up regardless so the
            // common epilogue can restore registers on both paths.
            c.V0 = 2147876864U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint __address = c.V0 - 27912u; c.V0 = mem.ReadU32(__address); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, __address, c.V0); }
            { uint __old = c.SP; c.SP = c.SP - 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, __old); };
            mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 36u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
            mem.WriteU32(c.SP + 32u, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
            mem.WriteU32(c.SP + 28u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
            mem.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            { uint __old = c.V0; c.V0 = c.V0 - 608; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-608, c.V0, __old); };
            // Signed test of global minus 608: for example 600 gives -8 and skips straight to the
            // epilogue, while 608 gives 0 and proceeds.
            if ((int)c.V0 >= 0) {
                // S0 is saved on both paths because the epilogue always reloads it from SP+16.
                mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                // Counter step: V1 is the new value, and the 16-bit mask keeps the limit test in
                // range; for example, 287 becomes 288, fails the test and takes the final branch.
                c.V0 = mem.ReadU16(c.S1 + 86u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 86u, c.V0);
                { uint __s = c.V0; c.V1 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)1, c.V1, __s); };
                uint __src_vi_avi_opcode_52 = c.V1;
                c.V0 = c.V1 & 65535U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)65535, c.V0, __src_vi_avi_opcode_52);
                { uint __a = c.V0; c.V0 = (c.V0 < 288 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)288, c.V0, __a); };
                if (c.V0 != 0) {
                    mem.WriteU16(c.S1 + 86u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86u, c.V1);
                    uint __src_vi_avi_opcode_53 = c.V1;
                    // Spawning happens only when the new count is a multiple of 8; across 1 to 287
                    // that is 8, 16 … 280, so 35 times.
                    c.V0 = c.V1 & 7U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)7, c.V0, __src_vi_avi_opcode_53);
                    if (c.V0 != 0) {
                        c.S2 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                    } else {
                        c.S2 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                        // Sets up the spawn loop: S4 is the marker byte written into claimed
                        // slots, S3 the 48-byte slot table and S0 the parameter table walked 8
                        // bytes per pass.
                        c.S4 = 80U; if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                        c.V0 = 2148597760U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        { uint __sum = c.V0; long __imm = 11200; c.S3 = __sum + (uint)__imm; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)11200, c.S3, __sum); };
                        c.V0 = 2148532224U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        { uint __sum = c.V0; long __imm = 29936; c.S0 = __sum + (uint)__imm; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)29936, c.S0, __sum); };
                        while (true) {
                            // Polled at the head of each pass of both loops so pending interrupts
                            // are serviced during the scan.
                            Interrupts.Poll(c, m);
                            // Copies the two parameter words of this entry into S1+148 and S1+156;
                            // the offset values below are derived from these copies.
                            c.V0 = mem.ReadU32(c.S0);  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0, c.V0);
                            mem.WriteU32(c.S1 + 148u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 148u, c.V0);
                            c.V0 = mem.ReadU32(c.S0 + 4u);  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 4u, c.V0);
                            mem.WriteU32(c.S1 + 156u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 156u, c.V0);
                            c.RA = 2148551552U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Uses only the low 3 bits of the returned V0, minus 3, so the range
                            // is -3 to 4; times 256 this gives -768 to 1024. For example, 5 gives
                            // 2 and adds 512 to the word at S1+148, which is stored at S1+152.
                            CastlevaniaChronicles_main.func_80014754(c, mem);
                            { uint __a = c.V0; c.V0 = c.V0 & 7U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, __a); };
                            { uint __s = c.V0; c.V1 = c.V0 - 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-3, c.V1, __s); }
                            c.V0 = mem.ReadU32(c.S1 + 148u);  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 148u, c.V0);
                            { uint __src_vi_avi_opcode_54 = c.V1; c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, __src_vi_avi_opcode_54); };
                            { uint __a = c.V0; uint __b = c.V1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); };
                            mem.WriteU32(c.S1 + 152u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 152u, c.V0);
                            c.RA = 2148551580U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // Same pattern with 2 bits: the range is -1 to 2, times 256, added to
                            // S1+156 and stored at S1+160.
                            CastlevaniaChronicles_main.func_80014754(c, mem);
                            { uint __a = c.V0; c.V0 = c.V0 & 3U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, __a); };
                            { uint __s = c.V0; c.V1 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-1, c.V1, __s); }
                            c.A1 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
                            c.A2 = 255U; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
                            c.V0 = mem.ReadU32(c.S1 + 156u);  if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
                            { uint __src_vi_avi_opcode_55 = c.V1; c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, __src_vi_avi_opcode_55); };
                            { uint __a = c.V0; uint __b = c.V1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); };
                            mem.WriteU32(c.S1 + 160u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 160u, c.V0);
                            bool __found = false;
                            // Linear scan of at most 80 slots, 48 bytes apart, for the first one
                            // whose leading byte equals A2's 255; A1 counts the index.
                            while (true) {
                                Interrupts.Poll(c, m);
                                c.V0 = mem.ReadU8(c.A0);  if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                // V0 is set to -1 on both exits, so the later test against A1
                                // separates found (index 0 to 79) from not found.
                                if (c.V0 == (c.A2 & 0xFF)) {
                                    c.V0 = 4294967295U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    __found = true;
                                    break;
                                }
                                c.V0 = 4294967295U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                { uint __old = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)1, c.A1, __old); };
                                { uint __s = c.A1; c.V0 = ((int)c.A1 < 80 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 5, (short)80, c.V0, __s); };
                                if (c.V0 == 0) {
                                    break;
                                }
                                { uint __old = c.A0; c.A0 = c.A0 + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, __old); };
                            }
                            // When no slot matched, A1 becomes -1 to equal V0, so nothing is
                            // claimed this pass.
                            if (!__found) {
                                { uint __old = c.A0; c.A0 = c.A0 + 48; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)48, c.A0, __old); };
                                c.A1 = 4294967295U; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                                c.V0 = 4294967295U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            // The equal case only computes a value that is not used afterwards, so
                            // this pass ends without a write or call.
                            if (c.A1 == c.V0) {
                                { uint __a = c.A1; c.V0 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, __a); };
                            } else {
                                { uint __a = c.A1; c.V0 = c.A1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 1, c.V0, __a); }
                                { uint __a = c.V0; uint __b = c.A1; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 5, c.V0, __a, __b); };
                                { uint __a = c.V0; c.V0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, __a); }
                                { uint __a = c.V0; uint __b = c.S3; c.V0 = __a + __b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, __a, __b); };
                                // Replaces the 255 marker with 80, so the next scan skips this
                                // slot.
                                mem.WriteU8(c.V0, (byte)c.S4); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, c.S4);
                                c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                c.RA = 2148551688U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                // Calls the fixed target through the dispatcher with the object
                                // from S1 as A0.
                                Dispatcher.Call(c, mem, 2148535112U);
                            }
                            { uint __old = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, __old); };
                            { uint __s = c.S2; c.V0 = ((int)c.S2 < 10 ? 1u : 0u); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)10, c.V0, __s); };
                            // Ten passes in total, whether or not each one found a free slot.
                            if (c.V0 == 0) {
                                break;
                            }
                            { uint __old = c.S0; c.S0 = c.S0 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)8, c.S0, __old); };
                        }
                        { uint __old = c.S0; c.S0 = c.S0 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)8, c.S0, __old); };
                    }
                } else {
                    // Counter at or past the limit: stores the new value and calls func_80029720;
                    // when the stored count is 288, the next call reaches this branch again.
                    mem.WriteU16(c.S1 + 86u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S1 + 86u, c.V1);
                    c.RA = 2148551488U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, mem);
                }
            } else {
                mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            // Common epilogue for every path: restores RA and S0 to S4 from the frame and pops 40
            // bytes.
            c.RA = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
            c.S4 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            { uint __old = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __old); };
        }
    }
}
