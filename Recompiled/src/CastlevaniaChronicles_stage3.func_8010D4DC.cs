/*
 * Runs one update step for the record that S1 points to, which may link through S1+120 and S1+124
 * to a 180-byte record in a table at 0x8005A848. When byte S1+2 is set, it calls func_80027134 on
 * the record and tests how close word S1+88 is to a global word. It then counts down a two-phase
 * timer, moves S1+88 by 512 per tick up to a bound and drags the linked record along. It also
 * steps a byte index through a six-byte table that the caller supplies in T0, T1 and T2. When S1+2
 * is clear but S1+11 is set, it calls func_80015C88, clears the link, passes a stack block and
 * S1+88/S1+92 to func_8002959C, and resets state bytes. Every path ends by restoring RA, S1 and S0
 * and releasing the 56-byte frame.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// NoInlining keeps the JIT from inlining this body into its callers, so it always runs as a
    /// call of its own.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010D4DC_stage3(CpuContext c, IMemory m) { 
        // All memory access in this method goes through mp. The cast throws InvalidCastException
        // when m is some other IMemory implementation.
        var mp = (PSMemory)m;
        // The left/right store pair writes all four bytes of T0 to SP+16..19 whatever their
        // alignment, with the low byte at SP+16. T1 and T2 add bytes at SP+20 and SP+21, building
        // the six-byte table that the step counter near the end indexes, where 0xFF marks the wrap
        // point. Each trailing Pgxp.CpuTracking block reports the same step to PgxpCpu and names
        // registers by MIPS number: 2 = V0, 3 = V1, 4 = A0, 16 = S0, 17 = S1, 29 = SP, 31 = RA.
        mp.WriteWordLeft(c.SP + 19u, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 19u, c.T0); }
        mp.WriteWordRight(c.SP + 16u, c.T0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 16u, c.T0); }
        mp.WriteU8(c.SP + 20u, (byte)c.T1); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20u, c.T1); }
        mp.WriteU8(c.SP + 21u, (byte)c.T2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 21u, c.T2); }
        // If S1+120 is nonzero, S0 becomes entry number S1+124 of the 180-byte record table;
        // otherwise S0 keeps its value from entry. Every later access through S0 sits behind a
        // fresh nonzero check of S1+120.
        c.V0 = mp.ReadU32(c.S1 + 120u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 120u, c.V0); }
        if (c.V0 != 0) { // A
            // The shifts and adds below compute index*180 without a multiply: 3x, then 48x, then
            // 48x - 3x = 45x, then times 4 gives 180x. Example: index 2 gives 360 (0x168).
            c.V1 = mp.ReadU32(c.S1 + 124u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 124u, c.V1); }
            { uint __t = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, __t); } }
            { uint __s = c.V0; var __t = c.V1; c.V0 = __s + __t; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __s, __t); } }
            { uint __t = c.V0; c.V1 = c.V0 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, __t); } }
            { uint __a = c.V1, __b = c.V0; c.V1 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __a, __b); } }
            { uint __t = c.V1; c.V1 = c.V1 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, __t); } }
            // 0x80060000 - 0x57B8 = 0x8005A848 is the table base, so index 2 gives S0 =
            // 0x8005A9B0.
            c.V0 = 0x80060000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { uint __t = c.V0; c.V0 = c.V0 - 0x57B8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-0x57B8), c.V0, __t); } }
            { var __t = c.V1; var __u = c.V0; c.S0 = __t + __u; if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 3, 2, c.S0, __t, __u); } }
        } // B
        // Byte S1+2 picks the path: nonzero runs the per-tick update, zero runs the S1+11 block
        // near the end.
        c.V0 = mp.ReadU8(c.S1 + 2u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
        if (c.V0 != 0) { // A
            // func_80027134 gets the record in A0, and its V0 result is compared with -1. RA holds
            // the return address the call would use. S0 and S1 are read again after the call,
            // relying on the MIPS convention that these registers are callee-saved.
            c.A0 = c.S1; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 0x8010D53CU; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80027134(c, m);
            c.V1 = 0xFFFFFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
            // A result of -1 clears bytes S1+1, S1+3 and S1+4. If a link exists, it also zeros
            // S1+120, clears bytes +1, +3 and +4 of the linked record and sets its byte +10 to
            // 0xFF. S1+124 is left unchanged. This clear sequence appears again below wherever
            // S1+88 passes its bound.
            if (c.V0 == c.V1) { // A(IF)
                c.V0 = mp.ReadU32(c.S1 + 120u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 120u, c.V0); }
                mp.WriteU8(c.S1 + 1u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 1u, 0); }
                mp.WriteU8(c.S1 + 4u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 4u, 0); }
                // S1+3 is cleared on both arms; only the linked arm does the extra work.
                if (c.V0 == 0) { // A(IF)
                    mp.WriteU8(c.S1 + 3u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, 0); }
                } // BC(IF)
                else { // B(ELSE)
                    mp.WriteU8(c.S1 + 3u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, 0); }
                    c.V0 = 0xFFU; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mp.WriteU32(c.S1 + 120u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 120u, 0); }
                    mp.WriteU8(c.S0 + 1u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1u, 0); }
                    mp.WriteU8(c.S0 + 4u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4u, 0); }
                    mp.WriteU8(c.S0 + 3u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3u, 0); }
                    mp.WriteU8(c.S0 + 10u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0); }
                } // BC(IF)
            } // BC
            else { // B(ELSE)
                // With a link present, this tests whether S1+88 + 8 lies within 0x4800 of the
                // global word at 0x8005A808 (0x80060000 - 0x57F8). The difference is made absolute
                // before the signed compare.
                c.V0 = mp.ReadU32(c.S1 + 120u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 120u, c.V0); }
                if (c.V0 == 0) { // A(IF)
                    c.V0 = 0x80060000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                } // BC(IF)
                else { // B(ELSE)
                    c.V0 = 0x80060000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    c.V1 = mp.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 88u, c.V1); }
                    { var __address = c.V0 - 0x57F8; c.V0 = mp.ReadU32(__address); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, __address, c.V0); } }
                    { var __t = c.V1; c.V1 = c.V1 + 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)8), c.V1, __t); } }
                    { var __a = c.V1; var __b = c.V0; c.V1 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __a, __b); } }
                    // A negative difference is negated, so only distance counts. Example: S1+88 =
                    // 0x10000 and a global of 0x12000 give 0x10008 - 0x12000 = -0x1FF8, negated to
                    // 0x1FF8, which is below 0x4800, so the near branch runs. A difference of
                    // exactly 0x80000000 stays negative after negation and so also counts as near.
                    if ((int)c.V1 < 0) { // A
                        { uint __a = 0, __b = c.V1; c.V1 = __a - __b; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 0, 3, c.V1, __a, __b); } }
                    } // B
                    { var __t = c.V1; c.V1 = ((int)c.V1 < 0x4800 ? 1U : 0U); if (Pgxp.CpuTracking) { PgxpCpu.Slti(3, 3, unchecked((short)0x4800), c.V1, __t); } }
                    // Far leaves everything as it is. Near zeros both link words, S1+120 and
                    // S1+124. On the linked record it sets +5 = 4, +116 = 0x40, +100 = 0 and +10 =
                    // 0xFF, and chooses +96 from its +6 byte and the global byte at 0x800592EC. V0
                    // = 4 is loaded on both arms because the +5 store uses it.
                    if (c.V1 == 0) { // A(IF)
                        c.V0 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } // BC(IF)
                    else { // B(ELSE)
                        c.V0 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mp.WriteU32(c.S1 + 124u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 124u, 0); }
                        mp.WriteU32(c.S1 + 120u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 120u, 0); }
                        // S0+6 sets the sign of S0+96: nonzero gives +0x100 and zero gives
                        // 0xFFFFFF00 (-256), but only when the global byte is 3 or more.
                        c.V1 = mp.ReadU8(c.S0 + 6u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)3); }
                        mp.WriteU8(c.S0 + 5u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
                        c.V0 = 0x40U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mp.WriteU32(c.S0 + 116u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 116u, c.V0); }
                        c.V0 = 0xFFU; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mp.WriteU32(c.S0 + 100u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 100u, 0); }
                        if (c.V1 != 0) { // A(IF)
                            mp.WriteU8(c.S0 + 10u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0); }
                            c.V0 = 0x80060000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            // 0x80060000 - 0x6D14 = 0x800592EC. When this byte is below 3, S0+96
                            // becomes 0. Example: a byte value of 5 with S0+6 nonzero stores
                            // 0x100.
                            c.V0 = mp.ReadU8(c.V0 - 0x6D14); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                            { uint __t = c.V0; c.V0 = (uint)(c.V0 < 3U ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)3), c.V0, __t); } }
                            if (c.V0 == 0) { // A
                                c.V0 = 0x100U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                mp.WriteU32(c.S0 + 96u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
                            } // B
                            else { // B(ELSE)
                                c.V0 = 0x100U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                mp.WriteU32(c.S0 + 96u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 96u, 0); }
                            } // BC
                        } // BC(IF)
                        else { // B(ELSE)
                            mp.WriteU8(c.S0 + 10u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0); }
                            c.V0 = 0x80060000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            // Same global test as above, with the arms swapped: below 3 stores 0,
                            // and 3 or more stores -256.
                            c.V0 = mp.ReadU8(c.V0 - 0x6D14); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                            { uint __t = c.V0; c.V0 = (uint)(c.V0 < 3U ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)3), c.V0, __t); } }
                            if (c.V0 != 0) { // A
                                c.V0 = 0xFFFFFF00U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                mp.WriteU32(c.S0 + 96u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 96u, 0); }
                            } // B
                            else { // B(ELSE)
                                c.V0 = 0xFFFFFF00U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                mp.WriteU32(c.S0 + 96u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
                            } // BC
                        } // BC(IF)
                    } // BC(IF)
                } // BC(IF)
            } // BC
            // Halfword at 0x8005931C (0x80060000 - 0x6CE4). While it is nonzero, the phase
            // countdown, the movement and the table step below are all skipped for this call; only
            // zero versus nonzero matters.
            c.V0 = 0x80060000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            { var __address = c.V0 - 0x6CE4; c.V0 = mp.ReadU16(__address); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, __address, c.V0); } }
            if (c.V0 == 0) { // A(IF)
                // S1+5 is a phase byte and S1+84 is its 16-bit countdown. Phase 0 ends at zero and
                // switches to phase 1 with 8 ticks; phase 1 ends at zero and returns to phase 0
                // with 0x30 (48) ticks. A phase value other than 0 or 1 leaves the counter
                // untouched.
                c.V1 = mp.ReadU8(c.S1 + 5u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)3); }
                if (c.V1 != 0) { // A(IF)
                    c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) { // A(IF)
                        // Masking to 16 bits makes a countdown that starts at 0 wrap to 0xFFFF
                        // instead of switching, so the phase changes only on a step from 1 to 0.
                        c.V0 = mp.ReadU16(c.S1 + 0x54u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 84u, c.V0); }
                        { var __t = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, __t); } }
                        mp.WriteU16(c.S1 + 84u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 84u, c.V0); }
                        { var __t = c.V0; c.V0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFFF), c.V0, __t); } }
                        if (c.V0 != 0) { // A(IF)
                            c.V0 = 0x30U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        } // BC(IF)
                        else { // B(ELSE)
                            c.V0 = 0x30U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mp.WriteU8(c.S1 + 5u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 5u, 0); }
                            mp.WriteU16(c.S1 + 84u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 84u, c.V0); }
                        } // BC(IF)
                    } // BC(IF)
                } // BC(IF)
                else { // B(ELSE)
                    // Phase 0: the countdown runs first, and movement below still happens on the
                    // tick that switches to phase 1.
                    c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = mp.ReadU16(c.S1 + 0x54u); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 84u, c.V0); }
                    { var __t = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, __t); } }
                    mp.WriteU16(c.S1 + 84u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 84u, c.V0); }
                    { var __t = c.V0; c.V0 = c.V0 & 0xFFFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xFFFF), c.V0, __t); } }
                    if (c.V0 != 0) { // A(IF)
                        c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } // BC(IF)
                    else { // B(ELSE)
                        c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mp.WriteU8(c.S1 + 5u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 5u, c.V0); }
                        c.V0 = 8; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        mp.WriteU16(c.S1 + 84u, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S1 + 84u, c.V0); }
                    } // BC(IF)
                    // S1+6 picks direction. Nonzero adds 512 to S1+88 each tick with an upper
                    // bound of (halfword at 0x80059248 + 320) << 8. Zero subtracts 512 with a
                    // lower bound of (that halfword - 64) << 8. The halfword is sign-extended
                    // before the add.
                    c.V0 = mp.ReadU8(c.S1 + 6u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                    if (c.V0 != 0) { // A(IF)
                        c.V0 = 0x80060000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V1 = mp.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 88u, c.V1); }
                        { var __address = c.V0 - 0x6DB8; c.V0 = (uint)(short)mp.ReadU16(__address); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, __address, c.V0); } }
                        { var __t = c.V1; c.V1 = c.V1 + 512; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)512), c.V1, __t); } }
                        { var __t = c.V0; c.V0 = c.V0 + 320; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)320), c.V0, __t); } }
                        { uint __t = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, __t); } }
                        { var __t0 = c.V0; var __t1 = c.V1; c.V0 = ((int)__t0 < (int)__t1 ? 1U : 0U); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, __t0, __t1); } }
                        if (c.V0 == 0) { // A(IF)
                            mp.WriteU32(c.S1 + 88u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 88u, c.V1); }
                        } // BC(IF)
                        else { // B(ELSE)
                            // The new S1+88 is stored on both arms; passing the bound does not
                            // clamp it.
                            mp.WriteU32(c.S1 + 88u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 88u, c.V1); }
                            c.V0 = mp.ReadU32(c.S1 + 120u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 120u, c.V0); }
                            mp.WriteU8(c.S1 + 1u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 1u, 0); }
                            mp.WriteU8(c.S1 + 4u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 4u, 0); }
                            if (c.V0 == 0) { // A(IF)
                                mp.WriteU8(c.S1 + 3u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, 0); }
                            } // BC(IF)
                            else { // B(ELSE)
                                mp.WriteU8(c.S1 + 3u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, 0); }
                                c.V0 = 0xFFU; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                mp.WriteU32(c.S1 + 120u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 120u, 0); }
                                mp.WriteU8(c.S0 + 1u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1u, 0); }
                                mp.WriteU8(c.S0 + 4u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4u, 0); }
                                mp.WriteU8(c.S0 + 3u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3u, 0); }
                                mp.WriteU8(c.S0 + 10u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0); }
                            } // BC(IF)
                        } // BC(IF)
                        // S1+120 is read again after the clear sequence, so a link cleared on this
                        // tick is not updated. With a link and a nonzero byte at S0+2, the linked
                        // record copies S1+6 and is set to S1+88 + 0x1100 and S1+92 + 0x1800.
                        c.V0 = mp.ReadU32(c.S1 + 120u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 120u, c.V0); }
                        if (c.V0 != 0) { // A(IF)
                            c.V0 = mp.ReadU8(c.S0 + 2u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                            if (c.V0 != 0) { // A(IF)
                                c.V0 = mp.ReadU8(c.S1 + 6u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                                mp.WriteU8(c.S0 + 6u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0); }
                                c.V0 = mp.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 88u, c.V0); }
                                { var __t = c.V0; c.V0 = c.V0 + 0x1100; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x1100), c.V0, __t); } }
                                mp.WriteU32(c.S0 + 88u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 88u, c.V0); }
                                c.V0 = mp.ReadU32(c.S1 + 92u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 92u, c.V0); }
                                { var __t = c.V0; c.V0 = c.V0 + 0x1800; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x1800), c.V0, __t); } }
                                mp.WriteU32(c.S0 + 92u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 92u, c.V0); }
                            } // BC(IF)
                        } // BC(IF)
                    } // BC(IF)
                    else { // B(ELSE)
                        // The decreasing direction mirrors the branch above. Example: a halfword
                        // of 100 gives 36 << 8 = 9216, and S1+88 = 9500 becomes 8988, which is
                        // below it, so the clear sequence runs.
                        c.V0 = 0x80060000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V1 = mp.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 88u, c.V1); }
                        { var __address = c.V0 - 0x6DB8; c.V0 = (uint)(short)mp.ReadU16(__address); if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, __address, c.V0); } }
                        { var __t = c.V1; c.V1 = c.V1 - 512; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)-512), c.V1, __t); } }
                        { var __t = c.V0; c.V0 = c.V0 - 64; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-64), c.V0, __t); } }
                        { uint __t = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, __t); } }
                        // The store comes before the compare, so the new value is kept whether or
                        // not it crossed.
                        mp.WriteU32(c.S1 + 88u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 88u, c.V1); }
                        { var __t0 = c.V1; var __t1 = c.V0; c.V1 = ((int)__t0 < (int)__t1 ? 1U : 0U); if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, __t0, __t1); } }
                        if (c.V1 != 0) { // A(IF)
                            c.V0 = mp.ReadU32(c.S1 + 120u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 120u, c.V0); }
                            mp.WriteU8(c.S1 + 1u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 1u, 0); }
                            mp.WriteU8(c.S1 + 4u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 4u, 0); }
                            if (c.V0 == 0) { // A(IF)
                                mp.WriteU8(c.S1 + 3u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, 0); }
                            } // BC(IF)
                            else { // B(ELSE)
                                mp.WriteU8(c.S1 + 3u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, 0); }
                                c.V0 = 0xFFU; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                mp.WriteU32(c.S1 + 120u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 120u, 0); }
                                mp.WriteU8(c.S0 + 1u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 1u, 0); }
                                mp.WriteU8(c.S0 + 4u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 4u, 0); }
                                mp.WriteU8(c.S0 + 3u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3u, 0); }
                                mp.WriteU8(c.S0 + 10u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0); }
                            } // BC(IF)
                        } // BC(IF)
                        // Same follow step as the increasing branch, except the linked +88 offset
                        // is -256 instead of +0x1100; the +92 offset stays 0x1800.
                        c.V0 = mp.ReadU32(c.S1 + 120u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 120u, c.V0); }
                        if (c.V0 != 0) { // A(IF)
                            c.V0 = mp.ReadU8(c.S0 + 2u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                            if (c.V0 != 0) { // A(IF)
                                c.V0 = mp.ReadU8(c.S1 + 6u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                                mp.WriteU8(c.S0 + 6u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0); }
                                c.V0 = mp.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 88u, c.V0); }
                                { var __t = c.V0; c.V0 = c.V0 - 256; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-256), c.V0, __t); } }
                                mp.WriteU32(c.S0 + 88u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 88u, c.V0); }
                                c.V0 = mp.ReadU32(c.S1 + 92u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 92u, c.V0); }
                                { var __t = c.V0; c.V0 = c.V0 + 0x1800; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x1800), c.V0, __t); } }
                                mp.WriteU32(c.S0 + 92u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 92u, c.V0); }
                            } // BC(IF)
                        } // BC(IF)
                    } // BC(IF)
                } // BC(IF)
                // S1+116 is a step timer that runs in either phase. When it reaches zero it
                // reloads 8 and advances the byte index S1+8 into the table at SP+16. A starting
                // value of 0 decrements to 0xFFFFFFFF instead of triggering.
                c.V0 = mp.ReadU32(c.S1 + 116u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 116u, c.V0); }
                { var __t = c.V0; c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, __t); } }
                if (c.V0 != 0) { // A(IF)
                    mp.WriteU32(c.S1 + 116u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 116u, c.V0); }
                } // BC(IF)
                else { // B(ELSE)
                    // The zero written here is replaced by the 8 stored a few lines below.
                    mp.WriteU32(c.S1 + 116u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 116u, c.V0); }
                    c.V1 = 8; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                    c.V0 = mp.ReadU8(c.S1 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                    { var __t = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, __t); } }
                    mp.WriteU32(c.S1 + 116u, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S1 + 116u, c.V1); }
                    { var __t = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, __t); } }
                    mp.WriteU8(c.S1 + 8u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 8u, c.V0); }
                    { uint __t = c.V0; c.V0 = c.V0 & 0xFF; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, unchecked((ushort)0xFF), c.V0, __t); } }
                    { var __a = c.A0; var __b = c.V0; c.V0 = __a + __b; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, __a, __b); } }
                    c.V1 = mp.ReadU8(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)3); }
                    c.V0 = 0xFF; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) { // A(IF)
                        mp.WriteU8(c.S1 + 8u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 8u, 0); }
                    } // BC(IF)
                    c.V0 = mp.ReadU8(c.S1 + 8u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                    { var __a = c.A0; var __b = c.V0; c.V0 = __a + __b; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, __a, __b); } }
                    c.V0 = mp.ReadU8(c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                    mp.WriteU8(c.S1 + 9u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 9u, c.V0); }
                } // BC(IF)
            } // BC(IF)
        } // BC(IF)
        else { // B(ELSE)
            // Runs only when S1+2 is zero, and only if S1+11 is nonzero. That byte is cleared at
            // the end, so the block runs once each time it is set.
            c.V0 = mp.ReadU8(c.S1 + 11u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
            if (c.V0 != 0) { // A(IF)
                // A0 = 4 is the only argument set for func_80015C88.
                c.A0 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                c.RA = 0x8010D840U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80015C88(c, m);
                // Same link clearing and linked-record setup as the near branch above, including
                // the +96 choice.
                c.V0 = mp.ReadU32(c.S1 + 120u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 120u, c.V0); }
                if (c.V0 == 0) { // A(IF)
                    c.V0 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } // BC(IF)
                else { // B(ELSE)
                    c.V0 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mp.WriteU32(c.S1 + 124u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 124u, 0); }
                    mp.WriteU32(c.S1 + 120u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S1 + 120u, 0); }
                    c.V1 = mp.ReadU8(c.S0 + 6u); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)3); }
                    mp.WriteU8(c.S0 + 5u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0); }
                    c.V0 = 0x40U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mp.WriteU32(c.S0 + 116u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 116u, c.V0); }
                    c.V0 = 0xFFU; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    mp.WriteU32(c.S0 + 100u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 100u, 0); }
                    if (c.V1 != 0) { // A(IF)
                        mp.WriteU8(c.S0 + 10u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0); }
                        c.V0 = 0x80060000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = mp.ReadU8(c.V0 - 0x6D14); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                        { uint __t = c.V0; c.V0 = (uint)(c.V0 < 3U ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)3), c.V0, __t); } }
                        if (c.V0 == 0) { // A
                            c.V0 = 0x100U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mp.WriteU32(c.S0 + 96u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
                        } // B
                        else { // B(ELSE)
                            c.V0 = 0x100U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mp.WriteU32(c.S0 + 96u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 96u, 0); }
                        } // BC
                    } // BC(IF)
                    else { // B(ELSE)
                        mp.WriteU8(c.S0 + 10u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0); }
                        c.V0 = 0x80060000U; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.V0 = mp.ReadU8(c.V0 - 0x6D14); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate((int)2); }
                        { uint __t = c.V0; c.V0 = (uint)(c.V0 < 3U ? 1 : 0); if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, unchecked((ushort)3), c.V0, __t); } }
                        if (c.V0 != 0) { // A
                            c.V0 = 0xFFFFFF00U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mp.WriteU32(c.S0 + 96u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 96u, 0); }
                        } // B
                        else { // B(ELSE)
                            c.V0 = 0xFFFFFF00U; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                            mp.WriteU32(c.S0 + 96u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 96u, c.V0); }
                        } // BC
                    } // BC(IF)
                }
                { var __t = c.SP; c.A0 = c.SP + 24; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)24), c.A0, __t); } }
                c.V0 = 0xF; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mp.WriteU32(c.SP + 28u, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 28, c.V0); }
                mp.WriteU8(c.SP + 34u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 34, c.V0); }
                c.V0 = 0x1FU; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mp.WriteU8(c.SP + 35u, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 35, c.V0); }
                c.A1 = mp.ReadU32(c.S1 + 88u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S1 + 88u, c.A1); }
                c.A2 = mp.ReadU32(c.S1 + 92u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, c.S1 + 92u, c.A2); }
                c.A3 = 2; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
                c.RA = 0x8010D8E4U; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_8002959C(c, m);
                // After the call, this clears S1+11 so the block does not repeat, along with S1+1,
                // S1+3, S1+4 and the countdown S1+84, which leaves the phase countdown wrapping on
                // its next step.
                mp.WriteU8(c.S1 + 11u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 11u, 0); }
                mp.WriteU8(c.S1 + 1u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 1u, 0); }
                mp.WriteU16(c.S1 + 84u, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S1 + 84u, 0); }
                mp.WriteU8(c.S1 + 4u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 4u, 0); }
                mp.WriteU8(c.S1 + 3u, 0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 3u, 0); }
            } // BC(IF)
        } // BC
        // Every path reaches this restore of RA, S1 and S0 from SP+40..48 before the 56-byte frame
        // is popped, so the caller gets its S0 back even though this method rewrote it.
        c.RA = mp.ReadU32(c.SP + 48u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 48u, c.RA); }
        c.S1 = mp.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 44u, c.S1); }
        c.S0 = mp.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 40u, c.S0); }
        { var __t = c.SP; c.SP = c.SP + 56; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)56), c.SP, __t); } }
    }
}
