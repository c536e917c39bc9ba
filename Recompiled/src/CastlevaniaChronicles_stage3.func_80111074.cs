/*
 * Draws one object's sprites by building a sprite record on the stack at SP+16 and passing it to
 * GsSortFastSprite, using the register fields of c and the memory behind m. The incoming A0 is
 * kept in S1 and handed to every draw call as A1. The incoming A1 is kept in S0 and used as a
 * record pointer: its byte at +2, halfword at +84 and words at +88 and +92 decide which sprites
 * are drawn and where. Nothing is drawn if func_80027134 returns -1 in V0; otherwise func_80028638
 * fills the halfwords at SP+56 and SP+60, which serve as the base position X and Y for every
 * sprite. A zero byte at +2 draws four sprites that spread apart as the +84 value grows, or none
 * when that value is 128 or more; a nonzero byte draws one to three sprites chosen by comparing
 * the +88 word with fixed constants or by a table lookup. When Pgxp.CpuTracking is set, register
 * and memory steps are mirrored to PgxpCpu, and S0, S1 and RA are saved in the frame on entry and
 * reloaded before the 80 bytes are released.
 */
#pragma warning disable CS0162
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// Inputs are the A0 and A1 fields of c; no result is set on purpose. On return, S0, S1, RA and
    /// SP hold their entry values again, while V0, V1, A0 to A3, T0, HI, LO and the frame bytes
    /// below the entry SP may have changed. m is passed unchanged to every callee.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80111074(CpuContext c, IMemory m) {
        // Direct reads and writes go through the PSMemory view of m, so m must really be a
        // PSMemory or the cast throws InvalidCastException before any state changes. The callees
        // still receive the IMemory m itself.
        PSMemory e = (PSMemory)m;
        // The old SP is kept because PgxpCpu.Addi takes both the new result and the source value.
        // Every later temp_N follows the same pattern: it captures an operand before its field is
        // overwritten.
        uint temp = c.SP;
        // The 80 bytes reserved here hold the sprite record at SP+16 through SP+38, the two
        // halfwords filled by func_80028638 at SP+56 and SP+60, and the saved S0, S1 and RA at
        // SP+64, SP+68 and SP+72. Every offset below depends on this size, and so does the
        // matching +80 at the end.
        c.SP = c.SP - (uint)(80);
        // PgxpCpu calls take register numbers, paired in this file as 2 and 3 with V0 and V1, 4 to
        // 7 with A0 to A3, 8 with T0, 16 and 17 with S0 and S1, 29 with SP and 31 with RA. Number
        // 0 stands for a constant zero source.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)(-80), c.SP, temp);
        }
        e.WriteU32((uint)(c.SP + 68), c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 68, c.S1);
        }
        // The incoming A0 is held in S1 because A0 is reused as the sprite record pointer for
        // every draw call. S1 is copied back into A1 before each GsSortFastSprite call.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 4, c.S1);
        }
        e.WriteU32((uint)(c.SP + 64), c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 64, c.S0);
        }
        // The incoming A1 is held in S0 so that the record fields at +2, +84, +88 and +92 stay
        // reachable across the calls. As with S1, the caller's S0 was stored first, at SP+64.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 5, c.S0);
        }
        e.WriteU32((uint)(c.SP + 72), c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 72, c.RA);
        }
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        // RA is set to a fixed constant before every call in this method; the constants are used
        // as loaded and are not computed.
        c.RA = 2148602004;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80027134(c, m);
        // V1 holds 0xFFFFFFFF, which is -1 as a signed value, as the sentinel compared with the
        // result of func_80027134.
        c.V1 = 4294967295U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        // These locals are declared once for the whole method because each branch assigns its own;
        // the long ones hold 64-bit signed products whose halves are split into LO and HI.
        uint temp_2;
        uint temp_3;
        uint temp_4;
        uint temp_5;
        uint temp_6;
        uint temp_7;
        uint temp_8;
        uint temp_9;
        uint temp_10;
        uint temp_11;
        long temp_12;
        uint temp_13;
        uint temp_14;
        uint temp_15;
        uint temp_16;
        uint temp_17;
        uint temp_18;
        uint temp_19;
        uint temp_20;
        uint temp_21;
        uint temp_22;
        uint temp_23;
        uint temp_24;
        uint temp_25;
        uint temp_26;
        long temp_27;
        uint temp_28;
        uint temp_29;
        uint temp_30;
        uint temp_31;
        uint temp_32;
        uint temp_33;
        uint temp_34;
        uint temp_35;
        uint temp_36;
        uint temp_37;
        uint temp_38;
        uint temp_39;
        uint temp_40;
        uint temp_41;
        uint temp_42;
        uint temp_43;
        long temp_44;
        uint temp_45;
        uint temp_46;
        uint temp_47;
        uint temp_48;
        uint temp_49;
        uint temp_50;
        uint temp_51;
        uint temp_52;
        uint temp_53;
        uint temp_54;
        uint temp_55;
        uint temp_56;
        uint temp_57;
        long temp_58;
        uint temp_59;
        uint temp_60;
        uint temp_61;
        uint temp_62;
        uint temp_63;
        uint temp_64;
        uint temp_65;
        uint temp_66;
        uint temp_67;
        uint temp_68;
        uint temp_69;
        uint temp_70;
        uint temp_71;
        uint temp_72;
        uint temp_73;
        uint temp_74;
        uint temp_75;
        uint temp_76;
        uint temp_77;
        uint temp_78;
        uint temp_79;
        uint temp_80;
        uint temp_81;
        uint temp_82;
        uint temp_83;
        uint temp_84;
        uint temp_85;
        uint temp_86;
        uint temp_87;
        uint temp_88;
        uint temp_89;
        uint temp_90;
        uint temp_91;
        uint temp_92;
        uint temp_93;
        uint temp_94;
        uint temp_95;
        uint temp_96;
        uint temp_97;
        uint temp_98;
        uint temp_99;
        uint temp_100;
        uint temp_101;
        uint temp_102;
        uint temp_103;
        // A -1 result skips all drawing and goes straight to the register reloads; setting A2 in
        // this branch has no later effect within this method.
        if (c.V0 == c.V1) {
            temp = c.SP;
            c.A2 = (uint)(c.SP + 56);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, (short)56, c.A2, temp);
            }
        } else {
            temp_2 = c.SP;
            // func_80028638 gets the words at record +88 and +92 in A0 and A1, and the addresses
            // SP+56 and SP+60 in A2 and A3. After it returns, the halfwords at those two addresses
            // are read as the base X and Y for every sprite position.
            c.A2 = (uint)(c.SP + 56);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, (short)56, c.A2, temp_2);
            }
            c.A0 = e.ReadU32((uint)(c.S0 + 88));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 88, c.A0);
            }
            c.A1 = e.ReadU32((uint)(c.S0 + 92));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S0 + 92, c.A1);
            }
            temp_3 = c.SP;
            c.A3 = (uint)(c.SP + 60);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 29, (short)60, c.A3, temp_3);
            }
            c.RA = 2148602032;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            // Every value this method uses after this call is reloaded from the record, the frame
            // or a constant, so no register set before the call is relied on afterward apart from
            // S0, S1 and SP.
            CastlevaniaChronicles_main.func_80028638(c, m);
            // The byte at record +2 picks between the two drawing groups. Byte loads are reported
            // to PGXP with Invalidate, so V0 carries no tracked value from here on.
            c.V0 = e.ReadU8((uint)(c.S0 + 2));
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            bool drawLast = true;
            if (c.V0 == 0) {
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = 64U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                // Record fields for this group, following the sprite layout GsSortFastSprite
                // reads: the attribute word at +16 is 64, and the halfwords at +28, +32 and +34
                // are 21, 48 and 489. These writes happen once and are shared by all four sprites,
                // because later steps only rewrite the position, size and texture bytes.
                e.WriteU32((uint)(c.SP + 16), c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, c.SP + 16, c.V0);
                }
                c.V0 = 21U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16((uint)(c.SP + 28), (ushort)(c.V0 >> 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 28, c.V0);
                }
                c.V0 = 48U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16((uint)(c.SP + 32), (ushort)(c.V0 >> 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 32, c.V0);
                }
                c.V0 = 489U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16((uint)(c.SP + 34), (ushort)(c.V0 >> 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34, c.V0);
                }
                // ReadU16 zero-extends, so the unsigned test below treats every stored value from
                // 128 to 65535 alike. In the rest of this group the value is called h.
                c.V0 = e.ReadU16((uint)(c.S0 + 84));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                }
                temp_4 = c.V0;
                // V0 becomes 1 when h is below 128. For example, h = 200 gives 0, so the branch
                // below clears drawLast and no sprite is drawn at all.
                c.V0 = (uint)(c.V0 < 128U ? 1 : 0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sltiu(2, 2, (ushort)128, c.V0, temp_4);
                }
                // Only drawLast = false matters on this path; the value 2320 put in V0 is not read
                // again before the reloads at the end.
                if (c.V0 == 0U) {
                    c.V0 = 2320U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    drawLast = false;
                } else {
                    // The word at record +88 is compared with 2320 to choose the texture u byte of
                    // each of the four sprites. Each sprite has its own pair of values, listed at
                    // its own comparison.
                    c.V0 = 2320U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    c.V1 = e.ReadU32((uint)(c.S0 + 88));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                    }
                    // First sprite: u is 176, or 192 when the +88 word equals 2320. The store to
                    // SP+30 below happens after either branch, and v at SP+31 is always 0.
                    if (c.V1 != c.V0) {
                        c.V0 = 176U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 176U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V0 = 192U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    e.WriteU8((uint)(c.SP + 30), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 31), (byte)(0U >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, 0U);
                    }
                    // h is read again from the record rather than reused, and the frame halfword
                    // at SP+56 supplies the base X.
                    c.V0 = e.ReadU16((uint)(c.S0 + 84));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    }
                    c.V1 = e.ReadU16((uint)(c.SP + 56));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 56, c.V1);
                    }
                    temp_5 = c.V0;
                    // First sprite x = X - ((h >> 3) + 6). With h = 64, h >> 3 = 8 and x = X - 14;
                    // with h = 0, x = X - 6. Only the low 16 bits are stored at SP+20.
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 2, 3, c.V0, temp_5);
                    }
                    temp_6 = c.V0;
                    c.V0 = c.V0 + 6U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)6, c.V0, temp_6);
                    }
                    temp_7 = c.V1;
                    temp_8 = c.V0;
                    c.V1 = temp_7 - temp_8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 2, c.V1, temp_7, temp_8);
                    }
                    e.WriteU16((uint)(c.SP + 20), (ushort)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 20, c.V1);
                    }
                    c.V0 = e.ReadU16((uint)(c.S0 + 84));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    }
                    temp_9 = c.V0;
                    // The vertical offset uses (h - 16) squared. Both operands are cast to int and
                    // multiplied as 64-bit values; the low word goes to LO and the high word to
                    // HI, and only LO is used. For h = 64 the product is 48 * 48 = 2304.
                    c.V0 = c.V0 - 16U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-16), c.V0, temp_9);
                    }
                    temp_10 = c.V0;
                    temp_11 = c.V0;
                    temp_12 = (long)(int)temp_10 * (long)(int)temp_11;
                    c.LO = (uint)temp_12;
                    c.HI = (uint)(temp_12 >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(2, 2, c.HI, c.LO, temp_10, temp_11, true);
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }
                    // Adding 15 to a negative product before the arithmetic shift by 4 makes the
                    // shift round toward zero, like signed division by 16. For example, -17 + 15 =
                    // -2 and -2 >> 4 = -1, whereas -17 >> 4 alone gives -2. A non-negative product
                    // is shifted unchanged.
                    if ((int)(c.V1) >= 0) {
                        temp_13 = c.SP;
                        c.A0 = (uint)(c.SP + 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_13);
                        }
                    } else {
                        temp_14 = c.SP;
                        c.A0 = (uint)(c.SP + 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_14);
                        }
                        temp_15 = c.V1;
                        c.V1 = c.V1 + 15U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, (short)15, c.V1, temp_15);
                        }
                    }
                    // Call arguments for the first draw: A0 points to the record at SP+16, A1 is
                    // the value kept in S1, and A2 is 18. The same three values are loaded before
                    // each of the other three sprites in this group.
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 17, c.A1);
                    }
                    c.A2 = 18U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 16U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Width and height at SP+24 and SP+26 are both 16. They are written again
                    // before every draw, although only position and u change between sprites.
                    e.WriteU16((uint)(c.SP + 24), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 26), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    temp_16 = c.V1;
                    // First sprite y = Y + (((h - 16)^2) >> 4) - 24. With h = 64 this is Y + 144 -
                    // 24 = Y + 120; with h = 0 it is Y + 16 - 24 = Y - 8.
                    c.V0 = (uint)((int)(c.V1) >> 4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 3, 4, c.V0, temp_16);
                    }
                    c.V1 = e.ReadU16((uint)(c.SP + 60));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 60, c.V1);
                    }
                    temp_17 = c.V0;
                    c.V0 = c.V0 - 24U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-24), c.V0, temp_17);
                    }
                    temp_18 = c.V1;
                    temp_19 = c.V0;
                    c.V1 = temp_18 + temp_19;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_18, temp_19);
                    }
                    e.WriteU16((uint)(c.SP + 22), (ushort)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    }
                    c.RA = 2148602708U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // The first sprite is submitted here. The record is then rewritten in place
                    // for the second sprite, so the call is expected to have taken what it needs
                    // from the record before returning.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    c.V1 = e.ReadU32((uint)(c.S0 + 88));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                    }
                    c.V0 = 2320U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Second sprite: u is 160, or 192 when the +88 word equals 2320; v stays 0.
                    if (c.V1 != c.V0) {
                        c.V0 = 160U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 160U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V0 = 192U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    e.WriteU8((uint)(c.SP + 30), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 31), (byte)(0U >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, 0U);
                    }
                    c.V0 = e.ReadU16((uint)(c.S0 + 84));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    }
                    c.V1 = e.ReadU16((uint)(c.SP + 56));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 56, c.V1);
                    }
                    temp_20 = c.V0;
                    // Second sprite x = X + (h >> 3) - 6. With h = 64, x = X + 2, which is 16 to
                    // the right of the first sprite; at h = 0 both sprites start at X - 6.
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 2, 3, c.V0, temp_20);
                    }
                    temp_21 = c.V0;
                    c.V0 = c.V0 - 6U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-6), c.V0, temp_21);
                    }
                    temp_22 = c.V1;
                    temp_23 = c.V0;
                    c.V1 = temp_22 + temp_23;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_22, temp_23);
                    }
                    e.WriteU16((uint)(c.SP + 20), (ushort)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 20, c.V1);
                    }
                    c.V1 = e.ReadU16((uint)(c.S0 + 84));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S0 + 84, c.V1);
                    }
                    temp_24 = c.V1;
                    c.V0 = c.V1 - 16U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 3, (short)(-16), c.V0, temp_24);
                    }
                    temp_25 = c.V0;
                    temp_26 = c.V0;
                    temp_27 = (long)(int)temp_25 * (long)(int)temp_26;
                    c.LO = (uint)temp_27;
                    c.HI = (uint)(temp_27 >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(2, 2, c.HI, c.LO, temp_25, temp_26, true);
                    }
                    // Y is loaded into V0 between the multiply and the move from LO; the product
                    // is still read from LO into A3.
                    c.V0 = e.ReadU16((uint)(c.SP + 60));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 60, c.V0);
                    }
                    c.A3 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(7, c.A3, c.LO);
                    }
                    if ((int)(c.A3) >= 0) {
                        temp_28 = c.V0;
                        c.T0 = c.V0 - 24U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(8, 2, (short)(-24), c.T0, temp_28);
                        }
                    } else {
                        temp_29 = c.V0;
                        c.T0 = c.V0 - 24U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(8, 2, (short)(-24), c.T0, temp_29);
                        }
                        temp_30 = c.A3;
                        c.A3 = c.A3 + 15U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(7, 7, (short)15, c.A3, temp_30);
                        }
                    }
                    temp_31 = c.SP;
                    c.A0 = (uint)(c.SP + 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_31);
                    }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 17, c.A1);
                    }
                    c.A2 = 18U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    temp_32 = c.A3;
                    // Second sprite y = Y - 24 + (((h - 16)^2) >> 4) + (h >> 3). With h = 64 this
                    // is Y - 24 + 144 + 8 = Y + 128, which is 8 lower than the first sprite.
                    c.V0 = (uint)((int)(c.A3) >> 4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 7, 4, c.V0, temp_32);
                    }
                    temp_33 = c.T0;
                    temp_34 = c.V0;
                    c.V0 = temp_33 + temp_34;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 8, 2, c.V0, temp_33, temp_34);
                    }
                    temp_35 = c.V1;
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(3, 3, 3, c.V1, temp_35);
                    }
                    temp_36 = c.V0;
                    temp_37 = c.V1;
                    c.V0 = temp_36 + temp_37;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_36, temp_37);
                    }
                    e.WriteU16((uint)(c.SP + 22), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    }
                    c.V0 = 16U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 24), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 26), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.RA = 2148602844U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // The second sprite is submitted; the record is then prepared for the third.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    c.V1 = e.ReadU32((uint)(c.S0 + 88));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                    }
                    c.V0 = 2320U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Third sprite: u is 192, or 176 when the +88 word equals 2320. Together with
                    // the second sprite, this swaps the two values used in the 2320 case.
                    if (c.V1 != c.V0) {
                        c.V0 = 192U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 192U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V0 = 176U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    e.WriteU8((uint)(c.SP + 30), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 31), (byte)(0U >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, 0U);
                    }
                    c.V0 = e.ReadU16((uint)(c.S0 + 84));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    }
                    c.V1 = e.ReadU16((uint)(c.SP + 56));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 56, c.V1);
                    }
                    // Third sprite x matches the first: X - ((h >> 3) + 6), so X - 14 for h = 64.
                    temp_38 = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 2, 3, c.V0, temp_38);
                    }
                    temp_39 = c.V0;
                    c.V0 = c.V0 + 6U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)6, c.V0, temp_39);
                    }
                    temp_40 = c.V1;
                    temp_41 = c.V0;
                    c.V1 = temp_40 - temp_41;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(3, 3, 2, c.V1, temp_40, temp_41);
                    }
                    e.WriteU16((uint)(c.SP + 20), (ushort)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 20, c.V1);
                    }
                    c.V0 = e.ReadU16((uint)(c.S0 + 84));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    }
                    // The third sprite squares h itself rather than h - 16. For h = 64, h * h =
                    // 4096 and 4096 >> 4 = 256.
                    temp_42 = c.V0;
                    temp_43 = c.V0;
                    temp_44 = (long)(int)temp_42 * (long)(int)temp_43;
                    c.LO = (uint)temp_44;
                    c.HI = (uint)(temp_44 >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(2, 2, c.HI, c.LO, temp_42, temp_43, true);
                    }
                    c.V1 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(3, c.V1, c.LO);
                    }
                    if ((int)(c.V1) >= 0) {
                        temp_45 = c.SP;
                        c.A0 = (uint)(c.SP + 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_45);
                        }
                    } else {
                        temp_46 = c.SP;
                        c.A0 = (uint)(c.SP + 16);
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_46);
                        }
                        temp_47 = c.V1;
                        c.V1 = c.V1 + 15U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, (short)15, c.V1, temp_47);
                        }
                    }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 17, c.A1);
                    }
                    c.A2 = 18U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 16U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 24), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 26), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    temp_48 = c.V1;
                    c.V0 = (uint)((int)(c.V1) >> 4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 3, 4, c.V0, temp_48);
                    }
                    c.V1 = e.ReadU16((uint)(c.SP + 60));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 60, c.V1);
                    }
                    temp_49 = c.V0;
                    // Third sprite y = Y + ((h^2) >> 4) - 8. With h = 64 this is Y + 248, which is
                    // 128 below the first sprite; with h = 0 it is Y - 8, the same as the first
                    // sprite.
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-8), c.V0, temp_49);
                    }
                    temp_50 = c.V1;
                    temp_51 = c.V0;
                    c.V1 = temp_50 + temp_51;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_50, temp_51);
                    }
                    e.WriteU16((uint)(c.SP + 22), (ushort)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    }
                    c.RA = 2148602968U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // The third sprite is submitted; the record is then prepared for the fourth.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    c.V1 = e.ReadU32((uint)(c.S0 + 88));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                    }
                    c.V0 = 2320U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // Fourth sprite: u is 192, or 160 when the +88 word equals 2320.
                    if (c.V1 != c.V0) {
                        c.V0 = 192U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 192U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                        c.V0 = 160U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Const(2, c.V0);
                        }
                    }
                    e.WriteU8((uint)(c.SP + 30), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 31), (byte)(0U >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, 0U);
                    }
                    c.V0 = e.ReadU16((uint)(c.S0 + 84));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    }
                    c.V1 = e.ReadU16((uint)(c.SP + 56));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 56, c.V1);
                    }
                    temp_52 = c.V0;
                    // Fourth sprite x matches the second: X + (h >> 3) - 6.
                    c.V0 = c.V0 >> 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(2, 2, 3, c.V0, temp_52);
                    }
                    temp_53 = c.V0;
                    c.V0 = c.V0 - 6U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-6), c.V0, temp_53);
                    }
                    temp_54 = c.V1;
                    temp_55 = c.V0;
                    c.V1 = temp_54 + temp_55;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3, 3, 2, c.V1, temp_54, temp_55);
                    }
                    e.WriteU16((uint)(c.SP + 20), (ushort)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 20, c.V1);
                    }
                    c.V1 = e.ReadU16((uint)(c.S0 + 84));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.S0 + 84, c.V1);
                    }
                    temp_56 = c.V1;
                    temp_57 = c.V1;
                    temp_58 = (long)(int)temp_56 * (long)(int)temp_57;
                    c.LO = (uint)temp_58;
                    c.HI = (uint)(temp_58 >> 32);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mult(3, 3, c.HI, c.LO, temp_56, temp_57, true);
                    }
                    c.V0 = e.ReadU16((uint)(c.SP + 60));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 60, c.V0);
                    }
                    c.A3 = c.LO;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Mflo(7, c.A3, c.LO);
                    }
                    // T0 = Y - 8 on both sides, with the +15 bias applied to a negative product
                    // only.
                    if ((int)(c.A3) >= 0) {
                        temp_59 = c.V0;
                        c.T0 = c.V0 - 8U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(8, 2, (short)(-8), c.T0, temp_59);
                        }
                    } else {
                        temp_60 = c.V0;
                        c.T0 = c.V0 - 8U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(8, 2, (short)(-8), c.T0, temp_60);
                        }
                        temp_61 = c.A3;
                        c.A3 = c.A3 + 15U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(7, 7, (short)15, c.A3, temp_61);
                        }
                    }
                    temp_62 = c.SP;
                    c.A0 = (uint)(c.SP + 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_62);
                    }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 17, c.A1);
                    }
                    c.A2 = 18U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    temp_63 = c.A3;
                    // Fourth sprite y = Y - 8 + ((h^2) >> 4) + (h >> 3). With h = 64 this is Y - 8
                    // + 256 + 8 = Y + 256; at h = 0 all four sprites land on (X - 6, Y - 8).
                    c.V0 = (uint)((int)(c.A3) >> 4);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 7, 4, c.V0, temp_63);
                    }
                    temp_64 = c.T0;
                    temp_65 = c.V0;
                    c.V0 = temp_64 + temp_65;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 8, 2, c.V0, temp_64, temp_65);
                    }
                    temp_66 = c.V1;
                    c.V1 = c.V1 >> 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Srl(3, 3, 3, c.V1, temp_66);
                    }
                    temp_67 = c.V0;
                    temp_68 = c.V1;
                    c.V0 = temp_67 + temp_68;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_67, temp_68);
                    }
                    e.WriteU16((uint)(c.SP + 22), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    }
                    c.V0 = 16U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 24), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 26), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                }
            } else {
                // Nonzero byte at +2: a halfword at a fixed address, formed as the upper constant
                // minus 27876, chooses the three bytes at SP+36, SP+37 and SP+38. Zero gives 128,
                // 128, 128; any other value gives 112, 80, 48. In both cases the attribute word at
                // SP+16 is 0.
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2, c.V0);
                }
                uint address = c.V0 - 27876U;
                c.V0 = e.ReadU16(address);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, address, c.V0);
                }
                if (c.V0 == 0) {
                    e.WriteU32((uint)(c.SP + 16), 0U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.SP + 16, 0U);
                    }
                    c.V0 = 128U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 36), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 37), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                    }
                } else {
                    e.WriteU32((uint)(c.SP + 16), 0U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0, c.SP + 16, 0U);
                    }
                    c.V0 = 112U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 36), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 36, c.V0);
                    }
                    c.V0 = 80U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 37), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 37, c.V0);
                    }
                    c.V0 = 48U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                }
                // Both colour branches join here and write V0 into SP+38. The halfwords at +28,
                // +32 and +34 then get 22, 48 and 497, shared by every sprite in this group.
                e.WriteU8((uint)(c.SP + 38), (byte)(c.V0 >> 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.SP + 38, c.V0);
                }
                c.V0 = 22U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16((uint)(c.SP + 28), (ushort)(c.V0 >> 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 28, c.V0);
                }
                c.V0 = 48U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16((uint)(c.SP + 32), (ushort)(c.V0 >> 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 32, c.V0);
                }
                c.V0 = 497U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU16((uint)(c.SP + 34), (ushort)(c.V0 >> 0));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, c.SP + 34, c.V0);
                }
                // The +88 word decides which of up to three sprites are drawn. The constants are
                // built with an OR from zero, so 59392 and 63488 are used exactly as written.
                c.V1 = e.ReadU32((uint)(c.S0 + 88));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                }
                temp_69 = 0U;
                c.V0 = 59392U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 0, (ushort)59392, c.V0, temp_69);
                }
                if (c.V1 != c.V0) {
                    temp_70 = 0U;
                    c.V0 = 63488U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 0, (ushort)63488, c.V0, temp_70);
                    }
                } else {
                    temp_71 = 0U;
                    c.V0 = 63488U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 0, (ushort)63488, c.V0, temp_71);
                    }
                    // Optional sprite for 59392: u = 128, v = 0, 16 by 16, placed at (X - 8, Y -
                    // 8) with A2 = 16. The width and height come from copying A2 into V0, so
                    // changing A2 here also changes the size.
                    temp_72 = c.SP;
                    c.A0 = (uint)(c.SP + 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_72);
                    }
                    c.A2 = 16U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 128U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 30), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    c.V0 = c.A2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 6, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 24), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 26), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.V0 = e.ReadU16((uint)(c.SP + 56));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 56, c.V0);
                    }
                    c.V1 = e.ReadU16((uint)(c.SP + 60));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 60, c.V1);
                    }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 17, c.A1);
                    }
                    e.WriteU8((uint)(c.SP + 31), (byte)(0U >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, 0U);
                    }
                    // In this group the offsets are fixed at -8 on both axes, so the sprites do
                    // not move with the +84 value.
                    temp_73 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-8), c.V0, temp_73);
                    }
                    temp_74 = c.V1;
                    c.V1 = c.V1 - 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)(-8), c.V1, temp_74);
                    }
                    e.WriteU16((uint)(c.SP + 20), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 22), (ushort)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    }
                    c.RA = 2148602208U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // After this draw, V1 is reloaded and V0 set to 63488, so the next test sees
                    // the current +88 word and the same constant as the path that did not draw.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    c.V1 = e.ReadU32((uint)(c.S0 + 88));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                    }
                    temp_75 = 0U;
                    c.V0 = 63488U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 0, (ushort)63488, c.V0, temp_75);
                    }
                }
                // Optional sprite for 63488: the same setup as the 59392 sprite except that u =
                // 144. Both can be drawn only if the +88 word read after the first draw differs
                // from the one read before it.
                if (c.V1 != c.V0) {
                    c.V0 = 196608U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    c.V0 = 196608U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    temp_76 = c.SP;
                    c.A0 = (uint)(c.SP + 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_76);
                    }
                    c.A2 = 16U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 144U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 30), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    c.V0 = c.A2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 6, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 24), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 26), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.V0 = e.ReadU16((uint)(c.SP + 56));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 56, c.V0);
                    }
                    c.V1 = e.ReadU16((uint)(c.SP + 60));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 60, c.V1);
                    }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 17, c.A1);
                    }
                    e.WriteU8((uint)(c.SP + 31), (byte)(0U >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, 0U);
                    }
                    temp_77 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-8), c.V0, temp_77);
                    }
                    temp_78 = c.V1;
                    c.V1 = c.V1 - 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)(-8), c.V1, temp_78);
                    }
                    e.WriteU16((uint)(c.SP + 20), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 22), (ushort)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    }
                    c.RA = 2148602288U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31, c.RA);
                    }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    c.V0 = 196608U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                // The +88 word is read again and tested against three constants: 196608 | 51200 =
                // 247808, then 262144 | 2048 = 264192, then 262144 | 10240 = 272384. A match on
                // any of them sets fixedFrame.
                c.V1 = e.ReadU32((uint)(c.S0 + 88));
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                }
                temp_79 = c.V0;
                c.V0 = c.V0 | 51200U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2, 2, (ushort)51200, c.V0, temp_79);
                }
                bool fixedFrame = true;
                if (c.V1 == c.V0) {
                    c.V0 = 262144U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                } else {
                    c.V0 = 262144U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    temp_80 = c.V0;
                    c.V0 = c.V0 | 2048U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Ori(2, 2, (ushort)2048, c.V0, temp_80);
                    }
                    if (c.V1 == c.V0) {
                        c.V0 = 262144U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    } else {
                        c.V0 = 262144U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        temp_81 = c.V0;
                        c.V0 = c.V0 | 10240U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Ori(2, 2, (ushort)10240, c.V0, temp_81);
                        }
                        // On the last test the result is stored directly. V0 takes the +88 word so
                        // that the table branch can divide it without reading it again.
                        fixedFrame = c.V1 == c.V0;
                        c.V0 = c.V1;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Move(2, 3, c.V0);
                        }
                    }
                }
                if (fixedFrame) {
                    temp_82 = c.SP;
                    c.A0 = (uint)(c.SP + 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_82);
                    }
                    c.A2 = 16U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    c.V0 = 160U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU8((uint)(c.SP + 30), (byte)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    }
                    c.V0 = c.A2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 6, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 24), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 26), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.V0 = e.ReadU16((uint)(c.SP + 56));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 56, c.V0);
                    }
                    c.V1 = e.ReadU16((uint)(c.SP + 60));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 60, c.V1);
                    }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 17, c.A1);
                    }
                    e.WriteU8((uint)(c.SP + 31), (byte)(0U >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, 0U);
                    }
                    temp_83 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-8), c.V0, temp_83);
                    }
                    temp_84 = c.V1;
                    c.V1 = c.V1 - 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)(-8), c.V1, temp_84);
                    }
                    e.WriteU16((uint)(c.SP + 20), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 22), (ushort)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    }
                } else {
                    // Table case: the column is trunc(+88 word / 4096) - 86. Adding 4095 to a
                    // negative value before the arithmetic shift by 12 rounds toward zero; for
                    // example, -1 + 4095 = 4094 and 4094 >> 12 = 0, whereas -1 >> 12 alone gives
                    // -1.
                    if ((int)(c.V0) < 0) {
                        temp_85 = c.V0;
                        c.V0 = c.V0 + 4095U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(2, 2, (short)4095, c.V0, temp_85);
                        }
                    }
                    c.V1 = e.ReadU32((uint)(c.S0 + 92));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                    }
                    temp_86 = c.V0;
                    c.V0 = (uint)((int)(c.V0) >> 12);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2, 2, 12, c.V0, temp_86);
                    }
                    // The column goes into A3 on both sides, and the +92 word gets the same
                    // rounding bias when it is negative. It then becomes the row, trunc(+92 word /
                    // 4096) - 7.
                    if ((int)(c.V1) >= 0) {
                        temp_87 = c.V0;
                        c.A3 = c.V0 - 86U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(7, 2, (short)(-86), c.A3, temp_87);
                        }
                    } else {
                        temp_88 = c.V0;
                        c.A3 = c.V0 - 86U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(7, 2, (short)(-86), c.A3, temp_88);
                        }
                        temp_89 = c.V1;
                        c.V1 = c.V1 + 4095U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, (short)4095, c.V1, temp_89);
                        }
                    }
                    temp_90 = c.SP;
                    c.A0 = (uint)(c.SP + 16);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_90);
                    }
                    temp_91 = c.V1;
                    c.V1 = (uint)((int)(c.V1) >> 12);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 3, 12, c.V1, temp_91);
                    }
                    temp_92 = c.V1;
                    c.V1 = c.V1 - 7U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)(-7), c.V1, temp_92);
                    }
                    // The table base is a fixed address: an upper constant plus 10048. The byte
                    // read from it supplies u.
                    c.A2 = 2148597760U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lui(6, c.A2);
                    }
                    temp_93 = c.A2;
                    c.A2 = c.A2 + 10048U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6, 6, (short)10048, c.A2, temp_93);
                    }
                    temp_94 = c.V1;
                    // row * 12 is computed as ((row << 1) + row) << 2, and the column is then
                    // added. Worked example: a +88 word of 360448 gives 88 - 86 = column 2, and a
                    // +92 word of 36864 gives 9 - 7 = row 2, so the byte at base + 26 is read.
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 3, 1, c.V0, temp_94);
                    }
                    temp_95 = c.V0;
                    temp_96 = c.V1;
                    c.V0 = temp_95 + temp_96;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, temp_95, temp_96);
                    }
                    temp_97 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2, 2, 2, c.V0, temp_97);
                    }
                    temp_98 = c.A3;
                    temp_99 = c.V0;
                    c.V0 = temp_98 + temp_99;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 7, 2, c.V0, temp_98, temp_99);
                    }
                    temp_100 = c.V0;
                    temp_101 = c.A2;
                    c.V0 = temp_100 + temp_101;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 6, c.V0, temp_100, temp_101);
                    }
                    c.A2 = 16U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(6, c.A2);
                    }
                    // The computed index is used as it stands, so the +88 and +92 words alone
                    // decide which byte becomes u. The byte load is reported to PGXP with
                    // Invalidate.
                    c.V1 = e.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = c.A2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(2, 6, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 24), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    }
                    e.WriteU16((uint)(c.SP + 26), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    }
                    c.V0 = e.ReadU16((uint)(c.SP + 56));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2, c.SP + 56, c.V0);
                    }
                    c.A1 = c.S1;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(5, 17, c.A1);
                    }
                    e.WriteU8((uint)(c.SP + 31), (byte)(0U >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 31, 0U);
                    }
                    // The table byte goes into u at SP+30 and v is 0. Width and height are 16 and
                    // the position is (X - 8, Y - 8), as in the fixed case.
                    e.WriteU8((uint)(c.SP + 30), (byte)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                    }
                    c.V1 = e.ReadU16((uint)(c.SP + 60));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3, c.SP + 60, c.V1);
                    }
                    temp_102 = c.V0;
                    c.V0 = c.V0 - 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)(-8), c.V0, temp_102);
                    }
                    e.WriteU16((uint)(c.SP + 20), (ushort)(c.V0 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    }
                    temp_103 = c.V1;
                    c.V1 = c.V1 - 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3, 3, (short)(-8), c.V1, temp_103);
                    }
                    e.WriteU16((uint)(c.SP + 22), (ushort)(c.V1 >> 0));
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    }
                }
            }
            // The shared final draw submits whatever the taken branch left in A0, A1, A2 and the
            // record. That is the fourth sprite of the zero-byte group, or the fixed or table
            // sprite of the other group. It is skipped only when drawLast was cleared.
            if (drawLast) {
                c.RA = 2148603104U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
        }
        // The saved RA, S1 and S0 are reloaded while SP still points at the frame. Releasing the
        // 80 bytes only after these reloads keeps the offsets +64, +68 and +72 valid.
        c.RA = e.ReadU32((uint)(c.SP + 72));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 72, c.RA);
        }
        c.S1 = e.ReadU32((uint)(c.SP + 68));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 68, c.S1);
        }
        c.S0 = e.ReadU32((uint)(c.SP + 64));
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 64, c.S0);
        }
        // Adding back exactly the 80 subtracted at entry returns SP to its entry value. Both the
        // path that skips drawing and the path that draws reach this point.
        uint temp_104 = c.SP;
        c.SP = c.SP + 80;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, (short)80, c.SP, temp_104);
        }
    }
}
