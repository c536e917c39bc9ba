/*
 * Two translated MIPS routines run against the emulated CPU context and memory, and each operation
 * is mirrored to PgxpCpu when Pgxp.CpuTracking is on. func_80101960 builds one sprite record on
 * its stack and picks a texture column from the word counter at 0x800592F8. It then submits that
 * record eight times to GsSortFastSprite, stepping the x position by 32. func_80101A48 runs a
 * chain of main-module and dispatched routines on its argument and then increments that same
 * counter. It skips both the chain and the increment when the byte at 0x80059286 equals 10.
 */
using System.Runtime.CompilerServices;
using CpuContext = RecompOne.Runtime.Context.CpuContext;
using IMemory = RecompOne.Runtime.Memory.IMemory;
using PSMemory = RecompOne.Runtime.Memory.PSMemory;
using Pgxp = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu = RecompOne.Runtime.Pgxp.PgxpCpu;
using Interrupts = RecompOne.Runtime.Interrupts;
using Dispatcher = RecompOne.Runtime.Dispatch.Dispatcher;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        // Entry: 80101960
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101960(CpuContext c, IMemory m) {
            // The cast assumes the IMemory passed in is a PSMemory. Direct reads and writes go
            // through mem, while calls pass the original m on.
            PSMemory mem = (PSMemory)(object)m;

            uint oldSp = c.SP;
            // Reserves an 80-byte frame: SP+16 to SP+35 hold the sprite record, and SP+56 to SP+72
            // hold the saved S0–S3 and RA, which are restored at the end.
            c.SP -= 80u;
            // The PgxpCpu calls take MIPS register numbers (29 is SP, 19 is S3, 4 is A0). The
            // emulated registers and memory are updated whether or not tracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-80), c.SP, oldSp);
            mem.WriteU32(c.SP + 68u, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68u, c.S3);
            // S3 keeps the incoming A0 for the whole loop, since each call may change A0–A3. It is
            // passed as the second GsSortFastSprite argument every time.
            c.S3 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);

            c.V0 = 0x40000000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            uint address = c.V1 - 0x6D08u;
            // V1 now holds the frame counter that func_80101A48 increments, and it selects the
            // texture column computed below.
            c.V1 = mem.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address, c.V1);

            uint flagsBefore = c.V0;
            c.V0 |= 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, flagsBefore);
            // The record's first word, 0x40000040, goes at SP+16, the address later passed as A0.
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            mem.WriteU32(c.SP + 72u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72u, c.RA);
            mem.WriteU32(c.SP + 64u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64u, c.S2);
            mem.WriteU32(c.SP + 60u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60u, c.S1);
            mem.WriteU32(c.SP + 56u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56u, c.S0);

            // Halfword 20 at SP+28 sits at record offset 12, the texture page field of the record
            // GsSortFastSprite reads.
            mem.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            // For a negative counter, adding 3 makes the shift by 2 below round toward zero like C
            // division. For example, -5 becomes -2, and -2 >> 2 gives -1, matching -5/4, whereas
            // -5 >> 2 alone would give -2.
            if ((int)c.V1 < 0) {
                uint counterBefore = c.V1;
                c.V1 += 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3, c.V1, counterBefore);
            }

            // frame = (counter / 4) % 3, via multiply by the reciprocal of 3
            c.V0 = 0x55550000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint magicBefore = c.V0;
            c.V0 |= 0x5556u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)0x5556, c.V0, magicBefore);
            uint counter = c.V1;
            c.A0 = (uint)((int)c.V1 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 3, 2, c.A0, counter);
            uint quarter = c.A0;
            uint magic = c.V0;
            // A signed 64-bit multiply by 0x55555556 leaves about quarter/3 in HI. For quarter = 5
            // the product is 0x1AAAAAAAE, so HI = 1.
            long product = (long)(int)quarter * (long)(int)magic;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 2, c.HI, c.LO, quarter, magic, true);

            c.S0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.S2 = 192u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.S1 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Byte 64 at SP+31 is the record's v coordinate, and the halfwords 48 and 496 written
            // next at SP+32 and SP+34 are its CLUT position.
            mem.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = 496u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            uint adjusted = c.V1;
            // V1 becomes 0 or 0xFFFFFFFF from the sign of the adjusted counter. Subtracting it
            // from HI adds 1 for negative quotients, so the division truncates toward zero.
            c.V1 = (uint)((int)c.V1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 31, c.V1, adjusted);
            mem.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.A3 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);

            uint high = c.A3;
            uint sign = c.V1;
            c.V1 = high - sign;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 7, 3, c.V1, high, sign);
            uint third = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, third);
            uint twoThirds = c.V0;
            uint oneThird = c.V1;
            // 3 × (quarter / 3) is built as (q << 1) + q. Subtracting it from quarter leaves the
            // remainder 0, 1 or 2 for non-negative counters.
            c.V0 = twoThirds + oneThird;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, twoThirds, oneThird);
            uint dividend = c.A0;
            uint multiple = c.V0;
            c.A0 = dividend - multiple;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, dividend, multiple);
            uint frame = c.A0;
            c.A0 <<= 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, frame);
            uint frameOffset = c.A0;
            // u = frame × 32 − 96, stored as a byte, so frames 0, 1 and 2 give 160, 192 and 224.
            // Counter 20 traces as quarter 5, quotient 1, frame 2 and byte 224.
            c.A0 -= 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-96), c.A0, frameOffset);
            mem.WriteU8(c.SP + 30u, (byte)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.A0);

            // draw eight sprites side by side
            do {
                // Services pending interrupts once per pass, before each sprite is queued.
                Interrupts.Poll(c, m);
                uint index = c.S0;
                // x = index × 32 gives 0 through 224, so the eight 32-pixel-wide sprites sit edge
                // to edge on row y = 192.
                c.V0 = c.S0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 5, c.V0, index);
                uint sp = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, sp);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                // A2 = 16 is the third GsSortFastSprite argument and is the same for all eight
                // sprites.
                c.A2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                // Only the x field differs between passes; y comes from S2 and both width and
                // height from S1, which stay fixed for the whole loop.
                mem.WriteU16(c.SP + 22u, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 22u, c.S2);
                mem.WriteU16(c.SP + 24u, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
                mem.WriteU16(c.SP + 26u, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                // RA is set to the address after the original call, as a jal would, so anything
                // reading the link register sees the expected value.
                c.RA = 0x80101A1Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);

                uint current = c.S0;
                c.S0 += 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, current);
                uint next = c.S0;
                // The test runs after the call, so the body executes for S0 = 0 through 7 and
                // exits once S0 reaches 8.
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)8, c.V0, next);
            } while (c.V0 != 0u);

            // Restores the caller's RA and S0–S3 from the frame, then releases the 80 bytes.
            c.RA = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
            c.S3 = mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56u, c.S0);
            uint frameSp = c.SP;
            c.SP += 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, frameSp);
        }

        // Entry: 80101A48
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101A48(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;

            uint oldSp = c.SP;
            // Reserves a 32-byte frame holding S0, S1 and RA at SP+16 to SP+24. S1 carries the
            // incoming A0 through every call below.
            c.SP -= 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), c.SP, oldSp);
            mem.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            mem.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            mem.WriteU32(c.SP + 16u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);

            c.RA = 0x80101A60u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Runs unconditionally, before the byte test, so it executes even when the rest is
            // skipped.
            CastlevaniaChronicles_main.func_800181D4(c, m);

            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The byte at 0x80059286 gates everything after this point. When it equals 10 no
            // further calls happen and the frame counter stays unchanged, so func_80101960 keeps
            // showing the same column.
            c.V1 = mem.ReadU8(c.V0 - 0x6D7Au);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            if (c.V1 != c.V0) {
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                // func_8001CC04 gets A0 = 0x8005A808 and A1 = the word at 0x80059270.
                c.A1 = mem.ReadU32(c.V0 - 0x6D90u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 0x6D90u, c.A1);
                uint baseA0 = c.A0;
                c.A0 -= 0x57F8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22520), c.A0, baseA0);
                c.RA = 0x80101A88u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);

                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                // func_8001E0F0 receives the saved argument and A1 = 0xFFFFFFFF, which is −1 as a
                // signed word.
                c.A1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 0x80101A94u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001E0F0(c, m);

                c.S0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                uint baseS0 = c.S0;
                // S0 holds 0x8005A848 across the two dispatched calls: first as their only
                // argument, then as the second argument after S1.
                c.S0 -= 0x57B8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(-22456), c.S0, baseS0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 0x80101AA4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This target and the next one are reached through Dispatcher.Call by address
                // rather than by a direct C# method call.
                Dispatcher.Call(c, m, 0x8010AC4Cu);

                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                c.RA = 0x80101AB0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                Dispatcher.Call(c, m, 0x8010AD50u);

                c.RA = 0x80101AB8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80017CE0(c, m);

                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x80101AC0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80019854(c, m);

                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // func_8001771C takes the saved argument and the word at 0x80059280.
                c.A1 = mem.ReadU32(c.V0 - 0x6D80u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 0x6D80u, c.A1);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 0x80101AD0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001771C(c, m);

                // advance the frame counter
                c.V1 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = mem.ReadU32(c.V1 - 0x6D08u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 0x6D08u, c.V0);
                uint frameCount = c.V0;
                // The increment happens only after the whole chain and wraps at 2^32. Past
                // 0x7FFFFFFF, func_80101960 reads the counter as negative, which its +3 rounding
                // step handles.
                c.V0 += 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, frameCount);
                mem.WriteU32(c.V1 - 0x6D08u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x6D08u, c.V0);
            }

            // Both paths restore RA, S1 and S0 here and then release the frame.
            c.RA = mem.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint frameSp = c.SP;
            c.SP += 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, frameSp);
        }
    }
}
