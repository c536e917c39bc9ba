/*
 * Updates a game object whose address arrives in A0, running the original MIPS routine against a
 * CpuContext register file and a PSMemory view of guest memory. When byte +2 is zero, it calls
 * func_80015C88 and then passes the six words at +116 to +136, together with word +88, to
 * func_8002959C through a small stack block. Otherwise, if a global halfword and byte +7 allow it,
 * it rewrites seven words (+92 and +116 to +136) as word +108 plus a fixed offset plus a scaled
 * rsin of the phase counter at +84, each sample offset by a further 8 counter steps. Byte +5 then
 * picks one of three counter phases, 0, 1 or 2. Phase 2 pulls all seven words down by an amount
 * that grows and then shrinks before the object returns to phase 0. Every path ends at the shared
 * epilogue, which restores S0 to S2 and RA from a 48-byte frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80111674(CpuContext c, IMemory m) {
            // The memory interface is cast to PSMemory once, up front, so any other IMemory
            // implementation throws InvalidCastException here; the callees still receive the
            // original m.
            PSMemory psm = (PSMemory)m;
            // __sp_init keeps the incoming SP so the PGXP tracker can be given the value from
            // before the frame is carved out.
            uint __sp_init = c.SP;
            // When Pgxp.CpuTracking is set, each register step is followed by a PgxpCpu call that
            // takes MIPS register numbers (29 SP, 31 RA, 16 to 18 S0 to S2, 2 V0, 4 A0) plus
            // result and input values. Byte loads and byte stores call Invalidate or InvalidateMem
            // instead.
            c.SP = c.SP - 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, __sp_init);
            // The save slots are S0 at SP+32, S1 at +36, S2 at +40 and RA at +44, leaving SP+16 to
            // SP+31 for the local argument block. The epilogue reads back exactly these slots, so
            // the two sets of offsets must stay in step.
            psm.WriteU32(c.SP + 40u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 40u), c.S2);
            // S2 keeps the object pointer for the whole routine, because A0 is overwritten by call
            // arguments and rsin angles. Every +N field access below is relative to S2.
            c.S2 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            // RA has to be saved because each call below first loads a new guest return address
            // into c.RA.
            psm.WriteU32(c.SP + 44u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 44u), c.RA);
            psm.WriteU32(c.SP + 36u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 36u), c.S1);
            psm.WriteU32(c.SP + 32u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 32u), c.S0);
            // Byte +2 picks the path. Zero runs the setup branch that follows; any non-zero value
            // jumps to the update logic at L7.
            c.V0 = psm.ReadU8(c.S2 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The flag is copied to __cond_0 before V0 is reloaded with 0x80060000. L7 uses that
            // value as the base of its global read, and the setup branch overwrites V0 before
            // using it.
            uint __cond_0 = c.V0;
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            if (__cond_0 != 0u) { goto L7; }
            // func_80015C88 is called with 14 in A0. Its V0 result is not read, since V0 is
            // reloaded right after the call.
            c.A0 = 14u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // Before every call in this routine, c.RA is set to the guest return address of that
            // call site, as a MIPS jal would leave it in register 31.
            c.RA = 2148603556u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // S1 counts passes from 0, and S0 walks the object in 4-byte steps. The loop relies on
            // func_8002959C keeping S0 and S1, as the MIPS convention for these callee-saved
            // registers requires.
            c.S1 = 0u; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 18, c.S0);
            // A local block at SP+16 gets the word 15 at SP+20 and the byte 31 at both SP+26 and
            // SP+27. It is filled once, before the loop, and its address goes to every call.
            c.V0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psm.WriteU32(c.SP + 20u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 20u), c.V0);
            c.V0 = 31u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psm.WriteU8(c.SP + 26u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 26u), c.V0);
            psm.WriteU8(c.SP + 27u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 27u), c.V0);
            // A0 points at the block for the first pass. The loop tail reloads it for the later
            // passes.
            uint __rhs_126 = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __rhs_126);
            L6:;
            // Interrupts are polled once at the top of every pass, before the call.
            Interrupts.Poll(c, m);
            // A2 reads S0+116 before S0 is advanced, so the six passes read +116, +120, +124,
            // +128, +132 and +136 in that order.
            c.A2 = psm.ReadU32(c.S0 + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(6, (c.S0 + 116u), c.A2);
            uint __rhs_127 = c.S0; c.S0 = c.S0 + 4u; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)4), c.S0, __rhs_127);
            uint __rhs_128 = c.S1; c.S1 = c.S1 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, __rhs_128);
            // Only A2 differs between the calls: A1 is always the word at +88 and A3 is always 2.
            c.A1 = psm.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S2 + 88u), c.A1);
            c.A3 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            c.RA = 2148603612u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8002959C(c, m);
            // S1 is raised before the call, so the S1 < 6 test after the call ends the loop with
            // exactly six calls. Once S1 reaches 6 on the sixth pass, the branch falls through.
            uint __rhs_129 = c.S1; c.V0 = ((int)c.S1 < 6) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, unchecked((short)6), c.V0, __rhs_129);
            // A0 is reloaded before the branch, so the next pass hands over the same block pointer
            // even if the call changed A0.
            uint __rhs_130 = c.SP; c.A0 = c.SP + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __rhs_130);
            if (c.V0 != 0u) { goto L6; }
            // After the six calls, byte +4 is cleared and the routine goes straight to the
            // epilogue; byte +2 is left as it was.
            psm.WriteU8(c.S2 + 4u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S2 + 4u), 0);
            goto L2;
            L7:;
            { uint __address = c.V0 - 27876u; c.V0 = psm.ReadU16(__address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, __address, c.V0); }
            // A non-zero value in the global halfword at 0x80060000 minus 27876, read as unsigned,
            // ends this call without touching the object.
            if (c.V0 != 0u) { goto L2; }
            // Byte +11 works as a one-shot trigger. When it is set, func_80016348 is called with
            // 18, byte +7 becomes 16, and +11 is cleared, so each setting fires once.
            c.V0 = psm.ReadU8(c.S2 + 11u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) { goto L3; }
            c.A0 = 18u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148603672u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80016348(c, m);
            c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            psm.WriteU8(c.S2 + 7u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S2 + 7u), c.V0);
            psm.WriteU8(c.S2 + 11u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S2 + 11u), 0);
            L3:;
            // Byte +7 gates the whole motion update: any non-zero value returns at once, including
            // the 16 just stored. The later +7 < 2 checks read the byte from memory again.
            c.V0 = psm.ReadU8(c.S2 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // S1 is built here and by the OR below as 0x38E38E39, the multiply-high constant for
            // the divide-by-144 used on every angle.
            c.S1 = 954400768u; if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            if (c.V0 != 0u) { goto L2; }
            // Each of the seven samples takes the halfword counter at +84 plus a step of 0, 8, 16,
            // 24, 32, 40 or 48, shifts it left by 12 and divides by 144. HI of x * 0x38E38E39 is
            // about 2x/9; the shift right by 5 divides by 32 more; subtracting x >> 31 rounds
            // negatives toward zero. Example: counter 36 gives 147456, and 147456 / 144 = 1024.
            c.A0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S2 + 84u), c.A0);
            uint __rhs_21 = c.S1; c.S1 = c.S1 | 36409u; if (Pgxp.CpuTracking) PgxpCpu.Ori(17, 17, unchecked((ushort)36409), c.S1, __rhs_21);
            uint __rhs_22 = c.A0; c.A0 = c.A0 << 12; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, __rhs_22);
            // The 64-bit signed product is split into LO and HI as the MIPS MULT instruction does;
            // only HI is used.
            uint __lhs_0 = c.A0; uint __rhs_0 = c.S1; long __mult = (long)(int)__lhs_0 * (long)(int)__rhs_0; c.LO = (uint)__mult; c.HI = (uint)(__mult >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 17, c.HI, c.LO, __lhs_0, __rhs_0, true);
            // A0 becomes the sign mask of x (0 or 0xFFFFFFFF), which is the rounding correction
            // subtracted from HI >> 5.
            uint __rhs_23 = c.A0; c.A0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __rhs_23);
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint __rhs_25 = c.T0; c.V0 = (uint)((int)c.T0 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 5, c.V0, __rhs_25);
            uint __rhs_29 = c.V0; uint __rhs_30 = c.A0; c.A0 = c.V0 - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, __rhs_29, __rhs_30);
            c.RA = 2148603736u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // rsin takes the angle in A0 and returns its value in V0. One counter period of 144
            // maps to an angle span of 4096, so the seven samples sit 8/144 of that span apart.
            CastlevaniaChronicles_main.rsin(c, m);
            // The next angle (counter + 8) is started before the first sample is stored, so its
            // multiply overlaps the scaling of V0. Each MULT must stay ahead of the MFHI that
            // reads it, and no other MULT may come between them.
            c.A0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S2 + 84u), c.A0);
            uint __rhs_31 = c.A0; c.A0 = c.A0 + 8u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)8), c.A0, __rhs_31);
            uint __rhs_32 = c.A0; c.A0 = c.A0 << 12; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, __rhs_32);
            uint __lhs_1 = c.A0; uint __rhs_1 = c.S1; long __mult_1 = (long)(int)__lhs_1 * (long)(int)__rhs_1; c.LO = (uint)__mult_1; c.HI = (uint)(__mult_1 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 17, c.HI, c.LO, __lhs_1, __rhs_1, true);
            // First sample: adding the sign bit before the arithmetic shift halves V0 toward zero.
            // For example, -7 becomes (-7 + 1) >> 1 = -3, not -4.
            uint __rhs_33 = c.V0; c.V1 = c.V0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, __rhs_33);
            uint __rhs_0_0 = c.V1; uint __rhs_1_1 = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rhs_0_0, __rhs_1_1);
            uint __rhs_34 = c.V1; c.V1 = (uint)((int)c.V1 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, __rhs_34);
            // Word +92 = word +108 + sample/2 + 11264. Word +108 is re-read for each sample, so
            // every store uses the value in memory at that moment.
            c.V0 = psm.ReadU32(c.S2 + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 108u), c.V0);
            uint __rhs_36 = c.V1; c.V1 = c.V1 + 11264u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)11264), c.V1, __rhs_36);
            uint __rhs_0_2 = c.V0; uint __rhs_1_2 = c.V1; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __rhs_0_2, __rhs_1_2);
            uint __rhs_37 = c.A0; c.A0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __rhs_37);
            psm.WriteU32(c.S2 + 92u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 92u), c.V0);
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint __rhs_39 = c.T0; c.V0 = (uint)((int)c.T0 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 5, c.V0, __rhs_39);
            uint __rhs_44 = c.V0; uint __rhs_45 = c.A0; c.A0 = c.V0 - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, __rhs_44, __rhs_45);
            c.RA = 2148603804u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            // Second sample (counter + 8): a negative result gets 3 added, so the shift right by 2
            // below divides by 4 toward zero. For example, -5 becomes -2 >> 2 = -1.
            if ((int)c.V0 >= 0) { goto L4; }
            uint __rhs_46 = c.V0; c.V0 = c.V0 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3), c.V0, __rhs_46);
            L4:;
            c.A0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S2 + 84u), c.A0);
            uint __rhs_47 = c.A0; c.A0 = c.A0 + 16u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, __rhs_47);
            uint __rhs_48 = c.A0; c.A0 = c.A0 << 12; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, __rhs_48);
            uint __lhs_2 = c.A0; uint __rhs_2 = c.S1; long __mult_2 = (long)(int)__lhs_2 * (long)(int)__rhs_2; c.LO = (uint)__mult_2; c.HI = (uint)(__mult_2 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 17, c.HI, c.LO, __lhs_2, __rhs_2, true);
            // S0 becomes 0x2AAAAAAB, the multiply-high constant for dividing by 6. Its caller
            // value is safe in the frame and is restored at L2.
            c.S0 = 715784192u; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint __rhs_27 = c.S0; c.S0 = c.S0 | 43691u; if (Pgxp.CpuTracking) PgxpCpu.Ori(16, 16, unchecked((ushort)43691), c.S0, __rhs_27);
            uint __rhs_28 = c.V0; c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, __rhs_28);
            // Word +116 = word +108 + sample/4 + 18432. The offsets for +116 through +136 rise by
            // 3072 each, and +92's offset sits 7168 below +116's.
            c.V1 = psm.ReadU32(c.S2 + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 108u), c.V1);
            uint __rhs_48_1 = c.V0; c.V0 = c.V0 + 18432u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)18432), c.V0, __rhs_48_1);
            uint __rhs_0_1 = c.V1; uint __rhs_1_1_1 = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rhs_0_1, __rhs_1_1_1);
            uint __rhs_49 = c.A0; c.A0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __rhs_49);
            psm.WriteU32(c.S2 + 116u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 116u), c.V1);
            c.T1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(9, c.T1, c.HI);
            uint __rhs_51 = c.T1; c.V0 = (uint)((int)c.T1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 9, 5, c.V0, __rhs_51);
            uint __rhs_56 = c.V0; uint __rhs_57 = c.A0; c.A0 = c.V0 - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, __rhs_56, __rhs_57);
            c.RA = 2148603884u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            // Third sample (counter + 16) is divided by 6. HI of sample * 0x2AAAAAAB is
            // floor(sample/6), and subtracting the sign mask adds 1 for negatives. For example,
            // 4096 gives 682, and -4096 gives -683 + 1 = -682.
            uint __lhs_3 = c.V0; uint __rhs_3 = c.S0; long __mult_3 = (long)(int)__lhs_3 * (long)(int)__rhs_3; c.LO = (uint)__mult_3; c.HI = (uint)(__mult_3 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, __lhs_3, __rhs_3, true);
            c.A0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S2 + 84u), c.A0);
            c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            uint __rhs_54 = c.A0; c.A0 = c.A0 + 24u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)24), c.A0, __rhs_54);
            uint __rhs_55 = c.A0; c.A0 = c.A0 << 12; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, __rhs_55);
            uint __lhs_4 = c.A0; uint __rhs_4 = c.S1; long __mult_4 = (long)(int)__lhs_4 * (long)(int)__rhs_4; c.LO = (uint)__mult_4; c.HI = (uint)(__mult_4 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 17, c.HI, c.LO, __lhs_4, __rhs_4, true);
            uint __rhs_58 = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, __rhs_58);
            uint __rhs_59 = c.V1; uint __rhs_1_3 = c.V0; c.V0 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, __rhs_59, __rhs_1_3);
            // Word +120 = word +108 + sample/6 + 21504.
            uint __rhs_60 = c.V0; c.V0 = c.V0 + 21504u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)21504), c.V0, __rhs_60);
            c.V1 = psm.ReadU32(c.S2 + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 108u), c.V1);
            uint __rhs_61 = c.A0; c.A0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __rhs_61);
            uint __rhs_0_3 = c.V1; uint __rhs_1_4 = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rhs_0_3, __rhs_1_4);
            psm.WriteU32(c.S2 + 120u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 120u), c.V1);
            c.A1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
            uint __rhs_63 = c.A1; c.V0 = (uint)((int)c.A1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 5, c.V0, __rhs_63);
            uint __rhs_68 = c.V0; uint __rhs_69 = c.A0; c.A0 = c.V0 - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, __rhs_68, __rhs_69);
            c.RA = 2148603952u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            // Fourth sample (counter + 24) uses 0x60606061 and a further shift right by 6, which
            // divides by 170 toward zero. For example, (4096 * 0x60606061) >> 38 = 24.
            c.V1 = 1616904192u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint __rhs_66 = c.V1; c.V1 = c.V1 | 24673u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)24673), c.V1, __rhs_66);
            uint __lhs_5 = c.V0; uint __rhs_5 = c.V1; long __mult_5 = (long)(int)__lhs_5 * (long)(int)__rhs_5; c.LO = (uint)__mult_5; c.HI = (uint)(__mult_5 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __lhs_5, __rhs_5, true);
            c.A0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S2 + 84u), c.A0);
            c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            uint __rhs_74 = c.A0; c.A0 = c.A0 + 32u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)32), c.A0, __rhs_74);
            uint __rhs_75 = c.A0; c.A0 = c.A0 << 12; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, __rhs_75);
            uint __lhs_6 = c.A0; uint __rhs_6 = c.S1; long __mult_6 = (long)(int)__lhs_6 * (long)(int)__rhs_6; c.LO = (uint)__mult_6; c.HI = (uint)(__mult_6 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 17, c.HI, c.LO, __lhs_6, __rhs_6, true);
            uint __rhs_76 = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, __rhs_76);
            uint __rhs_77 = c.V1; c.V1 = (uint)((int)c.V1 >> 6); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 6, c.V1, __rhs_77);
            uint __rhs_78 = c.V1; uint __rhs_1_5 = c.V0; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __rhs_78, __rhs_1_5);
            // Word +124 = word +108 + sample/170 + 24576.
            uint __rhs_79 = c.V1; c.V1 = c.V1 + 24576u; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)24576), c.V1, __rhs_79);
            c.V0 = psm.ReadU32(c.S2 + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 108u), c.V0);
            uint __rhs_80 = c.A0; c.A0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __rhs_80);
            uint __rhs_0_4 = c.V0; uint __rhs_1_6 = c.V1; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __rhs_0_4, __rhs_1_6);
            psm.WriteU32(c.S2 + 124u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 124u), c.V0);
            c.A1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
            uint __rhs_82 = c.A1; c.V0 = (uint)((int)c.A1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 5, c.V0, __rhs_82);
            uint __rhs_87 = c.V0; uint __rhs_88 = c.A0; c.A0 = c.V0 - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, __rhs_87, __rhs_88);
            c.RA = 2148604032u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            // Fifth sample (counter + 32) reuses the divide-by-6 constant still held in S0. Word
            // +128 = word +108 + sample/6 + 27648.
            uint __lhs_7 = c.V0; uint __rhs_7 = c.S0; long __mult_7 = (long)(int)__lhs_7 * (long)(int)__rhs_7; c.LO = (uint)__mult_7; c.HI = (uint)(__mult_7 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 16, c.HI, c.LO, __lhs_7, __rhs_7, true);
            c.A0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S2 + 84u), c.A0);
            c.V1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
            uint __rhs_85 = c.A0; c.A0 = c.A0 + 40u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)40), c.A0, __rhs_85);
            uint __rhs_86 = c.A0; c.A0 = c.A0 << 12; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, __rhs_86);
            uint __lhs_8 = c.A0; uint __rhs_8 = c.S1; long __mult_8 = (long)(int)__lhs_8 * (long)(int)__rhs_8; c.LO = (uint)__mult_8; c.HI = (uint)(__mult_8 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 17, c.HI, c.LO, __lhs_8, __rhs_8, true);
            uint __rhs_89 = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, __rhs_89);
            uint __rhs_90 = c.V1; uint __rhs_1_7 = c.V0; c.V0 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, __rhs_90, __rhs_1_7);
            uint __rhs_91 = c.V0; c.V0 = c.V0 + 27648u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)27648), c.V0, __rhs_91);
            c.V1 = psm.ReadU32(c.S2 + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 108u), c.V1);
            uint __rhs_92 = c.A0; c.A0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __rhs_92);
            uint __rhs_0_5 = c.V1; uint __rhs_1_8 = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rhs_0_5, __rhs_1_8);
            psm.WriteU32(c.S2 + 128u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 128u), c.V1);
            c.A1 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(5, c.A1, c.HI);
            uint __rhs_94 = c.A1; c.V0 = (uint)((int)c.A1 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 5, 5, c.V0, __rhs_94);
            uint __rhs_99 = c.V0; uint __rhs_100 = c.A0; c.A0 = c.V0 - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, __rhs_99, __rhs_100);
            c.RA = 2148604100u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            // Sixth sample (counter + 40) is divided by 4 toward zero, like the second. Word +132
            // = word +108 + sample/4 + 30720.
            if ((int)c.V0 >= 0) { goto L8; }
            uint __rhs_101 = c.V0; c.V0 = c.V0 + 3u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)3), c.V0, __rhs_101);
            L8:;
            c.A0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S2 + 84u), c.A0);
            uint __rhs_102 = c.A0; c.A0 = c.A0 + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)48), c.A0, __rhs_102);
            uint __rhs_103 = c.A0; c.A0 = c.A0 << 12; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 12, c.A0, __rhs_103);
            uint __lhs_9 = c.A0; uint __rhs_9 = c.S1; long __mult_9 = (long)(int)__lhs_9 * (long)(int)__rhs_9; c.LO = (uint)__mult_9; c.HI = (uint)(__mult_9 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 17, c.HI, c.LO, __lhs_9, __rhs_9, true);
            uint __rhs_104 = c.V0; c.V0 = (uint)((int)c.V0 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, __rhs_104);
            c.V1 = psm.ReadU32(c.S2 + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 108u), c.V1);
            uint __rhs_105 = c.V0; c.V0 = c.V0 + 30720u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)30720), c.V0, __rhs_105);
            uint __rhs_0_6 = c.V1; uint __rhs_1_9 = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rhs_0_6, __rhs_1_9);
            uint __rhs_106 = c.A0; c.A0 = (uint)((int)c.A0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 31, c.A0, __rhs_106);
            psm.WriteU32(c.S2 + 132u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 132u), c.V1);
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint __rhs_108 = c.T0; c.V0 = (uint)((int)c.T0 >> 5); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 8, 5, c.V0, __rhs_108);
            uint __rhs_113 = c.V0; uint __rhs_114 = c.A0; c.A0 = c.V0 - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 2, 4, c.A0, __rhs_113, __rhs_114);
            c.RA = 2148604172u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.rsin(c, m);
            // Seventh sample (counter + 48) is divided by 3. 0x55555556 gives floor(sample/3) in
            // HI, and subtracting the sign mask rounds toward zero; for example, 4096 gives 1365.
            c.V1 = 1431633920u; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint __rhs_111 = c.V1; c.V1 = c.V1 | 21846u; if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)21846), c.V1, __rhs_111);
            uint __lhs_10 = c.V0; uint __rhs_10 = c.V1; long __mult_10 = (long)(int)__lhs_10 * (long)(int)__rhs_10; c.LO = (uint)__mult_10; c.HI = (uint)(__mult_10 >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, c.HI, c.LO, __lhs_10, __rhs_10, true);
            uint __rhs_109 = c.V0; c.V0 = (uint)((int)c.V0 >> 31); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 31, c.V0, __rhs_109);
            // 33792 is formed by OR into zero, so it stays the positive 0x8400 rather than the
            // negative value a sign-extended 16-bit immediate would give. Word +136 = word +108 +
            // sample/3 + 33792.
            uint __rhs_110 = 0u; c.A0 = 33792u; if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 0, unchecked((ushort)33792), c.A0, __rhs_110);
            c.V1 = psm.ReadU32(c.S2 + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 108u), c.V1);
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            uint __rhs_115 = c.T0; uint __rhs_116 = c.V0; c.V0 = c.T0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 8, 2, c.V0, __rhs_115, __rhs_116);
            uint __rhs_117 = c.V0; uint __rhs_1_10 = c.A0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __rhs_117, __rhs_1_10);
            uint __rhs_118 = c.V1; uint __rhs_1_12 = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rhs_118, __rhs_1_12);
            psm.WriteU32(c.S2 + 136u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 136u), c.V1);
            // Once the seven words are refreshed, byte +5 picks the phase: 1 goes to L9, 0 to L12
            // and 2 to L0. Any other value returns with only the sine words changed. A0 = 1 serves
            // both as the equality operand and as the state later stored by phase 0.
            c.V1 = psm.ReadU8(c.S2 + 5u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.A0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            uint __rhs_119 = c.V1; c.V0 = ((int)c.V1 < 2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)2), c.V0, __rhs_119);
            if (c.V1 == c.A0) { goto L9; }
            if (c.V0 != 0u) { goto L12; }
            c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) { goto L0; }
            goto L2;
            L12:;
            // The byte is zero-extended and 1 was handled above, so only 0 gets past this test.
            if (c.V1 != 0u) { goto L2; }
            // Phase 0: the counter at +84 advances by one only when byte +7 is below 2, compared
            // unsigned.
            c.V0 = psm.ReadU8(c.S2 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __rhs_120 = c.V0; c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, __rhs_120);
            if (c.V0 == 0u) { goto L5; }
            c.V0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S2 + 84u), c.V0);
            uint __rhs_121 = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __rhs_121);
            psm.WriteU16(c.S2 + 84u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S2 + 84u), c.V0);
            L5:;
            // Phase 0 cycles the counter below 145. When it reaches 145 it is reset to 0 and byte
            // +5 is set to 1 from A0, so 145 itself is never kept.
            c.V0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S2 + 84u), c.V0);
            uint __rhs_122 = c.V0; c.V0 = (c.V0 < 145u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)145), c.V0, __rhs_122);
            if (c.V0 != 0u) { goto L2; }
            psm.WriteU16(c.S2 + 84u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S2 + 84u), 0u);
            psm.WriteU8(c.S2 + 5u, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S2 + 5u), c.A0);
            goto L2;
            L9:;
            // Phase 1 compares the word at 0x80060000 minus 22520 with word +88 by absolute
            // difference.
            c.V0 = 2147876864u; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint __address = c.V0 - 22520u; c.V0 = psm.ReadU32(__address); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, __address, c.V0); }
            c.V1 = psm.ReadU32(c.S2 + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 88u), c.V1);
            uint __rhs_123 = c.V0; uint __rhs_1_14 = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __rhs_123, __rhs_1_14);
            if ((int)c.V0 >= 0) { goto L13; }
            // Negating 0x80000000 leaves it negative, so that extreme difference also passes the
            // signed < 8192 test below.
            uint __rhs_124 = 0u; uint __rhs_1_15 = c.V0; c.V0 = 0u - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __rhs_124, __rhs_1_15);
            L13:;
            // A distance below 8192 sets byte +5 to 2 and resets the counter. V0 is loaded with 2
            // before the branch so the same register supplies the stored state.
            uint __rhs_125 = c.V0; c.V0 = (uint)((int)c.V0 < 8192 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)8192), c.V0, __rhs_125);
            uint __cond_1 = c.V0;
            c.V0 = 2u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (__cond_1 == 0u) { goto L10; }
            psm.WriteU8(c.S2 + 5u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S2 + 5u), c.V0);
            psm.WriteU16(c.S2 + 84u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S2 + 84u), 0u);
            L10:;
            // The counter still advances when +7 is below 2, so on the call that switches state,
            // phase 2 starts with the counter at 1.
            c.V0 = psm.ReadU8(c.S2 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __rhs_131 = c.V0; c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, __rhs_131);
            if (c.V0 == 0u) { goto L11; }
            c.V0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S2 + 84u), c.V0);
            uint __rhs_132 = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __rhs_132);
            psm.WriteU16(c.S2 + 84u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S2 + 84u), c.V0);
            L11:;
            // While the distance stays at 8192 or more, the counter wraps to 0 on reaching 289,
            // giving a 0 to 288 cycle.
            c.V0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S2 + 84u), c.V0);
            uint __rhs_133 = c.V0; c.V0 = (c.V0 < 289u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)289), c.V0, __rhs_133);
            if (c.V0 != 0u) { goto L2; }
            psm.WriteU16(c.S2 + 84u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S2 + 84u), 0u);
            goto L2;
            L0:;
            // Phase 2: counter c at +84 drives a downward offset on all seven words. It is applied
            // after this call's sine positions were written from +108, so the offset does not
            // build up from one call to the next.
            c.V1 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.S2 + 84u), c.V1);
            uint __rhs_134 = c.V1; c.V0 = (c.V1 < 48u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)48), c.V0, __rhs_134);
            uint __cond_2 = c.V0;
            // V0 = c << 2 is computed before the branch but used only by the c < 48 path.
            uint __rhs_135 = c.V1; c.V0 = c.V1 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, __rhs_135);
            if (__cond_2 == 0u) { goto L14; }
            // Shift-and-add forms 672c as ((4c + c) * 4 + c) << 5 = 21c * 32. For example, c = 10
            // subtracts 6720 from word +92.
            uint __rhs_136 = c.V0; uint __rhs_137 = c.V1; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __rhs_136, __rhs_137);
            uint __rhs_138 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rhs_138);
            uint __rhs_139 = c.V0; uint __rhs_140 = c.V1; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __rhs_139, __rhs_140);
            uint __rhs_141 = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __rhs_141);
            c.V1 = psm.ReadU32(c.S2 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 92u), c.V1);
            c.A0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (c.S2 + 84u), c.A0);
            uint __rhs_142 = c.V1; uint __rhs_143 = c.V0; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __rhs_142, __rhs_143);
            psm.WriteU32(c.S2 + 92u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 92u), c.V1);
            // The other words use 576c, 480c, 384c, 288c, 192c and 96c, which are 96 times 6, 5,
            // 4, 3, 2 and 1, for +116 through +136. Each factor is built from shifts and adds, for
            // example (8c + c) << 6 = 576c. A0 holds c re-read from +84.
            uint __rhs_144 = c.A0; c.V1 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, __rhs_144);
            uint __rhs_145 = c.V1; uint __rhs_146 = c.A0; c.V1 = c.V1 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __rhs_145, __rhs_146);
            c.V0 = psm.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 116u), c.V0);
            uint __rhs_147 = c.V1; c.V1 = c.V1 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, __rhs_147);
            uint __rhs_148 = c.V0; uint __rhs_149 = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __rhs_148, __rhs_149);
            uint __rhs_150 = c.A0; c.V1 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 4, c.V1, __rhs_150);
            uint __rhs_151 = c.V1; uint __rhs_152 = c.A0; c.V1 = c.V1 - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, __rhs_151, __rhs_152);
            psm.WriteU32(c.S2 + 116u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 116u), c.V0);
            c.V0 = psm.ReadU32(c.S2 + 120u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 120u), c.V0);
            uint __rhs_153 = c.V1; c.V1 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, __rhs_153);
            uint __rhs_154 = c.V0; uint __rhs_155 = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __rhs_154, __rhs_155);
            uint __rhs_156 = c.A0; c.V1 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, __rhs_156);
            uint __rhs_157 = c.V1; uint __rhs_158 = c.A0; c.V1 = c.V1 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __rhs_157, __rhs_158);
            psm.WriteU32(c.S2 + 120u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 120u), c.V0);
            c.V0 = psm.ReadU32(c.S2 + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 124u), c.V0);
            uint __rhs_159 = c.V1; c.V1 = c.V1 << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 7, c.V1, __rhs_159);
            uint __rhs_160 = c.V0; uint __rhs_161 = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __rhs_160, __rhs_161);
            uint __rhs_162 = c.A0; c.V1 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, c.V1, __rhs_162);
            uint __rhs_163 = c.V1; uint __rhs_164 = c.A0; c.V1 = c.V1 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __rhs_163, __rhs_164);
            psm.WriteU32(c.S2 + 124u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 124u), c.V0);
            c.V0 = psm.ReadU32(c.S2 + 128u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 128u), c.V0);
            uint __rhs_165 = c.V1; c.V1 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, __rhs_165);
            uint __rhs_166 = c.V0; uint __rhs_167 = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __rhs_166, __rhs_167);
            uint __rhs_168 = c.A0; c.V1 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, __rhs_168);
            uint __rhs_169 = c.V1; uint __rhs_170 = c.A0; c.V1 = c.V1 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, __rhs_169, __rhs_170);
            psm.WriteU32(c.S2 + 128u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 128u), c.V0);
            c.V0 = psm.ReadU32(c.S2 + 132u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 132u), c.V0);
            uint __rhs_171 = c.V1; c.V1 = c.V1 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 6, c.V1, __rhs_171);
            uint __rhs_172 = c.V0; uint __rhs_173 = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __rhs_172, __rhs_173);
            psm.WriteU32(c.S2 + 132u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 132u), c.V0);
            uint __rhs_174 = c.A0; c.V0 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, __rhs_174);
            uint __rhs_175 = c.V0; uint __rhs_176 = c.A0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __rhs_175, __rhs_176);
            c.V1 = psm.ReadU32(c.S2 + 136u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 136u), c.V1);
            uint __rhs_177 = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __rhs_177);
            uint __rhs_178 = c.V1; uint __rhs_179 = c.V0; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __rhs_178, __rhs_179);
            psm.WriteU32(c.S2 + 136u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 136u), c.V1);
            goto L1;
            L14:;
            // For 48 ≤ c < 144, the offset uses h = (144 - c) / 2 in place of c, so it falls back
            // to zero at half the rate it rose. For example, c = 48 gives h = 48 and +92 -= 32256;
            // c = 100 gives h = 22 and 14784; c = 143 gives h = 0. Here 144 - c is positive, so
            // the sign-bit correction adds nothing.
            uint __rhs_180 = c.V1; c.V0 = (c.V1 < 144u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)144), c.V0, __rhs_180);
            c.A0 = 144u; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            if (c.V0 == 0u) { goto L15; }
            c.V0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S2 + 84u), c.V0);
            c.V1 = psm.ReadU32(c.S2 + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 92u), c.V1);
            uint __rhs_181 = c.A0; uint __rhs_182 = c.V0; c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, __rhs_181, __rhs_182);
            uint __rhs_183 = c.A0; c.V0 = c.A0 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 4, 31, c.V0, __rhs_183);
            uint __rhs_184 = c.A0; uint __rhs_185 = c.V0; c.A0 = c.A0 + c.V0; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, __rhs_184, __rhs_185);
            uint __rhs_186 = c.A0; c.A0 = (uint)((int)c.A0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 1, c.A0, __rhs_186);
            uint __rhs_187 = c.A0; c.V0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, __rhs_187);
            uint __rhs_188 = c.V0; uint __rhs_189 = c.A0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __rhs_188, __rhs_189);
            uint __rhs_190 = c.V0; c.V0 = c.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, __rhs_190);
            uint __rhs_191 = c.V0; uint __rhs_192 = c.A0; c.V0 = c.V0 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, __rhs_191, __rhs_192);
            uint __rhs_193 = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __rhs_193);
            uint __rhs_194 = c.V1; uint __rhs_195 = c.V0; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __rhs_194, __rhs_195);
            // The partial products are shared. A2 = 9h gives 576h (shift 6) and later 288h (shift
            // 5). A1 = 3h gives 384h (shift 7), 192h (shift 6) and 96h (shift 5). 480h comes from
            // (16h - h) << 5.
            uint __rhs_196 = c.A0; c.A2 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 4, 3, c.A2, __rhs_196);
            uint __rhs_197 = c.A2; uint __rhs_198 = c.A0; c.A2 = c.A2 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 4, c.A2, __rhs_197, __rhs_198);
            psm.WriteU32(c.S2 + 92u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 92u), c.V1);
            uint __rhs_199 = c.A2; c.V1 = c.A2 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 6, 6, c.V1, __rhs_199);
            c.V0 = psm.ReadU32(c.S2 + 116u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 116u), c.V0);
            uint __rhs_200 = c.A0; c.A1 = c.A0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 4, 1, c.A1, __rhs_200);
            uint __rhs_201 = c.V0; uint __rhs_202 = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __rhs_201, __rhs_202);
            psm.WriteU32(c.S2 + 116u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 116u), c.V0);
            uint __rhs_203 = c.A0; c.V0 = c.A0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, __rhs_203);
            uint __rhs_204 = c.V0; uint __rhs_205 = c.A0; c.V0 = c.V0 - c.A0; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, __rhs_204, __rhs_205);
            c.V1 = psm.ReadU32(c.S2 + 120u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S2 + 120u), c.V1);
            uint __rhs_206 = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, __rhs_206);
            uint __rhs_207 = c.V1; uint __rhs_208 = c.V0; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, __rhs_207, __rhs_208);
            c.V0 = psm.ReadU32(c.S2 + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 124u), c.V0);
            uint __rhs_209 = c.A1; uint __rhs_210 = c.A0; c.A1 = c.A1 + c.A0; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 4, c.A1, __rhs_209, __rhs_210);
            psm.WriteU32(c.S2 + 120u, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.S2 + 120u), c.V1);
            uint __rhs_211 = c.A1; c.V1 = c.A1 << 7; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 7, c.V1, __rhs_211);
            uint __rhs_212 = c.V0; uint __rhs_213 = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __rhs_212, __rhs_213);
            psm.WriteU32(c.S2 + 124u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 124u), c.V0);
            c.V0 = psm.ReadU32(c.S2 + 128u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 128u), c.V0);
            uint __rhs_214 = c.A2; c.A2 = c.A2 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 6, 5, c.A2, __rhs_214);
            uint __rhs_215 = c.V0; uint __rhs_216 = c.A2; c.V0 = c.V0 - c.A2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 6, c.V0, __rhs_215, __rhs_216);
            psm.WriteU32(c.S2 + 128u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 128u), c.V0);
            c.V0 = psm.ReadU32(c.S2 + 132u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 132u), c.V0);
            uint __rhs_217 = c.A1; c.V1 = c.A1 << 6; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 6, c.V1, __rhs_217);
            uint __rhs_218 = c.V0; uint __rhs_219 = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __rhs_218, __rhs_219);
            psm.WriteU32(c.S2 + 132u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 132u), c.V0);
            c.V0 = psm.ReadU32(c.S2 + 136u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (c.S2 + 136u), c.V0);
            uint __rhs_220 = c.A1; c.A1 = c.A1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 5, c.A1, __rhs_220);
            uint __rhs_221 = c.V0; uint __rhs_222 = c.A1; c.V0 = c.V0 - c.A1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 5, c.V0, __rhs_221, __rhs_222);
            psm.WriteU32(c.S2 + 136u, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.S2 + 136u), c.V0);
            goto L1;
            L15:;
            // At c ≥ 144, phase 2 ends: byte +5 goes back to 0 and the counter resets, and the
            // shared step at L1 may then move it to 1.
            psm.WriteU8(c.S2 + 5u, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.S2 + 5u), 0);
            psm.WriteU16(c.S2 + 84u, (ushort)0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.S2 + 84u), 0u);
            L1:;
            // Both phase 2 offset paths and the reset path meet here, and the counter advances
            // when byte +7 is below 2.
            c.V0 = psm.ReadU8(c.S2 + 7u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint __rhs_223 = c.V0; c.V0 = (c.V0 < 2u) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)2), c.V0, __rhs_223);
            if (c.V0 == 0u) { goto L2; }
            c.V0 = psm.ReadU16(c.S2 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.S2 + 84u), c.V0);
            uint __rhs_224 = c.V0; c.V0 = c.V0 + 1u; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __rhs_224);
            psm.WriteU16(c.S2 + 84u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.S2 + 84u), c.V0);
            L2:;
            // Every path ends in this epilogue. It reloads RA and S0 to S2 from the slots written
            // on entry and raises SP by 48, handing the caller back its own register values.
            c.RA = psm.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 44u), c.RA);
            c.S2 = psm.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 40u), c.S2);
            c.S1 = psm.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 36u), c.S1);
            c.S0 = psm.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 32u), c.S0);
            uint __sp_lr_pop_0 = c.SP; c.SP = c.SP + 48u; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)48), c.SP, __sp_lr_pop_0);
        }
    }
}
