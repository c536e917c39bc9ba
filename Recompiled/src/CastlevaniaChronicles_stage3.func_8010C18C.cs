/*
 * Draws one flip sprite for the object passed in A1, using the ordering-table argument from A0,
 * when several byte flags on the object allow it. The method first saves its registers and copies
 * a fixed 24-byte table of 3-byte entries onto its stack. It then calls func_80027134 with the
 * object and leaves at once if that call returns -1. Otherwise it needs byte 5 of the object to be
 * neither 0 nor 2, gets a screen position from func_80028638 and needs byte 2 to be nonzero. Only
 * then does it fill a sprite block on the stack from the table entry chosen by byte 6 and pass it
 * to GsSortFlipSprite. Every guest register and memory access is mirrored into PgxpCpu tracking
 * when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// All guest state passes through the CpuContext registers and the memory object. The caller's
    /// A0 and A1 are kept in S2 and S0 for the whole body, so both values survive the two nested
    /// calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010C18C(CpuContext c, IMemory m)
    {PSMemory mem = (PSMemory)m;
        // Each temporary holds a register's value from before it is overwritten, so the PGXP call
        // that follows can see both the source value and the result.
        uint tmp_0;
        uint tmp_1;
        uint tmp_5;
        uint tmp_6;
        uint tmp_9;
        uint tmp_10;
        uint tmp_14;
        uint tmp_25;
        uint tmp_28;
        uint tmp_31;
        uint tmp_32;
        uint tmp_33;
        uint tmp_34;
        uint tmp_35;
        uint tmp_38;
        uint tmp_39;
        uint tmp_40;
        uint tmp_41;
        uint tmp_42;
        uint tmp_43;
        uint tmp_44;
        uint tmp_45;
        uint tmp_46;
        uint tmp_47;
        uint tmp_48;
        uint tmp_49;
        uint tmp_50;
        uint tmp_51;
        uint tmp_52;
        uint tmp_53;
        uint tmp_54;
        uint tmp_55;
        uint tmp_56;
        uint tmp_57;
        // Reserves 104 bytes of stack. RA, S0, S1 and S2 are saved at SP+88..SP+100 and restored
        // at the end in every path, including the early exits.
        tmp_0 = c.SP;
        c.SP = c.SP - 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-104), c.SP, tmp_0);
        mem.WriteU32(c.SP + 96, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 96, c.S2);
        // S2 holds the first argument, which is handed on as GsSortFlipSprite's second argument
        // much later.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        mem.WriteU32(c.SP + 88, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 88, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        // V0 gets the upper half of a fixed address, and T3 adds 2376 to it to point at the source
        // of the 24-byte table.
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 100, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 100, c.RA);
        mem.WriteU32(c.SP + 92, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 92, c.S1);
        tmp_1 = c.V0;
        c.T3 = c.V0 + 2376;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)2376, c.T3, tmp_1);
        // Each ReadWordLeft/ReadWordRight pair puts together one 32-bit word that may not be
        // 4-byte aligned. The register's previous value is passed in because each half merges into
        // it, so the Left and Right calls of a pair must stay together.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // The first three words go to SP+56..SP+67. The WriteWordLeft/Right pairs write them as
        // unaligned stores, the same way they were read.
        mem.WriteWordLeft(c.SP + 59, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.T0);
        mem.WriteWordRight(c.SP + 56, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.T0);
        mem.WriteWordLeft(c.SP + 63, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63, c.T1);
        mem.WriteWordRight(c.SP + 60, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.T1);
        mem.WriteWordLeft(c.SP + 67, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67, c.T2);
        mem.WriteWordRight(c.SP + 64, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64, c.T2);
        // The second group of three words fills SP+68..SP+79. The stack copy then holds eight
        // 3-byte entries, indexes 0 to 7, starting at SP+56.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 19);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 23);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        mem.WriteWordLeft(c.SP + 71, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 71, c.T0);
        mem.WriteWordRight(c.SP + 68, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 68, c.T0);
        mem.WriteWordLeft(c.SP + 75, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75, c.T1);
        mem.WriteWordRight(c.SP + 72, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72, c.T1);
        mem.WriteWordLeft(c.SP + 79, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79, c.T2);
        mem.WriteWordRight(c.SP + 76, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76, c.T2);
        // The object pointer goes to func_80027134 as its only argument. RA is set to the return
        // address the callee would see after a guest call.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148581912;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = unchecked((uint)(-1));
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // A result of -1 skips all drawing. S1 is set to the table base in both arms, so it is
        // defined on every path that later uses it.
        if (c.V0 == c.V1)
        {
            tmp_5 = c.SP;
            c.S1 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, (short)56, c.S1, tmp_5);
        }
        else
        {
            tmp_6 = c.SP;
            c.S1 = c.SP + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, (short)56, c.S1, tmp_6);
            // Byte 5 of the object controls drawing: 0 and 2 both exit without drawing, and every
            // other value goes on. V0 is loaded with 2 in both arms because it is the value
            // compared against.
            c.V1 = mem.ReadU8(c.S0 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            if (c.V1 == 0)
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    tmp_9 = c.SP;
                    // A2 and A3 point at the stack words SP+80 and SP+84. func_80028638 also gets
                    // the object's words at offsets 88 and 92, and the code reads SP+80 and SP+84
                    // afterwards as that call's results.
                    c.A2 = c.SP + 80;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)80, c.A2, tmp_9);
                }
                else
                {
                    tmp_10 = c.SP;
                    c.A2 = c.SP + 80;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)80, c.A2, tmp_10);
                    c.A0 = mem.ReadU32(c.S0 + 88);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                    c.A1 = mem.ReadU32(c.S0 + 92);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
                    tmp_14 = c.SP;
                    c.A3 = c.SP + 84;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)84, c.A3, tmp_14);
                    c.RA = 2148581964;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    // Byte 2 of the object must be nonzero for the sprite to be built. Zero falls
                    // through to the epilogue.
                    c.V0 = mem.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0)
                    {
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Both halfwords SP+40 and SP+42 (mx and my in the libgs GsSPRITE layout
                        // that starts at SP+16) start at 16. The branches below may clear mx.
                        mem.WriteU16(c.SP + 42, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
                        mem.WriteU16(c.SP + 40, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
                        // The sign of byte 8 of the object picks between the two ways of building
                        // the attribute and setting the X offset.
                        c.V0 = unchecked((uint)(sbyte)mem.ReadU8(c.S0 + 8));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if ((int)c.V0 >= 0)
                        {
                            c.V1 = 8388608;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V0 = 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // In the non-negative case the attribute word at SP+16 is 64.
                            mem.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                            c.V1 = mem.ReadU8(c.S0 + 6);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            // The entry for index byte 6 is found at SP+56 + index*3, computed as
                            // (index<<1)+index. For example, index 2 gives SP+62. Byte 2 of that
                            // entry is the width.
                            tmp_31 = c.V1;
                            c.V0 = c.V1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmp_31);
                            tmp_32 = c.V0;
                            tmp_33 = c.V1;
                            c.V0 = tmp_32 + tmp_33;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_32, tmp_33);
                            tmp_34 = c.S1;
                            tmp_35 = c.V0;
                            c.V0 = tmp_34 + tmp_35;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, tmp_34, tmp_35);
                            c.V1 = mem.ReadU8(c.V0 + 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // A width of exactly 16 clears mx to 0. Any other width keeps mx at
                            // 16.
                            if (c.V1 == c.V0)
                            {
                                mem.WriteU16(c.SP + 40, (ushort)0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
                            }
                            // The X result of func_80028638 is moved 8 to the left in this case.
                            c.V0 = mem.ReadU32(c.SP + 80);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 80, c.V0);
                            tmp_38 = c.V0;
                            c.V0 = c.V0 - 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, tmp_38);
                        }
                        else
                        {
                            // In the negative case the attribute is 0x800000 with 64 ORed in, mx
                            // is always 0, and X is moved 8 to the right.
                            c.V1 = 8388608;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V0 = mem.ReadU32(c.SP + 80);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 80, c.V0);
                            tmp_25 = c.V1;
                            c.V1 = c.V1 | 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)64, c.V1, tmp_25);
                            mem.WriteU32(c.SP + 16, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                            mem.WriteU16(c.SP + 40, (ushort)0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
                            tmp_28 = c.V0;
                            c.V0 = c.V0 + 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)8, c.V0, tmp_28);
                        }
                        // The adjusted X is written back into SP+80, and the sprite's x field
                        // below is read from there.
                        mem.WriteU32(c.SP + 80, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 80, c.V0);
                        // tpage, cx and cy get the fixed values 20, 48 and 483.
                        c.V0 = 20;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 28, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
                        c.V0 = 48;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 32, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                        c.V0 = 483;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 34, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                        // Byte 6 is read again before each use, and the same index*3 offset is
                        // computed each time. Byte 0 of the entry becomes u at SP+30.
                        c.V1 = mem.ReadU8(c.S0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        tmp_39 = c.SP;
                        c.A3 = c.SP + 56;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)56, c.A3, tmp_39);
                        tmp_40 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmp_40);
                        tmp_41 = c.V0;
                        tmp_42 = c.V1;
                        c.V0 = tmp_41 + tmp_42;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_41, tmp_42);
                        tmp_43 = c.A3;
                        tmp_44 = c.V0;
                        c.V0 = tmp_43 + tmp_44;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, tmp_43, tmp_44);
                        c.V0 = mem.ReadU8(c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        tmp_45 = c.SP;
                        // A0 points at the sprite block built at SP+16, and A1 passes on the first
                        // argument kept in S2.
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, tmp_45);
                        mem.WriteU8(c.SP + 30, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        c.V1 = mem.ReadU8(c.S0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.A1 = c.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                        tmp_46 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmp_46);
                        tmp_47 = c.V0;
                        tmp_48 = c.V1;
                        c.V0 = tmp_47 + tmp_48;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_47, tmp_48);
                        tmp_49 = c.A3;
                        tmp_50 = c.V0;
                        c.V0 = tmp_49 + tmp_50;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 7, 2, c.V0, tmp_49, tmp_50);
                        // Byte 1 of the entry becomes v at SP+31.
                        c.A2 = mem.ReadU8(c.V0 + 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                        // x at SP+20 is the stored X minus another 8, and y at SP+22 is the Y from
                        // SP+84 unchanged. For a returned X of 100, a non-negative byte 8 gives x
                        // = 84 and a negative one gives x = 100.
                        c.V0 = mem.ReadU16(c.SP + 80);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 80, c.V0);
                        c.V1 = mem.ReadU16(c.SP + 84);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 84, c.V1);
                        tmp_51 = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, tmp_51);
                        mem.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        mem.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        mem.WriteU8(c.SP + 31, (byte)c.A2);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A2);
                        c.V1 = mem.ReadU8(c.S0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        // 13 is the third argument of GsSortFlipSprite, its priority.
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        tmp_52 = c.V1;
                        c.V0 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, tmp_52);
                        tmp_53 = c.V0;
                        tmp_54 = c.V1;
                        c.V0 = tmp_53 + tmp_54;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_53, tmp_54);
                        tmp_55 = c.A3;
                        tmp_56 = c.V0;
                        c.A3 = tmp_55 + tmp_56;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, tmp_55, tmp_56);
                        // The width w at SP+24 comes from byte 2 of the entry, and the height h at
                        // SP+26 is fixed at 32.
                        c.V1 = mem.ReadU8(c.A3 + 2);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        mem.WriteU16(c.SP + 24, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24, c.V1);
                        c.RA = 2148582236;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // All sprite fields written above must be in place before this call,
                        // because it reads the block through A0.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    }
                }
            }
        }
        // The saved registers come back from the same offsets they were stored at, and then the
        // 104-byte frame is released.
        c.RA = mem.ReadU32(c.SP + 100);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100, c.RA);
        c.S2 = mem.ReadU32(c.SP + 96);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 96, c.S2);
        c.S1 = mem.ReadU32(c.SP + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 92, c.S1);
        c.S0 = mem.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 88, c.S0);
        tmp_57 = c.SP;
        c.SP = c.SP + 104;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, tmp_57);
    }
}
