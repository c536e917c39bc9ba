/*
 * Draws a figure made of several sprite pieces for the object whose pointer arrives in A1, but
 * only when that object's byte at +2 is nonzero. Every piece is filed into the list passed in A0,
 * with priority 13. One sprite record is built in the stack frame at SP+16 and patched between
 * calls. func_80028638 is given two object words and the stack slots SP+56 and SP+60, and the
 * halfwords read back from those slots place each piece. A six-pass loop draws 16x32 pairs from a
 * table in the object, then one more pair and a 32x16 piece follow. Both paths end in the same
 * register-restoring epilogue.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80111BF4(CpuContext c, IMemory m) 
    {
        // The cast throws InvalidCastException if m is some other IMemory implementation; e is
        // used for all typed reads and writes below.
        PSMemory e = (PSMemory)m;
        // Each cpu_N and dz* local holds a register's value from just before that register is
        // updated, so the PgxpCpu call after the update can receive both the new and the old
        // value.
        uint cpu;
        uint cpu_1;
        uint cpu_2;
        uint cpu_3;
        uint cpu_4;
        uint cpu_5;
        uint cpu_6;
        uint cpu_7;
        uint cpu_8;
        uint cpu_9;
        uint cpu_10;
        uint cpu_11;
        uint cpu_12;
        uint cpu_13;
        uint cpu_14;
        uint cpu_15;
        uint cpu_16;
        uint cpu_17;
        uint dzi;
        uint dzj;
        uint dzk;
        uint dzl;
        uint dzm;
        uint dzn;
        uint dzo;
        uint dzp;
        uint dzq;
        uint dzr;
        // The frame is 96 bytes: SP+16..+43 hold the sprite record, SP+56 and SP+60 are the output
        // slots read after func_80028638, and SP+64..+91 save S0-S5 and RA.
        cpu = c.SP;
        c.SP = c.SP - 96u;
        // When tracking is on, each step is mirrored by a PgxpCpu call using MIPS register numbers
        // (2-3 V0-V1, 4-7 A0-A3, 16-21 S0-S5, 29 SP, 31 RA), so an edited step must keep its
        // mirror matching.
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(29,29,unchecked((short)(-96)), c.SP,cpu);}
        // S0-S5 and RA are saved before any of them is overwritten, because this function reuses
        // them across nested calls that replace RA.
        e.WriteU32(c.SP + 72u, c.S2);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(18, c.SP + 72u, c.S2);}
        // S2 keeps the object pointer for the whole function, since A1 is reused for call
        // arguments.
        c.S2 = c.A1;
        if (Pgxp.CpuTracking) {PgxpCpu.Move(18, 5, c.S2);}
        e.WriteU32(c.SP + 88u, c.RA);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(31, c.SP + 88u, c.RA);}
        e.WriteU32(c.SP + 84u, c.S5);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(21, c.SP + 84u, c.S5);}
        e.WriteU32(c.SP + 80u, c.S4);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, c.SP + 80u, c.S4);}
        e.WriteU32(c.SP + 76u, c.S3);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(19, c.SP + 76u, c.S3);}
        e.WriteU32(c.SP + 68u, c.S1);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(17, c.SP + 68u, c.S1);}
        e.WriteU32(c.SP + 64u, c.S0);
        if (Pgxp.CpuTracking) {PgxpCpu.Sw(16, c.SP + 64u, c.S0);}
        // A zero byte at object+2 skips all drawing and goes straight to the epilogue; S5 takes
        // the caller's A0 on both paths.
        c.V0 = e.ReadU8(c.S2 + 2u);
        if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        if (c.V0 == 0u) {
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(21, 4, c.S5);}
        } else {
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(21, 4, c.S5);}
            // The attribute word at SP+16 becomes 0x800040 (8388608 | 64) and is not changed
            // again, so every piece shares it.
            c.V0 = 8388608u;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
            cpu_1 = c.V0;
            c.V0 = c.V0 | 64u;
            if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, (ushort)((ushort)(64u)),c.V0,cpu_1);}
            e.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, c.SP + 16u, c.V0);}
            // The halfwords at +28, +32 and +34 (21, 48, 491) and the zeroed +40 and +42 sit at
            // the GsSPRITE offsets for tpage, cx, cy, mx and my, and stay fixed for every piece.
            c.V0 = 21u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            e.WriteU16(c.SP + 28u, (ushort)(ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 28u, c.V0);}
            c.V0 = 48u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            e.WriteU16(c.SP + 32u, (ushort)(ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 32u, c.V0);}
            c.V0 = 491u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            e.WriteU16(c.SP + 34u, (ushort)(ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 34u, c.V0);}
            e.WriteU16(c.SP + 42u, (ushort)(ushort)(0));
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 42u, 0);}
            e.WriteU16(c.SP + 40u, (ushort)(ushort)(0));
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, c.SP + 40u, 0);}
            // Object byte +5 selects how the u byte at +30 is derived from the halfword at
            // object+84; both branches set the v byte at +31 to 80.
            c.V0 = e.ReadU8(c.S2 + 5u);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
            if (c.V0 != 0u) {
                c.V1 = 80u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(3, c.V1);}
                c.V0 = e.ReadU16(c.S2 + 84u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S2 + 84u, c.V0);}
                e.WriteU8(c.SP + 31u, (byte)(byte)c.V1);
                if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);}
                // Nonzero +5: u = ((h << 1) & 48) - 128, so bits 3 and 4 of h choose 128, 144, 160
                // or 176. For example, h = 8 gives 16 - 128, whose low byte is 144.
                cpu_5 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 1,c.V0,cpu_5);}
                cpu_6 = c.V0;
                c.V0 = c.V0 & 48u;
                if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, (ushort)((ushort)(48u)),c.V0,cpu_6);}
                cpu_7 = c.V0;
                c.V0 = c.V0 - 128u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)(-128)), c.V0,cpu_7);}
            } else {
                c.V1 = 80u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(3, c.V1);}
                c.V0 = e.ReadU16(c.S2 + 84u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.S2 + 84u, c.V0);}
                e.WriteU8(c.SP + 31u, (byte)(byte)c.V1);
                if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);}
                // Zero +5: only bit 3 of h survives ((h << 1) & 16), giving 0 - 96 → 160 or 16 -
                // 96 → 176 as a byte.
                cpu_2 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 2, 1,c.V0,cpu_2);}
                cpu_3 = c.V0;
                c.V0 = c.V0 & 16u;
                if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, (ushort)((ushort)(16u)),c.V0,cpu_3);}
                cpu_4 = c.V0;
                c.V0 = c.V0 - 96u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)(-96)), c.V0,cpu_4);}
            }
            // Only the low byte is stored, so the negative intermediate wraps into the 128..176
            // range.
            e.WriteU8(c.SP + 30u, (byte)(byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);}
            // S1 counts down from 5 and is decremented inside each pass before the exit test, so
            // the body runs six times. S4 and S3 are the width 16 and height 32 written for each
            // loop piece.
            c.S1 = 5u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(17, c.S1);}
            c.S4 = 16u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(20, c.S4);}
            c.S3 = 32u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(19, c.S3);}
            cpu_8 = c.S2;
            // With S0 = object+20, the first pass reads the word at object+136 (S0+116). Each pass
            // then steps back 4, so the six passes use object+136 down to object+116.
            c.S0 = c.S2 + 20u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 18, unchecked((short)(20)), c.S0,cpu_8);}
            cpu_9 = c.SP;
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(6, 29, unchecked((short)(56)), c.A2,cpu_9);}
            while (true) {
                // Polling once per pass lets interrupt handling run between the six passes.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                cpu_10 = c.SP;
                c.A3 = c.SP + 60u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(7, 29, unchecked((short)(60)), c.A3,cpu_10);}
                c.A1 = e.ReadU32(c.S0 + 116u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(5, c.S0 + 116u, c.A1);}
                cpu_11 = c.S0;
                c.S0 = c.S0 - 4u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, unchecked((short)(-4)), c.S0,cpu_11);}
                // func_80028638 receives the object word at +88 in A0, the table word in A1, and
                // the addresses SP+56 and SP+60 in A2 and A3.
                c.A0 = e.ReadU32(c.S2 + 88u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2 + 88u, c.A0);}
                cpu_12 = c.S1;
                c.S1 = c.S1 - 1u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(17, 17, unchecked((short)(-1)), c.S1,cpu_12);}
                // RA is loaded with a fixed link value before each call; the caller's own RA comes
                // back from SP+88 at exit.
                c.RA = 2148605120u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                CastlevaniaChronicles_main.func_80028638(c, m);
                cpu_13 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0,cpu_13);}
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 21, c.A1);}
                // The position is taken from the low halfwords of the two slots; x is stored 16
                // lower for this first sprite of the pair, and y is stored unchanged.
                c.V0 = e.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.SP + 56u, c.V0);}
                c.V1 = e.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.SP + 60u, c.V1);}
                // A2 = 13 is the priority for both sort calls. It overwrites the SP+56 pointer,
                // which is why A2 is reset before func_80028638 runs again.
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
                e.WriteU16(c.SP + 24u, (ushort)(ushort)c.S4);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(20, c.SP + 24u, c.S4);}
                e.WriteU16(c.SP + 26u, (ushort)(ushort)c.S3);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(19, c.SP + 26u, c.S3);}
                cpu_14 = c.V0;
                c.V0 = c.V0 - 16u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0,cpu_14);}
                e.WriteU16(c.SP + 20u, (ushort)(ushort)c.V0);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 20u, c.V0);}
                e.WriteU16(c.SP + 22u, (ushort)(ushort)c.V1);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 22u, c.V1);}
                c.RA = 2148605164u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                // A0 points at the record at SP+16, and A1 is S5, the list the caller passed in
                // A0.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                cpu_15 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0,cpu_15);}
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 21, c.A1);}
                // The slots, width and height are stored again because the first sort call may
                // change V0, V1 and the argument registers. This copy keeps x unshifted and goes
                // to GsSortFlipSprite.
                c.V0 = e.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.SP + 56u, c.V0);}
                c.V1 = e.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.SP + 60u, c.V1);}
                c.A2 = 13u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
                e.WriteU16(c.SP + 24u, (ushort)(ushort)c.S4);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(20, c.SP + 24u, c.S4);}
                e.WriteU16(c.SP + 26u, (ushort)(ushort)c.S3);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(19, c.SP + 26u, c.S3);}
                e.WriteU16(c.SP + 20u, (ushort)(ushort)c.V0);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 20u, c.V0);}
                e.WriteU16(c.SP + 22u, (ushort)(ushort)c.V1);
                if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 22u, c.V1);}
                c.RA = 2148605204u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                // The signed test on S1 ends the loop only after the pass in which it reaches -1,
                // which is the sixth pair.
                if ((int)c.S1 < 0) {
                    break;
                }
                // A2 is restored to SP+56 because the priority 13 replaced it.
                cpu_16 = c.SP;
                c.A2 = c.SP + 56u;
                if (Pgxp.CpuTracking) {PgxpCpu.Addi(6, 29, unchecked((short)(56)), c.A2,cpu_16);}
            }
            cpu_17 = c.SP;
            // After the loop A2 still holds 13, so it is reset before one more lookup that uses
            // the object words at +88 and +92 instead of a table entry.
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(6, 29, unchecked((short)(56)), c.A2,cpu_17);}
            c.A0 = e.ReadU32(c.S2 + 88u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(4, c.S2 + 88u, c.A0);}
            c.A1 = e.ReadU32(c.S2 + 92u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(5, c.S2 + 92u, c.A1);}
            dzi = c.SP;
            c.A3 = c.SP + 60u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(7, 29, unchecked((short)(60)), c.A3,dzi);}
            c.RA = 2148605228u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            CastlevaniaChronicles_main.func_80028638(c, m);
            // u now depends on object byte +5 and the signed word at SP+60. It is 128 when +5 is
            // zero; otherwise it is 176 below 32, 160 from 32 to 63, and 144 from 64 up. For
            // example, a word of 40 gives 160.
            c.V0 = e.ReadU8(c.S2 + 5u);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
            if (c.V0 == 0u) {
                c.V0 = 128u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            } else {
                c.V0 = 128u;
                if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                c.V1 = e.ReadU32(c.SP + 60u);
                if (Pgxp.CpuTracking) {PgxpCpu.Lw(3, c.SP + 60u, c.V1);}
                dzj = c.V1;
                c.V0 = (uint)(((int)c.V1 < 32) ? (1) : (0));
                if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 3, unchecked((short)(32)), c.V0,dzj);}
                if (c.V0 != 0u) {
                    c.V0 = 176u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                } else {
                    c.V0 = 176u;
                    if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                    dzk = c.V1;
                    c.V0 = (uint)(((int)c.V1 < 64) ? (1) : (0));
                    if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 3, unchecked((short)(64)), c.V0,dzk);}
                    if (c.V0 != 0u) {
                        c.V0 = 160u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                    } else {
                        c.V0 = 160u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                        // Neither threshold matched, so the defaults 176 and 160 are replaced by
                        // 144.
                        c.V0 = 144u;
                        if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
                    }
                }
            }
            e.WriteU8(c.SP + 30u, (byte)(byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);}
            c.V0 = 48u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            // For this pair, v becomes 48, replacing the 80 used in the loop.
            e.WriteU8(c.SP + 31u, (byte)(byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);}
            dzl = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0,dzl);}
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 21, c.A1);}
            c.A2 = 13u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
            // S1 and S0 are reused as the constants 16 and 32, now that the loop counter and table
            // pointer are finished. They are restored from the frame at exit.
            c.S1 = 16u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(17, c.S1);}
            c.V0 = e.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.SP + 56u, c.V0);}
            c.V1 = e.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.SP + 60u, c.V1);}
            c.S0 = 32u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(16, c.S0);}
            e.WriteU16(c.SP + 24u, (ushort)(ushort)c.S1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(17, c.SP + 24u, c.S1);}
            e.WriteU16(c.SP + 26u, (ushort)(ushort)c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(16, c.SP + 26u, c.S0);}
            dzm = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0,dzm);}
            e.WriteU16(c.SP + 20u, (ushort)(ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 20u, c.V0);}
            e.WriteU16(c.SP + 22u, (ushort)(ushort)c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 22u, c.V1);}
            c.RA = 2148605344u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            // Same pair pattern as the loop: a GsSortFastSprite piece with x minus 16, then a
            // GsSortFlipSprite piece with x unshifted.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            dzn = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0,dzn);}
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 21, c.A1);}
            c.V0 = e.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.SP + 56u, c.V0);}
            c.V1 = e.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.SP + 60u, c.V1);}
            c.A2 = 13u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
            e.WriteU16(c.SP + 24u, (ushort)(ushort)c.S1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(17, c.SP + 24u, c.S1);}
            e.WriteU16(c.SP + 26u, (ushort)(ushort)c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(16, c.SP + 26u, c.S0);}
            e.WriteU16(c.SP + 20u, (ushort)(ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 20u, c.V0);}
            e.WriteU16(c.SP + 22u, (ushort)(ushort)c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 22u, c.V1);}
            c.RA = 2148605384u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            dzo = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0,dzo);}
            c.A1 = c.S5;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 21, c.A1);}
            // Last piece: u 192, v 80, and width and height swapped to 32 by 16 (S0 into +24, S1
            // into +26).
            c.V0 = 192u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            e.WriteU8(c.SP + 30u, (byte)(byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);}
            c.V0 = 80u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            e.WriteU8(c.SP + 31u, (byte)(byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);}
            c.V0 = e.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, c.SP + 56u, c.V0);}
            c.V1 = e.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.SP + 60u, c.V1);}
            c.A2 = 13u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
            e.WriteU16(c.SP + 24u, (ushort)(ushort)c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(16, c.SP + 24u, c.S0);}
            e.WriteU16(c.SP + 26u, (ushort)(ushort)c.S1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(17, c.SP + 26u, c.S1);}
            dzp = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0,dzp);}
            dzq = c.V1;
            // x is 16 lower and y is 32 greater than the looked-up point. A y of 100, for example,
            // is stored as 132.
            c.V1 = c.V1 + 32u;
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(3, 3, unchecked((short)(32)), c.V1,dzq);}
            e.WriteU16(c.SP + 20u, (ushort)(ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, c.SP + 20u, c.V0);}
            e.WriteU16(c.SP + 22u, (ushort)(ushort)c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, c.SP + 22u, c.V1);}
            c.RA = 2148605448u;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        // Both paths reach this epilogue: RA and S0-S5 are reloaded from the offsets they were
        // saved at, and the 96-byte frame is released, so the caller sees its saved registers
        // unchanged.
        c.RA = e.ReadU32(c.SP + 88u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(31, c.SP + 88u, c.RA);}
        c.S5 = e.ReadU32(c.SP + 84u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(21, c.SP + 84u, c.S5);}
        c.S4 = e.ReadU32(c.SP + 80u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(20, c.SP + 80u, c.S4);}
        c.S3 = e.ReadU32(c.SP + 76u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(19, c.SP + 76u, c.S3);}
        c.S2 = e.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(18, c.SP + 72u, c.S2);}
        c.S1 = e.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(17, c.SP + 68u, c.S1);}
        c.S0 = e.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) {PgxpCpu.Lw(16, c.SP + 64u, c.S0);}
        dzr = c.SP;
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking) {PgxpCpu.Addi(29, 29, unchecked((short)(96)), c.SP,dzr);}
    }
}
