/*
 * Draws a column of 14 sprites. Then, only when the word at S0+120 is exactly 1, it draws two more
 * sprites with the flip sort call. All of them are built in one GsSPRITE record at SP+16 and
 * passed to the libgs sort calls with the ordering table from S3 and priority 13. In the loop, the
 * byte at S0+9 chooses the u value from a byte table on the stack, and also the x shift and the
 * width; each sprite sits 16 pixels above the last. After the loop, a global flag byte picks one
 * of two layouts, and the bytes at S0+6 and S0+2 set offsets, attribute bits and u. The routine
 * ends by reloading RA and S0–S3 from SP+72..88 and releasing a 96-byte frame, so the caller must
 * have built that frame with those saved values.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Expects S0 to point at a record read at offsets 2, 6, 9 and 120, and S3 to hold the
        /// ordering table passed as A1 to every sort call. It also expects the base x and y as
        /// halfwords at SP+64 and SP+68, and a byte table starting at SP+56. S0 is overwritten with
        /// 16 in the tail, and only the final reload from SP+72 gives the caller its value back.
        /// </summary>
        [MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80107408_stage8(CpuContext c, IMemory m)
        {
            // Loads and stores go through mem, while the untyped m is what gets passed on to
            // Interrupts.Poll and the libgs sort calls.
            PSMemory mem = (PSMemory)m;
            uint Before;
            uint After;
            Before = c.SP;
            c.A3 = c.SP + 68;
            // Each block guarded by Pgxp.CpuTracking repeats the step above it for the tracker,
            // using MIPS register numbers: 2 = V0, 3 = V1, 4–7 = A0–A3, 8 = T0, 16–19 = S0–S3, 29
            // = SP, 31 = RA. Byte loads and stores call Invalidate or InvalidateMem rather than
            // passing a tracked value through.
            if (Pgxp.CpuTracking)
            {
                Addi(7, 29, 68, c.A3, Before);
            }
            // The first word of the record at SP+16 is the GsSPRITE attribute, 64 for every loop
            // sprite.
            c.V0 = 64;
            if (Pgxp.CpuTracking)
            {
                Const(2, c.V0);
            }
            mem.WriteU32(c.SP + 16, c.V0);
            if (Pgxp.CpuTracking)
            {
                Sw(2, c.SP + 16, c.V0);
            }
            // Record offset 12 (SP+28) is the texture page. It is written once here, and both tail
            // layouts keep this value.
            c.V0 = 26;
            if (Pgxp.CpuTracking)
            {
                Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 28, (ushort)(c.V0));
            if (Pgxp.CpuTracking)
            {
                Sh(2, c.SP + 28, c.V0);
            }
            // cx and cy at SP+32 and SP+34 are set to 992,3 for the loop; the tail later rewrites
            // cy to 5 and then 1.
            c.V0 = 992;
            if (Pgxp.CpuTracking)
            {
                Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 32, (ushort)(c.V0));
            if (Pgxp.CpuTracking)
            {
                Sh(2, c.SP + 32, c.V0);
            }
            c.V0 = 3;
            if (Pgxp.CpuTracking)
            {
                Const(2, c.V0);
            }
            mem.WriteU16(c.SP + 34, (ushort)(c.V0));
            if (Pgxp.CpuTracking)
            {
                Sh(2, c.SP + 34, c.V0);
            }
            // The byte at S0+9, 0 to 255, indexes the byte table at SP+56. For example, a byte of
            // 4 reads SP+60, and that entry becomes u for the loop sprites.
            c.V1 = mem.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking)
            {
                Invalidate(3);
            }
            Before = c.SP;
            c.V0 = c.SP + 56;
            if (Pgxp.CpuTracking)
            {
                Addi(2, 29, 56, c.V0, Before);
            }
            Before = c.V0;
            After = c.V1;
            c.V0 = Before + After;
            if (Pgxp.CpuTracking)
            {
                Add(2, 2, 3, c.V0, Before, After);
            }
            c.V1 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            {
                Invalidate(3);
            }
            // v is fixed at 192 and u is the table byte. Both hold for all 14 loop sprites,
            // because the loop never rewrites SP+30 or SP+31.
            c.V0 = 192;
            if (Pgxp.CpuTracking)
            {
                Const(2, c.V0);
            }
            mem.WriteU8(c.SP + 31, (byte)(c.V0));
            if (Pgxp.CpuTracking)
            {
                InvalidateMem(c.SP + 31, c.V0);
            }
            mem.WriteU8(c.SP + 30, (byte)(c.V1));
            if (Pgxp.CpuTracking)
            {
                InvalidateMem(c.SP + 30, c.V1);
            }
            // The same byte at S0+9 chooses the x shift. Sltiu is an unsigned compare, so bytes 0,
            // 1 and 2 give 1 and every other byte gives 0.
            c.V0 = mem.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking)
            {
                Invalidate(2);
            }
            // S1 counts the loop sprites from 0 to 13 and sets each one's height above the base.
            c.S1 = 0;
            if (Pgxp.CpuTracking)
            {
                Move(17, 0, c.S1);
            }
            Before = c.V0;
            c.V0 = c.V0 < 3 ? 1U : 0U;
            if (Pgxp.CpuTracking)
            {
                Sltiu(2, 2, 3, c.V0, Before);
            }
            Before = c.V0;
            // S2 is 8 when the byte is below 3 and 0 otherwise, and it is added to the x of every
            // loop sprite.
            c.S2 = c.V0 << 3;
            if (Pgxp.CpuTracking)
            {
                Sll(18, 2, 3, c.S2, Before);
            }
            // Runs 14 times. Each pass sets x, y, w and h and the three call arguments again, then
            // sorts one fast sprite.
            while (true)
            {
                // Interrupts are polled once at the top of every pass, before anything is loaded
                // for it.
                Interrupts.Poll(c, m);
                // Only the low 16 bits of x and y are stored back. So the zero-extended ReadU16 of
                // the base x gives the same halfword that a sign-extending load would.
                c.V0 = mem.ReadU16(c.SP + 64);
                if (Pgxp.CpuTracking)
                {
                    Lh(2, c.SP + 64, c.V0);
                }
                Before = c.S1;
                // Shifting S1 left by 16 and then arithmetic right by 12 gives 16 times the 16-bit
                // value of S1; for example, S1 = 3 gives 48.
                c.V1 = c.S1 << 16;
                if (Pgxp.CpuTracking)
                {
                    Sll(3, 17, 16, c.V1, Before);
                }
                Before = c.V0;
                After = c.S2;
                // x = base x + S2. With a base x of 100 and a byte of 1 at S0+9, this gives 108.
                c.V0 = Before + After;
                if (Pgxp.CpuTracking)
                {
                    Add(2, 2, 18, c.V0, Before, After);
                }
                // x goes to record offset 4 (SP+20) and y to offset 6 (SP+22).
                mem.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    Sh(2, c.SP + 20, c.V0);
                }
                c.V0 = mem.ReadU16(c.SP + 68);
                if (Pgxp.CpuTracking)
                {
                    Lh(2, c.SP + 68, c.V0);
                }
                Before = c.V1;
                c.V1 = (uint)((int)(c.V1) >> 12);
                if (Pgxp.CpuTracking)
                {
                    Sra(3, 3, 12, c.V1, Before);
                }
                Before = c.V0;
                After = c.V1;
                // y = base y − 16*S1 + 24, so sprite 0 sits 24 below the base and sprite 13 at
                // base y − 184; each later sprite is 16 higher.
                c.V0 = Before - After;
                if (Pgxp.CpuTracking)
                {
                    Sub(2, 2, 3, c.V0, Before, After);
                }
                Before = c.V0;
                c.V0 = c.V0 + 24;
                if (Pgxp.CpuTracking)
                {
                    Addi(2, 2, 24, c.V0, Before);
                }
                mem.WriteU16(c.SP + 22, (ushort)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    Sh(2, c.SP + 22, c.V0);
                }
                // The width comes from the byte at S0+9 divided by 3. Multiplying by 0xAAAAAAAB
                // and keeping HI gives floor(2*byte/3) for every byte value.
                c.V1 = mem.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking)
                {
                    Invalidate(3);
                }
                c.V0 = 0xAAAA0000;
                if (Pgxp.CpuTracking)
                {
                    Lui(2, c.V0);
                }
                Before = c.V0;
                c.V0 = c.V0 | 0xAAAB;
                if (Pgxp.CpuTracking)
                {
                    Ori(2, 2, 0xAAAB, c.V0, Before);
                }
                Before = c.V1;
                After = c.V0;
                {
                    // The unsigned 64-bit product is split into LO and HI as MIPS does; only HI is
                    // read afterwards.
                    ulong _result = (ulong)(Before) * (ulong)(After);
                    c.LO = (uint)(_result);
                    c.HI = (uint)(_result >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        Mult(3, 2, c.HI, c.LO, Before, After, false);
                    }
                }
                Before = c.SP;
                // A0 points at the sprite record, A1 carries the ordering table from S3, and A2 is
                // priority 13: the three arguments of the libgs sort call.
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking)
                {
                    Addi(4, 29, 16, c.A0, Before);
                }
                c.A1 = c.S3;
                if (Pgxp.CpuTracking)
                {
                    Move(5, 19, c.A1);
                }
                c.A2 = 13;
                if (Pgxp.CpuTracking)
                {
                    Const(6, c.A2);
                }
                // Height is 16 for every loop sprite, the same as the step between sprites in y.
                c.V0 = 16;
                if (Pgxp.CpuTracking)
                {
                    Const(2, c.V0);
                }
                mem.WriteU16(c.SP + 26, (ushort)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    Sh(2, c.SP + 26, c.V0);
                }
                c.T0 = c.HI;
                if (Pgxp.CpuTracking)
                {
                    Mfhi(8, c.T0, c.HI);
                }
                Before = c.T0;
                // Shifting HI left by 3 and masking with 0xFF0 clears the low four bits, giving
                // (byte/3)*16, and 16 is then added. Byte 7: HI is 4, then 32, so width 48. Byte
                // 5: HI is 3, 24 masks to 16, so width 32.
                c.V0 = c.T0 << 3;
                if (Pgxp.CpuTracking)
                {
                    Sll(2, 8, 3, c.V0, Before);
                }
                Before = c.V0;
                c.V0 = c.V0 & 0xFF0;
                if (Pgxp.CpuTracking)
                {
                    Andi(2, 2, 0xFF0, c.V0, Before);
                }
                Before = c.V0;
                c.V0 = c.V0 + 16;
                if (Pgxp.CpuTracking)
                {
                    Addi(2, 2, 16, c.V0, Before);
                }
                // The width goes to record offset 8 (SP+24) and the height to offset 10 (SP+26).
                mem.WriteU16(c.SP + 24, (ushort)(c.V0));
                if (Pgxp.CpuTracking)
                {
                    Sh(2, c.SP + 24, c.V0);
                }
                // RA is loaded with the address the MIPS call would return to, so the callee sees
                // the same register state as the jal would give it.
                c.RA = 0x801074B8;
                if (Pgxp.CpuTracking)
                {
                    Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                Before = c.S1;
                // S1 is incremented, then sign-extended from 16 bits before the signed compare
                // with 14. The loop therefore ends once S1 reaches 14.
                c.V0 = c.S1 + 1;
                if (Pgxp.CpuTracking)
                {
                    Addi(2, 17, 1, c.V0, Before);
                }
                c.S1 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    Move(17, 2, c.S1);
                }
                Before = c.V0;
                c.V0 = c.V0 << 16;
                if (Pgxp.CpuTracking)
                {
                    Sll(2, 2, 16, c.V0, Before);
                }
                Before = c.V0;
                c.V0 = (uint)((int)(c.V0) >> 16);
                if (Pgxp.CpuTracking)
                {
                    Sra(2, 2, 16, c.V0, Before);
                }
                Before = c.V0;
                c.V0 = (int)(c.V0) < 14 ? 1U : 0U;
                if (Pgxp.CpuTracking)
                {
                    Slti(2, 2, 14, c.V0, Before);
                }
                if (c.V0 == 0)
                {
                    break;
                }
                c.V0 = 1;
                if (Pgxp.CpuTracking)
                {
                    Const(2, c.V0);
                }
            }
            c.V0 = 1;
            if (Pgxp.CpuTracking)
            {
                Const(2, c.V0);
            }
            // Only when the word at S0+120 equals V0, which is 1, are the two tail sprites drawn.
            // Any other value goes straight to the register reload.
            c.A0 = mem.ReadU32(c.S0 + 120);
            if (Pgxp.CpuTracking)
            {
                Lw(4, c.S0 + 120, c.A0);
            }
            if (c.A0 != c.V0)
            {
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    Lui(3, c.V1);
                }
            }
            else
            {
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking)
                {
                    Lui(3, c.V1);
                }
                // The byte at S0+6 feeds the attribute bits and, in each layout, the x offset.
                c.V0 = mem.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking)
                {
                    Invalidate(2);
                }
                // This global flag byte, at 0x80060000 − 28093, chooses between the two tail
                // layouts.
                c.V1 = mem.ReadU8(c.V1 - 28093);
                if (Pgxp.CpuTracking)
                {
                    Invalidate(3);
                }
                // S1 now holds the x offset of the first tail sprite. It stays 0 unless a branch
                // below changes it.
                c.S1 = 0;
                if (Pgxp.CpuTracking)
                {
                    Move(17, 0, c.S1);
                }
                // The halfwords at SP+40 and SP+42 are record offsets 24 and 26, the mx and my
                // fields. They are cleared before either tail sprite is sorted.
                mem.WriteU16(c.SP + 42, (ushort)(0));
                if (Pgxp.CpuTracking)
                {
                    Sh(0, c.SP + 42, 0);
                }
                mem.WriteU16(c.SP + 40, (ushort)(0));
                if (Pgxp.CpuTracking)
                {
                    Sh(0, c.SP + 40, 0);
                }
                Before = c.V0;
                // The attribute is the byte at S0+6 shifted up to bit 23, ORed with 64. A byte of
                // 1 gives 0x800040.
                c.V0 = c.V0 << 23;
                if (Pgxp.CpuTracking)
                {
                    Sll(2, 2, 23, c.V0, Before);
                }
                Before = c.V0;
                c.V0 = c.V0 | 0x40;
                if (Pgxp.CpuTracking)
                {
                    Ori(2, 2, 0x40, c.V0, Before);
                }
                // A nonzero flag gives a 16x16 sprite at base y − 57 plus a 32x96 sprite at base y
                // − 56. A zero flag gives a 16x16 sprite at base y − 56 plus a 40x88 sprite at
                // base y − 48.
                if (c.V1 != 0)
                {
                    mem.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        Sw(2, c.SP + 16, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S0 + 6);
                    if (Pgxp.CpuTracking)
                    {
                        Invalidate(2);
                    }
                    // The x offset of the first sprite is 6 when the byte at S0+6 is nonzero and
                    // 11 when it is zero. On the zero path, the later of its two assignments is
                    // the one kept.
                    if (c.V0 != 0)
                    {
                        c.S1 = 6;
                        if (Pgxp.CpuTracking)
                        {
                            Const(17, c.S1);
                        }
                    }
                    else
                    {
                        c.S1 = 6;
                        if (Pgxp.CpuTracking)
                        {
                            Const(17, c.S1);
                        }
                        c.S1 = 11;
                        if (Pgxp.CpuTracking)
                        {
                            Const(17, c.S1);
                        }
                    }
                    // The first tail sprite uses CLUT position 992,5.
                    c.V0 = 992;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 32, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 32, c.V0);
                    }
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 34, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 34, c.V0);
                    }
                    // u is 128 when the byte at S0+2 is below 31 (unsigned) and 96 from 31 upward;
                    // v is then set to 208.
                    c.V0 = mem.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking)
                    {
                        Invalidate(2);
                    }
                    Before = c.V0;
                    c.V0 = c.V0 < 31 ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        Sltiu(2, 2, 31, c.V0, Before);
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = 128;
                        if (Pgxp.CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                    }
                    else
                    {
                        // Both values are assigned on this path, and the later 96 is the one kept.
                        c.V0 = 128;
                        if (Pgxp.CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                        c.V0 = 96;
                        if (Pgxp.CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                    }
                    mem.WriteU8(c.SP + 30, (byte)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        InvalidateMem(c.SP + 30, c.V0);
                    }
                    c.V0 = 208;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31, (byte)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        InvalidateMem(c.SP + 31, c.V0);
                    }
                    Before = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(4, 29, 16, c.A0, Before);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        Move(5, 19, c.A1);
                    }
                    c.A2 = 13;
                    if (Pgxp.CpuTracking)
                    {
                        Const(6, c.A2);
                    }
                    c.V0 = mem.ReadU16(c.SP + 64);
                    if (Pgxp.CpuTracking)
                    {
                        Lh(2, c.SP + 64, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 68);
                    if (Pgxp.CpuTracking)
                    {
                        Lh(3, c.SP + 68, c.V1);
                    }
                    // S0 holds 16 from here on, used as the width, height and later u. The record
                    // pointer it held is not read again on this path.
                    c.S0 = 16;
                    if (Pgxp.CpuTracking)
                    {
                        Const(16, c.S0);
                    }
                    mem.WriteU16(c.SP + 24, (ushort)(c.S0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(16, c.SP + 24, c.S0);
                    }
                    mem.WriteU16(c.SP + 26, (ushort)(c.S0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(16, c.SP + 26, c.S0);
                    }
                    // First sprite: x = base x + S1 and y = base y − 57, size 16x16. With a base
                    // of 100,200 and a nonzero byte at S0+6, this gives 106,143.
                    Before = c.V0;
                    After = c.S1;
                    c.V0 = Before + After;
                    if (Pgxp.CpuTracking)
                    {
                        Add(2, 2, 17, c.V0, Before, After);
                    }
                    Before = c.V1;
                    c.V1 = c.V1 - 57;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(3, 3, -57, c.V1, Before);
                    }
                    mem.WriteU16(c.SP + 20, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 20, c.V0);
                    }
                    mem.WriteU16(c.SP + 22, (ushort)(c.V1));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(3, c.SP + 22, c.V1);
                    }
                    c.RA = 0x80107654;
                    if (Pgxp.CpuTracking)
                    {
                        Const(31, c.RA);
                    }
                    // A0–A2 are loaded again below before the second sort call.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    Before = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(4, 29, 16, c.A0, Before);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        Move(5, 19, c.A1);
                    }
                    c.A2 = 13;
                    if (Pgxp.CpuTracking)
                    {
                        Const(6, c.A2);
                    }
                    // For the second sprite, A3 keeps the base x until the shared store after the
                    // branch. This sprite uses CLUT 992,1, size 32x96, u 16 taken from S0, v 0,
                    // and y = base y − 56.
                    c.A3 = mem.ReadU16(c.SP + 64);
                    if (Pgxp.CpuTracking)
                    {
                        Lh(7, c.SP + 64, c.A3);
                    }
                    c.V1 = mem.ReadU16(c.SP + 68);
                    if (Pgxp.CpuTracking)
                    {
                        Lh(3, c.SP + 68, c.V1);
                    }
                    c.V0 = 992;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 32, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 32, c.V0);
                    }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 34, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 34, c.V0);
                    }
                    c.V0 = 32;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 24, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 24, c.V0);
                    }
                    // V0 is loaded with 96 before the u and v stores so that the height store
                    // below can use it.
                    c.V0 = 96;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 30, (byte)(c.S0));
                    if (Pgxp.CpuTracking)
                    {
                        InvalidateMem(c.SP + 30, c.S0);
                    }
                    mem.WriteU8(c.SP + 31, (byte)(0));
                    if (Pgxp.CpuTracking)
                    {
                        InvalidateMem(c.SP + 31, 0);
                    }
                    mem.WriteU16(c.SP + 26, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 26, c.V0);
                    }
                    Before = c.V1;
                    c.V1 = c.V1 - 56;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(3, 3, -56, c.V1, Before);
                    }
                }
                else
                {
                    // The byte at S0+6 is compared with A0, which is 1 on this path because the
                    // word at S0+120 matched 1.
                    mem.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        Sw(2, c.SP + 16, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S0 + 6);
                    if (Pgxp.CpuTracking)
                    {
                        Invalidate(2);
                    }
                    if (c.V0 != c.A0)
                    {
                        c.V0 = 992;
                        if (Pgxp.CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 992;
                        if (Pgxp.CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                        // When that byte is 1, S1 becomes 24 and the word at SP+64 is lowered by 8
                        // in place. Both sprites then use base x − 8, so the first one lands at
                        // base x + 16. The subtraction covers the whole word, so a base x below 8
                        // borrows from the halfword at SP+66.
                        c.V0 = mem.ReadU32(c.SP + 64);
                        if (Pgxp.CpuTracking)
                        {
                            Lw(2, c.SP + 64, c.V0);
                        }
                        c.S1 = 24;
                        if (Pgxp.CpuTracking)
                        {
                            Const(17, c.S1);
                        }
                        Before = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking)
                        {
                            Addi(2, 2, -8, c.V0, Before);
                        }
                        mem.WriteU32(c.SP + 64, c.V0);
                        if (Pgxp.CpuTracking)
                        {
                            Sw(2, c.SP + 64, c.V0);
                        }
                        c.V0 = 992;
                        if (Pgxp.CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                    }
                    // The first sprite of this layout uses CLUT 992,5 and the same u and v rule as
                    // the other layout.
                    mem.WriteU16(c.SP + 32, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 32, c.V0);
                    }
                    c.V0 = 5;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 34, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 34, c.V0);
                    }
                    c.V0 = mem.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking)
                    {
                        Invalidate(2);
                    }
                    Before = c.V0;
                    c.V0 = c.V0 < 31 ? 1U : 0U;
                    if (Pgxp.CpuTracking)
                    {
                        Sltiu(2, 2, 31, c.V0, Before);
                    }
                    if (c.V0 != 0)
                    {
                        c.V0 = 128;
                        if (Pgxp.CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 128;
                        if (Pgxp.CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                        c.V0 = 96;
                        if (Pgxp.CpuTracking)
                        {
                            Const(2, c.V0);
                        }
                    }
                    mem.WriteU8(c.SP + 30, (byte)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        InvalidateMem(c.SP + 30, c.V0);
                    }
                    c.V0 = 208;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31, (byte)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        InvalidateMem(c.SP + 31, c.V0);
                    }
                    Before = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(4, 29, 16, c.A0, Before);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        Move(5, 19, c.A1);
                    }
                    c.A2 = 13;
                    if (Pgxp.CpuTracking)
                    {
                        Const(6, c.A2);
                    }
                    c.V0 = mem.ReadU16(c.SP + 64);
                    if (Pgxp.CpuTracking)
                    {
                        Lh(2, c.SP + 64, c.V0);
                    }
                    c.V1 = mem.ReadU16(c.SP + 68);
                    if (Pgxp.CpuTracking)
                    {
                        Lh(3, c.SP + 68, c.V1);
                    }
                    c.S0 = 16;
                    if (Pgxp.CpuTracking)
                    {
                        Const(16, c.S0);
                    }
                    mem.WriteU16(c.SP + 24, (ushort)(c.S0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(16, c.SP + 24, c.S0);
                    }
                    mem.WriteU16(c.SP + 26, (ushort)(c.S0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(16, c.SP + 26, c.S0);
                    }
                    // First sprite: x = base x + S1, where S1 is 0, or 24 after the shift above; y
                    // = base y − 56; size 16x16.
                    Before = c.V0;
                    After = c.S1;
                    c.V0 = Before + After;
                    if (Pgxp.CpuTracking)
                    {
                        Add(2, 2, 17, c.V0, Before, After);
                    }
                    Before = c.V1;
                    c.V1 = c.V1 - 56;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(3, 3, -56, c.V1, Before);
                    }
                    mem.WriteU16(c.SP + 20, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 20, c.V0);
                    }
                    mem.WriteU16(c.SP + 22, (ushort)(c.V1));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(3, c.SP + 22, c.V1);
                    }
                    c.RA = 0x80107590;
                    if (Pgxp.CpuTracking)
                    {
                        Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    Before = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(4, 29, 16, c.A0, Before);
                    }
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                    {
                        Move(5, 19, c.A1);
                    }
                    c.A2 = 13;
                    if (Pgxp.CpuTracking)
                    {
                        Const(6, c.A2);
                    }
                    // Second sprite: x is the base x held in A3, CLUT 992,1, v 8, u 16 taken from
                    // S0, size 40x88, and y = base y − 48.
                    c.A3 = mem.ReadU16(c.SP + 64);
                    if (Pgxp.CpuTracking)
                    {
                        Lh(7, c.SP + 64, c.A3);
                    }
                    c.V1 = mem.ReadU16(c.SP + 68);
                    if (Pgxp.CpuTracking)
                    {
                        Lh(3, c.SP + 68, c.V1);
                    }
                    c.V0 = 992;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 32, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 32, c.V0);
                    }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 34, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 34, c.V0);
                    }
                    c.V0 = 8;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 31, (byte)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        InvalidateMem(c.SP + 31, c.V0);
                    }
                    c.V0 = 40;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU16(c.SP + 24, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 24, c.V0);
                    }
                    c.V0 = 88;
                    if (Pgxp.CpuTracking)
                    {
                        Const(2, c.V0);
                    }
                    mem.WriteU8(c.SP + 30, (byte)(c.S0));
                    if (Pgxp.CpuTracking)
                    {
                        InvalidateMem(c.SP + 30, c.S0);
                    }
                    mem.WriteU16(c.SP + 26, (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        Sh(2, c.SP + 26, c.V0);
                    }
                    Before = c.V1;
                    c.V1 = c.V1 - 48;
                    if (Pgxp.CpuTracking)
                    {
                        Addi(3, 3, -48, c.V1, Before);
                    }
                }
                // Both layouts meet here. x comes from A3 and y from V1, and the second sprite is
                // sorted with the A0–A2 loaded inside the branch.
                mem.WriteU16(c.SP + 20, (ushort)(c.A3));
                if (Pgxp.CpuTracking)
                {
                    Sh(7, c.SP + 20, c.A3);
                }
                mem.WriteU16(c.SP + 22, (ushort)(c.V1));
                if (Pgxp.CpuTracking)
                {
                    Sh(3, c.SP + 22, c.V1);
                }
                c.RA = 0x801076A0;
                if (Pgxp.CpuTracking)
                {
                    Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            // Both paths after the loop end here. RA and S0–S3 come back from SP+72..88, which
            // also replaces the 16 left in S0, and SP rises by 96 to release the frame.
            c.RA = mem.ReadU32(c.SP + 88);
            if (Pgxp.CpuTracking)
            {
                Lw(31, c.SP + 88, c.RA);
            }
            c.S3 = mem.ReadU32(c.SP + 84);
            if (Pgxp.CpuTracking)
            {
                Lw(19, c.SP + 84, c.S3);
            }
            c.S2 = mem.ReadU32(c.SP + 80);
            if (Pgxp.CpuTracking)
            {
                Lw(18, c.SP + 80, c.S2);
            }
            c.S1 = mem.ReadU32(c.SP + 76);
            if (Pgxp.CpuTracking)
            {
                Lw(17, c.SP + 76, c.S1);
            }
            c.S0 = mem.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking)
            {
                Lw(16, c.SP + 72, c.S0);
            }
            Before = c.SP;
            c.SP = c.SP + 96;
            if (Pgxp.CpuTracking)
            {
                Addi(29, 29, 96, c.SP, Before);
            }
            return;
        }
    }
}
