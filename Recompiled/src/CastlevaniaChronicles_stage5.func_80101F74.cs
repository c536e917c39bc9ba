/*
 * Copies two constant tables from 0x80090060 and 0x800900A0 into a stack frame. It then calls
 * func_80028638 with the words at offsets 0x58 and 0x5C of the record passed in A1, giving it
 * pointers to two stack slots that are read back as halfwords for the base x and y. Next it queues
 * two side-by-side sprites through GsSortFlipSprite, passing A0 as that routine's second argument.
 * Byte 5 of the A1 record picks the source: when it is nonzero, halfword 0x56 shifted right by 2
 * indexes both copied tables for u, v, height and attribute; when it is zero, a fixed 16-by-16
 * area is used. Both cases patch one sprite record at SP+0x10 between the two calls, and
 * callee-saved S0-S4 and RA are spilled and restored by hand around all of this.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using Runtime = RecompOne.Runtime;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Inputs are A0, passed unchanged to GsSortFlipSprite as its second argument, and A1, a
        /// record read at offsets 5, 0x56, 0x58 and 0x5C. The 184-byte frame holds the sprite
        /// record at SP+0x10, a 64-byte table copy at 0x38, a 32-byte table copy at 0x78, the two
        /// output slots at 0x98 and 0x9C, and saved S0-S4 and RA at 0xA0-0xB4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101F74(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is not a PSMemory; the partial-word reads
            // and writes below are called on e, not on m.
            PSMemory e = (PSMemory)m;
            // Each temp keeps a register's value from before an operation so the Pgxp tracker can
            // be given both the old and the new value.
            uint temp_s2;
            uint temp_s3;
            uint temp_s4;
            uint temp_s1;
            uint temp_v1;
            uint temp_a0;
            uint temp_a0_2;
            uint temp_s2_2;
            uint temp_v0_2;
            uint temp_s0_2;
            uint temp_v0_3;
            uint temp_s0_3;
            uint temp_s1_2;
            uint temp_s1_3;
            uint temp_s1_4;
            uint temp_s1_5;
            uint temp_s1_6;
            uint temp_s3_2;
            uint temp_s3_3;
            uint temp_v0_5;
            uint temp_v1_2;
            uint temp_v0_6;
            uint temp_v1_3;
            uint temp_v1_4;

            // 0xFFFFFF48 wraps to SP - 184 in 32-bit arithmetic; the epilogue adds 0xB8 back, so
            // the two must change together along with every frame offset below.
            temp_s4 = c.SP;
            c.SP = c.SP + 0xFFFFFF48;
            // When CpuTracking is on, each guest operation is mirrored to PgxpCpu with its MIPS
            // register numbers (29 = SP, 31 = RA, 4 = A0, 16 = S0 and so on) so the tracker can
            // follow values through registers and memory.
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(29, 29, -184, c.SP, temp_s4); }
            // S4 and S0 are callee-saved, so the caller's values are stored before they take over
            // A0 and A1, which must survive the calls below.
            e.WriteU32(c.SP + 0xB0, c.S4);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 0xB0, c.S4); }
            c.S4 = c.A0;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Move(20, 4, c.S4); }
            e.WriteU32(c.SP + 0xA0, c.S0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 0xA0, c.S0); }
            c.S0 = c.A1;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Move(16, 5, c.S0); }
            temp_s3 = c.SP;
            // A0 is the copy destination SP+0x38 and V1 the source 0x80090060; V0 = V1 & 3 tests
            // whether the source is word-aligned, choosing plain word copies or left/right
            // partial-word copies.
            c.A0 = c.SP + 0x38;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(4, 29, 56, c.A0, temp_s3); }
            c.V0 = 0x80090000;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            temp_s1 = c.V0;
            c.V1 = c.V0 + 0x60;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(3, 2, 96, c.V1, temp_s1); }
            temp_s2 = c.V1;
            c.V0 = c.V1 & 3;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Andi(2, 3, 3, c.V0, temp_s2); }
            e.WriteU32(c.SP + 0xB4, c.RA);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 0xB4, c.RA); }
            e.WriteU32(c.SP + 0xAC, c.S3);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 0xAC, c.S3); }
            e.WriteU32(c.SP + 0xA8, c.S2);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 0xA8, c.S2); }
            // Both arms copy 0x40 bytes in four 16-byte passes. V0 = source + 0x40 is the end
            // marker, compared after V1 advances, so the passes start at 0x...60, 70, 80 and 90.
            if (c.V0 == 0)
            {
                // S1 is saved at 0xA4 in either arm before it is reused as a loop counter further
                // down.
                e.WriteU32(c.SP + 0xA4, c.S1);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 0xA4, c.S1); }
                temp_v1 = c.V1;
                c.V0 = c.V1 + 0x40;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(2, 3, 64, c.V0, temp_v1); }
                do
                {
                    // Interrupts are polled once per pass of every loop in this method.
                    Interrupts.Poll(c, m);
                    // All four words are loaded before any is stored, so each pass moves exactly
                    // 16 bytes from V1 to A0.
                    c.T0 = e.ReadU32(c.V1 + 0U);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(8, c.V1 + 0U, c.T0); }
                    c.T1 = e.ReadU32(c.V1 + 4);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(9, c.V1 + 4, c.T1); }
                    c.T2 = e.ReadU32(c.V1 + 8);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(10, c.V1 + 8, c.T2); }
                    c.T3 = e.ReadU32(c.V1 + 12);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(11, c.V1 + 12, c.T3); }
                    e.WriteU32(c.A0 + 0U, c.T0);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(8, c.A0 + 0U, c.T0); }
                    e.WriteU32(c.A0 + 4, c.T1);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(9, c.A0 + 4, c.T1); }
                    e.WriteU32(c.A0 + 8, c.T2);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(10, c.A0 + 8, c.T2); }
                    e.WriteU32(c.A0 + 12, c.T3);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(11, c.A0 + 12, c.T3); }
                    temp_v1_2 = c.V1;
                    c.V1 = c.V1 + 0x10;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(3, 3, 16, c.V1, temp_v1_2); }
                    // The exit test comes before A0 advances, so the lines after the loop add the
                    // last 0x10. A0 then points at SP+0x78, and it is reassigned before it is read
                    // again.
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    temp_a0_2 = c.A0;
                    c.A0 = c.A0 + 0x10;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_2); }
                } while (true);
                // A2 = SP+0x98 becomes the third argument of func_80028638. Nothing between here
                // and that call writes A2, so it reaches the call intact.
                temp_a0_2 = c.A0;
                c.A0 = c.A0 + 0x10;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_2); }
                temp_s2_2 = c.SP;
                c.A2 = c.SP + 152;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(6, 29, 152, c.A2, temp_s2_2); }
            }
            else
            {
                e.WriteU32(c.SP + 0xA4, c.S1);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 0xA4, c.S1); }
                temp_s2_2 = c.V1;
                c.V0 = c.V1 + 0x40;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(2, 3, 64, c.V0, temp_s2_2); }
                do
                {
                    Interrupts.Poll(c, m);
                    // Each ReadWordLeft/ReadWordRight pair assembles one 32-bit word from an
                    // address that may not be 4-byte aligned, merging into the T register's
                    // current value. The register's Pgxp state is invalidated rather than tracked.
                    c.T0 = e.ReadWordLeft(c.T0, c.V1 + 3);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(8); }
                    c.T0 = e.ReadWordRight(c.T0, c.V1 + 0U);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(8); }
                    c.T1 = e.ReadWordLeft(c.T1, c.V1 + 7);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(9); }
                    c.T1 = e.ReadWordRight(c.T1, c.V1 + 4);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(9); }
                    c.T2 = e.ReadWordLeft(c.T2, c.V1 + 11);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(10); }
                    c.T2 = e.ReadWordRight(c.T2, c.V1 + 8);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(10); }
                    c.T3 = e.ReadWordLeft(c.T3, c.V1 + 15);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(11); }
                    c.T3 = e.ReadWordRight(c.T3, c.V1 + 12);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(11); }
                    // The matching WriteWordLeft/WriteWordRight pairs store each word to a
                    // destination that may itself be unaligned, so this arm yields the same 64
                    // bytes as the aligned arm.
                    e.WriteWordLeft(c.A0 + 3, c.T0);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 3, c.T0); }
                    e.WriteWordRight(c.A0 + 0U, c.T0);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0, c.T0); }
                    e.WriteWordLeft(c.A0 + 7, c.T1);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 7, c.T1); }
                    e.WriteWordRight(c.A0 + 4, c.T1);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 4, c.T1); }
                    e.WriteWordLeft(c.A0 + 11, c.T2);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 11, c.T2); }
                    e.WriteWordRight(c.A0 + 8, c.T2);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 8, c.T2); }
                    e.WriteWordLeft(c.A0 + 15, c.T3);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 15, c.T3); }
                    e.WriteWordRight(c.A0 + 12, c.T3);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.A0 + 12, c.T3); }
                    temp_v1 = c.V1;
                    c.V1 = c.V1 + 0x10;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(3, 3, 16, c.V1, temp_v1); }
                    if (c.V1 == c.V0)
                    {
                        break;
                    }
                    temp_a0 = c.A0;
                    c.A0 = c.A0 + 0x10;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0); }
                } while (true);
                temp_a0_2 = c.A0;
                c.A0 = c.A0 + 0x10;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, temp_a0_2); }
                temp_s2_2 = c.SP;
                c.A2 = c.SP + 152;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(6, 29, 152, c.A2, temp_s2_2); }
            }
            // Copies 32 bytes (eight words) from 0x800900A0 to SP+0x78..SP+0x97, three, three and
            // then two words at a time. In the nonzero case this is the table the attribute word
            // is taken from, at 4 bytes per entry.
            c.V0 = 0x80090000;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            temp_s1_2 = c.V0;
            c.T3 = c.V0 + 0xA0;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(11, 2, 160, c.T3, temp_s1_2); }
            c.T0 = e.ReadU32(c.T3 + 0U);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(8, c.T3 + 0U, c.T0); }
            c.T1 = e.ReadU32(c.T3 + 4);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(9, c.T3 + 4, c.T1); }
            c.T2 = e.ReadU32(c.T3 + 8);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(10, c.T3 + 8, c.T2); }
            e.WriteU32(c.SP + 0x78, c.T0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(8, c.SP + 0x78, c.T0); }
            e.WriteU32(c.SP + 0x7C, c.T1);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(9, c.SP + 0x7C, c.T1); }
            e.WriteU32(c.SP + 0x80, c.T2);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(10, c.SP + 0x80, c.T2); }
            c.T0 = e.ReadU32(c.T3 + 12);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(8, c.T3 + 12, c.T0); }
            c.T1 = e.ReadU32(c.T3 + 16);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(9, c.T3 + 16, c.T1); }
            c.T2 = e.ReadU32(c.T3 + 20);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(10, c.T3 + 20, c.T2); }
            e.WriteU32(c.SP + 0x84, c.T0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(8, c.SP + 0x84, c.T0); }
            e.WriteU32(c.SP + 0x88, c.T1);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(9, c.SP + 0x88, c.T1); }
            e.WriteU32(c.SP + 0x8C, c.T2);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(10, c.SP + 0x8C, c.T2); }
            c.T0 = e.ReadU32(c.T3 + 24);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(8, c.T3 + 24, c.T0); }
            c.T1 = e.ReadU32(c.T3 + 28);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(9, c.T3 + 28, c.T1); }
            e.WriteU32(c.SP + 0x90, c.T0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(8, c.SP + 0x90, c.T0); }
            e.WriteU32(c.SP + 0x94, c.T1);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(9, c.SP + 0x94, c.T1); }
            // Fills the fixed fields of the record at SP+0x10, laid out as the library's GsSPRITE:
            // attribute 0x40 at +0, tpage 0x19 at +0xC, cx 0x30 and cy 0x1E1 at +0x10/+0x12, and
            // mx and my cleared at +0x18/+0x1A. x, y, w, h, u and v are written later per case and
            // per pass.
            c.V0 = 0x40;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            e.WriteU32(c.SP + 0x10, c.V0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
            c.V0 = 0x19;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            e.WriteU16(c.SP + 0x1C, (ushort)c.V0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 0x1C, c.V0); }
            c.V0 = 0x30;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            e.WriteU16(c.SP + 0x20, (ushort)c.V0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 0x20, c.V0); }
            c.V0 = 0x1E1;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            e.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 0x22, c.V0); }
            e.WriteU16(c.SP + 0x2A, 0x0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 0x2A, 0U); }
            e.WriteU16(c.SP + 0x28, 0x0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(0, c.SP + 0x28, 0U); }
            // A0 and A1 are the words at offsets 0x58 and 0x5C of the A1 record. A2 and A3 point
            // at the stack slots SP+0x98 and SP+0x9C, whose halfwords are read after the call as
            // the base x and y of both sprites.
            c.A0 = e.ReadU32(c.S0 + 0x58);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 0x58, c.A0); }
            c.A1 = e.ReadU32(c.S0 + 0x5C);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 0x5C, c.A1); }
            temp_s3_2 = c.SP;
            c.A3 = c.SP + 156;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(7, 29, 156, c.A3, temp_s3_2); }
            // RA is given the guest return address so the context matches what the called guest
            // code expects; the C# call itself returns normally.
            c.RA = 0x80092E58;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            Recompiled.CastlevaniaChronicles_main.func_80028638(c, m);
            // Byte 5 of the A1 record picks the branch. S0 still holds that record pointer here
            // and is overwritten with the x offset once halfword 0x56 has been read.
            c.V0 = e.ReadU8(c.S0 + 0x5);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            if (c.V0 != 0)
            {
                temp_s3 = c.SP;
                c.S3 = c.SP + 0x78;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(19, 29, 120, c.S3, temp_s3); }
                c.S1 = 0;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1); }
                temp_s3_3 = c.SP;
                c.V0 = c.SP + 0x38;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(2, 29, 56, c.V0, temp_s3_3); }
                // Table index = halfword 0x56 >> 2. It must be 0..7 (a halfword of 0..31) for both
                // lookups to stay inside the copied tables: 8-byte entries (index << 3) in the
                // 64-byte one and 4-byte entries (index << 2) in the 32-byte one. For example, a
                // halfword of 13 gives index 3, entry SP+0x50 and word SP+0x84.
                c.V1 = e.ReadU16(c.S0 + 0x56);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lh(3, c.S0 + 0x56, c.V1); }
                // S0 is now the per-sprite x offset, added to the base x from SP+0x98: -16 on the
                // first pass and 0 on the second.
                c.S0 = 0xFFFFFFF0;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(16, c.S0); }
                temp_v1_3 = c.V1;
                c.V1 = c.V1 >> 2;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Srl(3, 3, 2, c.V1, temp_v1_3); }
                temp_v1_3 = c.V1;
                c.A0 = c.V1 << 3;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sll(4, 3, 3, c.A0, temp_v1_3); }
                temp_v0_2 = c.V0;
                temp_v0_3 = c.A0;
                c.V0 = temp_v0_2 + temp_v0_3;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_2, temp_v0_3); }
                c.S2 = c.V0;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Move(18, 2, c.S2); }
                // Bytes 0 and 2 of the selected entry become u and v at SP+0x1E/0x1F; they are
                // written once and shared by both sprites.
                c.A0 = e.ReadU8(c.V0 + 0U);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(4); }
                temp_v1_3 = c.V1;
                c.V1 = c.V1 << 2;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_3); }
                e.WriteU8(c.SP + 0x1E, (byte)c.A0);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1E, c.A0); }
                c.A0 = e.ReadU8(c.V0 + 2);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Invalidate(4); }
                temp_v1_3 = c.S3;
                temp_v1_4 = c.V1;
                c.V1 = temp_v1_3 + temp_v1_4;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Add(3, 19, 3, c.V1, temp_v1_3, temp_v1_4); }
                e.WriteU8(c.SP + 0x1F, (byte)c.A0);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1F, c.A0); }
                c.V0 = e.ReadU32(c.V1 + 0U);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 0U, c.V0); }
                // S3 keeps the address of the selected word so the second pass can re-read it
                // after the first call.
                c.S3 = c.V1;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Move(19, 3, c.S3); }
                temp_v0_2 = c.V0;
                // The first sprite's attribute is the table word with bit 0x40 set; after the
                // first call it is replaced by the same word with 0x800040 OR'd in.
                c.V0 = c.V0 | 0x40;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Ori(2, 2, 64, c.V0, temp_v0_2); }
                e.WriteU32(c.SP + 0x10, c.V0);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
                temp_v0_2 = c.SP;
                c.A0 = c.SP + 16;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, temp_v0_2); }
                // Two passes, counted in S1 from 0. The argument registers A1 = S4 (the caller's
                // A0) and A2 = 0xF are set every pass because argument registers are not preserved
                // across calls.
                do
                {
                    Interrupts.Poll(c, m);
                    c.A1 = c.S4;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1); }
                    c.A2 = 0xF;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
                    // x = base x + S0, so with a base x of 100 the two sprites land at 84 and 100,
                    // each 16 wide (w = 0x10 at +8).
                    c.V0 = e.ReadU16(c.SP + 0x98);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 0x98, c.V0); }
                    temp_s1_5 = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, temp_s1_5); }
                    temp_v0_2 = c.V0;
                    temp_s0_2 = c.S0;
                    c.V0 = temp_v0_2 + temp_s0_2;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, temp_v0_2, temp_s0_2); }
                    e.WriteU16(c.SP + 0x14, (ushort)c.V0);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 0x14, c.V0); }
                    // Halfword 6 of the entry is the height h. Then y = base y - (h/2 - 8), where
                    // h/2 is a signed halving that rounds toward zero: the shift pair sign-extends
                    // h, and adding bit 31 corrects negative values before the arithmetic shift.
                    // For example, h = 33 gives 16, so y = base y - 8; h = -33 gives (-33 + 1) >>
                    // 1 = -16.
                    c.V1 = e.ReadU16(c.S2 + 0x6);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lh(3, c.S2 + 0x6, c.V1); }
                    c.V0 = 0x10;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                    e.WriteU16(c.SP + 0x18, (ushort)c.V0);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 0x18, c.V0); }
                    temp_v1_3 = c.V1;
                    c.V1 = c.V1 << 16;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, temp_v1_3); }
                    temp_v1_3 = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 0x10);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sra(2, 3, 16, c.V0, temp_v1_3); }
                    temp_v1_3 = c.V1;
                    c.V1 = c.V1 >> 31;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Srl(3, 3, 31, c.V1, temp_v1_3); }
                    temp_v0_5 = c.V0;
                    temp_v1_2 = c.V1;
                    c.V0 = temp_v0_5 + temp_v1_2;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_5, temp_v1_2); }
                    temp_v0_2 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0_2); }
                    c.V1 = e.ReadU16(c.SP + 0x9C);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 0x9C, c.V1); }
                    temp_v0_2 = c.V0;
                    c.V0 = c.V0 - 8;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(2, 2, -8, c.V0, temp_v0_2); }
                    temp_v1_3 = c.V1;
                    temp_v0_6 = c.V0;
                    c.V1 = temp_v1_3 - temp_v0_6;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_3, temp_v0_6); }
                    e.WriteU16(c.SP + 0x16, (ushort)c.V1);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 0x16, c.V1); }
                    // h is read from the entry again because V1 was overwritten by the y
                    // arithmetic; it is stored at +0xA.
                    c.V0 = e.ReadU16(c.S2 + 0x6);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 0x6, c.V0); }
                    temp_s0_3 = c.S0;
                    // S0 advances by 16 before the call, so the second pass uses offset 0. S0 is
                    // callee-saved, so its value is expected to survive the call.
                    c.S0 = c.S0 + 0x10;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(16, 16, 16, c.S0, temp_s0_3); }
                    e.WriteU16(c.SP + 0x1A, (ushort)c.V0);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 0x1A, c.V0); }
                    c.RA = 0x80092F68;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    // The library call reads the record as it stands now. The record is then
                    // patched again, so the second sprite differs from the first only in the
                    // fields rewritten before the next call.
                    Recompiled.CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // The second sprite's attribute is the same table word OR 0x800040. Together
                    // with x this is the only difference from the first sprite, since y, h, u and
                    // v come out the same.
                    c.V1 = 0x800000;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lui(3, c.V1); }
                    c.V0 = e.ReadU32(c.S3 + 0U);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(2, c.S3 + 0U, c.V0); }
                    temp_v1_3 = c.V1;
                    c.V1 = c.V1 | 0x40;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Ori(3, 3, 64, c.V1, temp_v1_3); }
                    temp_v0_3 = c.V0;
                    temp_v1_4 = c.V1;
                    c.V0 = temp_v0_3 | temp_v1_4;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 3, c.V0, temp_v0_3, temp_v1_4); }
                    e.WriteU32(c.SP + 0x10, c.V0);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
                    temp_s1_6 = c.S1;
                    // A signed compare of S1 against 2 after the increment ends the loop once two
                    // sprites are queued.
                    c.V0 = (int)temp_s1_6 < 2 ? 1U : 0U;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Slti(2, 17, 2, c.V0, temp_s1_6); }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    temp_v0_2 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, temp_v0_2); }
                } while (true);
                temp_v0_2 = c.SP;
                c.A0 = c.SP + 16;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, temp_v0_2); }
            }
            else
            {
                // Fallback case: S2 = 16 serves as both w and h, S3 = 0x800040 is the attribute
                // for the second sprite, S0 = -16 is the x offset, and u and v are fixed at 0x60
                // and 0x10.
                temp_s3 = c.SP;
                c.S3 = c.SP + 0x78;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(19, 29, 120, c.S3, temp_s3); }
                c.S1 = 0;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1); }
                c.S2 = 0x10;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(18, c.S2); }
                c.S3 = 0x800000;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lui(19, c.S3); }
                temp_s1_3 = c.S3;
                c.S3 = c.S3 | 0x40;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Ori(19, 19, 64, c.S3, temp_s1_3); }
                c.S0 = 0xFFFFFFF0;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(16, c.S0); }
                c.V0 = 0x60;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
                e.WriteU8(c.SP + 0x1E, (byte)c.V0);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0); }
                c.V0 = c.S2;
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Move(2, 18, c.V0); }
                e.WriteU8(c.SP + 0x1F, (byte)c.V0);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0); }
                // Same two-pass pattern as the other branch, but y is the base y unchanged and the
                // first sprite keeps the attribute 0x40 stored when the record was built.
                do
                {
                    Interrupts.Poll(c, m);
                    temp_s2_2 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(4, 29, 16, c.A0, temp_s2_2); }
                    c.A1 = c.S4;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Move(5, 20, c.A1); }
                    c.A2 = 0xF;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
                    // The base x and y are re-read from SP+0x98 and SP+0x9C each pass because V0
                    // and V1 are not preserved across the call.
                    c.V0 = e.ReadU16(c.SP + 0x98);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 0x98, c.V0); }
                    c.V1 = e.ReadU16(c.SP + 0x9C);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 0x9C, c.V1); }
                    temp_s1_4 = c.S1;
                    c.S1 = c.S1 + 1;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, temp_s1_4); }
                    // w and h are both set to 16 every pass; x = base x - 16 on the first pass and
                    // base x on the second, and y is the base y as is.
                    e.WriteU16(c.SP + 0x18, (ushort)c.S2);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(18, c.SP + 0x18, c.S2); }
                    e.WriteU16(c.SP + 0x1A, (ushort)c.S2);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(18, c.SP + 0x1A, c.S2); }
                    temp_v0_2 = c.V0;
                    temp_s0_2 = c.S0;
                    c.V0 = temp_v0_2 + temp_s0_2;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, temp_v0_2, temp_s0_2); }
                    e.WriteU16(c.SP + 0x14, (ushort)c.V0);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 0x14, c.V0); }
                    e.WriteU16(c.SP + 0x16, (ushort)c.V1);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sh(3, c.SP + 0x16, c.V1); }
                    c.RA = 0x80092E9C;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
                    Recompiled.CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // S0 advances after the call here, which has the same effect as the other
                    // branch advancing before it: the offsets used are still -16 and then 0.
                    temp_s0_3 = c.S0;
                    c.S0 = c.S0 + 0x10;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(16, 16, 16, c.S0, temp_s0_3); }
                    temp_s1_5 = c.S1;
                    c.V0 = (int)temp_s1_5 < 2 ? 1U : 0U;
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Slti(2, 17, 2, c.V0, temp_s1_5); }
                    if (c.V0 == 0)
                    {
                        break;
                    }
                    // Between passes the attribute is switched to 0x800040, so only the second
                    // sprite carries bit 0x800000. The same value is written once more after the
                    // loop exits.
                    e.WriteU32(c.SP + 0x10, c.S3);
                    if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 0x10, c.S3); }
                } while (true);
                e.WriteU32(c.SP + 0x10, c.S3);
                if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 0x10, c.S3); }
            }
            // Restores RA and S0-S4 from the slots filled in the prologue, then releases the
            // 184-byte frame. Every load reads the frame before SP moves, so the order of the
            // loads does not matter.
            c.RA = e.ReadU32(c.SP + 0xB4);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 0xB4, c.RA); }
            c.S4 = e.ReadU32(c.SP + 0xB0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 0xB0, c.S4); }
            c.S3 = e.ReadU32(c.SP + 0xAC);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 0xAC, c.S3); }
            c.S2 = e.ReadU32(c.SP + 0xA8);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 0xA8, c.S2); }
            c.S1 = e.ReadU32(c.SP + 0xA4);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 0xA4, c.S1); }
            c.S0 = e.ReadU32(c.SP + 0xA0);
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 0xA0, c.S0); }
            temp_s4 = c.SP;
            c.SP = c.SP + 0xB8;
            if (Runtime.Pgxp.Pgxp.CpuTracking) { Runtime.Pgxp.PgxpCpu.Addi(29, 29, 184, c.SP, temp_s4); }
            return;
        }
    }
}
