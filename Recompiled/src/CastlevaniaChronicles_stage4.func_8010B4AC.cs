/*
 * Runs one update step for a record whose address arrives in A0, working on the recompiled CPU
 * register context and the emulated memory. Byte +5 holds a state, words +88 and +92 hold signed
 * positions with 11 fraction bits, words +96 and +100 hold the velocities added to them, and
 * halfwords +84/+86 and bytes +9/+10 act as countdowns and flag bits. Control passes through a
 * guard call, a one-time setup for state 0, a +156 countdown, a one-time field reset, per-state
 * logic for states 1, 2, 3 and 5, and finally velocity integration at L7. Grid cells are taken
 * from the positions divided by 2048 and tested through func_80028780. A global halfword at
 * 0x8005931C gates the state logic and integration, and a global word at 0x8005A808 is the value
 * the horizontal velocity is turned toward. Every path leaves through the single epilogue at L8,
 * which restores S0–S3, RA and SP.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Kept out of line; the method talks to callers only through the register context and
        /// memory, taking the record pointer in A0 and giving callers back their S0–S3, RA and SP
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B4AC(CpuContext c, IMemory m) {
        // The cast needs m to be a PSMemory, or it throws InvalidCastException; psm does the typed
        // reads and writes here while m is what callees receive.
        PSMemory psm = (PSMemory)m;
        // temp1 and temp2 keep an operand's value from before it is overwritten, so each PgxpCpu
        // mirror call gets both the old input and the new result.
        uint temp1, temp2;

        // Sets up a 40-byte frame: S0 goes to SP+16, S1 to +20, S2 to +24, S3 to +28 and RA to
        // +32, and the epilogue at L8 reads the same slots, so the two must stay paired. PgxpCpu
        // calls name MIPS register numbers: 29 is SP, 31 RA, 16–19 S0–S3, 4–5 A0–A1, 2–3 V0–V1.
        temp1 = c.SP;
        c.SP = c.SP - 0x28; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-40, c.SP, temp1);
        // The caller's S0 must be saved before the next line replaces it with the record pointer.
        psm.WriteU32(c.SP + 16, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 holds the record pointer for the whole routine, because A0 is reused for call
        // arguments and callees may change it.
        c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        psm.WriteU32(c.SP + 32, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32, c.RA);
        psm.WriteU32(c.SP + 28, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28, c.S3);
        psm.WriteU32(c.SP + 24, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24, c.S2);
        psm.WriteU32(c.SP + 20, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // RA is set to the address after each call site before each callee, as a MIPS jal does;
        // the caller's RA, saved above, comes back at L8.
        c.RA = 0x8010B4CC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 still equals the record pointer, so func_80027134 receives the record; only its V0 is
        // checked afterwards.
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 0xFFFFFFFF; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

        // A V0 of 0xFFFFFFFF (-1) takes the teardown branch: func_80029498 gets the record, bytes
        // +1 to +5 are zeroed, and control falls to the epilogue without touching positions.
        if (c.V0 == c.V1) {
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x8010B4E0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029498(c, m);
            // Zeroing +5 puts the state back to 0, so the next call that gets past the guard runs
            // the first-time setup again.
            psm.WriteU8(c.S0 + 1, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0);
            psm.WriteU8(c.S0 + 5, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
            psm.WriteU8(c.S0 + 4, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0);
            psm.WriteU8(c.S0 + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
            psm.WriteU8(c.S0 + 2, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
        } else {
            // S2 and S3 become the whole-cell parts of +88 and +92, each divided by 2048 with
            // rounding toward zero. Adding 2047 to a negative value before the arithmetic shift
            // turns flooring into truncation: -1 becomes 2046 >> 11 = 0 rather than -1, and 5000
            // becomes 2.
            c.A0 = psm.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            if ((int)c.A0 < 0) {
                temp1 = c.A0; c.A0 = c.A0 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)2047, c.A0, temp1);
            }
            c.A1 = psm.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            // S2 is worked out the same way on both branches; only a negative +92 needs the 2047
            // bias before S3 is shifted out.
            if ((int)c.A1 >= 0) {
                temp1 = c.A0; c.S2 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 4, 11, c.S2, temp1);
            } else {
                temp1 = c.A0; c.S2 = (uint)((int)c.A0 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 4, 11, c.S2, temp1);
                temp1 = c.A1; c.A1 = c.A1 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)2047, c.A1, temp1);
            }
            // A state byte of 0 means the record is not set up yet: the routine at 0x8010B394 is
            // dispatched by address with the record in A0, the state becomes 1, and the rest of
            // this call treats the record as state 1.
            c.V0 = psm.ReadU8(c.S0 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                // S3 is shifted out on both paths, so it is valid whichever branch runs.
                temp1 = c.A1; c.S3 = (uint)((int)c.A1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 5, 11, c.S3, temp1);
            } else {
                temp1 = c.A1; c.S3 = (uint)((int)c.A1 >> 11); if (Pgxp.CpuTracking) PgxpCpu.Sra(19, 5, 11, c.S3, temp1);
                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x8010B538; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Dispatcher.Call reaches the routine at 0x8010B394 by its address, not by a
                // direct C# call; RA was loaded just before it.
                Dispatcher.Call(c, m, 0x8010B394);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psm.WriteU8(c.S0 + 5, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
            }
            // Subtracting 8 and comparing unsigned against 4 tests 8 <= +10 <= 11 in one step. A
            // value of 7 wraps to 0xFFFFFFFF and fails, while 11 gives 3 and passes.
            c.V0 = psm.ReadU8(c.S0 + 10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            temp1 = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8, c.V0, temp1);
            temp1 = c.V0; c.V0 = (c.V0 < 4) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)4, c.V0, temp1);
            if (c.V0 != 0) {
                // While +10 is in that range, the word at +156 drops by one per call, and the new
                // value is stored on both branches.
                c.V0 = psm.ReadU32(c.S0 + 156); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 156, c.V0);
                temp1 = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp1);
                // When +156 reaches zero, +10 is set to 7, bits 0 and 4–7 of +9 are set by OR
                // 0xF1, and the routine exits at once with no movement this call.
                if (c.V0 != 0) {
                    psm.WriteU32(c.S0 + 156, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                } else {
                    psm.WriteU32(c.S0 + 156, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                    c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    psm.WriteU8(c.S0 + 10, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V1);
                    // The upper nibble set here is what the +84 countdown tests when +10 reaches
                    // 1, before it calls func_80029720.
                    temp1 = c.V0; c.V0 = c.V0 | 241; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)241, c.V0, temp1);
                    psm.WriteU8(c.S0 + 9, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                    goto L8;
                }
            }
            // A +2 below 255 means the field reset below has not run. The reset ends by writing
            // 255, so it runs once until something clears +2 again, as both teardown paths do.
            c.V0 = psm.ReadU8(c.S0 + 2); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            temp1 = c.V0; c.V0 = (c.V0 < 255) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)255, c.V0, temp1);
            if (c.V0 == 0) {
                // V0 gets 0x80060000 on both paths, so the global halfword read that follows
                // always has its base.
                c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // func_80015C88 is called with A0 = 1. The 0x190 loaded next is the A0 for
                // func_800193B8, since nothing in between reads or changes A0.
                c.A0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x8010B5A0; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                c.A0 = 0x190; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.V0 = 0xFF; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Reset values: +2 = 255, +84 = 5, +96 = 0, +86 = 0, +3 = 0, +10 = 7, and bit 0 of
                // +9 set. Bit 0 routes the later checks into the +84 countdown path.
                psm.WriteU8(c.S0 + 2, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, c.V0);
                c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                psm.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.V1 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                psm.WriteU32(c.S0 + 96, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
                psm.WriteU16(c.S0 + 86, 0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86, 0);
                psm.WriteU8(c.S0 + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                psm.WriteU8(c.S0 + 10, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V1);
                temp1 = c.V0; c.V0 = c.V0 | 0x1; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, temp1);
                psm.WriteU8(c.S0 + 9, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                c.RA = 0x8010B5D8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_800193B8 runs only after all reset fields are written, with A0 still
                // holding 0x190.
                CastlevaniaChronicles_main.func_800193B8(c, m);
                c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            { uint address = c.V0 - 0x6CE4; c.V0 = psm.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0); }
            // The global halfword at 0x80060000 - 0x6CE4 = 0x8005931C acts as a gate. When it is
            // nonzero and bit 0 of +9 is clear, the routine exits here. When it is nonzero and bit
            // 0 is set, the +84 countdown below still runs, but L0 then exits before any state
            // logic or integration.
            if (c.V0 != 0) {
                c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                temp1 = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp1);
                if (c.V0 == 0) {
                    goto L8;
                }
            }
            // With bit 0 of +9 clear, control goes straight to L0. With bit 0 set, states 1 and 2
            // also go to L0, and every other state value runs the +84 countdown.
            c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            temp1 = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp1);
            if (c.V0 == 0) {
                c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            } else {
                c.A1 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.V1 = psm.ReadU8(c.S0 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // State 1 with bit 0 set leaves +84 alone and reaches L0 through the shared base
                // load after this block.
                if (c.V1 == c.A1) {
                    c.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L0;
                    }
                    c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // +84 is a 16-bit countdown, decremented once per pass here. Masking with
                    // 0xFFFF makes the zero test see the stored halfword, so a count of 0 wraps to
                    // 0xFFFF instead of expiring again.
                    c.V0 = psm.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    psm.WriteU8(c.S0 + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                    temp1 = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp1);
                    psm.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                    temp1 = c.V0; c.V0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, temp1);
                    if (c.V0 == 0) {
                        // When +84 expires, +10 is decremented, and +84 is reloaded with 5 on
                        // every path that does not exit. Only when +10 lands on exactly 1 does the
                        // flag handling below run; starting from the reset value 7, that happens
                        // on the sixth expiry.
                        c.V0 = psm.ReadU8(c.S0 + 10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        temp1 = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp1);
                        temp1 = c.V0; c.A0 = c.V0 & 0xFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)255, c.A0, temp1);
                        if (c.A0 != c.A1) {
                            psm.WriteU8(c.S0 + 10, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                        } else {
                            psm.WriteU8(c.S0 + 10, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                            c.V1 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            // If any of the upper four bits of +9 are set, as the +156 expiry
                            // leaves them, func_80029720 gets the record, bytes +1 to +5 are
                            // zeroed, and the routine exits.
                            temp1 = c.V1; c.V0 = c.V1 & 0xF0; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)240, c.V0, temp1);
                            if (c.V0 == 0) {
                                // Otherwise +9 keeps only its bit 1. If that bit was clear as
                                // well, +86 becomes 0x60 and the state becomes 1, because A0 still
                                // holds 1 here.
                                temp1 = c.V1; c.V0 = c.V1 & 2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)2, c.V0, temp1);
                            } else {
                                temp1 = c.V1; c.V0 = c.V1 & 2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)2, c.V0, temp1);
                                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 0x8010B67C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80029720(c, m);
                                psm.WriteU8(c.S0 + 1, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1, 0);
                                psm.WriteU8(c.S0 + 4, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4, 0);
                                psm.WriteU8(c.S0 + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                                psm.WriteU8(c.S0 + 2, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                                psm.WriteU8(c.S0 + 5, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                                goto L8;
                            }
                            if (c.V0 != 0) {
                                psm.WriteU8(c.S0 + 9, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                            } else {
                                psm.WriteU8(c.S0 + 9, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                                c.V0 = 0x60; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                psm.WriteU16(c.S0 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                psm.WriteU8(c.S0 + 5, (byte)c.A0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.A0);
                            }
                        }
                        c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psm.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                    }
                    // State 3 with bit 1 of +9 clear exits here. State 3 with bit 1 set, and every
                    // state other than 3, continue at L0.
                    c.V1 = psm.ReadU8(c.S0 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0) {
                        c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        goto L0;
                    }
                    c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    temp1 = c.V0; c.V0 = c.V0 & 0x2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, temp1);
                    if (c.V0 == 0) {
                        goto L8;
                    }
                }
            }
            c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Everything from here through L7 runs only when the global halfword at 0x8005931C is
        // zero; otherwise control drops to the epilogue and the positions stay unchanged.
        L0: ;
            { uint address = c.V0 - 0x6CE4; c.V0 = psm.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0); }
            if (c.V0 == 0) {
                // When bit 1 of +9 is set, the cell at column S2+1 and row S3+3 is tested through
                // func_80028780. When bit 1 is clear, A0 is set but no test is made, and control
                // reaches L1 directly.
                c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                temp1 = c.V0; c.V0 = c.V0 & 0x2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, temp1);
                if (c.V0 == 0) {
                    temp1 = c.S2; c.A0 = c.S2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)1, c.A0, temp1);
                } else {
                    temp1 = c.S2; c.A0 = c.S2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)1, c.A0, temp1);
                    temp1 = c.S3; c.A1 = c.S3 + 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)3, c.A1, temp1);
                    c.RA = 0x8010B704; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    // A result of 1 snaps +92 to S3 * 2048, the start of its cell, zeroes +100 and
                    // cuts +9 down to its bit 0. Any other result adds 0x4000 to +100. For
                    // example, after three such calls +100 is 0xC000, and L7 adds 0xC000 >> 8 =
                    // 192 to +92.
                    c.A0 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.A0 != c.V0) {
                        temp1 = c.S3; c.V0 = c.S3 << 11; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 11, c.V0, temp1);
                    } else {
                        temp1 = c.S3; c.V0 = c.S3 << 11; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 11, c.V0, temp1);
                        psm.WriteU32(c.S0 + 92, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
                        c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = psm.ReadU8(c.S0 + 10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        psm.WriteU32(c.S0 + 100, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 100, 0);
                        temp1 = c.V0; c.V0 = c.V0 & 0x1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp1);
                        // After the snap, a +10 of exactly 1 sets +86 = 0x60 and the state to 1.
                        // Otherwise, if bit 0 of +9 survived, nothing more changes. If it did not
                        // survive, +84 = 5, +10 = 7 and bit 0 is set, the same values the field
                        // reset writes.
                        if (c.V1 != c.A0) {
                            psm.WriteU8(c.S0 + 9, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                        } else {
                            psm.WriteU8(c.S0 + 9, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                            c.V0 = 0x60; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            psm.WriteU16(c.S0 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                            psm.WriteU8(c.S0 + 5, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V1);
                            goto L1;
                        }
                        temp1 = c.V0; c.V0 = c.V0 & 0xFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, temp1);
                        if (c.V0 != 0) {
                            c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            goto L1;
                        }
                        c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        psm.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                        c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        psm.WriteU8(c.S0 + 10, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V1);
                        temp1 = c.V0; c.V0 = c.V0 | 0x1; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)1, c.V0, temp1);
                        psm.WriteU8(c.S0 + 9, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                        goto L1;
                    }
                    // Reached only when the test did not return 1; +100 grows by 0x4000 on each
                    // such call and keeps adding to +92 at L7.
                    c.V0 = psm.ReadU32(c.S0 + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100, c.V0);
                    temp1 = c.V0; c.V0 = c.V0 + 0x4000; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16384, c.V0, temp1);
                    psm.WriteU32(c.S0 + 100, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                }
            // Only state 1 with bit 0 of +9 clear does work in this block. In every other case V0
            // is left at 2 and V1 at the state value, so the test after the block picks out state
            // 2.
            L1: ;
                c.V1 = psm.ReadU8(c.S0 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    temp1 = c.V0; c.V0 = c.V0 & 0x1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp1);
                    if (c.V0 != 0) {
                        c.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // The word at +176 decides +10: it becomes 1 (the state value in V1) when
                        // +176 is nonzero, and 0 when it is zero. +3 is cleared either way. +176
                        // is set to 1 when this state ends below.
                        c.V0 = psm.ReadU32(c.S0 + 176); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 176, c.V0);
                        if (c.V0 != 0) {
                            psm.WriteU8(c.S0 + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                        } else {
                            psm.WriteU8(c.S0 + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                            psm.WriteU8(c.S0 + 10, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, 0);
                            goto L2;
                        }
                        psm.WriteU8(c.S0 + 10, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V1);
                    L2: ;
                        // +96 is zeroed on every pass, so there is no horizontal motion in state
                        // 1. +86 is capped at 96 (0x60). A +86 of 0 wraps to 0xFFFF after the
                        // decrement and is capped back to 96 on the next call.
                        c.V0 = psm.ReadU16(c.S0 + 86); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                        temp1 = c.V0; c.V0 = (c.V0 < 97) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)97, c.V0, temp1);
                        if (c.V0 != 0) {
                            psm.WriteU32(c.S0 + 96, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
                        } else {
                            psm.WriteU32(c.S0 + 96, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
                            c.V0 = 0x60; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            psm.WriteU16(c.S0 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                        }
                        c.V0 = psm.ReadU16(c.S0 + 86); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                        temp1 = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp1);
                        psm.WriteU16(c.S0 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                        temp1 = c.V0; c.V0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, temp1);
                        // When +86 reaches zero, +84 = 6, +176 = 1 and the state becomes 2. V1 is
                        // reloaded, so the state-2 test just below runs in this same call.
                        if (c.V0 != 0) {
                            c.V0 = 0x6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 0x6; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            psm.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                            c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            psm.WriteU32(c.S0 + 176, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 176, c.V0);
                            c.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            psm.WriteU8(c.S0 + 5, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                        }
                        c.V1 = psm.ReadU8(c.S0 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
                // In state 2 with bit 0 of +9 set, nothing happens here and control reaches L7.
                // Otherwise +84 counts down: a result from 1 to 7 exits as is, and a larger one,
                // including the 0xFFFF that 0 wraps to, is capped at 7 before exiting. Only a
                // result of zero advances +10.
                if (c.V1 == c.V0) {
                    c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    temp1 = c.V0; c.V0 = c.V0 & 0x1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, temp1);
                    if (c.V0 == 0) {
                        c.V0 = psm.ReadU16(c.S0 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                        psm.WriteU8(c.S0 + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                        temp1 = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp1);
                        psm.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                        temp1 = c.V0; c.V0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, temp1);
                        if (c.V0 == 0) {
                            temp1 = c.V0; c.V0 = (c.V0 < 8) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)8, c.V0, temp1);
                        } else {
                            temp1 = c.V0; c.V0 = (c.V0 < 8) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)8, c.V0, temp1);
                            if (c.V0 != 0) {
                                // A result from 1 to 7 leaves +84 as decremented, and the routine
                                // exits without integrating.
                                c.V0 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                goto L8;
                            }
                            c.V0 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            psm.WriteU16(c.S0 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84, c.V0);
                            goto L8;
                        }
                        // On each expiry +84 is reloaded with 7 and +10 is incremented. When +10
                        // reaches 8, the record enters state 3: +86 = 0x30, +3 = 3, +124 copies
                        // +128, and +96 starts from -65536 plus a quarter of func_80014754's
                        // result.
                        c.V0 = psm.ReadU8(c.S0 + 10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        psm.WriteU16(c.S0 + 84, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 84, c.V1);
                        temp1 = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp1);
                        temp1 = c.V0; c.S1 = c.V0 & 0xFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, (ushort)255, c.S1, temp1);
                        // The incremented byte is written to +10 on both outcomes; S1 keeps it
                        // masked to 8 bits for the comparison with 8.
                        psm.WriteU8(c.S0 + 10, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                        c.V0 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S1 != c.V0) {
                            c.V0 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.S2 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                            c.V1 = psm.ReadU32(c.S0 + 128); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 128, c.V1);
                            psm.WriteU16(c.S0 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                            c.V0 = 0xFFFF0000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            psm.WriteU8(c.S0 + 3, (byte)c.S2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 3, c.S2);
                            // 0xFFFF0000 is -65536 as a signed word, the base the callee's scaled
                            // result is added to.
                            psm.WriteU32(c.S0 + 96, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                            psm.WriteU32(c.S0 + 124, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 124, c.V1);
                            c.RA = 0x8010B898; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                            // Divides by 4 with rounding toward zero: a result of -5 gives (-5 +
                            // 3) >> 2 = -1, where a plain shift would give -2.
                            if ((int)c.V1 < 0) {
                                temp1 = c.V1; c.V1 = c.V1 + 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3, c.V1, temp1);
                            }
                            c.V0 = psm.ReadU32(c.S0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
                            temp1 = c.V1; c.V1 = (uint)((int)c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, temp1);
                            psm.WriteU8(c.S0 + 10, (byte)c.S1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.S1);
                            temp1 = c.V0; temp2 = c.V1; c.V0 = temp1 + temp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp1, temp2);
                            c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            psm.WriteU32(c.S0 + 96, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                            c.V0 = psm.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                            { uint address = c.V1 - 0x57F8; c.V1 = psm.ReadU32(address); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address, c.V1); }
                            // The global word at 0x80060000 - 0x57F8 = 0x8005A808 is compared, as
                            // a signed value, with position +88. When +88 is smaller, +6 becomes 1
                            // and +96 is negated if negative, so it carries +88 toward that value.
                            // Otherwise +6 and +96 are left as they are.
                            temp1 = c.V0; temp2 = c.V1; c.V0 = ((int)temp1 < (int)temp2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp1, temp2);
                            if (c.V0 == 0) {
                                c.V1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            } else {
                                c.V1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                c.V0 = psm.ReadU32(c.S0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
                                psm.WriteU8(c.S0 + 6, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V1);
                                if ((int)c.V0 < 0) {
                                    temp1 = 0; temp2 = c.V0; c.V0 = temp1 - temp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp1, temp2);
                                }
                                psm.WriteU32(c.S0 + 96, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                            }
                            // S2 was loaded with 3 above and now supplies the state value. Its
                            // earlier cell index is no longer needed, because control goes
                            // straight to L7.
                            psm.WriteU8(c.S0 + 5, (byte)c.S2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.S2);
                            goto L7;
                        }
                    }
                }
                // In state 3 with bit 1 of +9 clear, the cells ahead in row S3+3 are tested. With
                // bit 1 set, V0 is 5 and V1 is 3, so the state-5 test below fails and control
                // reaches L7.
                c.V1 = psm.ReadU8(c.S0 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    temp1 = c.V0; c.V0 = c.V0 & 0x2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, temp1);
                    if (c.V0 != 0) {
                        c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // +6 picks the column offset added to S2: 1 when +6 is zero, 2 when it is
                        // nonzero. On the nonzero branch both assignments run, and the second one
                        // wins.
                        c.V0 = psm.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0) {
                            c.A0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        } else {
                            c.A0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            c.A0 = 0x2; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        temp1 = c.A0; temp2 = c.S2; c.A0 = temp1 + temp2; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 18, c.A0, temp1, temp2);
                        temp1 = c.S3; c.S1 = c.S3 + 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 19, (short)3, c.S1, temp1);
                        c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.RA = 0x8010B940; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028780(c, m);
                        // A zero result counts +148 down. While +148 stays non-negative, +96 is
                        // negated and control goes to L3. Once it goes negative, more cells in row
                        // S3+3 are tested: column S2 only when +6 is nonzero, then column S2+2.
                        if (c.V0 == 0) {
                            c.V0 = psm.ReadU32(c.S0 + 148); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                            temp1 = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp1);
                            if ((int)c.V0 < 0) {
                                psm.WriteU32(c.S0 + 148, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                            } else {
                                psm.WriteU32(c.S0 + 148, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                                // From +148 = 4, the value set below, this allows four reversals
                                // (3, 2, 1, 0) before the fifth zero result tests the other cells.
                                c.V0 = psm.ReadU32(c.S0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
                                temp1 = 0; temp2 = c.V0; c.V0 = temp1 - temp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp1, temp2);
                                psm.WriteU32(c.S0 + 96, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                                goto L3;
                            }
                            c.V0 = psm.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 == 0) {
                                c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                            } else {
                                c.A0 = c.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                                c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                                c.RA = 0x8010B988; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80028780(c, m);
                                if (c.V0 != 0) {
                                    goto L3;
                                }
                            }
                            // If the S2+2 cell also returns zero, +148 is reset to 4, +96 is
                            // zeroed, +84 becomes 7 and bit 1 of +9 is set. Bit 1 then turns on
                            // the +100 accumulation after L0 and turns off this row-S3+3 testing
                            // on later calls.
                            temp1 = c.S2; c.A0 = c.S2 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)2, c.A0, temp1);
                            c.A1 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            c.RA = 0x8010B99C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80028780(c, m);
                            if (c.V0 != 0) {
                                c.V0 = 0x4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 0x4; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                psm.WriteU32(c.S0 + 148, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                                c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = 0x7; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                psm.WriteU32(c.S0 + 96, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
                                psm.WriteU16(c.S0 + 84, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 84, c.V1);
                                temp1 = c.V0; c.V0 = c.V0 | 0x2; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)2, c.V0, temp1);
                                psm.WriteU8(c.S0 + 9, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                            }
                        }
                    // Row S3+2 tests: with +6 zero, column S2-1 is checked; with +6 equal to 1,
                    // column S2+3. A result of 1 reverses +96 at L4. Any other +6 value skips both
                    // tests and goes to L5.
                    L3: ;
                        c.V0 = psm.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 != 0) {
                            temp1 = c.S2; c.A0 = c.S2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)-1, c.A0, temp1);
                        } else {
                            temp1 = c.S2; c.A0 = c.S2 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)-1, c.A0, temp1);
                            temp1 = c.S3; c.A1 = c.S3 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)2, c.A1, temp1);
                            c.RA = 0x8010B9D8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80028780(c, m);
                            c.V1 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            if (c.V0 == c.V1) {
                                goto L4;
                            }
                        }
                        c.S1 = psm.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
                        c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.S1 != c.V0) {
                            temp1 = c.S2; c.A0 = c.S2 + 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)3, c.A0, temp1);
                            goto L5;
                        }
                        temp1 = c.S2; c.A0 = c.S2 + 3; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 18, (short)3, c.A0, temp1);
                        temp1 = c.S3; c.A1 = c.S3 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 19, (short)2, c.A1, temp1);
                        c.RA = 0x8010B9FC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028780(c, m);
                        if (c.V0 != c.S1) {
                            goto L5;
                        }
                    L4: ;
                        // Negation is 0 - x in 32 bits, so 0x100 becomes 0xFFFFFF00 and back
                        // again.
                        c.V0 = psm.ReadU32(c.S0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
                        temp1 = 0; temp2 = c.V0; c.V0 = temp1 - temp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp1, temp2);
                        psm.WriteU32(c.S0 + 96, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                    L5: ;
                        // Unless bit 1 of +9 is set, +6 is refreshed from the sign of +96: 1 when
                        // it is zero or positive, 0 when it is negative.
                        c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        temp1 = c.V0; c.V0 = c.V0 & 0x2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, temp1);
                        if (c.V0 == 0) {
                            c.V0 = psm.ReadU32(c.S0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
                            if ((int)c.V0 >= 0) {
                                c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                psm.WriteU8(c.S0 + 6, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0);
                                goto L6;
                            }
                            psm.WriteU8(c.S0 + 6, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                        L6: ;
                            c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            temp1 = c.V0; c.V0 = c.V0 & 0x2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, temp1);
                            if (c.V0 == 0) {
                                // +86 counts down, and each time its low three bits become zero,
                                // +10 steps up by one. Starting from +86 = 0x30 and +10 = 8, +10
                                // reaches 9 at 0x28, 10 at 0x20, 11 at 0x18 and 12 at 0x10, which
                                // is 32 decrements later.
                                c.V0 = psm.ReadU16(c.S0 + 86); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                                temp1 = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp1);
                                psm.WriteU16(c.S0 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                temp1 = c.V0; c.V0 = c.V0 & 0x7; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, temp1);
                                if (c.V0 == 0) {
                                    c.V0 = psm.ReadU8(c.S0 + 10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    temp1 = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp1);
                                    psm.WriteU8(c.S0 + 10, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                                }
                                c.V0 = psm.ReadU8(c.S0 + 10); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                temp1 = c.V0; c.V0 = (c.V0 < 12) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)12, c.V0, temp1);
                                // When +10 reaches 12 or more, +10 goes back to 8, +86 = 0x10,
                                // +132 keeps the current +96, +96 = 0, and the state becomes 5.
                                if (c.V0 != 0) {
                                    c.V0 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 0x8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.V1 = psm.ReadU32(c.S0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 96, c.V1);
                                    psm.WriteU8(c.S0 + 10, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 10, c.V0);
                                    c.V0 = 0x10; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    psm.WriteU16(c.S0 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                                    c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    psm.WriteU32(c.S0 + 96, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96, 0);
                                    psm.WriteU8(c.S0 + 5, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                                    psm.WriteU32(c.S0 + 132, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 132, c.V1);
                                    goto L7;
                                }
                            }
                        }
                        // The state is reloaded so the state-5 test below sees any change made
                        // above; for state 3 it fails, and control reaches L7.
                        c.V1 = psm.ReadU8(c.S0 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0x5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                }
                // In state 5 with bit 1 of +9 clear, +86 counts down from 0x10. At zero the record
                // goes back to state 3 with +86 = 0x30 and +96 restored from +132, and +124 loses
                // one.
                if (c.V1 == c.V0) {
                    c.V0 = psm.ReadU8(c.S0 + 9); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    temp1 = c.V0; c.V0 = c.V0 & 0x2; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)2, c.V0, temp1);
                    if (c.V0 == 0) {
                        c.V0 = psm.ReadU16(c.S0 + 86); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                        temp1 = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp1);
                        psm.WriteU16(c.S0 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                        temp1 = c.V0; c.V0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, temp1);
                        if (c.V0 != 0) {
                            c.V0 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = 0x30; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // +132 holds the velocity saved when state 5 began. +124 counts the
                            // state-5 visits left before the direction is recomputed.
                            c.A0 = psm.ReadU32(c.S0 + 132); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 132, c.A0);
                            c.V1 = psm.ReadU32(c.S0 + 124); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 124, c.V1);
                            psm.WriteU16(c.S0 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                            c.V0 = 0x3; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            psm.WriteU8(c.S0 + 5, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                            temp1 = c.V1; c.V1 = c.V1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-1, c.V1, temp1);
                            psm.WriteU32(c.S0 + 96, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 96, c.A0);
                            if (c.V1 != 0) {
                                psm.WriteU32(c.S0 + 124, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 124, c.V1);
                            } else {
                                psm.WriteU32(c.S0 + 124, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 124, c.V1);
                                // When +124 reaches zero, it is reloaded from +128, and +6 is
                                // recomputed: it starts at 0 and becomes 1 unless the global word
                                // at 0x8005A808 is below +88.
                                c.V0 = psm.ReadU32(c.S0 + 128); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 128, c.V0);
                                c.V1 = psm.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                                psm.WriteU8(c.S0 + 6, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, 0);
                                psm.WriteU32(c.S0 + 124, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                                c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                { uint address = c.V0 - 0x57F8; c.V0 = psm.ReadU32(address); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0); }
                                temp1 = c.V0; temp2 = c.V1; c.V0 = ((int)temp1 < (int)temp2) ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp1, temp2);
                                if (c.V0 != 0) {
                                    c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                } else {
                                    c.V0 = 0x1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    psm.WriteU8(c.S0 + 6, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 6, c.V0);
                                }
                                c.V0 = psm.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = psm.ReadU32(c.S0 + 132); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 132, c.V1);
                                // +6 is moved into bit 31 and stored at +172. The XOR with +132
                                // has a clear sign bit when that bit matches the sign of +132, and
                                // then +96 is negated. So +96 ends non-negative when +6 is 1 and
                                // non-positive when +6 is 0. For example, +6 = 1 with +132 =
                                // -0x200 gives 0x80000000 ^ 0xFFFFFE00 = 0x7FFFFE00, so +96
                                // becomes 0x200.
                                temp1 = c.V0; c.V0 = c.V0 << 31; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 31, c.V0, temp1);
                                psm.WriteU32(c.S0 + 172, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 172, c.V0);
                                temp1 = c.V0; temp2 = c.V1; c.V0 = temp1 ^ temp2; if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, temp1, temp2);
                                if ((int)c.V0 >= 0) {
                                    c.V0 = psm.ReadU32(c.S0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96, c.V0);
                                    temp1 = 0; temp2 = c.V0; c.V0 = temp1 - temp2; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, temp1, temp2);
                                    psm.WriteU32(c.S0 + 96, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                                }
                            }
                        }
                    }
                }
            // Adds +96 / 256 to +88 and +100 / 256 to +92, both truncated toward zero by the 255
            // bias. For +96 = -300, -300 + 255 = -45 and -45 >> 8 = -1, where a plain shift would
            // give -2.
            L7: ;
                c.V1 = psm.ReadU32(c.S0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 96, c.V1);
                if ((int)c.V1 < 0) {
                    temp1 = c.V1; c.V1 = c.V1 + 255; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)255, c.V1, temp1);
                }
                temp1 = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, temp1);
                c.V0 = psm.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                c.A0 = psm.ReadU32(c.S0 + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 100, c.A0);
                temp1 = c.V0; temp2 = c.V1; c.V0 = temp1 + temp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp1, temp2);
                // +88 is stored on both branches; only a negative +100 needs its bias before the
                // shift.
                if ((int)c.A0 >= 0) {
                    psm.WriteU32(c.S0 + 88, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                } else {
                    psm.WriteU32(c.S0 + 88, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                    temp1 = c.A0; c.A0 = c.A0 + 255; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)255, c.A0, temp1);
                }
                c.V0 = psm.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                temp1 = c.A0; c.V1 = (uint)((int)c.A0 >> 8); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 4, 8, c.V1, temp1);
                temp1 = c.V0; temp2 = c.V1; c.V0 = temp1 + temp2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp1, temp2);
                // +100 itself is left as it is, so it keeps adding to +92 on later calls until a
                // cell test returning 1 zeroes it.
                psm.WriteU32(c.S0 + 92, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 92, c.V0);
            }
        }
        // Every path ends here. RA and S3–S0 come back from the slots the prologue wrote, and the
        // 40-byte frame is released, so callers get their callee-saved registers back unchanged.
        L8: ;
        c.RA = psm.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = psm.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = psm.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = psm.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = psm.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        temp1 = c.SP;
        c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, temp1);
        }
    }
}
