/*
 * Queues sprite draws for one on-screen element: a vertical run of 14 sprites through
 * GsSortFastSprite, then two sprites through GsSortFlipSprite, but only when the word at S0+120
 * equals 1. Every call gets A0 = SP+16, a sprite record in this stack frame that the code fills
 * field by field, A1 = S3 and A2 = 13. This code never clears the record between calls, so a field
 * not rewritten before a call keeps the value it had for the previous one. Positions come from the
 * halfwords at SP+64 and SP+68. The bytes at S0+2, S0+6 and S0+9 and one global byte choose
 * between variants, and the function ends by reloading saved registers and releasing its 96-byte
 * frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Expects S0 to address the record whose bytes at offsets 2, 6 and 9 and whose word at 120
    /// steer the drawing. S3 holds the value passed as A1 to every sort call. SP addresses a
    /// 96-byte frame with saved registers at 72–88 and base coordinates at 64 and 68.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107424_stage8(CpuContext c, IMemory m) {
        // a holds a register's value from before an operation overwrites it, so the PgxpCpu call
        // that follows can be given both the old and the new value.
        uint a;
        c.V0 = 3;
        // Each PgxpCpu call repeats the step before it for the precision-tracking layer, using
        // register numbers such as 2 for V0, 17 for S1 and 29 for SP, and runs only while
        // Pgxp.CpuTracking is set. Byte loads call Invalidate and byte stores call InvalidateMem
        // instead of recording a value.
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Offset 34 of the record gets 3 here, and nothing inside the loop rewrites it, so all 14
        // fast-sprite calls see 3 there.
        m.WriteU16(c.SP + 34, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        // The byte at S0+9 serves as an index into a byte table that starts at SP+56 in this
        // frame; an index of 2 reads the byte at SP+58.
        c.V1 = m.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        a = c.SP;
        c.V0 = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, (short)56, c.V0, a);
        a = c.V0;
        c.V0 = c.V0 + c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, a, c.V1);
        c.V1 = m.ReadU8(c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 192;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Byte 31 gets 192 and byte 30 gets the table byte. Like offset 34, these stay in place
        // for every loop pass.
        m.WriteU8(c.SP + 31, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        m.WriteU8(c.SP + 30, (byte)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
        c.V0 = m.ReadU8(c.S0 + 9);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // S1 counts the loop passes from 0.
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // S2 becomes 8 when the S0+9 byte is below 3 (unsigned) and 0 otherwise, because the
        // 0-or-1 compare result is shifted left by 3. It is added to every loop sprite's offset-20
        // value, so an index of 2 moves all 14 by 8.
        a = c.V0;
        c.V0 = (uint)((c.V0 < 3) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)3, c.V0, a);
        c.S2 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(18, 2, 3, c.S2, c.V0);
        while (true) {
            // Interrupts.Poll is called once at the top of every pass.
            Interrupts.Poll(c, m);
            // Offset 20 gets the low 16 bits of the SP+64 halfword plus S2.
            c.V0 = m.ReadU16(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0);
            // Shifting S1 left 16 and then arithmetically right 12 yields S1*16; for S1 = 3 that
            // is 196608 >> 12 = 48. Offset 22 then becomes the SP+68 halfword minus 16*S1 plus 24,
            // running from base+24 at S1 = 0 down to base-184 at S1 = 13.
            c.V1 = c.S1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 17, 16, c.V1, c.S1);
            a = c.V0;
            c.V0 = c.V0 + c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, a, c.S2);
            m.WriteU16(c.SP + 20, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            c.V0 = m.ReadU16(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 68, c.V0);
            a = c.V1;
            c.V1 = (uint)((int)(c.V1) >> 12);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 12, c.V1, a);
            a = c.V0;
            c.V0 = c.V0 - c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a, c.V1);
            a = c.V0;
            c.V0 = c.V0 + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)24, c.V0, a);
            m.WriteU16(c.SP + 22, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
            // The S0+9 byte is multiplied as an unsigned 64-bit product by the constant built on
            // the next lines, and only HI is kept. HI<<3, masked with 4080, plus 16 gives
            // 16*(byte/3)+16 with integer division. For byte 5: HI = 3, 3<<3 = 24, 24 & 4080 = 16,
            // and 16+16 = 32 goes to offset 24. Byte 6 gives HI = 4 and writes 48.
            c.V1 = m.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2863267840;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            a = c.V0;
            c.V0 = c.V0 | 43691;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)43691, c.V0, a);
            c.LO = (uint)((ulong)c.V1 * (ulong)c.V0);
            c.HI = (uint)(((ulong)c.V1 * (ulong)c.V0) >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
            // The arguments are the same in every sort call here: A0 points at the record at
            // SP+16, A1 is S3, which this function never changes, and A2 is 13.
            a = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, a);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Offset 26 gets 16 on every pass.
            m.WriteU16(c.SP + 26, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            c.T0 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            c.V0 = c.T0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 3, c.V0, c.T0);
            a = c.V0;
            c.V0 = c.V0 & 4080;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)4080, c.V0, a);
            a = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, a);
            m.WriteU16(c.SP + 24, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            // RA holds a fixed constant during the call; control itself comes back here through
            // the ordinary C# return, not through RA.
            c.RA = 2148562104;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Each pass rewrites offsets 20, 22, 24 and 26 before the call, while offsets 16, 30,
            // 31 and 34 are left as they were.
            GsSortFastSprite(c, m);
            // S1 is incremented and its low 16 bits are sign-extended (<<16, then >>16) before a
            // signed compare with 14. The loop therefore draws for S1 = 0 through 13 and stops
            // once S1 reaches 14.
            a = c.S1;
            c.V0 = c.S1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, (short)1, c.V0, a);
            c.S1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, c.S1);
            a = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, a);
            a = c.V0;
            c.V0 = (uint)((int)(c.V0) >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, a);
            a = c.V0;
            c.V0 = (uint)(((int)(c.V0) < 14) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)14, c.V0, a);
            if (c.V0 == 0) break;
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Drawing goes on only when the 32-bit word at S0+120 is exactly 1; any other value goes
        // straight to the register restore. In the branch below, A0 keeps that 1 and is later
        // compared with the S0+6 byte.
        c.A0 = m.ReadU32(c.S0 + 120);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 120, c.A0);
        if (c.A0 != c.V0) {
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = m.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // The byte at the fixed address 2147876864 - 28093 picks the variant: nonzero takes
            // the first branch, zero takes the second.
            c.V1 = m.ReadU8(c.V1 - 28093u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // S1 starts at 0 because the zero-byte branch keeps that 0 as its offset when its S0+6
            // test fails. Offsets 40 and 42 are cleared and are not read again by the code here.
            c.S1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            m.WriteU16(c.SP + 42, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0u);
            m.WriteU16(c.SP + 40, (ushort)(0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0u);
            // V0 becomes the S0+6 byte shifted into bits 23 and up, ORed with 64; a byte of 1
            // gives 8388608 | 64 = 8388672. Both branches store it as the word at offset 16 before
            // their first flip-sprite call.
            a = c.V0;
            c.V0 = c.V0 << 23;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, a);
            a = c.V0;
            c.V0 = c.V0 | 64;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, a);
            if (c.V1 != 0) {
                m.WriteU32(c.SP + 16, (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = m.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // S1 is the amount added to the SP+64 halfword for the first flipped sprite: 6
                // when the S0+6 byte is nonzero and 11 when it is 0.
                if (c.V0 != 0) {
                    c.S1 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                } else {
                    c.S1 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    c.S1 = 11;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                }
                c.V0 = 992;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Offsets 32 and 34 get 992 and 5 for the first flipped sprite; before the second,
                // they are set to 992 and 1.
                m.WriteU16(c.SP + 32, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 34, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                c.V0 = m.ReadU8(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                a = c.V0;
                c.V0 = (uint)((c.V0 < 31) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)31, c.V0, a);
                // Byte 30 gets 128 when the S0+2 byte is below 31 and 96 otherwise, so 30 gives
                // 128 and 31 gives 96.
                if (c.V0 != 0) {
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 96;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                m.WriteU8(c.SP + 30, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                c.V0 = 208;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU8(c.SP + 31, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                a = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, a);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = m.ReadU16(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0);
                c.V1 = m.ReadU16(c.SP + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1);
                // S0 is reused to hold 16, so no S0-based field can be read after this point. The
                // 16 fills offsets 24 and 26 and, for the second sprite, byte 30; the caller's S0
                // is reloaded from SP+72 at the end.
                c.S0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                m.WriteU16(c.SP + 24, (ushort)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
                m.WriteU16(c.SP + 26, (ushort)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
                // First flipped sprite: offset 20 = SP+64 halfword + S1 and offset 22 = SP+68
                // halfword - 57. With a base of 100 and S1 = 6, offset 20 is 106.
                a = c.V0;
                c.V0 = c.V0 + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, a, c.S1);
                a = c.V1;
                c.V1 = c.V1 - 57;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-57), c.V1, a);
                m.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                m.WriteU16(c.SP + 22, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148562516;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GsSortFlipSprite(c, m);
                // Setup for the second sprite only loads its offset-20 value into A3 and its
                // offset-22 value into V1 (SP+68 halfword - 56); the shared tail after the
                // branches stores them. This variant writes 992 at 32, 1 at 34, 32 at 24, 96 at
                // 26, 16 at byte 30 and 0 at byte 31, and offset 16 keeps its earlier word.
                a = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, a);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = m.ReadU16(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 64, c.A3);
                c.V1 = m.ReadU16(c.SP + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1);
                c.V0 = 992;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 32, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 34, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                c.V0 = 32;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 24, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                c.V0 = 96;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU8(c.SP + 30, (byte)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S0);
                m.WriteU8(c.SP + 31, (byte)(0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, 0u);
                m.WriteU16(c.SP + 26, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                a = c.V1;
                c.V1 = c.V1 - 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-56), c.V1, a);
            } else {
                m.WriteU32(c.SP + 16, (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = m.ReadU8(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // A0 still holds 1, so this tests whether the S0+6 byte equals 1. If it does, S1
                // becomes 24 and the word at SP+64 is lowered by 8 in memory, so both flipped
                // sprites read the lowered value: a base of 100 becomes 92, giving 116 for the
                // first sprite and 92 for the second. Otherwise S1 stays 0.
                if (c.V0 != c.A0) {
                    c.V0 = 992;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 992;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = m.ReadU32(c.SP + 64);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 64, c.V0);
                    c.S1 = 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    a = c.V0;
                    c.V0 = c.V0 - 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, a);
                    m.WriteU32(c.SP + 64, (uint)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
                    c.V0 = 992;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                m.WriteU16(c.SP + 32, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 34, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                // Byte 30 follows the same rule as in the other branch: 128 when the S0+2 byte is
                // below 31, else 96.
                c.V0 = m.ReadU8(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                a = c.V0;
                c.V0 = (uint)((c.V0 < 31) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)31, c.V0, a);
                if (c.V0 != 0) {
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 96;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                m.WriteU8(c.SP + 30, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                c.V0 = 208;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU8(c.SP + 31, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                a = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, a);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = m.ReadU16(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64, c.V0);
                c.V1 = m.ReadU16(c.SP + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1);
                c.S0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                m.WriteU16(c.SP + 24, (ushort)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
                m.WriteU16(c.SP + 26, (ushort)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26, c.S0);
                // First flipped sprite of this branch: offset 20 = SP+64 halfword + S1 (0 or 24)
                // and offset 22 = SP+68 halfword - 56.
                a = c.V0;
                c.V0 = c.V0 + c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, a, c.S1);
                a = c.V1;
                c.V1 = c.V1 - 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-56), c.V1, a);
                m.WriteU16(c.SP + 20, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                m.WriteU16(c.SP + 22, (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148562320;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                GsSortFlipSprite(c, m);
                // The second sprite's A3 and V1 (SP+68 halfword - 48) are left for the shared
                // tail. Offset 32 gets 992, 34 gets 1, byte 31 gets 8, offset 24 gets 40, byte 30
                // gets 16 and offset 26 gets 88.
                a = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, a);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 13;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A3 = m.ReadU16(c.SP + 64);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 64, c.A3);
                c.V1 = m.ReadU16(c.SP + 68);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68, c.V1);
                c.V0 = 992;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 32, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 34, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                c.V0 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU8(c.SP + 31, (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                c.V0 = 40;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU16(c.SP + 24, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                c.V0 = 88;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                m.WriteU8(c.SP + 30, (byte)(c.S0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S0);
                m.WriteU16(c.SP + 26, (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                a = c.V1;
                c.V1 = c.V1 - 48;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-48), c.V1, a);
            }
            // This tail is shared by both branches: it stores the prepared A3 and V1 into offsets
            // 20 and 22, then queues the second flipped sprite.
            m.WriteU16(c.SP + 20, (ushort)(c.A3));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20, c.A3);
            m.WriteU16(c.SP + 22, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.RA = 2148562592;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            GsSortFlipSprite(c, m);
        }
        // Reloads RA and S3 down to S0 from offsets 88 to 72 and adds 96 to SP to release the
        // frame. This also brings back the S0 that the flip-sprite branches overwrote with 16.
        c.RA = m.ReadU32(c.SP + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 88, c.RA);
        c.S3 = m.ReadU32(c.SP + 84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84, c.S3);
        c.S2 = m.ReadU32(c.SP + 80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80, c.S2);
        c.S1 = m.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76, c.S1);
        c.S0 = m.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72, c.S0);
        a = c.SP;
        c.SP = c.SP + 96;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)96, c.SP, a);
    }
}
