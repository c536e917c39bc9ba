/*
 * Draws a run of sprites, one for each 24-byte entry, by filling a parameter block on the stack
 * and passing it to CastlevaniaChronicles_main.GsSortFlipSprite. func_8010D6A0_stage4 does the
 * whole job as a loop. It first derives the entry pointer S0 from V0. Then, for each entry, it
 * computes screen X and Y from two 16.16 values plus origins held on the stack, writes two bytes
 * and S2, and draws. func_8010D6A4 and func_8010D6F8_stage4 split that same body in two at the
 * second S2 write and pass the half-built state through CPU registers, so the second must run
 * right after the first. Both loop forms end by restoring S0–S4 and RA from the caller's 88-byte
 * frame and popping it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D6A0_stage4(CpuContext c, IMemory m)
        {
            var e = (PSMemory)m;
            uint baseV0 = c.V0;
            // S0 starts 18504 (0x4848) bytes below the pointer in V0. For example, V0 = 0x80120000
            // gives S0 = 0x8011B7B8.
            c.S0 = c.V0 - 18504u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-18504), c.S0, baseV0);
            // This works as a do-while: the body draws before the count test, so the entry at S0
            // is drawn even when S1 is already at or past the limit.
            while (true)
            {
                // Interrupts are polled once per entry, before any of that entry's stores.
                Interrupts.Poll(c, m);
                uint sp = c.SP;
                // A0 points at the parameter block at SP+16..31, which the following stores fill.
                // A1 carries S4 through, and A2 is set to 13 further down; all three are the
                // arguments GsSortFlipSprite receives.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                uint index = c.S1;
                // The byte at SP+30 cycles through eight values taken from the low three bits of
                // S1: (S1 & 7) * 16 + 64. S1 = 5 gives 144, and S1 = 9 wraps to 80. The byte at
                // SP+31 is always 96.
                c.V0 = c.S1 & 7u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, (ushort)7, c.V0, index);
                uint masked = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, masked);
                uint shifted = c.V0;
                c.V0 = c.V0 + 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)64, c.V0, shifted);
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                c.V0 = 96u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                // The entry words at offsets 0 and 16 are added, then arithmetically shifted right
                // by 16, which keeps the signed whole part. For example, 0x00050000 + 0x00008000
                // gives 5, and a sum of 0xFFFF0000 gives -1.
                c.V1 = e.ReadU32(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
                c.V0 = e.ReadU32(c.S0 + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                uint xPos = c.V1;
                uint xVel = c.V0;
                c.V1 = xPos + xVel;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, xPos, xVel);
                // The halfword at SP+56 is an X origin in the caller's frame. Only the low 16 bits
                // of origin + whole - 8 reach SP+20, so the upper bits of the read cannot change
                // the stored value. Origin 100 with whole part 5 stores 97.
                c.V0 = e.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                uint xSum = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, xSum);
                uint xOrigin = c.V0;
                uint xWhole = c.V1;
                c.V0 = xOrigin + xWhole;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, xOrigin, xWhole);
                uint screenX = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, screenX);
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                // The Y words at +4 and +20 are loaded here, before S1 is bumped, and are combined
                // further down.
                c.V1 = e.ReadU32(c.S0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
                c.V0 = e.ReadU32(c.S0 + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
                uint count = c.S1;
                // S1 is incremented before the draw, so the limit test after the draw compares the
                // next index, not the one just drawn.
                c.S1 = c.S1 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, count);
                // The low half of S2 fills both SP+24 and SP+26.
                e.WriteU16(c.SP + 24u, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                e.WriteU16(c.SP + 26u, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26u, c.S2);
                uint yPos = c.V1;
                uint yVel = c.V0;
                c.V1 = yPos + yVel;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, yPos, yVel);
                // Y uses the origin at SP+60 and subtracts 16 rather than 8. The result goes to
                // SP+22, between X at SP+20 and the S2 pair.
                c.V0 = e.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60u, c.V0);
                uint ySum = c.V1;
                c.V1 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, ySum);
                uint yOrigin = c.V0;
                uint yWhole = c.V1;
                c.V0 = yOrigin + yWhole;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, yOrigin, yWhole);
                uint screenY = c.V0;
                c.V0 = c.V0 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-16), c.V0, screenY);
                e.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                // RA holds 2148587288 (0x8010D718) during the call. Execution still resumes on the
                // next C# line once GsSortFlipSprite returns.
                c.RA = 2148587288u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                // The limit is read again from the word at S3+164 after every draw, so a change
                // made during the draw applies to this test. The comparison is signed, so a
                // negative limit ends the loop after one entry.
                c.V0 = e.ReadU32(c.S3 + 164u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 164u, c.V0);
                uint next = c.S1;
                uint total = c.V0;
                c.V0 = (uint)((int)next < (int)total ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, next, total);
                if (c.V0 == 0u) break;
                uint entry = c.S0;
                // Entries are 24 bytes apart, matching the paired offsets 0/16 and 4/20 read from
                // each one.
                c.S0 = c.S0 + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)24, c.S0, entry);
            }
            uint lastEntry = c.S0;
            c.S0 = c.S0 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)24, c.S0, lastEntry);
            // RA and S0–S4 are restored from slots 64–84 of the 88-byte frame, and the frame is
            // then released. This method never pushes that frame, so its caller must enter it with
            // SP at a frame that already holds these saved values and the origins at 56 and 60.
            c.RA = e.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
            c.S4 = e.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
            c.S3 = e.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
            c.S2 = e.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = e.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = e.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            uint frame = c.SP;
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, frame);
        }

        /// <summary>
        /// Runs the first half of one pass for the entry at S0, without polling interrupts or
        /// deriving S0 from V0. It then hands control through the dispatcher to address 2148587256,
        /// which is 0x8010D6F8 and matches the name of func_8010D6F8_stage4. The Y words loaded
        /// into V1 and V0, the incremented S1, and the A0–A2 arguments are left in registers for
        /// that continuation to use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D6A4(CpuContext c, IMemory m)
        {
            var e = (PSMemory)m;
            uint sp = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            uint index = c.S1;
            c.V0 = c.S1 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 17, (ushort)7, c.V0, index);
            uint masked = c.V0;
            c.V0 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, masked);
            uint shifted = c.V0;
            c.V0 = c.V0 + 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)64, c.V0, shifted);
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V1 = e.ReadU32(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0, c.V1);
            c.V0 = e.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
            c.A2 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            uint xPos = c.V1;
            uint xVel = c.V0;
            c.V1 = xPos + xVel;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, xPos, xVel);
            c.V0 = e.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            uint xSum = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, xSum);
            uint xOrigin = c.V0;
            uint xWhole = c.V1;
            c.V0 = xOrigin + xWhole;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, xOrigin, xWhole);
            uint screenX = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-8), c.V0, screenX);
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            c.V1 = e.ReadU32(c.S0 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
            c.V0 = e.ReadU32(c.S0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 20u, c.V0);
            uint count = c.S1;
            c.S1 = c.S1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, count);
            e.WriteU16(c.SP + 24u, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24u, c.S2);
            // Nothing runs after this call in this method, so every register the continuation
            // needs must already be set at this point.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148587256u);
        }

        /// <summary>
        /// Finishes a pass that func_8010D6A4 started. It expects V1 and V0 to hold the entry's Y
        /// words, and A0–A2 and S0–S4 as that method left them. It writes the Y position and the
        /// second S2 copy, draws, and tests the limit at S3+164.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D6F8_stage4(CpuContext c, IMemory m)
        {
            var e = (PSMemory)m;
            e.WriteU16(c.SP + 26u, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26u, c.S2);
            uint yPos = c.V1;
            uint yVel = c.V0;
            c.V1 = yPos + yVel;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, yPos, yVel);
            c.V0 = e.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60u, c.V0);
            uint ySum = c.V1;
            c.V1 = (uint)((int)c.V1 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, ySum);
            uint yOrigin = c.V0;
            uint yWhole = c.V1;
            c.V0 = yOrigin + yWhole;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, yOrigin, yWhole);
            uint screenY = c.V0;
            c.V0 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-16), c.V0, screenY);
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.RA = 2148587288u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            c.V0 = e.ReadU32(c.S3 + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 164u, c.V0);
            uint next = c.S1;
            uint total = c.V0;
            c.V0 = (uint)((int)next < (int)total ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 17, 2, c.V0, next, total);
            // When more entries remain, S0 steps to the next entry and func_8010D6A4 is called
            // directly, so the next entry is processed inside this call. The epilogue below is
            // skipped in that case and is left to whichever pass finds no more entries.
            if (c.V0 != 0u)
            {
                uint entry = c.S0;
                c.S0 = c.S0 + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)24, c.S0, entry);
                func_8010D6A4(c, m);
                return;
            }
            // This exit matches the loop form: RA and S0–S4 come back from the caller's frame, and
            // SP moves up 88 bytes.
            uint lastEntry = c.S0;
            c.S0 = c.S0 + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)24, c.S0, lastEntry);
            c.RA = e.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84u, c.RA);
            c.S4 = e.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
            c.S3 = e.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
            c.S2 = e.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = e.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = e.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            uint frame = c.SP;
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)88, c.SP, frame);
        }
    }
}
