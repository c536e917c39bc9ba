/*
 * Draws four 16x16 sprites around a base point through GsSortFastSprite, unless the byte at S0+2
 * is nonzero or the halfword at S0+84 is 128 or more. It first calls func_80028638 with the word
 * at S0+92 in A1 and SP+60 in A3. It then builds one shared sprite block at SP+16 and, for each
 * sprite, rewrites only its position and size before passing the block, S2 and 16 to
 * GsSortFastSprite. Positions come from base halfwords at SP+56 and SP+60 and the S0+84 value v:
 * the horizontal offset grows with v>>3 and the vertical offset is a squared term divided by 16.
 * Every path ends by restoring RA and S0 to S2 and releasing an 80-byte frame, and each step is
 * mirrored to PGXP when CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801041F8_stage8(CpuContext c, IMemory m) {
        // The IMemory passed in must be a PSMemory or the cast throws InvalidCastException; ram
        // and m are the same memory, with ram used for direct access here and m handed on to
        // callees.
        PSMemory ram = (PSMemory)m;
        // The word at S0+92 goes to func_80028638 in A1; A0 and A2 reach that call unchanged from
        // entry.
        c.A1 = ram.ReadU32(c.S0 + 92u);
        // PgxpCpu calls take MIPS register numbers (2 is V0, 5 is A1, 7 is A3, 29 is SP, 31 is RA)
        // plus the values just produced, so each must stay after the operation it mirrors.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        }
        uint spBefore = c.SP;
        // A3 points at SP+60, the halfword later read as the base y of every sprite.
        c.A3 = c.SP + 60u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 29, (short)60, c.A3, spBefore);
        }
        // RA is loaded with this call site's guest return address before each call, so the
        // emulated register state matches what a real jal would leave.
        c.RA = 2148549124u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);
        // After the call, V0 holds the flag byte at S0+2; because this is a byte load, PGXP drops
        // V0's tracked value rather than recording a load.
        c.V0 = ram.ReadU8(c.S0 + 2u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }

        bool hidden = c.V0 != 0u;
        // V0 is set to 64 before the branch, so the skip path also leaves V0 at 64; on the drawing
        // path this same 64 becomes the first word of the sprite block.
        c.V0 = 64u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }

        // A nonzero flag byte skips all drawing and goes straight to the register restore.
        if (!hidden) {
            uint lhs, rhs;
            long product;

            // This sets up the fields shared by all four sprites: the word 64 at SP+16, halfword
            // 30 at +28, byte 0 at +30, byte 208 at +31, halfword 16 at +32 and halfword 482 at
            // +34. Later, only offsets 4 to 10 of the block (SP+20 to SP+26) are rewritten per
            // sprite, so these values persist across every GsSortFastSprite call.
            ram.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            c.V0 = 30u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // S1 = 16 is a callee-saved register under the MIPS convention, so it keeps its value
            // across the sprite calls. It supplies the halfword at SP+32 and every width and
            // height, and the caller's S1 is reloaded from SP+68 at the end.
            c.S1 = 16u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(17, c.S1);
            }
            ram.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            }
            c.V0 = 482u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            ram.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            }
            c.V0 = 208u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            ram.WriteU16(c.SP + 32u, (ushort)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(17, c.SP + 32u, c.S1);
            }
            // Byte stores are mirrored with InvalidateMem, so PGXP stops tracking those bytes
            // instead of recording a precise store.
            ram.WriteU8(c.SP + 30u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
            }
            ram.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            }
            // v is read with ReadU16 and is therefore 0 to 65535; any v of 128 or more fails the
            // unsigned compare below and draws nothing.
            c.V0 = ram.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            }
            lhs = c.V0;
            c.V0 = (uint)(c.V0 < 128u ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sltiu(2, 2, (ushort)128, c.V0, lhs);
            }

            // Inside this branch v is below 128, so v>>3 is 0 to 15 and v-16 is -16 to 111. Every
            // square computed below is therefore at most 16129 and never negative.
            if (c.V0 != 0u) {
                // First sprite
                c.V0 = ram.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                }
                c.V1 = ram.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                }
                lhs = c.V0;
                // Sprite 1 x is the base x at SP+56 minus ((v>>3)+6); for v=40 that is base-11.
                // The uint subtraction wraps and only the low 16 bits are stored, so a result
                // below zero becomes its 16-bit two's complement.
                c.V0 = c.V0 >> 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 2, 3, c.V0, lhs);
                }
                lhs = c.V0;
                c.V0 = c.V0 + 6u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)6, c.V0, lhs);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                ram.WriteU16(c.SP + 20u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                }
                c.V0 = ram.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                }
                lhs = c.V0;
                c.V0 = c.V0 - 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)(-16), c.V0, lhs);
                }
                // (v-16) is squared as a signed 64-bit product, with the low half put in LO and
                // the high half in HI as MIPS mult does; only LO is used afterwards.
                product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true);
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(2, c.V0, c.LO);
                }
                lhs = c.SP;
                // A0 (the block at SP+16), A1 (S2) and A2 (16) are the three arguments
                // GsSortFastSprite takes: sprite, ordering table and priority in libgs.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, lhs);
                }
                // Adding 15 before the arithmetic shift by 4 when the value is negative makes the
                // shift a signed division by 16 that rounds toward zero. The square is never
                // negative here, so this branch is not taken.
                if ((int)c.V0 < 0) {
                    lhs = c.V0;
                    c.V0 = c.V0 + 15u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)15, c.V0, lhs);
                    }
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 18, c.A1);
                }
                c.A2 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                lhs = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 4, c.V0, lhs);
                }
                c.V1 = ram.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                }
                lhs = c.V0;
                // Sprite 1 y is base y + (v-16)²/16 - 24; for v=40 the terms are 24²=576,
                // 576/16=36, giving base+12.
                c.V0 = c.V0 - 24u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)(-24), c.V0, lhs);
                }
                // Width and height at SP+24 and SP+26 are both set to 16 again before each call.
                ram.WriteU16(c.SP + 24u, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                }
                ram.WriteU16(c.SP + 26u, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                ram.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                }
                c.RA = 2148549296u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // Sprite 1 is queued; the x and y fields at SP+20 and SP+22 are overwritten next
                // for sprite 2.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);

                // Second sprite
                c.V0 = ram.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                }
                c.V1 = ram.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                }
                lhs = c.V0;
                c.V0 = c.V0 >> 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 2, 3, c.V0, lhs);
                }
                lhs = c.V0;
                // Sprite 2 x is base x + (v>>3) - 6, the mirror of sprite 1 across base-6; for
                // v=40 it is base-1.
                c.V0 = c.V0 - 6u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)(-6), c.V0, lhs);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                ram.WriteU16(c.SP + 20u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                }
                c.V1 = ram.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
                }
                lhs = c.V1;
                // V1 keeps the raw v so that v>>3 can be added to y later, while V0 takes v-16 for
                // squaring.
                c.V0 = c.V1 - 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 3, (short)(-16), c.V0, lhs);
                }
                product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true);
                }
                c.V0 = ram.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                }
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(7, c.A3, c.LO);
                }
                lhs = c.V0;
                // T0 holds base y - 24, loaded before the negative check because V0 is reused for
                // the shifted square.
                c.T0 = c.V0 - 24u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(8, 2, (short)(-24), c.T0, lhs);
                }
                if ((int)c.A3 < 0) {
                    lhs = c.A3;
                    c.A3 = c.A3 + 15u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(7, 7, (short)15, c.A3, lhs);
                    }
                }
                lhs = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, lhs);
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 18, c.A1);
                }
                c.A2 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                lhs = c.A3;
                c.V0 = (uint)((int)c.A3 >> 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 7, 4, c.V0, lhs);
                }
                lhs = c.T0;
                rhs = c.V0;
                // Sprite 2 y is base y - 24 + (v-16)²/16 + (v>>3); for v=40 that is -24+36+5,
                // giving base+17, five below sprite 1.
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs);
                }
                lhs = c.V1;
                c.V1 = c.V1 >> 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(3, 3, 3, c.V1, lhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                ram.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                ram.WriteU16(c.SP + 24u, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                }
                ram.WriteU16(c.SP + 26u, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                }
                c.RA = 2148549400u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);

                // Third sprite
                c.V0 = ram.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                }
                c.V1 = ram.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                }
                lhs = c.V0;
                // Sprite 3 uses the same x as sprite 1, base - ((v>>3)+6).
                c.V0 = c.V0 >> 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 2, 3, c.V0, lhs);
                }
                lhs = c.V0;
                c.V0 = c.V0 + 6u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)6, c.V0, lhs);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
                }
                ram.WriteU16(c.SP + 20u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                }
                c.V0 = ram.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                }
                // Sprite 3 squares v itself rather than v-16, so its vertical offset grows
                // steadily with v.
                product = (long)(int)c.V0 * (long)(int)c.V0;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true);
                }
                c.V0 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(2, c.V0, c.LO);
                }
                lhs = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, lhs);
                }
                if ((int)c.V0 < 0) {
                    lhs = c.V0;
                    c.V0 = c.V0 + 15u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)15, c.V0, lhs);
                    }
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 18, c.A1);
                }
                c.A2 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                lhs = c.V0;
                c.V0 = (uint)((int)c.V0 >> 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 2, 4, c.V0, lhs);
                }
                c.V1 = ram.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                }
                lhs = c.V0;
                // Sprite 3 y is base y + v²/16 - 8; for v=40 the terms are 1600/16=100, giving
                // base+92.
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)(-8), c.V0, lhs);
                }
                ram.WriteU16(c.SP + 24u, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                }
                ram.WriteU16(c.SP + 26u, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                ram.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                }
                c.RA = 2148549492u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);

                // Fourth sprite
                c.V0 = ram.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                }
                c.V1 = ram.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                }
                lhs = c.V0;
                c.V0 = c.V0 >> 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(2, 2, 3, c.V0, lhs);
                }
                lhs = c.V0;
                // Sprite 4 uses the same x as sprite 2, base + (v>>3) - 6.
                c.V0 = c.V0 - 6u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)(-6), c.V0, lhs);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                ram.WriteU16(c.SP + 20u, (ushort)c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                }
                c.V1 = ram.ReadU16(c.S0 + 84u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
                }
                // The square is taken on V1 so that V1 still holds v for the v>>3 term added to y
                // below.
                product = (long)(int)c.V1 * (long)(int)c.V1;
                c.LO = (uint)product;
                c.HI = (uint)(product >> 32);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mult(3, 3, c.HI, c.LO, c.V1, c.V1, true);
                }
                c.V0 = ram.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                }
                c.A3 = c.LO;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Mflo(7, c.A3, c.LO);
                }
                lhs = c.V0;
                // T0 holds base y - 8 for sprite 4, the same offset sprite 3 used.
                c.T0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(8, 2, (short)(-8), c.T0, lhs);
                }
                if ((int)c.A3 < 0) {
                    lhs = c.A3;
                    c.A3 = c.A3 + 15u;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(7, 7, (short)15, c.A3, lhs);
                    }
                }
                lhs = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 29, (short)16, c.A0, lhs);
                }
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Move(5, 18, c.A1);
                }
                c.A2 = 16u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(6, c.A2);
                }
                lhs = c.A3;
                c.V0 = (uint)((int)c.A3 >> 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2, 7, 4, c.V0, lhs);
                }
                lhs = c.T0;
                rhs = c.V0;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 8, 2, c.V0, lhs, rhs);
                }
                lhs = c.V1;
                c.V1 = c.V1 >> 3;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Srl(3, 3, 3, c.V1, lhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                // Sprite 4 y is base y - 8 + v²/16 + (v>>3); for v=40 that is -8+100+5, giving
                // base+97, five below sprite 3.
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                ram.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                }
                ram.WriteU16(c.SP + 24u, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                }
                ram.WriteU16(c.SP + 26u, (ushort)c.S1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                }
                c.RA = 2148549592u;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                // This is the last sprite; control falls through to the shared restore, the same
                // point reached when the flag or range check fails.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
        }

        // RA, S2, S1 and S0 are reloaded from SP+76, +72, +68 and +64, undoing this function's use
        // of S1 and returning the caller's values.
        c.RA = ram.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 76u, c.RA);
        }
        c.S2 = ram.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        }
        c.S1 = ram.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        }
        c.S0 = ram.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        }
        spBefore = c.SP;
        // Adding 80 to SP releases the frame that holds the sprite block and the base coordinates
        // at SP+56 and SP+60, so none of that stack data stays valid after return.
        c.SP = c.SP + 80u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)80, c.SP, spBefore);
        }
    }
}
