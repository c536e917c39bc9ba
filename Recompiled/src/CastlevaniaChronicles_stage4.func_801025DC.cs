/*
 * Draws a column of sprites through GsSortFastSprite. The first is a 32x16 sprite centred on the
 * point at SP+56/SP+60. The second is a 32x16 sprite placed from the halfwords reread at
 * SP+56/SP+64 after func_80028638. Then five 16x16 segment positions run upward from SP+64 in
 * 16-pixel steps, and each is drawn whole, trimmed or skipped against the limit at SP+60. Every
 * draw reuses one record at SP+16, which is rewritten before each call, and passes S6 as the
 * second argument. The caller must already have a 104-byte frame holding RA and S0 to S6 at SP+72
 * to SP+100, which is restored and popped at the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Expects these on entry: V0's low byte as the first sprite's v, S6 as the draw-call table
        /// argument, S3 pointing at words at +88 and +92 for func_80028638, and halfwords at SP+56
        /// and SP+60 holding the reference x and the top limit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801025DC_stage4(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
            var ps = (PSMemory)m;
            // Holds a register's value from before an update, so the tracker call can receive both
            // the old and the new value.
            uint prev;
            // The u byte at SP+30 is not written before the first draw, so that sprite keeps
            // whatever the frame already holds there.
            ps.WriteU8(c.SP + 31u, (byte)(c.V0));
            // Each step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, using register numbers
            // (4 is A0, 29 is SP, 31 is RA); byte stores invalidate the tracked memory instead of
            // recording a value.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            // In the libgs GsSPRITE layout, the record at SP+16 has x at +4, y at +6, w at +8, h
            // at +10, u at +14 and v at +15, which are SP+20 to SP+31 here.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, +16, c.A0, c.SP);
            c.A1 = (uint)(c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            // The third argument is the ordering priority: 0x0F for the two large sprites and 0x10
            // for the segments.
            c.A2 = 0x0F;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // S2 counts loop passes, S5 is the segments' u, S4 is the segment size, and S1 is the
            // width of the first two sprites.
            c.S2 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.S5 = 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            c.S4 = 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
            c.S1 = 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // These are 16-bit loads that zero-extend, so the arithmetic below works on values
            // from 0 to 65535.
            c.V0 = (ushort)(ps.ReadU16(c.SP + 56u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            c.V1 = (ushort)(ps.ReadU16(c.SP + 60u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            // S0 starts as the height, 16, of the first two sprites, and the loop later reuses it
            // as each segment's y.
            c.S0 = (uint)(c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 20, c.S0);
            ps.WriteU16(c.SP + 24u, (ushort)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            ps.WriteU16(c.SP + 26u, (ushort)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
            // With x=160 and y=100, the sprite is placed at (144, 92) and covers x 144 to 175 and
            // y 92 to 107.
            prev = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, +-16, c.V0, prev);
            prev = c.V1;
            c.V1 = c.V1 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, +-8, c.V1, prev);
            ps.WriteU16(c.SP + 20u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            ps.WriteU16(c.SP + 22u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            // RA only records the return address value; control comes back through the direct C#
            // call.
            c.RA = 0x80102658u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // func_80028638 receives the two words from S3 and pointers to SP+56 and SP+64, and
            // both slots are reread after it returns.
            c.A2 = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, +56, c.A2, c.SP);
            c.A0 = ps.ReadU32(c.S3 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 88u, c.A0);
            c.A1 = ps.ReadU32(c.S3 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 92u, c.A1);
            c.A3 = c.SP + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, +64, c.A3, c.SP);
            c.RA = 0x8010266Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, +16, c.A0, c.SP);
            c.A1 = (uint)(c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
            // The second sprite uses v=0xE0 and u=0, with the same 32x16 size.
            c.V0 = 0xE0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.SP + 31u, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = (ushort)(ps.ReadU16(c.SP + 56u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            // Only the low 16 bits of the word at SP+64 are taken here, while the loop reads the
            // whole word.
            c.V1 = (ushort)(ps.ReadU16(c.SP + 64u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 64u, c.V1);
            c.A2 = 0x0F;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            ps.WriteU8(c.SP + 30u, (byte)(0u));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
            ps.WriteU16(c.SP + 24u, (ushort)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            ps.WriteU16(c.SP + 26u, (ushort)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
            prev = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, +-16, c.V0, prev);
            prev = c.V1;
            // With x=160 and SP+64 holding 150, this sprite lands at (144, 158).
            c.V1 = c.V1 + 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, +8, c.V1, prev);
            ps.WriteU16(c.SP + 20u, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            ps.WriteU16(c.SP + 22u, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 0x801026A8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Runs five times, with S2 going from 0 to 4.
            do
            {
                // Gives pending interrupts a chance to be serviced once per pass.
                Interrupts.Poll(c, m);
                // S0 = SP+64 word - 16*S2 - 8; for a value of 150 this gives 142, 126, 110, 94 and
                // 78 in turn.
                c.V0 = c.S2 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 18, 4, c.V0, c.S2);
                c.V1 = ps.ReadU32(c.SP + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 64u, c.V1);
                c.A0 = ps.ReadU32(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 60u, c.A0);
                prev = c.V1;
                c.V1 = c.V1 - c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, prev, c.V0);
                c.S0 = c.V1 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, +-8, c.S0, c.V1);
                c.V0 = c.A0 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, +-16, c.V0, c.A0);
                prev = c.V0;
                // Signed compare that sorts the segment into one of three cases. If S0 <=
                // limit-16, it lies wholly above the limit and is skipped. If it is between
                // limit-16 and limit, it is trimmed. If S0 >= limit, it is drawn whole.
                c.V0 = (uint)((int)(c.V0) < (int)(c.S0) ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 16, c.V0, prev, c.S0);
                bool skipBoundsCheck = false;
                if (c.V0 == 0u)
                {
                    // For usual coordinate ranges, S0 <= A0-16 means S0 < A0, so V0 becomes 1 and
                    // the whole-segment draw is skipped.
                    c.V0 = (uint)((int)(c.S0) < (int)(c.A0) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, c.S0, c.A0);
                }
                else
                {
                    c.V0 = (uint)((int)(c.S0) < (int)(c.A0) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 4, c.V0, c.S0, c.A0);
                    // S0 >= limit: V0 is already 0, so the recheck is bypassed and the whole
                    // segment is drawn below.
                    if (c.V0 == 0u)
                    {
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, +16, c.A0, c.SP);
                        skipBoundsCheck = true;
                    }
                    else
                    {
                        // The segment straddles the limit, so only its part at or below the limit
                        // is drawn.
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, +16, c.A0, c.SP);
                        c.A1 = (uint)(c.S6);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                        c.A2 = 0x10;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        // Only the low byte is needed because the resulting v is stored as a byte.
                        c.V1 = ps.ReadU8(c.SP + 60u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0xFFFFFFE0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 30u, (byte)(c.S5));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.S5);
                        ps.WriteU16(c.SP + 24u, (ushort)(c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24u, c.S4);
                        prev = c.V1;
                        // v = 0xE0 - (S0 - limit), taken modulo 256; with limit 100 and S0 94 this
                        // gives 0xE6, skipping the texture's top six rows.
                        c.V1 = c.S0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 3, c.V1, c.S0, prev);
                        prev = c.V0;
                        c.V0 = c.V0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
                        ps.WriteU8(c.SP + 31u, (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        // The trimmed sprite starts at y = limit and x = SP+56 - 8.
                        c.V0 = (ushort)(ps.ReadU16(c.SP + 56u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                        c.V1 = (ushort)(ps.ReadU16(c.SP + 60u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
                        prev = c.V0;
                        c.V0 = c.V0 - 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, +-8, c.V0, prev);
                        ps.WriteU16(c.SP + 22u, (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                        prev = c.V1;
                        c.V1 = c.S0 - c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 16, 3, c.V1, c.S0, prev);
                        prev = c.V1;
                        // Height = S0 - limit + 16; the example gives 10, so rows 100 to 109 are
                        // drawn, matching the untrimmed span of 94 to 109.
                        c.V1 = c.V1 + c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 6, c.V1, prev, c.A2);
                        ps.WriteU16(c.SP + 20u, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                        ps.WriteU16(c.SP + 26u, (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26u, c.V1);
                        c.RA = 0x8010271Cu;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                }
                // Rereads SP+60 after the call; V0 is 0, and the whole draw runs, only when S0 is
                // not below that value.
                if (!skipBoundsCheck)
                {
                    c.V0 = ps.ReadU32(c.SP + 60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 60u, c.V0);
                    prev = c.V0;
                    c.V0 = (uint)((int)(c.S0) < (int)(c.V0) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, c.S0, prev);
                }
                // Whole segment: 16x16 at (SP+56 - 8, S0), with u 0x20, v 0xE0 and priority 0x10.
                if (c.V0 == 0u)
                {
                    c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, +16, c.A0, c.SP);
                    c.A1 = (uint)(c.S6);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    c.A2 = 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V1 = (ushort)(ps.ReadU16(c.SP + 56u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                    c.V0 = 0xE0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 30u, (byte)(c.S5));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.S5);
                    ps.WriteU8(c.SP + 31u, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                    ps.WriteU16(c.SP + 22u, (ushort)(c.S0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 22u, c.S0);
                    ps.WriteU16(c.SP + 24u, (ushort)(c.S4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24u, c.S4);
                    ps.WriteU16(c.SP + 26u, (ushort)(c.S4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 26u, c.S4);
                    prev = c.V1;
                    c.V1 = c.V1 - 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, +-8, c.V1, prev);
                    ps.WriteU16(c.SP + 20u, (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                    c.RA = 0x80102764u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
                prev = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, +1, c.S2, prev);
                // The loop stops once S2 reaches 5.
                c.V0 = (uint)((int)(c.S2) < 0x5 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, +5, c.V0, c.S2);
            } while (c.V0 != 0u);
            // Restores the saved registers from the caller's frame; SP is adjusted last because
            // every load addresses from the old SP.
            c.RA = ps.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 100u, c.RA);
            c.S6 = ps.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 96u, c.S6);
            c.S5 = ps.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 92u, c.S5);
            c.S4 = ps.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 88u, c.S4);
            c.S3 = ps.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72u, c.S0);
            prev = c.SP;
            c.SP = c.SP + 104u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, +104, c.SP, prev);
        }
    }
}
