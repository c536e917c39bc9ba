using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    // Ending functions
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// Reads the halfword at A0+4 and stores a sign flag at A0+2. When the magnitude passes a
        /// byte-range test, that magnitude goes to A0+24; otherwise A0+24 is zeroed. Example:
        /// 0x0005 stores 1 and 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801069B8(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V1 = p.ReadU16(c.A0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 + 4, c.V1);    // lhu         v1, 0x0004(a0)
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x0001
            p.WriteU8(c.A0 + 2, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2, c.V0);    // sb          v0, 0x0002(a0)
            uint temp_v1 = c.V1;
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, temp_v1);    // sll         v0, v1, 16
            // Bit 15 of the halfword decides the path. When it is clear the value is kept and the
            // byte at A0+2 stays 1. When it is set that byte becomes 0 and the value is negated.
            if ((int)(c.V0) >= 0)
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);    // or          v0, v1, zero
            }
            else
            {
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);    // or          v0, v1, zero
                p.WriteU8(c.A0 + 2, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2, 0);    // sb          zero, 0x0002(a0)
                uint temp_zero = 0;
                uint temp_v1_2 = c.V1;
                // Two's-complement negation of the zero-extended halfword: 0xFFF0 becomes
                // 0xFFFF0010, whose low 16 bits are 16.
                c.V0 = ~(temp_zero | temp_v1_2);
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, temp_zero, temp_v1_2);    // nor         v0, zero, v1
                uint temp_v0_2 = c.V0;
                c.V1 = c.V0 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, temp_v0_2);    // addiu       v1, v0, 0x0001
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);    // or          v0, v1, zero
            }
            uint temp_v0_3 = c.V0;
            c.V0 = c.V0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, temp_v0_3);    // addiu       v0, v0, 0x0010
            uint temp_v0_6 = c.V0;
            c.V0 = c.V0 << 24;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, temp_v0_6);    // sll         v0, v0, 24
            // Only the low byte of magnitude + 16 is tested. 112 gives 128, bit 7 set, so 0 is
            // stored. 256 gives 0x110, low byte 0x10, so it passes.
            if ((int)(c.V0) < 0)
            {
                p.WriteU32(c.A0 + 24, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 24, 0);    // sw          zero, 0x0018(a0)
                return;
            }
            uint temp_v1_3 = c.V1;
            c.V0 = c.V1 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 16, c.V0, temp_v1_3);    // sll         v0, v1, 16
            uint temp_v0_8 = c.V0;
            // Sign-extends the low 16 bits, so 0x8000 passes the test above (its +16 low byte is
            // 0x10) and is stored as -32768.
            c.V0 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, temp_v0_8);    // sra         v0, v0, 16
            p.WriteU32(c.A0 + 24, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 24, c.V0);    // sw          v0, 0x0018(a0)
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106A08(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint temp_sp = c.SP;
            c.SP = c.SP - 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp);    // addiu       sp, sp, -0x0018
            p.WriteU32(c.SP + 16, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);    // sw          ra, 0x0010(sp)
            c.RA = 2148559384;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029768(c, m);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);    // or          v1, v0, zero
            // A negative result from func_80029768 leaves memory untouched; only the frame is
            // popped.
            if ((int)(c.V1) >= 0)
            {
                c.A1 = 14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);    // addiu       a1, zero, 0x000e
                // The shifts and subtraction compute index × 180 (×3, ×48, minus to ×45, then ×4),
                // so entries are 180 bytes apart: index 2 starts 360 bytes past the base.
                uint temp_v1 = c.V1;
                c.V0 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1);    // sll         v0, v1, 1
                uint temp_v0_2 = c.V0;
                uint temp_v1_2 = c.V1;
                c.V0 = temp_v0_2 + temp_v1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_2, temp_v1_2);    // addu        v0, v0, v1
                uint temp_v0_4 = c.V0;
                c.V1 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, temp_v0_4);    // sll         v1, v0, 4
                uint temp_v1_3 = c.V1;
                uint temp_v0_6 = c.V0;
                c.V1 = temp_v1_3 - temp_v0_6;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1_3, temp_v0_6);    // subu        v1, v1, v0
                uint temp_v1_4 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, temp_v1_4);    // sll         v1, v1, 2
                // Table base is 0x8005A848, built from the high half plus a negative low half.
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);    // lui         v0, 0x8006
                uint temp_v0_7 = c.V0;
                c.V0 = c.V0 - 22456;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, temp_v0_7);    // addiu       v0, v0, -0x57b8
                uint temp_v1_6 = c.V1;
                uint temp_v0_8 = c.V0;
                c.V1 = temp_v1_6 + temp_v0_8;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_6, temp_v0_8);    // addu        v1, v1, v0
                uint temp_v1_7 = c.V1;
                // A0 starts 56 bytes in so that A0+116 first hits entry+172. Fifteen stores
                // stepping down by 4 clear entry+116 through entry+175, inside the 180-byte entry.
                c.A0 = c.V1 + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 56, c.A0, temp_v1_7);    // addiu       a0, v1, 0x0038
                c.V0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x0001
                p.WriteU8(c.V1 + 4, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4, c.V0);    // sb          v0, 0x0004(v1)
                c.V0 = 12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x000c
                p.WriteU8(c.V1 + 1, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);    // sb          v0, 0x0001(v1)
                c.V0 = 256;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x0100
                p.WriteU16(c.V1 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 86, c.V0);    // sh          v0, 0x0056(v1)
                p.WriteU8(c.V1 + 5, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 5, 0);    // sb          zero, 0x0005(v1)
                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    p.WriteU32(c.A0 + 116, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 116, 0);    // sw          zero, 0x0074(a0)
                    uint temp_a1 = c.A1;
                    c.A1 = c.A1 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, temp_a1);    // addiu       a1, a1, -0x0001
                    if ((int)(c.A1) < 0)
                    {
                        break;
                    }
                    uint temp_a0_3 = c.A0;
                    c.A0 = c.A0 - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4, c.A0, temp_a0_3);    // addiu       a0, a0, -0x0004
                }
                // A0 ends at entry − 4 on exit.
                uint temp_a0_4 = c.A0;
                c.A0 = c.A0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4, c.A0, temp_a0_4);    // addiu       a0, a0, -0x0004
            }
            c.RA = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);    // lw          ra, 0x0010(sp)
            uint temp_sp_2 = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp_2);    // addiu       sp, sp, 0x0018
        }

        /// <summary>
        /// Entered partway into func_80106A08, with its state already live: SP lowered by 24 with
        /// RA saved at SP+16, V1 holding the entry base, A0 = entry + 56 and A1 = the remaining
        /// count. It repeats that routine's tail except the byte store at entry+4, and its epilogue
        /// pops the 24-byte frame, so it only works with that frame in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106A54_ending(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            c.V0 = 12;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x000c
            p.WriteU8(c.V1 + 1, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1, c.V0);    // sb          v0, 0x0001(v1)
            c.V0 = 256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x0100
            p.WriteU16(c.V1 + 86, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 86, c.V0);    // sh          v0, 0x0056(v1)
            p.WriteU8(c.V1 + 5, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 5, 0);    // sb          zero, 0x0005(v1)
            // The store comes before the decrement-and-test, so the loop writes A1 + 1 words, and
            // still writes one when A1 arrives negative.
            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                p.WriteU32(c.A0 + 116, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 116, 0);    // sw          zero, 0x0074(a0)
                uint temp_a1 = c.A1;
                c.A1 = c.A1 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -1, c.A1, temp_a1);    // addiu       a1, a1, -0x0001
                if ((int)(c.A1) < 0)
                {
                    break;
                }
                uint temp_a0 = c.A0;
                c.A0 = c.A0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4, c.A0, temp_a0);    // addiu       a0, a0, -0x0004
            }
            uint temp_a0_2 = c.A0;
            c.A0 = c.A0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -4, c.A0, temp_a0_2);    // addiu       a0, a0, -0x0004
            c.RA = p.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);    // lw          ra, 0x0010(sp)
            uint temp_sp = c.SP;
            c.SP = c.SP + 24;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp);    // addiu       sp, sp, 0x0018
        }

        /// <summary>
        /// Advances the word at A1+12 by the word at A1+20 and queues a sprite, built in a stack
        /// record at SP+16, through GsSortFlipSprite. Once A1+12 is past the limit it instead marks
        /// byte 0 of A1 with 255. The incoming A0 is passed on as the second argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106A88(CpuContext c, IMemory m)
        {
            var p = (PSMemory)m;
            uint temp_sp = c.SP;
            c.SP = c.SP - 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -64, c.SP, temp_sp);    // addiu       sp, sp, -0x0040
            c.A2 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 5, c.A2);    // or          a2, a1, zero
            c.V0 = 65536;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);    // lui         v0, 0x0001
            p.WriteU32(c.SP + 56, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);    // sw          ra, 0x0038(sp)
            c.V1 = p.ReadU32(c.A2 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A2 + 12, c.V1);    // lw          v1, 0x000c(a2)
            uint temp_v0 = c.V0;
            c.V0 = c.V0 | 2048;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 2048, c.V0, temp_v0);    // ori         v0, v0, 0x0800
            uint temp_v0_2 = c.V0;
            uint temp_v1 = c.V1;
            c.V0 = ((int)temp_v0_2 < (int)temp_v1) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, temp_v0_2, temp_v1);    // slt         v0, v0, v1
            // Signed test of the word at A1+12 against 0x10800 (67584), using the value read
            // before this call adds to it. Words up to 67584, negative ones included, take the
            // draw path; larger ones only get 255 at byte 0.
            if (c.V0 == 0)
            {
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);    // or          a3, a0, zero
                c.A0 = p.ReadU32(c.A2 + 20);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A2 + 20, c.A0);    // lw          a0, 0x0014(a2)
                c.V0 = p.ReadU8(c.A2 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = p.ReadU32(c.A2 + 8);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.A2 + 8, c.A1);    // lw          a1, 0x0008(a2)
                uint temp_v1_2 = c.V1;
                uint temp_a0 = c.A0;
                // The sum is written back to A1+12 before it becomes the Y value, so one frame can
                // still draw past the limit: 67000 + 1000 stores 68000 and draws at (68000 >> 8) −
                // 8 = 257, and the next call takes the 255 branch.
                c.A0 = temp_v1_2 + temp_a0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, c.A0, temp_v1_2, temp_a0);    // addu        a0, v1, a0
                uint temp_v0_3 = c.V0;
                // Byte A1+2 lands in bits 23 to 30 of the first record word, ORed with 0x40: a
                // byte of 1 gives 0x00800040.
                c.V0 = c.V0 << 23;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, temp_v0_3);    // sll         v0, v0, 23
                uint temp_v0_4 = c.V0;
                c.V0 = c.V0 | 64;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, temp_v0_4);    // ori         v0, v0, 0x0040
                p.WriteU32(c.A2 + 12, c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A2 + 12, c.A0);    // sw          a0, 0x000c(a2)
                p.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);    // sw          v0, 0x0010(sp)
                c.V0 = 7;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x0007
                p.WriteU16(c.SP + 28, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);    // sh          v0, 0x001c(sp)
                c.V0 = 976;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x03d0
                p.WriteU16(c.SP + 32, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);    // sh          v0, 0x0020(sp)
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x0002
                // 0x80087540 holds two-byte pairs indexed by byte A1+1. Pair k supplies the bytes
                // at SP+30 and SP+31 from base + 2k and base + 2k + 1.
                c.V1 = 2148532224;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);    // lui         v1, 0x8008
                uint temp_v1_3 = c.V1;
                c.V1 = c.V1 + 30016;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 30016, c.V1, temp_v1_3);    // addiu       v1, v1, 0x7540
                uint temp_a1 = c.A1;
                // Both positions drop the low 8 bits with an arithmetic shift and subtract 8:
                // 0x1800 becomes 24 − 8 = 16, and negative words stay negative.
                c.A1 = (uint)((int)c.A1 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, c.A1, temp_a1);    // sra         a1, a1, 8
                uint temp_a1_2 = c.A1;
                c.A1 = c.A1 - 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -8, c.A1, temp_a1_2);    // addiu       a1, a1, -0x0008
                p.WriteU16(c.SP + 42, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);    // sh          zero, 0x002a(sp)
                p.WriteU16(c.SP + 40, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);    // sh          zero, 0x0028(sp)
                p.WriteU16(c.SP + 34, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);    // sh          v0, 0x0022(sp)
                c.V0 = p.ReadU8(c.A2 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint temp_a0_3 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, temp_a0_3);    // sra         a0, a0, 8
                uint temp_v0_5 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_5);    // sll         v0, v0, 1
                uint temp_v0_6 = c.V0;
                uint temp_v1_4 = c.V1;
                c.V0 = temp_v0_6 + temp_v1_4;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_6, temp_v1_4);    // addu        v0, v0, v1
                c.V0 = p.ReadU8(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint temp_a0_4 = c.A0;
                c.A0 = c.A0 - 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -8, c.A0, temp_a0_4);    // addiu       a0, a0, -0x0008
                p.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);    // sb          v0, 0x001e(sp)
                c.V0 = p.ReadU8(c.A2 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Call arguments: A0 = the record at SP+16, A1 = the caller's original A0 kept in
                // A3, A2 = 9.
                c.A2 = 9;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);    // addiu       a2, zero, 0x0009
                uint temp_v0_7 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, temp_v0_7);    // sll         v0, v0, 1
                uint temp_v0_8 = c.V0;
                uint temp_v1_5 = c.V1;
                c.V0 = temp_v0_8 + temp_v1_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_8, temp_v1_5);    // addu        v0, v0, v1
                c.V1 = p.ReadU8(c.V0 + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x0010
                p.WriteU16(c.SP + 22, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 22, c.A0);    // sh          a0, 0x0016(sp)
                uint temp_sp_3 = c.SP;
                c.A0 = c.SP + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, temp_sp_3);    // addiu       a0, sp, 0x0010
                p.WriteU16(c.SP + 20, (ushort)c.A1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 20, c.A1);    // sh          a1, 0x0014(sp)
                c.A1 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 7, c.A1);    // or          a1, a3, zero
                p.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);    // sh          v0, 0x0018(sp)
                p.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);    // sh          v0, 0x001a(sp)
                p.WriteU8(c.SP + 31, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V1);    // sb          v1, 0x001f(sp)
                c.RA = 2148559708;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            else
            {
                c.A3 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 4, c.A3);    // or          a3, a0, zero
                c.V0 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);    // addiu       v0, zero, 0x00ff
                // Only byte 0 changes on this path; A1+12 keeps its value and nothing is drawn.
                p.WriteU8(c.A2, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A2, c.V0);    // sb          v0, 0x0000(a2)
            }
            c.RA = p.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);    // lw          ra, 0x0038(sp)
            uint temp_sp_4 = c.SP;
            c.SP = c.SP + 64;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 64, c.SP, temp_sp_4);    // addiu       sp, sp, 0x0040
        }
    }
}
