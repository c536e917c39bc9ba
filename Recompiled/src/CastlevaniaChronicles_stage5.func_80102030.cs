/*
 * Queues two sprites, 16 units apart horizontally, through GsSortFlipSprite for the object whose
 * pointer arrives in S0, working directly on a CpuContext register set and PSMemory. It copies
 * eight words from address 2148532224+160 into the stack frame and pre-fills a sprite block at
 * SP+16. It then calls func_80028638, whose results are read back as halfwords from SP+152 and
 * SP+156. The byte at S0+5 selects one of two paths: a fixed texture setup, or one chosen by a
 * halfword index at S0+86 that picks a record at SP+56 and a copied word at SP+120. When
 * Pgxp.CpuTracking is set, every register or memory step is mirrored to PgxpCpu using MIPS
 * register numbers (4 for A0, 29 for SP), which keeps the tracker's shadow values in step.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102030_stage5(CpuContext c, IMemory m) {
        // The IMemory argument must really be a PSMemory; otherwise this cast throws
        // InvalidCastException.
        PSMemory mem = (PSMemory)m;
        uint prev = c.A0;
        c.A0+= (uint)16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, prev);
        // A2 is not touched again before the call, so func_80028638 receives SP+152 as its third
        // argument and SP+156 (set in A3 below) as its fourth; both halfwords are read back
        // afterwards as a base position.
        c.A2 = c.SP + (uint)152;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 152, c.A2, c.SP);
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // T3 is the source of a 32-byte copy to SP+120..SP+151, moved three words at a time
        // through T0, T1 and T2.
        c.T3 = c.V0 + (uint)160;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 160, c.T3, c.V0);
        c.T0 = mem.ReadU32(c.T3 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3, c.T0);
        c.T1 = mem.ReadU32(c.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T3 + 4, c.T1);
        c.T2 = mem.ReadU32(c.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3 + 8, c.T2);
        mem.WriteU32(c.SP + 120, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 120, c.T0);
        mem.WriteU32(c.SP + 124, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 124, c.T1);
        mem.WriteU32(c.SP + 128, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 128, c.T2);
        c.T0 = mem.ReadU32(c.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 12, c.T0);
        c.T1 = mem.ReadU32(c.T3 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T3 + 16, c.T1);
        c.T2 = mem.ReadU32(c.T3 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.T3 + 20, c.T2);
        mem.WriteU32(c.SP + 132, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 132, c.T0);
        mem.WriteU32(c.SP + 136, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 136, c.T1);
        mem.WriteU32(c.SP + 140, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.SP + 140, c.T2);
        c.T0 = mem.ReadU32(c.T3 + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.T3 + 24, c.T0);
        c.T1 = mem.ReadU32(c.T3 + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.T3 + 28, c.T1);
        mem.WriteU32(c.SP + 144, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.SP + 144, c.T0);
        mem.WriteU32(c.SP + 148, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.SP + 148, c.T1);
        // The record starting at SP+16 is the block passed to GsSortFlipSprite: attribute word 64
        // at +0, halfwords 25, 48 and 481 at SP+28, SP+32 and SP+34, zero at SP+40 and SP+42.
        // Offset expressions such as (13 + 3) + 0 add up to the address shown in the matching
        // tracking call.
        c.V0 = 64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + (13 + 3) + 0, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 25;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + (25 + 3) + 0, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        c.V0 = 48;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + (29 + 3) + 0, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
        c.V0 = 481;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + (31 + 3) + 0, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        mem.WriteU16(c.SP + (39 + 3) + 0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0u);
        mem.WriteU16(c.SP + (37 + 3) + 0, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0u);
        // This replaces the A0+16 value computed earlier; the callee gets the two words at S0+88
        // and S0+92 as its first two arguments.
        c.A0 = mem.ReadU32(c.S0 + (0 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
        c.A1 = mem.ReadU32(c.S0 + (4 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
        c.A3 = c.SP + (uint)156;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 156, c.A3, c.SP);
        c.RA = 2148540600u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // S0 is still used as the object pointer after the return, which relies on the callee
        // preserving the S registers under the MIPS calling convention.
        CastlevaniaChronicles_main.func_80028638(c, m);

        c.V0 = mem.ReadU8(c.S0 + (0 + 5));
        // Byte loads are not recorded by the tracker; the destination register's tracking is
        // invalidated instead.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0) {
            c.S3 = c.SP + (uint)120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 120, c.S3, c.SP);
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            c.S2 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            // 8388608 | 64 = 8388672, i.e. bit 23 plus the 64 already used for the first sprite;
            // this becomes the attribute word of the second sprite.
            c.S3 = 8388608;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
            prev = c.S3;
            c.S3 = c.S3 | 64;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(19, 19, 64, c.S3, prev);
            // 4294967280 is -16 as a 32-bit value. It is added to the base x on each pass and
            // raised by 16 after each call, so the two sprites sit at x-16 and x.
            c.S0 = 4294967280;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);

            // The texture bytes 96 at SP+30 and 16 at SP+31 are written once and shared by both
            // sprites.
            c.V0 = 96;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + (27 + 3) + 0, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 18, c.V0);
            mem.WriteU8(c.SP + 31, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);

            // S1 counts the passes. The attribute store at the bottom runs only between passes, so
            // the first call sees 64 and the second sees 8388672; the same store after the loop
            // leaves SP+16 at 8388672.
            while (true) {
                Poll(c, m);
                c.A0 = c.SP + (uint)16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // ReadU16 zero-extends; the sum with S0 wraps modulo 2^32 and only its low 16 bits
                // are stored. For example, base 100 gives x = 84 on the first pass and 100 on the
                // second.
                c.V0 = mem.ReadU16(c.SP + (150 + 2));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 152, c.V0);
                c.V1 = mem.ReadU16(c.SP + 156);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 156, c.V1);
                prev = c.S1;
                c.S1++;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prev);
                // Width and height are both S2, fixed at 16 on this path.
                mem.WriteU16(c.SP + (21 + 3) + 0, (ushort) c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24, c.S2);
                mem.WriteU16(c.SP + (23 + 3) + 0, (ushort) c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26, c.S2);
                prev = c.V0;
                c.V0 = c.V0 + c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
                mem.WriteU16(c.SP + (17 + 3) + 0, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                mem.WriteU16(c.SP + (19 + 3) + 0, (ushort) c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148540700u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Each call gets A0 = SP+16, A1 = S4 (unchanged by this method before the
                // epilogue) and A2 = 15.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                prev = c.S0;
                c.S0 += (uint)16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, prev);
                // Signed compare: after the second pass S1 = 2, so V0 = 0 and the loop ends.
                c.V0 = (int)c.S1 < 2 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, c.S1);
                if (c.V0 == 0) break;
                mem.WriteU32(c.SP + (13 + 3) + 0, c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16, c.S3);
            }
            mem.WriteU32(c.SP + (13 + 3) + 0, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 16, c.S3);
        } else {
            c.S3 = c.SP + (uint)120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 29, 120, c.S3, c.SP);
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            // SP+56 is the base of 8-byte records indexed below.
            c.V0 = c.SP + (uint)56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 56, c.V0, c.SP);
            // This is the last read through the object pointer, because S0 is reused as the x
            // offset right after it.
            c.V1 = mem.ReadU16(c.S0 + (82 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86, c.V1);
            c.S0 = 4294967280;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            prev = c.V1;
            // The index is the halfword shifted right by 2. For example, 9 gives 2, which selects
            // the record at SP+56+16 = SP+72 and the copied word at SP+120+8 = SP+128.
            c.V1 = c.V1 >> 2;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
            c.A0 = c.V1 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 3, c.A0, c.V1);
            prev = c.V0;
            c.V0 = c.V0 + c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
            c.S2 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 2, c.S2);
            // The record's byte 0 becomes u at SP+30 and its byte 2 becomes v at SP+31; both are
            // set once for the two passes.
            c.A0 = mem.ReadU8(c.V0 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            prev = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, prev);
            mem.WriteU8(c.SP + (27 + 3) + 0, (byte) c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.A0);
            c.A0 = mem.ReadU8(c.V0 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            prev = c.V1;
            c.V1 = c.S3 + c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, c.S3, prev);
            mem.WriteU8(c.SP + 31, (byte) c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.A0);
            c.V0 = mem.ReadU32(c.V1 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // S3 keeps the chosen word's address so it can be reread after each GsSortFlipSprite
            // call, since V registers are not preserved across calls.
            c.S3 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 3, c.S3);
            prev = c.V0;
            // The first sprite's attribute is the copied word with bit 64 set.
            c.V0 = c.V0 | 64;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, prev);
            mem.WriteU32(c.SP + (13 + 3) + 0, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            c.A0 = c.SP + (uint)16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);

            // This loop has the same two-pass structure. A0 is set before entry and again at the
            // end of each continuing pass, because the call may change A registers.
            while (true) {
                Poll(c, m);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 15;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = mem.ReadU16(c.SP + (150 + 2));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 152, c.V0);
                prev = c.S1;
                c.S1++;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, prev);
                prev = c.V0;
                c.V0 = c.V0 + c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, prev, c.S0);
                mem.WriteU16(c.SP + (17 + 3) + 0, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                // The record's halfword at +6 serves as the sprite height; it is used for the y
                // offset here and stored at SP+26 below, while the width stays fixed at 16.
                c.V1 = mem.ReadU16(c.S2 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 + 6, c.V1);
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + (21 + 3) + 0, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                prev = c.V1;
                // Shifting left 16 and then arithmetically right 16 sign-extends the halfword.
                // Adding its sign bit before the shift right by 1 divides by 2 rounding toward
                // zero: 13 gives 6 and -13 gives -12 >> 1 = -6.
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                c.V0 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, c.V1);
                prev = c.V1;
                c.V1 = c.V1 >> 31;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, prev);
                prev = c.V0;
                c.V0 = c.V0 + c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, prev, c.V1);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
                c.V1 = mem.ReadU16(c.SP + 156);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 156, c.V1);
                prev = c.V0;
                // y = base y − (height/2 − 8). Height 24 gives y = base − 4; height 16 leaves y at
                // the base.
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, prev);
                prev = c.V1;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
                mem.WriteU16(c.SP + (19 + 3) + 0, (ushort) c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.V0 = mem.ReadU16(c.S2 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 6, c.V0);
                prev = c.S0;
                c.S0 += (uint)16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, prev);
                mem.WriteU16(c.SP + (23 + 3) + 0, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                c.RA = 2148540888u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                // After each call the attribute becomes the copied word ORed with 8388672, so the
                // second sprite keeps that word's bits plus 64 and bit 23. The store also runs
                // after the final pass.
                c.V1 = 8388608;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.S3 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3, c.V0);
                prev = c.V1;
                c.V1 = c.V1 | 64;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, prev);
                prev = c.V0;
                c.V0 = c.V0 | c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, prev, c.V1);
                mem.WriteU32(c.SP + (13 + 3) + 0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = (int)c.S1 < 2 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 2, c.V0, c.S1);
                if (c.V0 == 0) break;
                c.A0 = c.SP + (uint)16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
            }
            // On exit from this path, A0 is left pointing at the sprite block at SP+16.
            c.A0 = c.SP + (uint)16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, c.SP);
        }

        // The epilogue assumes RA and S4..S0 were saved at SP+180 down to SP+160 of a 184-byte
        // frame; it reloads them and then releases the frame by adding 184 to SP.
        c.RA = mem.ReadU32(c.SP + (176 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 180, c.RA);
        c.S4 = mem.ReadU32(c.SP + (172 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 176, c.S4);
        c.S3 = mem.ReadU32(c.SP + (168 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 172, c.S3);
        c.S2 = mem.ReadU32(c.SP + (164 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 168, c.S2);
        c.S1 = mem.ReadU32(c.SP + (160 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 164, c.S1);
        c.S0 = mem.ReadU32(c.SP + (156 + 4));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 160, c.S0);
        prev = c.SP;
        c.SP += (uint)184;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 184, c.SP, prev);
    }
}
