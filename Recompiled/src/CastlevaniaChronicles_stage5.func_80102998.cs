/*
 * Draws strips of 8x8 sprites for a table of 10-byte records whose address arrives in A2, stopping
 * at a record whose first halfword is 255. For each record it scales two halfword coordinates by
 * 2048 and adds words read from A1+88 and A1+92. It passes the results to func_80028638 along with
 * two stack slots, reads those slots back, and skips the record unless both values fall in
 * -16..256. A visible record picks texture coordinates from a global counter divided by 4 and
 * reduced mod 7 or mod 3. It then calls GsSortFastSprite once per tile with a single stack sprite
 * record, the caller's A0 and the constant 18, moving the sprite 8 pixels down or across after
 * each tile. Registers S0–S4 and RA are saved in an 88-byte frame and restored before return, and
 * each step is repeated to PgxpCpu with MIPS register numbers while Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Arguments use the MIPS registers: A0 is passed unchanged to every GsSortFastSprite call,
        /// A1 points to a structure whose words at +88 and +92 offset the scaled coordinates, and
        /// A2 points to the first 10-byte record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102998(CpuContext c, IMemory m) {
            // The cast requires the memory object to be a PSMemory; any other IMemory
            // implementation throws InvalidCastException here.
            PSMemory e = (PSMemory)m;
            {
                // The 88-byte frame holds the sprite record at +16..+38, the two coordinates read
                // back from func_80028638 at +56 and +60, and the saved S0, S1, S2, S3, S4 and RA
                // at +64..+84.
                uint original_sp = c.SP;
                c.SP -= 88U;
                // PgxpCpu calls name registers by MIPS number (29 is SP, 2 is V0, 3 is V1, 4 to 7
                // are A0 to A3, 16 to 20 are S0 to S4, 31 is RA) and only run while
                // Pgxp.CpuTracking is on.
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, -88, c.SP, original_sp);
                }
            }
            // Each callee-saved register is stored before an argument overwrites it, so the
            // epilogue can hand the caller its old value back; S4 keeps A0 for every
            // GsSortFastSprite call.
            e.WriteU32(c.SP + 80U, c.S4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(20, c.SP + 80U, c.S4);
            }
            c.S4 = c.A0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(20, 4, c.S4);
            }
            e.WriteU32(c.SP + 76U, c.S3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(19, c.SP + 76U, c.S3);
            }
            // S3 keeps the A1 structure pointer; its words at +88 and +92 are read again for every
            // record, not cached.
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(19, 5, c.S3);
            }
            e.WriteU32(c.SP + 72U, c.S2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(18, c.SP + 72U, c.S2);
            }
            // S2 walks the record table and is moved forward 10 bytes per record; the halfword at
            // S2 is the record type, with 255 ending the table.
            c.S2 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18, 6, c.S2);
            }
            // Sprite fields that stay the same for every tile are written once: halfword 26 at
            // +28, 48 at +32 and 486 at +34, which in the GsSPRITE layout GsSortFastSprite reads
            // are tpage, cx and cy.
            c.V0 = 26U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.SP + 28U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 28U, c.V0);
            }
            c.V0 = 48U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.SP + 32U, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.SP + 32U, c.V0);
            }
            // 2147876864 is 0x80060000, built as an upper-half load; the halfword 27876 bytes
            // below it is read zero-extended, which is enough because only a test against zero
            // follows.
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = e.ReadU16(c.V0 - 27876U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.V0 - 27876U, c.V1);
            }
            // 486 is loaded ahead of the branch because both arms store it as the halfword at +34
            // before setting the colour bytes.
            c.V0 = 486U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // RA has to be in its slot before the first call inside the loop replaces it with the
            // return address of that call.
            e.WriteU32(c.SP + 84U, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 84U, c.RA);
            }
            e.WriteU32(c.SP + 68U, c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(17, c.SP + 68U, c.S1);
            }
            e.WriteU32(c.SP + 64U, c.S0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, c.SP + 64U, c.S0);
            }
            // The first word of the sprite record (the GsSPRITE attribute) is set to 0 and no
            // later step writes it.
            e.WriteU32(c.SP + 16U, 0U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.SP + 16U, 0U);
            }
            // With the global halfword at zero, the r, g and b bytes at +36..+38 all become 128.
            // Otherwise they become 151, 103 and 64. In both cases the third byte is written after
            // the branch from whatever V0 then holds.
            if (c.V1 == 0U) {
                e.WriteU16(c.SP + 34U, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                }
                c.V0 = 128U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 36U, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 36U, c.V0);
                }
                e.WriteU8(c.SP + 37U, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 37U, c.V0);
                }
            } else {
                e.WriteU16(c.SP + 34U, (ushort)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                }
                c.V0 = 151U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 36U, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 36U, c.V0);
                }
                c.V0 = 103U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU8(c.SP + 37U, (byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 37U, c.V0);
                }
                c.V0 = 64U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
            }
            // This shared store writes 128 on the zero path and 64 on the other path.
            e.WriteU8(c.SP + 38U, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.SP + 38U, c.V0);
            }
            // The first record's type is sign-extended and compared with 255, so a table that
            // starts with its terminator draws nothing and goes straight to the epilogue.
            c.V1 = (uint)(short)(e.ReadU16(c.S2));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S2, c.V1);
            }
            c.V0 = 255U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 == c.V0) {
                {
                    uint original_s2 = c.S2;
                    // S1 is set to S2+8 on this empty path too, but nothing here reads it before
                    // the epilogue restores S1.
                    c.S1 = c.S2 + 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 18, 8, c.S1, original_s2);
                    }
                }
            } else {
                {
                    uint original_s2 = c.S2;
                    // S1 always points 8 bytes into the current record, at its tile count, so
                    // S1-6, S1-4 and S1-2 address the record's halfwords at +2, +4 and +6.
                    c.S1 = c.S2 + 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 18, 8, c.S1, original_s2);
                    }
                }
                // One pass per record; Interrupts.Poll runs at the top of every pass, before any
                // field is read.
                while (true) {
                    Interrupts.Poll(c, m);
                    {
                        uint original_sp = c.SP;
                        // A2 and A3 give func_80028638 the addresses of the stack words +56 and
                        // +60, which are read back after it returns as the coordinates to
                        // range-check.
                        c.A2 = c.SP + 56U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(6, 29, 56, c.A2, original_sp);
                        }
                    }
                    {
                        uint original_sp = c.SP;
                        c.A3 = c.SP + 60U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(7, 29, 60, c.A3, original_sp);
                        }
                    }
                    // The record halfwords at +4 and +6 are sign-extended, shifted left by 11
                    // (times 2048) and added to the words at A1+88 and A1+92. Example: +4 holding
                    // 3 and A1+88 holding 100 give A0 = 6144 + 100 = 6244.
                    c.A0 = (uint)(short)(e.ReadU16(c.S1 - 4U));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(4, c.S1 - 4U, c.A0);
                    }
                    c.V0 = e.ReadU32(c.S3 + 88U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S3 + 88U, c.V0);
                    }
                    c.A1 = (uint)(short)(e.ReadU16(c.S1 - 2U));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(5, c.S1 - 2U, c.A1);
                    }
                    {
                        uint original_v0 = c.A0;
                        // The shift is done on the 32-bit register, so a negative halfword stays
                        // negative: -1 becomes -2048.
                        c.A0 = c.A0 << 11;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(4, 4, 11, c.A0, original_v0);
                        }
                    }
                    {
                        uint rs = c.V0;
                        uint rt = c.A0;
                        c.A0 = rs + rt;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(4, 2, 4, c.A0, rs, rt);
                        }
                    }
                    // The second structure word is loaded only after the first sum is formed,
                    // because V0 is reused for both.
                    c.V0 = e.ReadU32(c.S3 + 92U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2, c.S3 + 92U, c.V0);
                    }
                    {
                        uint original_v0 = c.A1;
                        c.A1 = c.A1 << 11;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Sll(5, 5, 11, c.A1, original_v0);
                        }
                    }
                    {
                        uint rs = c.V0;
                        uint rt = c.A1;
                        c.A1 = rs + rt;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Add(5, 2, 5, c.A1, rs, rt);
                        }
                    }
                    // RA is set to the address just past the call site, the value a MIPS jal would
                    // leave, before control goes to func_80028638.
                    c.RA = 0x80102A4CU;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // The word at +56 is compared as signed. A record is drawn only when it is in
                    // -16..256 and the word at +60 is in the same range; every other case falls
                    // through to the advance at the end of the pass.
                    c.V1 = e.ReadU32(c.SP + 56U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.SP + 56U, c.V1);
                    }
                    {
                        uint rs = c.V1;
                        c.V0 = ((int)(rs) < -16) ? 1U : 0U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Slti(2, 3, -16, c.V0, rs);
                        }
                    }
                    // A value below -16 ends this record: the compare against 257 is computed, but
                    // nothing branches on it before the pass moves on.
                    if (c.V0 != 0) {
                        {
                            uint rs = c.V1;
                            c.V0 = ((int)(rs) < 257) ? 1U : 0U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 3, 257, c.V0, rs);
                            }
                        }
                    } else {
                        {
                            uint rs = c.V1;
                            c.V0 = ((int)(rs) < 257) ? 1U : 0U;
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Slti(2, 3, 257, c.V0, rs);
                            }
                        }
                        // Here -16 <= x <= 256, so the y word at +60 is loaded and checked the
                        // same way.
                        if (c.V0 != 0) {
                            c.V1 = e.ReadU32(c.SP + 60U);
                            if (Pgxp.CpuTracking) {
                                PgxpCpu.Lw(3, c.SP + 60U, c.V1);
                            }
                            {
                                uint rs = c.V1;
                                c.V0 = ((int)(rs) < -16) ? 1U : 0U;
                                if (Pgxp.CpuTracking) {
                                    PgxpCpu.Slti(2, 3, -16, c.V0, rs);
                                }
                            }
                            // A y below -16 skips the record exactly as for x.
                            if (c.V0 != 0) {
                                {
                                    uint rs = c.V1;
                                    c.V0 = ((int)(rs) < 257) ? 1U : 0U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Slti(2, 3, 257, c.V0, rs);
                                    }
                                }
                            } else {
                                {
                                    uint rs = c.V1;
                                    c.V0 = ((int)(rs) < 257) ? 1U : 0U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Slti(2, 3, 257, c.V0, rs);
                                    }
                                }
                                // A y above 256 only reloads the base into V0, and no sprite is
                                // sorted.
                                if (c.V0 == 0) {
                                    c.V0 = 2147876864U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                } else {
                                    // Both coordinates are on screen. The signed global word 27912
                                    // bytes below the base is read as a counter, and a negative
                                    // value gets 3 added so the arithmetic shift by 2 rounds
                                    // toward zero. Example: -5 becomes -2 and shifts to -1, which
                                    // is -5/4 truncated, where -5 >> 2 alone would give -2.
                                    c.V0 = 2147876864U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    c.A0 = e.ReadU32(c.V0 - 27912U);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lw(4, c.V0 - 27912U, c.A0);
                                    }
                                    if ((int)(c.A0) >= 0) {
                                        c.V1 = c.A0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(3, 4, c.V1);
                                        }
                                    } else {
                                        c.V1 = c.A0;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(3, 4, c.V1);
                                        }
                                        {
                                            uint cpu_original_rs = c.A0;
                                            c.V1 = c.A0 + 3U;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(3, 4, 3, c.V1, cpu_original_rs);
                                            }
                                        }
                                    }
                                    // 0x92492493 is the reciprocal multiplier for division by 7.
                                    // The steps through 392 compute q = A2 / 7, truncated, and
                                    // leave A1 = A2 - 7q. Example: for A2 = 10, HI is -5, (-5 +
                                    // 10) >> 2 = 1 = q, 7q = 7 and A1 = 3.
                                    c.V0 = 2454257664U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    {
                                        uint old = c.V0;
                                        c.V0 = c.V0 | 9363U;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Ori(2, 2, 9363, c.V0, old);
                                        }
                                    }
                                    {
                                        uint rs = c.V1;
                                        // A2 is the counter divided by 4 and is the dividend for
                                        // both the mod-7 and mod-3 results.
                                        c.A2 = (uint)((int)rs >> 2);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(6, 3, 2, c.A2, rs);
                                        }
                                    }
                                    {
                                        uint origRS = c.A2;
                                        uint origRT = c.V0;
                                        // The signed 64-bit product is split into LO and HI as
                                        // MIPS mult does, and only HI, the upper 32 bits, is used
                                        // afterwards.
                                        long multTemp = (long)(int)origRS * (long)(int)origRT;
                                        c.LO = (uint)multTemp;
                                        c.HI = (uint)(multTemp >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(6, 2, c.HI, c.LO, origRS, origRT, true);
                                        }
                                    }
                                    {
                                        uint rs = c.V1;
                                        // A3 is -1 when V1 is negative and 0 otherwise;
                                        // subtracting it adds 1 to a negative quotient so both
                                        // divisions round toward zero.
                                        c.A3 = (uint)((int)rs >> 31);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(7, 3, 31, c.A3, rs);
                                        }
                                    }
                                    c.T0 = c.HI;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                                    }
                                    {
                                        uint rs = c.T0;
                                        uint rt = c.A2;
                                        c.V0 = rs + rt;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(2, 8, 6, c.V0, rs, rt);
                                        }
                                    }
                                    {
                                        uint rd = c.V0;
                                        c.V0 = (uint)((int)rd >> 2);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sra(2, 2, 2, c.V0, rd);
                                        }
                                    }
                                    {
                                        uint rs = c.V0;
                                        uint rt = c.A3;
                                        c.A1 = rs - rt;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sub(5, 2, 7, c.A1, rs, rt);
                                        }
                                    }
                                    {
                                        uint rt = c.A1;
                                        // (q << 3) - q is 7q, so the next subtraction leaves the
                                        // remainder of A2 mod 7 in A1, in 0..6 for a non-negative
                                        // counter.
                                        c.V0 = rt << 3;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 5, 3, c.V0, rt);
                                        }
                                    }
                                    {
                                        uint rs = c.V0;
                                        uint rt = c.A1;
                                        c.V0 = rs - rt;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sub(2, 2, 5, c.V0, rs, rt);
                                        }
                                    }
                                    {
                                        uint rs = c.A2;
                                        uint rt = c.V0;
                                        c.A1 = rs - rt;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sub(5, 6, 2, c.A1, rs, rt);
                                        }
                                    }
                                    // 0x55555556 is the reciprocal multiplier for division by 3.
                                    // HI gives A2 / 3 after the sign correction at 457, and A0 =
                                    // A2 - 3q follows. Example: for A2 = 10, HI is 3, 3q = 9 and
                                    // A0 = 1. HI is read only after the sprite fields are filled
                                    // in.
                                    c.V0 = 1431633920U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    {
                                        uint old = c.V0;
                                        c.V0 = c.V0 | 21846U;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Ori(2, 2, 21846, c.V0, old);
                                        }
                                    }
                                    {
                                        uint origRS = c.A2;
                                        uint origRT = c.V0;
                                        long multTemp = (long)(int)origRS * (long)(int)origRT;
                                        c.LO = (uint)multTemp;
                                        c.HI = (uint)(multTemp >> 32);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Mult(6, 2, c.HI, c.LO, origRS, origRT, true);
                                        }
                                    }
                                    // The two screen coordinates are reloaded as halfwords and
                                    // stored as the sprite position, x at +20 and y at +22. Width
                                    // and height at +24 and +26 are both set to 8 just before.
                                    c.V1 = e.ReadU16(c.SP + 56U);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(3, c.SP + 56U, c.V1);
                                    }
                                    c.A0 = e.ReadU16(c.SP + 60U);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(4, c.SP + 60U, c.A0);
                                    }
                                    c.V0 = 8U;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    e.WriteU16(c.SP + 24U, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                                    }
                                    e.WriteU16(c.SP + 26U, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                                    }
                                    e.WriteU16(c.SP + 20U, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                                    }
                                    e.WriteU16(c.SP + 22U, (ushort)c.A0);
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Sh(4, c.SP + 22U, c.A0);
                                    }
                                    // Record halfword +2 chooses the order of cells: zero keeps
                                    // the remainders, and any other value mirrors them to 7 - A1
                                    // and 2 - A0. Example: remainders 3 and 1 become 4 and 1.
                                    c.V1 = (uint)(short)(e.ReadU16(c.S1 - 6U));
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(3, c.S1 - 6U, c.V1);
                                    }
                                    c.T0 = c.HI;
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Mfhi(8, c.T0, c.HI);
                                    }
                                    {
                                        uint rs = c.T0;
                                        uint rt = c.A3;
                                        c.A0 = rs - rt;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sub(4, 8, 7, c.A0, rs, rt);
                                        }
                                    }
                                    {
                                        uint rt = c.A0;
                                        // (A0 << 1) + A0 is 3q, so A2 - V0 below is the remainder
                                        // mod 3, in 0..2 for a non-negative counter, and still in
                                        // 0..2 after mirroring.
                                        c.V0 = rt << 1;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Sll(2, 4, 1, c.V0, rt);
                                        }
                                    }
                                    {
                                        uint rs = c.V0;
                                        uint rt = c.A0;
                                        c.V0 = rs + rt;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Add(2, 2, 4, c.V0, rs, rt);
                                        }
                                    }
                                    if (c.V1 == 0) {
                                        {
                                            uint rs = c.A2;
                                            uint rt = c.V0;
                                            c.A0 = rs - rt;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sub(4, 6, 2, c.A0, rs, rt);
                                            }
                                        }
                                    } else {
                                        {
                                            uint rs = c.A2;
                                            uint rt = c.V0;
                                            c.A0 = rs - rt;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sub(4, 6, 2, c.A0, rs, rt);
                                            }
                                        }
                                        // The mod-7 remainder is mirrored here and the mod-3
                                        // remainder just below.
                                        c.V0 = 7U;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        {
                                            uint rs = c.V0;
                                            uint rt = c.A1;
                                            c.A1 = rs - rt;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sub(5, 2, 5, c.A1, rs, rt);
                                            }
                                        }
                                        c.V0 = 2U;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        {
                                            uint rs = c.V0;
                                            uint rt = c.A0;
                                            c.A0 = rs - rt;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sub(4, 2, 4, c.A0, rs, rt);
                                            }
                                        }
                                    }
                                    // The type is read again at S2. Type 0 sets u = A1*8 - 80, cut
                                    // to a byte, and v = 40. Type 1 sets u = 176 and v = A0*8 +
                                    // 48. Any other type writes neither byte, so +30 and +31 keep
                                    // their previous contents. Example: type 0 with A1 = 3 gives
                                    // 24 - 80 = -56, stored as byte 200.
                                    c.V1 = (uint)(short)(e.ReadU16(c.S2));
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(3, c.S2, c.V1);
                                    }
                                    if (c.V1 == 0) {
                                        {
                                            uint rt = c.A1;
                                            c.V0 = rt << 3;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sll(2, 5, 3, c.V0, rt);
                                            }
                                        }
                                        {
                                            uint old = c.V0;
                                            c.V0 = c.V0 - 80U;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(2, 2, -80, c.V0, old);
                                            }
                                        }
                                        e.WriteU8(c.SP + 30U, (byte)c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                                        }
                                        c.V0 = 40U;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        e.WriteU8(c.SP + 31U, (byte)c.V0);
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                                        }
                                    } else {
                                        {
                                            uint rt = c.A1;
                                            c.V0 = rt << 3;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Sll(2, 5, 3, c.V0, rt);
                                            }
                                        }
                                        c.V0 = 1U;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        if (c.V1 == c.V0) {
                                            // For type 1, u is fixed at 176 and v steps through
                                            // the mod-3 cells: A0 values 0, 1 and 2 give v = 48,
                                            // 56 and 64.
                                            c.V0 = 176U;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                            e.WriteU8(c.SP + 30U, (byte)c.V0);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                                            }
                                            {
                                                uint rt = c.A0;
                                                c.V0 = rt << 3;
                                                if (Pgxp.CpuTracking) {
                                                    PgxpCpu.Sll(2, 4, 3, c.V0, rt);
                                                }
                                            }
                                            {
                                                uint old = c.V0;
                                                c.V0 = c.V0 + 48U;
                                                if (Pgxp.CpuTracking) {
                                                    PgxpCpu.Addi(2, 2, 48, c.V0, old);
                                                }
                                            }
                                            e.WriteU8(c.SP + 31U, (byte)c.V0);
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                                            }
                                        } else {
                                            // For types other than 0 and 1, only V0 is loaded, and
                                            // the u and v bytes are left as they were.
                                            c.V0 = 176U;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Const(2, c.V0);
                                            }
                                        }
                                    }
                                    // The tile count at record +8 is read sign-extended; zero or a
                                    // negative count draws nothing for this record.
                                    c.V0 = (uint)(short)(e.ReadU16(c.S1));
                                    if (Pgxp.CpuTracking) {
                                        PgxpCpu.Lh(2, c.S1, c.V0);
                                    }
                                    if ((int)(c.V0) <= 0) {
                                        c.S0 = 0U;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(16, 0, c.S0);
                                        }
                                    } else {
                                        c.S0 = 0U;
                                        if (Pgxp.CpuTracking) {
                                            PgxpCpu.Move(16, 0, c.S0);
                                        }
                                        {
                                            // A0 is set to the sprite record at SP+16 before the
                                            // first call and again at the end of every pass,
                                            // because A0 is not preserved across calls under the
                                            // MIPS calling convention.
                                            uint original_sp = c.SP;
                                            c.A0 = c.SP + 16U;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(4, 29, 16, c.A0, original_sp);
                                            }
                                        }
                                        // Inner loop, one GsSortFastSprite call per tile.
                                        // Interrupts.Poll runs first on each pass.
                                        while (true) {
                                            Interrupts.Poll(c, m);
                                            c.A1 = c.S4;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Move(5, 20, c.A1);
                                            }
                                            // The third argument is always 18, and A1 is the
                                            // caller's A0 kept in S4.
                                            c.A2 = 18U;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Const(6, c.A2);
                                            }
                                            c.RA = 0x80102B80U;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Const(31, c.RA);
                                            }
                                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                                            // Type 0 moves y at +22 down 8 pixels after each tile,
                                            // and any other type moves x at +20. The halfword is
                                            // read zero-extended and stored truncated, so it wraps
                                            // at 65536. Example: a count of 3 starting at y = 100
                                            // draws at 100, 108 and 116.
                                            c.V0 = (uint)(short)(e.ReadU16(c.S2));
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lh(2, c.S2, c.V0);
                                            }
                                            if (c.V0 == 0) {
                                                c.V0 = e.ReadU16(c.SP + 22U);
                                                if (Pgxp.CpuTracking) {
                                                    PgxpCpu.Lh(2, c.SP + 22U, c.V0);
                                                }
                                                {
                                                    uint old = c.V0;
                                                    c.V0 = c.V0 + 8U;
                                                    if (Pgxp.CpuTracking) {
                                                        PgxpCpu.Addi(2, 2, 8, c.V0, old);
                                                    }
                                                }
                                                e.WriteU16(c.SP + 22U, (ushort)c.V0);
                                                if (Pgxp.CpuTracking) {
                                                    PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                                                }
                                            } else {
                                                c.V0 = e.ReadU16(c.SP + 20U);
                                                if (Pgxp.CpuTracking) {
                                                    PgxpCpu.Lh(2, c.SP + 20U, c.V0);
                                                }
                                                {
                                                    uint old = c.V0;
                                                    c.V0 = c.V0 + 8U;
                                                    if (Pgxp.CpuTracking) {
                                                        PgxpCpu.Addi(2, 2, 8, c.V0, old);
                                                    }
                                                }
                                                e.WriteU16(c.SP + 20U, (ushort)c.V0);
                                                if (Pgxp.CpuTracking) {
                                                    PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                                                }
                                            }
                                            // The count is read again from the record each pass,
                                            // and the loop stops once S0, compared as signed, is
                                            // no longer below it.
                                            c.V0 = (uint)(short)(e.ReadU16(c.S1));
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Lh(2, c.S1, c.V0);
                                            }
                                            {
                                                uint old = c.S0;
                                                c.S0 = c.S0 + 1U;
                                                if (Pgxp.CpuTracking) {
                                                    PgxpCpu.Addi(16, 16, 1, c.S0, old);
                                                }
                                            }
                                            {
                                                uint rs = c.S0;
                                                uint rt = c.V0;
                                                c.V0 = ((int)(rs) < (int)(rt)) ? 1U : 0U;
                                                if (Pgxp.CpuTracking) {
                                                    PgxpCpu.Slt(2, 16, 2, c.V0, rs, rt);
                                                }
                                            }
                                            if (c.V0 == 0) {
                                                break;
                                            }
                                            {
                                                uint original_sp = c.SP;
                                                c.A0 = c.SP + 16U;
                                                if (Pgxp.CpuTracking) {
                                                    PgxpCpu.Addi(4, 29, 16, c.A0, original_sp);
                                                }
                                            }
                                        }
                                        {
                                            uint original_sp = c.SP;
                                            c.A0 = c.SP + 16U;
                                            if (Pgxp.CpuTracking) {
                                                PgxpCpu.Addi(4, 29, 16, c.A0, original_sp);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    {
                        // Move to the next 10-byte record and stop at a type of 255; S1 moves with
                        // S2 only when another pass follows, keeping it 8 bytes past S2.
                        uint original_s2 = c.S2;
                        c.S2 = c.S2 + 10U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(18, 18, 10, c.S2, original_s2);
                        }
                    }
                    c.V1 = (uint)(short)(e.ReadU16(c.S2));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S2, c.V1);
                    }
                    c.V0 = 255U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    if (c.V1 == c.V0) {
                        break;
                    }
                    {
                        uint original_s1 = c.S1;
                        c.S1 = c.S1 + 10U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(17, 17, 10, c.S1, original_s1);
                        }
                    }
                }
                {
                    uint original_s1 = c.S1;
                    // After the last record, S1 is moved 10 bytes once more before the epilogue
                    // restores it.
                    c.S1 = c.S1 + 10U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(17, 17, 10, c.S1, original_s1);
                    }
                }
            }
            // The epilogue reloads RA and S0–S4 from the slots the prologue filled, then frees the
            // 88-byte frame so SP matches its value on entry.
            c.RA = e.ReadU32(c.SP + 84U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, c.SP + 84U, c.RA);
            }
            c.S4 = e.ReadU32(c.SP + 80U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(20, c.SP + 80U, c.S4);
            }
            c.S3 = e.ReadU32(c.SP + 76U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(19, c.SP + 76U, c.S3);
            }
            c.S2 = e.ReadU32(c.SP + 72U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(18, c.SP + 72U, c.S2);
            }
            c.S1 = e.ReadU32(c.SP + 68U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(17, c.SP + 68U, c.S1);
            }
            c.S0 = e.ReadU32(c.SP + 64U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, c.SP + 64U, c.S0);
            }
            {
                uint original_sp = c.SP;
                c.SP = c.SP + 88U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, 88, c.SP, original_sp);
                }
            }
        }
    }
}
