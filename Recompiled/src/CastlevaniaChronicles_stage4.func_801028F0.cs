/*
 * Draws four 16-by-80 sprites in a column and then unwinds the stack frame it was entered with.
 * Each call to GsSortFastSprite uses a parameter block built at fixed SP offsets, with A0 and A1
 * copied from S3 and S4 and A2 set to 9. All four passes share the x halfword from SP+72, but each
 * subtracts a different constant from the halfword at SP+76. Every register or memory step is
 * mirrored to PgxpCpu when Pgxp.CpuTracking is on, and the PgxpCpu calls use MIPS register numbers
 * (2 is V0, 4 is A0, 16 is S0, 29 is SP, 31 is RA).
 */
using static Recompiled.CastlevaniaChronicles_main;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
#pragma warning disable CS0164, CS8600, CS8602

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Runs on the shared CpuContext and needs an existing 104-byte frame at SP: x at SP+72, y
        /// at SP+76, and saved RA, S4, S3, S2, S1 and S0 at SP+100 down to SP+80. It writes only
        /// the sprite fields from SP+36 to SP+51, then pops the frame, so a caller that leaves
        /// those slots unset gets garbage positions and restored registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801028F0_stage4(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException for any IMemory that is not a PSMemory.
            PSMemory mem = (PSMemory)m;
            c.A0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 19, c.A0);
            }
            c.A1 = c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 20, c.A1);
            }
            c.A2 = 9u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // The x halfword is read once per sprite and stored unchanged at SP+36, so all four
            // sprites share one x.
            c.V1 = mem.ReadU16((uint)(c.SP + 72));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, (uint)(c.SP + 72), c.V1);
            }
            // 485 goes into SP+50 only here and is not rewritten before the later calls.
            c.V0 = 485u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16((uint)(c.SP + 50), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 50), c.V0);
            }
            c.V0 = 112u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            // The old S1 must be saved to SP+48 before S1 is reused as the width 16; swapping the
            // two steps would store 16 instead.
            mem.WriteU16((uint)(c.SP + 48), (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, (uint)(c.SP + 48), c.S1);
            }
            // S0 (80), S1 (16) and S2 (96) are callee-saved under the MIPS convention, so these
            // values outlast each GsSortFastSprite call and are reused without reloading.
            c.S1 = 16u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(17, c.S1);
            }
            // Only the low byte of V0 (112) is stored here, while the byte at SP+47 is set to 0
            // for every sprite.
            mem.WriteU8((uint)(c.SP + 46), (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 46), c.V0);
            }
            // The y base is read again before each sprite because V0 is a caller-saved register
            // and is not kept across calls.
            c.V0 = mem.ReadU16((uint)(c.SP + 76));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, (uint)(c.SP + 76), c.V0);
            }
            c.S0 = 80u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(16, c.S0);
            }
            mem.WriteU8((uint)(c.SP + 47), (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 47), 0u);
            }
            // Width 16 and height 80 are stored for every sprite, and the four y offsets below
            // step by exactly that height.
            mem.WriteU16((uint)(c.SP + 40), (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, (uint)(c.SP + 40), c.S1);
            }
            mem.WriteU16((uint)(c.SP + 42), (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, (uint)(c.SP + 42), c.S0);
            }
            // This is the first y: base minus 312, so a base of 400 puts it at 88. Because the
            // arithmetic is unsigned 32-bit, a base under 312 wraps around and only the low 16
            // bits are stored (300 gives 0xFFF4).
            var _temp_v0 = c.V0;
            c.V0 = c.V0 - 312;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -312, c.V0, _temp_v0);
            }
            mem.WriteU16((uint)(c.SP + 36), (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, (uint)(c.SP + 36), c.V1);
            }
            mem.WriteU16((uint)(c.SP + 38), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 38), c.V0);
            }
            // RA is loaded with a constant before each call to stand in for the link register, and
            // the reload from SP+100 at the end replaces it.
            c.RA = 2148542780u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // The first sprite uses the byte value 112 at SP+46.
            GsSortFastSprite(c, mem);
            // A0 and A1 are caller-saved, so they are copied from S3 and S4 again before every
            // call, along with A2 = 9.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 19, c.A0);
            }
            c.A1 = c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 20, c.A1);
            }
            c.A2 = 9u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            c.V1 = mem.ReadU16((uint)(c.SP + 72));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, (uint)(c.SP + 72), c.V1);
            }
            c.V0 = mem.ReadU16((uint)(c.SP + 76));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, (uint)(c.SP + 76), c.V0);
            }
            // S2 holds 96 for the byte at SP+46 in the second and third sprites, and its saved
            // value is restored at the end.
            c.S2 = 96u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(18, c.S2);
            }
            mem.WriteU8((uint)(c.SP + 46), (byte)c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 46), c.S2);
            }
            mem.WriteU8((uint)(c.SP + 47), (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 47), 0u);
            }
            mem.WriteU16((uint)(c.SP + 40), (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, (uint)(c.SP + 40), c.S1);
            }
            mem.WriteU16((uint)(c.SP + 42), (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, (uint)(c.SP + 42), c.S0);
            }
            // The second y is base minus 232, which is 80 below the first (with base 400 it is
            // 168).
            var _temp_v0_272 = c.V0;
            c.V0 = c.V0 - 232;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -232, c.V0, _temp_v0_272);
            }
            mem.WriteU16((uint)(c.SP + 36), (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, (uint)(c.SP + 36), c.V1);
            }
            mem.WriteU16((uint)(c.SP + 38), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 38), c.V0);
            }
            c.RA = 2148542836u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // The second sprite differs from the first only in its y and its SP+46 byte (96
            // instead of 112).
            GsSortFastSprite(c, mem);
            // The third sprite repeats the second's field values except for its y.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 19, c.A0);
            }
            c.A1 = c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 20, c.A1);
            }
            c.V1 = mem.ReadU16((uint)(c.SP + 72));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, (uint)(c.SP + 72), c.V1);
            }
            c.V0 = mem.ReadU16((uint)(c.SP + 76));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, (uint)(c.SP + 76), c.V0);
            }
            c.A2 = 9u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            mem.WriteU8((uint)(c.SP + 46), (byte)c.S2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 46), c.S2);
            }
            mem.WriteU8((uint)(c.SP + 47), (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 47), 0u);
            }
            mem.WriteU16((uint)(c.SP + 40), (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, (uint)(c.SP + 40), c.S1);
            }
            mem.WriteU16((uint)(c.SP + 42), (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, (uint)(c.SP + 42), c.S0);
            }
            // The third y is base minus 152, so with base 400 it is 248.
            var _temp_v0_273 = c.V0;
            c.V0 = c.V0 - 152;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -152, c.V0, _temp_v0_273);
            }
            mem.WriteU16((uint)(c.SP + 36), (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, (uint)(c.SP + 36), c.V1);
            }
            mem.WriteU16((uint)(c.SP + 38), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 38), c.V0);
            }
            c.RA = 2148542888u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            GsSortFastSprite(c, mem);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(4, 19, c.A0);
            }
            c.A1 = c.S4;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(5, 20, c.A1);
            }
            c.V1 = mem.ReadU16((uint)(c.SP + 72));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(3, (uint)(c.SP + 72), c.V1);
            }
            c.V0 = mem.ReadU16((uint)(c.SP + 76));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, (uint)(c.SP + 76), c.V0);
            }
            c.A2 = 9u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(6, c.A2);
            }
            // The fourth sprite takes its SP+46 byte from S0, so that value is 80, the same number
            // as the height.
            mem.WriteU8((uint)(c.SP + 46), (byte)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 46), c.S0);
            }
            mem.WriteU8((uint)(c.SP + 47), (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem((uint)(c.SP + 47), 0u);
            }
            mem.WriteU16((uint)(c.SP + 40), (ushort)c.S1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(17, (uint)(c.SP + 40), c.S1);
            }
            mem.WriteU16((uint)(c.SP + 42), (ushort)c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(16, (uint)(c.SP + 42), c.S0);
            }
            // The fourth y is base minus 72, so with base 400 it is 328, and the four sprites
            // cover 80-pixel bands stacked down from base minus 312.
            var _temp_v0_274 = c.V0;
            c.V0 = c.V0 - 72;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(2, 2, -72, c.V0, _temp_v0_274);
            }
            mem.WriteU16((uint)(c.SP + 36), (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(3, (uint)(c.SP + 36), c.V1);
            }
            mem.WriteU16((uint)(c.SP + 38), (ushort)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(2, (uint)(c.SP + 38), c.V0);
            }
            c.RA = 2148542940u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // This is the last draw call, after which the fields at SP+36 to SP+51 are left
            // holding the fourth sprite's values.
            GsSortFastSprite(c, mem);
            // The return address and the callee-saved registers S4 to S0 are restored from the top
            // of the frame, which undoes the S0, S1 and S2 values set above.
            c.RA = mem.ReadU32((uint)(c.SP + 100));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, (uint)(c.SP + 100), c.RA);
            }
            c.S4 = mem.ReadU32((uint)(c.SP + 96));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(20, (uint)(c.SP + 96), c.S4);
            }
            c.S3 = mem.ReadU32((uint)(c.SP + 92));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(19, (uint)(c.SP + 92), c.S3);
            }
            c.S2 = mem.ReadU32((uint)(c.SP + 88));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(18, (uint)(c.SP + 88), c.S2);
            }
            c.S1 = mem.ReadU32((uint)(c.SP + 84));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(17, (uint)(c.SP + 84), c.S1);
            }
            c.S0 = mem.ReadU32((uint)(c.SP + 80));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, (uint)(c.SP + 80), c.S0);
            }
            // Adding 104 releases the whole frame, so the slots at SP+36 to SP+100 must not be
            // read after this point.
            var _temp_sp = c.SP;
            c.SP = c.SP + 104;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 104, c.SP, _temp_sp);
            }
            // Control goes back to the caller directly and ignores the RA value just restored, so
            // the restore only matters for the register state handed back.
            return;
        }
    }
}
