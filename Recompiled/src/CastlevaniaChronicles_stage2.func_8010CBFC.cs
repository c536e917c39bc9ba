/*
 * Updates one object whose base address comes in A0 and is kept in S3. The byte at offset 5 of the
 * object acts as a state. The code works on an emulated CPU context: register fields on c, with m
 * cast to PSMemory. It first handles a request flag at offset 11. Then, when the state is not 2
 * and the byte at offset 2 is zero, it sets the object up, fills four 16-byte records from
 * func_80014754 results, and sets state 2. Next it dispatches on the state: 1 calls func_8010C808,
 * 2 calls func_8010C944, and 3 and 0 run countdown steps that may call func_8002921C, mark a
 * 180-byte table entry and change the state. Unless the reread state is 2, it ends by calling
 * func_8010C5B8, func_8010C690 and func_8010CB14 and advancing a 12-bit counter at offset 14.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Takes the object address in A0. S0 to S3 and RA are saved on entry and restored on exit;
        /// V0, V1 and A0 to A2 are not restored. The 56-byte stack frame holds the saved registers
        /// at SP+32 to SP+48, and SP+16 and SP+20 form a two-word block that is passed by pointer
        /// to func_8002921C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010CBFC(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;            // ---- prologue ----
            // Each step pairs its change to c or memory with a PgxpCpu call that names the
            // registers involved by number (29 SP, 31 RA, 16 to 19 S0 to S3, 2 V0, 3 V1, 4 to 6 A0
            // to A2). When Pgxp.CpuTracking is on, a changed operation needs the matching tracking
            // call changed with it.
            uint _sp0 = c.SP; c.SP -= 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -56, c.SP, _sp0);
            // These save slots must match the epilogue loads offset for offset: S3 at 44, RA at
            // 48, S2 at 40, S1 at 36 and S0 at 32.
            mem.WriteU32(c.SP + 44u, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 44u, c.S3); // SW
            mem.WriteU32(c.SP + 48u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 48u, c.RA); // SW
            mem.WriteU32(c.SP + 40u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2); // SW
            mem.WriteU32(c.SP + 36u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1); // SW
            mem.WriteU32(c.SP + 32u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0); // SW
            // S3 holds the object base for the rest of the method, because A0 is reused as the
            // argument register for the later calls.
            c.S3 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3); // ADDU
            // The byte at offset 11 is a one-shot request. It is handled and cleared only when the
            // byte at offset 2 is also nonzero. When offset 2 is zero, nothing is written and the
            // request stays set for the next call.
            c.V0 = mem.ReadU8(c.S3 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // LBU
            if (c.V0 != 0u)
            {
                c.V0 = mem.ReadU8(c.S3 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // LBU
                if (c.V0 == 0U)
                {
                    c.V1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // LUI
                }
                else
                {
                    c.V1 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1); // LUI
                    // The global word at 0x80060000 - 28032 receives half of the offset-2 byte,
                    // raised to at least 1. For example, 5 gives 5 >> 1 = 2, while 1 gives 0,
                    // which the else branch replaces with 1.
                    uint v0BeforeSrl = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, v0BeforeSrl); // SRL
                    if (c.V0 != 0U)
                    {
                        mem.WriteU32(c.V1 - 28032u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28032u, c.V0); // SW
                    }
                    else
                    {
                        // This stores 0 and then immediately 1, so the word ends as 1.
                        mem.WriteU32(c.V1 - 28032u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28032u, c.V0); // SW
                        c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                        mem.WriteU32(c.V1 - 28032u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 28032u, c.V0); // SW
                    }
                    // func_80015C88 receives A0 = 2, after byte 7 of the object is set to 32 and
                    // the request byte at offset 11 is cleared.
                    c.A0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0); // ADDIU
                    c.V0 = 32u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                    mem.WriteU8(c.S3 + 7u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 7u, c.V0); // SB
                    mem.WriteU8(c.S3 + 11u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 11u, 0u); // SB
                    // RA is given a fixed value before each call. The caller's own RA stays safe
                    // in the slot at SP+48 until the epilogue.
                    c.RA = 0x8010CC60u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                    CastlevaniaChronicles_main.func_80015C88(c, m); // JAL
                }
            }
            // Setup runs only when the state byte is not already 2 and byte 2 is zero. S0 holds
            // the constant 2 so the same register serves both this comparison and the later write
            // of the new state.
            c.V0 = mem.ReadU8(c.S3 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // LBU
            c.S0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0); // ADDIU
            if (c.V0 != c.S0)
            {
                c.V0 = mem.ReadU8(c.S3 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); // LBU
                if (c.V0 != 0U)
                {
                    c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // LUI
                }
                else
                {
                    c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // LUI
                    // This clears the same global word that the request handling above sets to at
                    // least 1.
                    mem.WriteU32(c.V0 - 28032u, 0u); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 28032u, 0u); // SW
                    c.RA = 0x8010CC88u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                    CastlevaniaChronicles_main.func_800158C0(c, m); // JAL
                    // A0 = 1 is the argument for the second func_80015C88 call. Before that call,
                    // the halfword at offset 86 is reset to 0 and the state becomes 2.
                    c.A0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0); // ADDIU
                    mem.WriteU16(c.S3 + 86u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S3 + 86u, 0u); // SH
                    mem.WriteU8(c.S3 + 5u, (byte)c.S0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 5u, c.S0); // SB
                    c.RA = 0x8010CC98u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                    CastlevaniaChronicles_main.func_80015C88(c, m); // JAL
                    // S2 counts passes, S1 is a byte offset starting at 4, and S0 walks the object
                    // in 16-byte steps. Together they address four records: record i has its first
                    // word at S3 + 116 + 16*i and its second word at S3 + 120 + 16*i.
                    c.S2 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2); // ADDU
                    c.S1 = 4u; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1); // ADDIU
                    c.S0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 19, c.S0); // ADDU
                    while (true)
                    {
                        // Interrupts.Poll is called at the top of every pass, before any work in
                        // that pass.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        uint s2BeforeInc = c.S2; c.S2 = c.S2 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, s2BeforeInc); // ADDIU
                        c.RA = 0x8010CCACu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                        // The first word takes the low 3 bits of func_80014754's result, subtracts
                        // 2 and multiplies by 256, giving -512 to 1280. For example, a result of
                        // 13 gives (5 - 2) << 8 = 768.
                        CastlevaniaChronicles_main.func_80014754(c, m); // JAL
                        uint v0BeforeMask7 = c.V0; c.V0 = c.V0 & 7u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)7), c.V0, v0BeforeMask7); // ANDI
                        uint v0BeforeSub2 = c.V0; c.V0 = c.V0 - 2u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, v0BeforeSub2); // ADDIU
                        uint v0BeforeSll8 = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, v0BeforeSll8); // SLL
                        mem.WriteU32(c.S0 + 116u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0); // SW
                        c.RA = 0x8010CCC0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                        CastlevaniaChronicles_main.func_80014754(c, m); // JAL
                        // V1 is formed from S1 before S1 advances by 16, so the first pass writes
                        // at S3 + 4 + 116, the second at S3 + 20 + 116, and so on.
                        uint s3Base = c.S3; uint s1Offset = c.S1; c.V1 = s3Base + s1Offset; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 17, c.V1, s3Base, s1Offset); // ADDU
                        uint s1BeforeAdd = c.S1; c.S1 = c.S1 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 16, c.S1, s1BeforeAdd); // ADDIU
                        // The second word takes the low 8 bits, subtracts 128 and
                        // arithmetic-shifts right by 2, giving -32 to 31. For example, 13 gives
                        // -115 >> 2 = -29, because the signed shift rounds toward negative
                        // infinity rather than toward zero.
                        uint v0BeforeMaskFF = c.V0; c.V0 = c.V0 & 255u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)255), c.V0, v0BeforeMaskFF); // ANDI
                        uint v0BeforeSub128 = c.V0; c.V0 = c.V0 - 128u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, v0BeforeSub128); // ADDIU
                        uint v0BeforeSra2 = c.V0; c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, v0BeforeSra2); // SRA
                        mem.WriteU32(c.V1 + 116u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 116u, c.V0); // SW
                        // S2 is incremented before this test, so the passes run with S2 = 1, 2, 3
                        // and 4, and the loop stops after the fourth. S0 advances only when
                        // another pass follows.
                        uint s2BeforeCmp = c.S2; c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 4, c.V0, s2BeforeCmp); // SLTI
                        if (c.V0 == 0U) break;
                        uint s0BeforeStep = c.S0; c.S0 = c.S0 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, s0BeforeStep); // ADDIU
                    }
                    uint s0BeforeFinalStep = c.S0; c.S0 = c.S0 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, s0BeforeFinalStep); // ADDIU
                }
            }
            // The state byte is read again because the setup block may have just changed it to 2.
            c.V1 = mem.ReadU8(c.S3 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // LBU
            c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
            // reloadState tells the closing check whether to reread the state byte. The dispatched
            // calls and steps below can change that byte.
            bool reloadState = true;
            if (c.V1 == c.V0)
            {
                // State 1 calls func_8010C808 with the object in A0, and the state is reread
                // afterward.
                uint v1ForSltiOne = c.V1; c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, v1ForSltiOne); // SLTI
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0); // ADDU
                c.RA = 0x8010CDFCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                func_8010C808(c, m); // JAL
            }
            else
            {
                // The state is a zero-extended byte, so this signed compare never sees a negative
                // value. V0 becomes 1 only for state 0 here, because state 1 was handled above.
                uint v1ForSltiOther = c.V1; c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, v1ForSltiOther); // SLTI
                if (c.V0 == 0U)
                {
                    // State 2 calls func_8010C944 with the object in A0. States above 3 match
                    // nothing in this chain and go straight to the closing check.
                    c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                        c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0); // ADDU
                        c.RA = 0x8010CE0Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                        func_8010C944(c, m); // JAL
                    }
                    else
                    {
                        c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                        if (c.V1 == c.V0)
                        {
                            // In state 3, bit 0 of the counter at offset 14 gates the
                            // func_8002921C request, so the request is made only when that
                            // halfword is even. The countdown at offset 86 below runs either way.
                            c.V0 = mem.ReadU16(c.S3 + 14u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 14u, c.V0); // LH
                            uint v0BeforeFlagMaskB = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, v0BeforeFlagMaskB); // ANDI
                            if (c.V0 != 0U)
                            {
                                c.V0 = 56u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                            }
                            else
                            {
                                c.V0 = 56u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                                // This builds the argument block for func_8002921C: SP+20 holds
                                // 56, and SP+16 will hold 4000 plus a value derived from
                                // func_80014754's result.
                                mem.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0); // SW
                                c.RA = 0x8010CE30u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                                CastlevaniaChronicles_main.func_80014754(c, m); // JAL
                                c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1); // ADDU
                                // This takes the remainder of the result divided by 64, keeping
                                // the result's sign (truncating division). A non-negative value is
                                // shifted directly; a negative one has 63 added first so the shift
                                // rounds toward zero. The first shift in the negative branch is
                                // overwritten.
                                if ((int)c.V1 >= 0)
                                {
                                    uint v0BeforeSraPosB = c.V0; c.V0 = (uint)((int)c.V0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, v0BeforeSraPosB); // SRA
                                }
                                else
                                {
                                    uint v0BeforeSraNegB = c.V0; c.V0 = (uint)((int)c.V0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, v0BeforeSraNegB); // SRA
                                    uint v1BeforeRoundB = c.V1; c.V0 = c.V1 + 63u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 63, c.V0, v1BeforeRoundB); // ADDIU
                                    uint v0BeforeSraRoundB = c.V0; c.V0 = (uint)((int)c.V0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, v0BeforeSraRoundB); // SRA
                                }
                                uint v0BeforeSll6B = c.V0; c.V0 = c.V0 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, v0BeforeSll6B); // SLL
                                // For example, -70 gives (-70 + 63) >> 6 = -1, so -70 - (-64) = -6
                                // and the stored value is 3994. 130 gives 130 - 128 = 2 and a
                                // stored value of 4002. The full range is 3937 to 4063.
                                uint randB = c.V1; uint truncB = c.V0; c.V0 = randB - truncB; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, randB, truncB); // SUBU
                                uint v0BeforeOffsetB = c.V0; c.V0 = c.V0 + 4000u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4000, c.V0, v0BeforeOffsetB); // ADDIU
                                mem.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0); // SW
                                uint spBeforeArgB = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spBeforeArgB); // ADDIU
                                c.RA = 0x8010CE5Cu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                                // A0 points at the two-word block on the stack. The block must
                                // stay in place until this call returns.
                                CastlevaniaChronicles_main.func_8002921C(c, m); // JAL
                                c.A2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2); // ADDU
                                c.V0 = unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                                // A result of -1 (0xFFFFFFFF) skips the table write below.
                                if (c.A2 == c.V0)
                                {
                                    c.A1 = 0x40000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); // LUI
                                }
                                else
                                {
                                    c.A1 = 0x40000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); // LUI
                                    // A1 becomes 0x40000 | 0xE800 = 0x4E800, the value written
                                    // into the table entry.
                                    uint a1BeforeOriB = c.A1; c.A1 = c.A1 | 59392u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)59392), c.A1, a1BeforeOriB); // ORI
                                    c.A0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // LUI
                                    uint a0BeforeSubB = c.A0; c.A0 = c.A0 - 22456u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, a0BeforeSubB); // ADDIU
                                    // This multiplies the returned index n by 180 using shifts:
                                    // first 3n, then 16*3n - 3n = 45n, then 45n << 2 = 180n. For n
                                    // = 2 the steps give 6, 90 and 360. The word at offset 92 of
                                    // entry n in the table based at 0x80060000 - 22456 receives
                                    // A1.
                                    uint a2BeforeSllB = c.A2; c.V1 = c.A2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, a2BeforeSllB); // SLL
                                    uint v1BeforeAddB = c.V1; uint a2AddendB = c.A2; c.V1 = v1BeforeAddB + a2AddendB; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, v1BeforeAddB, a2AddendB); // ADDU
                                    uint v1BeforeSll4B = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1BeforeSll4B); // SLL
                                    uint v0BeforeSubB = c.V0; uint v1SubtrahendB = c.V1; c.V0 = v0BeforeSubB - v1SubtrahendB; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0BeforeSubB, v1SubtrahendB); // SUBU
                                    uint v0BeforeSll2B = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0BeforeSll2B); // SLL
                                    uint v0BeforeAddB = c.V0; uint a0AddendB = c.A0; c.V0 = v0BeforeAddB + a0AddendB; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0BeforeAddB, a0AddendB); // ADDU
                                    mem.WriteU32(c.V0 + 92u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 92u, c.A1); // SW
                                }
                            }
                            // The halfword at offset 86 counts down once per call in state 3, and
                            // when it reaches zero the state becomes 0. It is read zero-extended,
                            // so a count of 1 ends the state on this call, while a count of 0
                            // wraps to 0xFFFF and does not.
                            c.V0 = mem.ReadU16(c.S3 + 86u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 86u, c.V0); // LH
                            uint v0BeforeTimerDec = c.V0; c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, v0BeforeTimerDec); // ADDIU
                            mem.WriteU16(c.S3 + 86u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 86u, c.V0); // SH
                            uint v0BeforeMaskFFFF = c.V0; c.V0 = c.V0 & 65535u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)65535), c.V0, v0BeforeMaskFFFF); // ANDI
                            if (c.V0 == 0U)
                            {
                                mem.WriteU8(c.S3 + 5u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 5u, 0u); // SB
                            }
                        }
                    }
                }
                else
                {
                    c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                    if (c.V1 != 0U)
                    {
                        reloadState = false;
                    }
                    else
                    {
                        // State 0 makes the same even-counter request as state 3 but has no timer.
                        // Afterward, the global halfword at 0x80060000 - 27876 decides whether the
                        // countdown below runs.
                        c.V0 = mem.ReadU16(c.S3 + 14u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 14u, c.V0); // LH
                        uint v0BeforeFlagMaskA = c.V0; c.V0 = c.V0 & 1u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)1), c.V0, v0BeforeFlagMaskA); // ANDI
                        if (c.V0 != 0U)
                        {
                            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // LUI
                        }
                        else
                        {
                            // Both branches leave V0 = 0x80060000, which forms the address of the
                            // global halfword read after this block.
                            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // LUI
                            c.V0 = 56u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                            mem.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0); // SW
                            c.RA = 0x8010CD44u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                            CastlevaniaChronicles_main.func_80014754(c, m); // JAL
                            c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1); // ADDU
                            if ((int)c.V1 >= 0)
                            {
                                uint v0BeforeSraPosA = c.V0; c.V0 = (uint)((int)c.V0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, v0BeforeSraPosA); // SRA
                            }
                            else
                            {
                                uint v0BeforeSraNegA = c.V0; c.V0 = (uint)((int)c.V0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, v0BeforeSraNegA); // SRA
                                uint v1BeforeRoundA = c.V1; c.V0 = c.V1 + 63u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 63, c.V0, v1BeforeRoundA); // ADDIU
                                uint v0BeforeSraRoundA = c.V0; c.V0 = (uint)((int)c.V0 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 6, c.V0, v0BeforeSraRoundA); // SRA
                            }
                            uint v0BeforeSll6A = c.V0; c.V0 = c.V0 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 6, c.V0, v0BeforeSll6A); // SLL
                            uint randA = c.V1; uint truncA = c.V0; c.V0 = randA - truncA; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, randA, truncA); // SUBU
                            uint v0BeforeOffsetA = c.V0; c.V0 = c.V0 + 4000u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4000, c.V0, v0BeforeOffsetA); // ADDIU
                            mem.WriteU32(c.SP + 16u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0); // SW
                            uint spBeforeArgA = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, spBeforeArgA); // ADDIU
                            c.RA = 0x8010CD70u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                            CastlevaniaChronicles_main.func_8002921C(c, m); // JAL
                            c.A2 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 2, c.A2); // ADDU
                            c.V0 = unchecked((uint)-1); if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                            if (c.A2 == c.V0)
                            {
                                c.A1 = 0x40000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); // LUI
                            }
                            else
                            {
                                c.A1 = 0x40000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1); // LUI
                                uint a1BeforeOriA = c.A1; c.A1 = c.A1 | 59392u; if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, unchecked((ushort)59392), c.A1, a1BeforeOriA); // ORI
                                c.A0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // LUI
                                uint a0BeforeSubA = c.A0; c.A0 = c.A0 - 22456u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22456, c.A0, a0BeforeSubA); // ADDIU
                                uint a2BeforeSllA = c.A2; c.V1 = c.A2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 1, c.V1, a2BeforeSllA); // SLL
                                uint v1BeforeAddA = c.V1; uint a2AddendA = c.A2; c.V1 = v1BeforeAddA + a2AddendA; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, v1BeforeAddA, a2AddendA); // ADDU
                                uint v1BeforeSll4A = c.V1; c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1BeforeSll4A); // SLL
                                uint v0BeforeSubA = c.V0; uint v1SubtrahendA = c.V1; c.V0 = v0BeforeSubA - v1SubtrahendA; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0BeforeSubA, v1SubtrahendA); // SUBU
                                uint v0BeforeSll2A = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0BeforeSll2A); // SLL
                                uint v0BeforeAddA = c.V0; uint a0AddendA = c.A0; c.V0 = v0BeforeAddA + a0AddendA; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0BeforeAddA, a0AddendA); // ADDU
                                mem.WriteU32(c.V0 + 92u, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 92u, c.A1); // SW
                            }
                            c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // LUI
                        }
                        { uint address = c.V0 - 27876u; c.V0 = mem.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0); } // LH
                        // A nonzero global halfword skips both the countdown and the write to
                        // offset 100.
                        if (c.V0 != 0u)
                        {
                            c.A0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // LUI
                        }
                        else
                        {
                            c.A0 = 0x80120000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0); // LUI
                            // The global word at 0x80120000 + 3796 is decremented and stored on
                            // each run. Only a new value of exactly 8 sets the state to 1 and byte
                            // 3 to 3; any other new value leaves both bytes unchanged.
                            c.V0 = mem.ReadU32(c.A0 + 3796u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 3796u, c.V0); // LW
                            c.V1 = 8u; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1); // ADDIU
                            uint v0BeforeDec = c.V0; c.V0 = c.V0 - 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, v0BeforeDec); // ADDIU
                            if (c.V0 != c.V1)
                            {
                                mem.WriteU32(c.A0 + 3796u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 3796u, c.V0); // SW
                            }
                            else
                            {
                                mem.WriteU32(c.A0 + 3796u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 3796u, c.V0); // SW
                                c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                                mem.WriteU8(c.S3 + 5u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 5u, c.V0); // SB
                                c.V0 = 3u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
                                mem.WriteU8(c.S3 + 3u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S3 + 3u, c.V0); // SB
                            }
                            // The word is reread from memory rather than taken from V0, and offset
                            // 100 of the object gets it plus 96. For example, a count of 9 becomes
                            // 8, switches to state 1, and stores 104.
                            c.V0 = mem.ReadU32(c.A0 + 3796u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 3796u, c.V0); // LW
                            uint v0BeforeAdd96 = c.V0; c.V0 = c.V0 + 96u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 96, c.V0, v0BeforeAdd96); // ADDIU
                            mem.WriteU32(c.S3 + 100u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S3 + 100u, c.V0); // SW
                        }
                    }
                }
            }
            // V0 = 2 is the one state that skips the closing calls. The state byte is reread
            // because the dispatch above may have changed it.
            if (reloadState)
            {
                c.V1 = mem.ReadU8(c.S3 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); // LBU
                c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); // ADDIU
            }
            if (c.V1 != c.V0)
            {
                c.RA = 0x8010CECCu; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                // The closing work runs, in this order, for every reread state except 2:
                // func_8010C5B8, then func_8010C690 and func_8010CB14, each of the last two with
                // the object in A0.
                func_8010C5B8(c, m); // JAL
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0); // ADDU
                c.RA = 0x8010CED4u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                func_8010C690(c, m); // JAL
                // The counter at offset 14 advances only when the same global halfword that gates
                // the state-0 countdown is zero. It wraps within 12 bits, so 4095 becomes 0, and
                // since 4095 is odd, bit 0 keeps alternating across the wrap.
                c.V0 = 0x80060000u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0); // LUI
                { uint address = c.V0 - 27876u; c.V0 = mem.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0); } // LH
                if (c.V0 == 0U)
                {
                    c.V0 = mem.ReadU16(c.S3 + 14u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S3 + 14u, c.V0); // LH
                    uint v0BeforeInc = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, v0BeforeInc); // ADDIU
                    uint v0BeforeMaskFFF = c.V0; c.V0 = c.V0 & 4095u; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)4095), c.V0, v0BeforeMaskFFF); // ANDI
                    mem.WriteU16(c.S3 + 14u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S3 + 14u, c.V0); // SH
                }
                c.A0 = c.S3; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0); // ADDU
                c.RA = 0x8010CF04u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); // LUI
                func_8010CB14(c, m); // JAL
            }
            // The epilogue reloads RA and S0 to S3 from the slots used in the prologue, then
            // releases the 56-byte frame by adding back exactly what was subtracted.
            c.RA = mem.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 48u, c.RA); // LW
            c.S3 = mem.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 44u, c.S3); // LW
            c.S2 = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2); // LW
            c.S1 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1); // LW
            c.S0 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0); // LW
            uint spBeforeRestore = c.SP; c.SP = c.SP + 56u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, spBeforeRestore); // ADDIU
        }
    }
}
