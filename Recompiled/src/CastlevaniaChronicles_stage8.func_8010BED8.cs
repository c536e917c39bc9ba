/*
 * Queues one sprite with GsSortFastSprite. It first copies a 36-byte table of twelve 3-byte
 * entries from a fixed address into the stack frame at SP+56. It then calls func_80028638 with the
 * words at +88 and +92 of the object in the second argument and with the addresses of the stack
 * halfwords at SP+96 and SP+100. A sprite record is filled at SP+16 from those two halfwords, from
 * constants and from the table entry picked by the object's byte at +9. The record goes to
 * GsSortFastSprite together with the first argument and the value 12. Each Pgxp block only mirrors
 * the preceding emulated instruction for precision tracking.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage8 {

    // Function: func_8010BED8
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010BED8(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        uint sa0;
        uint sa1;
        uint sa2;
        uint sa3;
        uint sa4;
        uint da0;
        uint addi0;
        uint addi1;
        uint addi2;
        uint addi3;
        uint addi5;
        uint addi6;
        uint addi7;
        uint addi8;
        uint addi9;
        uint addi10;
        uint addi13;
        uint addi23;
        uint andi0;
        uint andi1;
        uint andi2;
        uint andi3;
        uint andi4;
        uint add1;
        uint add1b;
        uint add2;
        uint add2b;
        uint add3;
        uint add3b;
        uint add4;
        uint add4b;
        uint add5;
        uint add5b;
        uint add6;
        uint add6b;
        // Opens a 120-byte frame. RA is saved at SP+112, S1 at SP+108 and S0 at SP+104, and all
        // three are reloaded just before the frame is released at the end.
        addi6 = c.SP;
        c.SP = c.SP - 120;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -120, c.SP, addi6);
        }
        mem.WriteU32(c.SP + 108, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 108, c.S1);
        }
        // S1 keeps the first argument across the func_80028638 call, so it can be handed to
        // GsSortFastSprite later. S0 keeps the object pointer for the same reason.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(17, 4, c.S1);
        }
        mem.WriteU32(c.SP + 104, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 104, c.S0);
        }
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 5, c.S0);
        }
        sa0 = c.SP;
        // Destination for the table copy: SP+56 through SP+91 hold twelve entries of three bytes
        // each (36 bytes).
        c.A0 = c.SP + 56;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, 56, c.A0, sa0);
        }
        // V1 becomes the table's source address, 2148532224 + 2944 = 2148535168.
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        addi7 = c.V0;
        c.V1 = c.V0 + 2944;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 2, 2944, c.V1, addi7);
        }
        andi4 = c.V1;
        c.V0 = c.V1 & 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 3, 3, c.V0, andi4);
        }
        // Chooses between a copy with unaligned word accesses and a copy with plain 32-bit loads
        // and stores. Both constants are multiples of 4, so V1 & 3 is 0 and the else branch is the
        // one taken.
        if (c.V0 != 0) {
            mem.WriteU32(c.SP + 112, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 112, c.RA);
            }
            sa1 = c.V1;
            c.V0 = c.V1 + 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, 32, c.V0, sa1);
            }
            // Copies 16 bytes per pass, and the loop ends when V1 reaches V0 = source + 32. That
            // makes two passes. On the last pass A0 is not advanced inside the loop, so it is
            // advanced after the loop instead.
            do {
                Interrupts.Poll(c, m);
                // Each Left/Right pair assembles one 32-bit word from an address that need not be
                // 4-byte aligned. The four words are then stored with the same kind of paired
                // writes.
                c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(8);
                }
                c.T0 = mem.ReadWordRight(c.T0, c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(8);
                }
                c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 7);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = mem.ReadWordRight(c.T1, c.V1 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 11);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = mem.ReadWordRight(c.T2, c.V1 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 15);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = mem.ReadWordRight(c.T3, c.V1 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                mem.WriteWordLeft(c.A0 + 3, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 3, c.T0);
                }
                mem.WriteWordRight(c.A0, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0, c.T0);
                }
                mem.WriteWordLeft(c.A0 + 7, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 7, c.T1);
                }
                mem.WriteWordRight(c.A0 + 4, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 4, c.T1);
                }
                mem.WriteWordLeft(c.A0 + 11, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 11, c.T2);
                }
                mem.WriteWordRight(c.A0 + 8, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 8, c.T2);
                }
                mem.WriteWordLeft(c.A0 + 15, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 15, c.T3);
                }
                mem.WriteWordRight(c.A0 + 12, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 12, c.T3);
                }
                addi0 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 16, c.V1, addi0);
                }
                if (c.V1 == c.V0) {
                    break;
                }
                sa2 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 16, c.A0, sa2);
                }
            } while (true);
            // A0 now points at SP+88, where the last 4 bytes of the table go. A2 is set to SP+96,
            // which serves as the third argument to the call further down.
            sa3 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 16, c.A0, sa3);
            }
            da0 = c.SP;
            c.A2 = c.SP + 96;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, 96, c.A2, da0);
            }
        } else {
            mem.WriteU32(c.SP + 112, c.RA);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, c.SP + 112, c.RA);
            }
            addi2 = c.V1;
            c.V0 = c.V1 + 32;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 3, 32, c.V0, addi2);
            }
            // The aligned version of the same 16-byte, two-pass copy, using plain word loads and
            // stores.
            do {
                Interrupts.Poll(c, m);
                c.T0 = mem.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(8, c.V1, c.T0);
                }
                c.T1 = mem.ReadU32(c.V1 + 4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9, c.V1 + 4, c.T1);
                }
                c.T2 = mem.ReadU32(c.V1 + 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10, c.V1 + 8, c.T2);
                }
                c.T3 = mem.ReadU32(c.V1 + 12);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11, c.V1 + 12, c.T3);
                }
                mem.WriteU32(c.A0, c.T0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(8, c.A0, c.T0);
                }
                mem.WriteU32(c.A0 + 4, c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9, c.A0 + 4, c.T1);
                }
                mem.WriteU32(c.A0 + 8, c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10, c.A0 + 8, c.T2);
                }
                mem.WriteU32(c.A0 + 12, c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11, c.A0 + 12, c.T3);
                }
                addi3 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3, 3, 16, c.V1, addi3);
                }
                if (c.V1 == c.V0) {
                    break;
                }
                andi1 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4, 4, 16, c.A0, andi1);
                }
            } while (true);
            // Same ending as the other branch: A0 reaches SP+88 and A2 becomes SP+96.
            addi1 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4, 4, 16, c.A0, addi1);
            }
            addi5 = c.SP;
            c.A2 = c.SP + 96;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 29, 96, c.A2, addi5);
            }
        }
        // Shared tail that copies bytes 32 to 35 of the table (V1 = source + 32) to SP+88,
        // bringing the copy to 36 bytes.
        c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        c.T0 = mem.ReadWordRight(c.T0, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(8);
        }
        mem.WriteWordLeft(c.A0 + 3, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 3, c.T0);
        }
        mem.WriteWordRight(c.A0, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0, c.T0);
        }
        // The arguments to func_80028638 are the object's words at +88 and +92, plus pointers to
        // SP+96 and SP+100. The halfwords at those two stack slots are read after the call and
        // used as the sprite position.
        c.A0 = mem.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        }
        c.A1 = mem.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S0 + 92, c.A1);
        }
        addi8 = c.SP;
        c.A3 = c.SP + 100;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(7, 29, 100, c.A3, addi8);
        }
        // RA is loaded with a constant return address before each emulated call.
        c.RA = 2148581300;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80028638(c, m);
        // From here a record is built at SP+16 for GsSortFastSprite. In libgs's GsSPRITE layout
        // the word at SP+16 is the attribute (64), SP+28 is tpage (26), SP+32 and SP+34 are cx and
        // cy (992 and 6), and SP+40 and SP+42 are mx and my (0).
        c.V0 = 64;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.SP + 16, c.V0);
        }
        c.V0 = 26;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.SP + 28, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 28, c.V0);
        }
        c.V0 = 992;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.SP + 32, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 32, c.V0);
        }
        c.V0 = 6;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.SP + 42, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.SP + 42, 0);
        }
        mem.WriteU16(c.SP + 40, (ushort)0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0, c.SP + 40, 0);
        }
        mem.WriteU16(c.SP + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 34, c.V0);
        }
        // The object's byte at +9 selects a table entry. The index is multiplied by 3 as (v << 1)
        // + v; for example, index 5 gives offset 15, so SP+71. Only indices 0 to 11 fall inside
        // the 36 copied bytes.
        c.V1 = mem.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        addi23 = c.SP;
        c.A2 = c.SP + 56;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6, 29, 56, c.A2, addi23);
        }
        andi0 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 1, c.V0, andi0);
        }
        add5 = c.V0;
        add5b = c.V1;
        c.V0 = add5 + add5b;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, add5, add5b);
        }
        add6 = c.A2;
        add6b = c.V0;
        c.V0 = add6 + add6b;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 6, 2, c.V0, add6, add6b);
        }
        // Byte 0 of the selected entry goes to SP+30, the u field.
        c.V0 = mem.ReadU8(c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        mem.WriteU8(c.SP + 30, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        }
        c.V1 = mem.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        addi13 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, 16, c.A0, addi13);
        }
        andi2 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 1, c.V0, andi2);
        }
        add3 = c.V0;
        add3b = c.V1;
        c.V0 = add3 + add3b;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, add3, add3b);
        }
        add4 = c.A2;
        add4b = c.V0;
        c.V0 = add4 + add4b;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 6, 2, c.V0, add4, add4b);
        }
        // Byte 1 of the selected entry goes to SP+31, the v field. Before that store, the position
        // is computed.
        c.A1 = mem.ReadU8(c.V0 + 1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(5);
        }
        // Both halfwords come through the emulator's unsigned 16-bit read. The result is x =
        // halfword at SP+96 minus 8 at SP+20 and y = halfword at SP+100 minus 16 at SP+22. The
        // width at SP+24 is fixed at 16.
        c.V0 = mem.ReadU16(c.SP + 96);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.SP + 96, c.V0);
        }
        c.V1 = mem.ReadU16(c.SP + 100);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3, c.SP + 100, c.V1);
        }
        addi9 = c.V0;
        c.V0 = c.V0 - 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -8, c.V0, addi9);
        }
        addi10 = c.V1;
        c.V1 = c.V1 - 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 3, -16, c.V1, addi10);
        }
        mem.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 20, c.V0);
        }
        c.V0 = 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU16(c.SP + 22, (ushort)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(3, c.SP + 22, c.V1);
        }
        mem.WriteU16(c.SP + 24, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 24, c.V0);
        }
        mem.WriteU8(c.SP + 31, (byte)c.A1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31, c.A1);
        }
        // The index is read and scaled by 3 once more, since V0 and V1 were reused in between.
        // This time the sum is added into A2 itself, because A2 is not needed as the table base
        // after this.
        c.V1 = mem.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        // The second argument to GsSortFastSprite is the first argument this function received,
        // which S1 has held until now.
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 17, c.A1);
        }
        andi3 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 1, c.V0, andi3);
        }
        add1 = c.V0;
        add1b = c.V1;
        c.V0 = add1 + add1b;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, add1, add1b);
        }
        add2 = c.A2;
        add2b = c.V0;
        c.A2 = add2 + add2b;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(6, 6, 2, c.A2, add2, add2b);
        }
        // Byte 2 of the selected entry is stored as a halfword at SP+26, the h field. A2 is then
        // set to 12, which becomes the third argument.
        c.V0 = mem.ReadU8(c.A2 + 2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        c.A2 = 12;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        mem.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 26, c.V0);
        }
        // A0 still holds SP+16, set earlier, so GsSortFastSprite is given the finished record.
        c.RA = 2148581468;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // RA, S1 and S0 are restored from the frame before SP is raised by 120, matching the saves
        // made at entry.
        c.RA = mem.ReadU32(c.SP + 112);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 112, c.RA);
        }
        c.S1 = mem.ReadU32(c.SP + 108);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 108, c.S1);
        }
        c.S0 = mem.ReadU32(c.SP + 104);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 104, c.S0);
        }
        sa4 = c.SP;
        c.SP = c.SP + 120;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 120, c.SP, sa4);
        }
    }

}
}
