/*
 * Copies fields from a table of 22-byte records at S2, selected by the counter S0, into a block at
 * SP+0x10 and hands that block to GsSortFlipSprite on each pass, looping until S1 reaches 8. All
 * state lives in the CpuContext registers and the caller's stack frame. func_8010AC5C reads a mode
 * byte at S3+6 and may set bit 0x00800000 in the word at SP+0x10. It then either passes the record
 * address to func_8010ACA8 or loads the record's halfword at +2 itself, and continues through
 * Dispatcher. func_8010ACA4_stage5 fills the block, makes the call, advances S0 and S1, and
 * repeats through func_8010AC10 or restores saved registers and pops the 0x70-byte frame. When
 * Pgxp.CpuTracking is on, each register or memory change is mirrored to PgxpCpu using MIPS
 * register numbers, such as 2 for V0 and 16 for S0.
 */
using System.Runtime;
using System.Runtime.Intrinsics;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public unsafe static partial class CastlevaniaChronicles_stage5 {
        /// Address 0x8010AC5C
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010AC5C(CpuContext c, IMemory m) {
            // The byte at S3+6 acts as a mode. A value of exactly 1 sets the flag bit below, and
            // any nonzero value takes the func_8010ACA8 path further down.
            c.A0 = ((IMemory)m).ReadU8(c.S3 + 0x00000006);
            // Byte loads are reported as Invalidate rather than as a tracked load, so PGXP keeps
            // no extra precision for register 4.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V1 = ((IMemory)m).ReadU32(c.SP + 0x00000010);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 0x00000010, c.V1);
            c.V0 = 0x00000001;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Both branches load 0x00800000 into V0, so V0 is the same on either path. Only when
            // the byte equals 1 is the bit ORed into the word at SP+0x10, which is the first word
            // of the block later passed to GsSortFlipSprite.
            if (c.A0 != c.V0) {
                c.V0 = 0x00800000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x00800000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                {
                    var vs1 = c.V1;
                    var vs2 = c.V0;
                    c.V0 = vs1 | vs2;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, vs1, vs2);
                }
                ((IMemory)m).WriteU32(c.SP + 0x00000010, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x00000010, c.V0);
            }
            // The byte is read again instead of reusing A0. V0 holds it only for the zero test
            // that follows.
            c.V0 = ((IMemory)m).ReadU8(c.S3 + 0x00000006);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Nonzero case: V0 is set to S0*2, which func_8010ACA8 expects on entry, and the
            // record address is finished there.
            if (c.V0 != 0x00000000) {
                {
                    var vs5 = c.S0;
                    c.V0 = c.S0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, vs5);
                }
                func_8010ACA8(c, m);
                return;
            }
            {
                // The next five steps compute S2 + 22*S0 as ((2*S0 + S0)*4 - S0)*2. For S0 = 3 the
                // values are 6, 9, 36, 33 and 66, so the record starts at S2+66.
                var vs6 = c.S0;
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, vs6);
            }
            {
                var vs1 = c.V0;
                var vs2 = c.S0;
                c.V0 = vs1 + vs2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, vs1, vs2);
            }
            {
                var vs3 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, vs3);
            }
            {
                var vs4 = c.V0;
                var vs5 = c.S0;
                c.V0 = vs4 - vs5;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, vs4, vs5);
            }
            {
                var vs6 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, vs6);
            }
            {
                var vs1 = c.V0;
                var vs2 = c.S2;
                c.V0 = vs1 + vs2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, vs1, vs2);
            }
            // The signed halfword at record+2 goes into A3 for the code at 0x8010ACC4, which is
            // reached through the dispatcher rather than a direct call.
            c.A3 = ((IMemory)m).ReadU16(c.V0 + 0x00000002); c.A3 = (uint)(short)c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 0x00000002, c.A3);
            Dispatcher.Call(c, m, 0x8010ACC4);
        }
        /// Address 0x8010ACA4
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010ACA4_stage5(CpuContext c, IMemory m) {
            {
                // Same 22-byte stride as above: V0 becomes S2 + 22*S0, the address of the current
                // record.
                var vs1 = c.S0;
                c.V0 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, vs1);
            }
            {
                var vs2 = c.V0;
                var vs3 = c.S0;
                c.V0 = vs2 + vs3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, vs2, vs3);
            }
            {
                var vs4 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, vs4);
            }
            {
                var vs5 = c.V0;
                var vs6 = c.S0;
                c.V0 = vs5 - vs6;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, vs5, vs6);
            }
            {
                var vs1 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, vs1);
            }
            {
                var vs2 = c.V0;
                var vs3 = c.S2;
                c.V0 = vs2 + vs3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, vs2, vs3);
            }
            // The signed halfword at record+4 is later added to the halfword at SP+0x50 to form
            // the block's field at SP+0x14.
            c.A3 = ((IMemory)m).ReadU16(c.V0 + 0x00000004); c.A3 = (uint)(short)c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V0 + 0x00000004, c.A3);
            {
                // The record address is rebuilt in V1 because V0 is reused for every copied field
                // below. V1 must keep pointing at the record until the last read at +0xE.
                var vs4 = c.S0;
                c.V1 = c.S0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, vs4);
            }
            {
                var vs5 = c.V1;
                var vs6 = c.S0;
                c.V1 = vs5 + vs6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, vs5, vs6);
            }
            {
                var vs1 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, vs1);
            }
            {
                var vs2 = c.V1;
                var vs3 = c.S0;
                c.V1 = vs2 - vs3;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 16, c.V1, vs2, vs3);
            }
            {
                var vs4 = c.V1;
                c.V1 = c.V1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, vs4);
            }
            {
                var vs5 = c.V1;
                var vs6 = c.S2;
                c.V1 = vs5 + vs6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 18, c.V1, vs5, vs6);
            }
            // The record's first byte is read unsigned and widened to a halfword at SP+0x1C.
            c.V0 = ((IMemory)m).ReadU8(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ((IMemory)m).WriteU16(c.SP + 0x0000002A, 0x0000);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x0000002A, 0x00000000);
            ((IMemory)m).WriteU16(c.SP + 0x00000028, 0x0000);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x00000028, 0x00000000);
            ((IMemory)m).WriteU16(c.SP + 0x0000001C, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x0000001C, c.V0);
            // The bytes at record+8 and record+0xA are packed next to each other at SP+0x1E and
            // SP+0x1F.
            c.V0 = ((IMemory)m).ReadU8(c.V1 + 0x00000008);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ((IMemory)m).WriteU8(c.SP + 0x0000001E, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001E, c.V0);
            c.V0 = ((IMemory)m).ReadU8(c.V1 + 0x0000000A);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            ((IMemory)m).WriteU8(c.SP + 0x0000001F, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0000001F, c.V0);
            // The halfwords at record+0x10 and record+0x12 end up at SP+0x20 and SP+0x22.
            c.V0 = ((IMemory)m).ReadU16(c.V1 + 0x00000010);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x00000010, c.V0);
            {
                var vs1 = c.SP;
                // A0 points at the block starting at SP+0x10. The stores after this line still
                // complete that block before the call.
                c.A0 = c.SP + 0x00000010;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, vs1);
            }
            ((IMemory)m).WriteU16(c.SP + 0x00000020, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000020, c.V0);
            // The stack halfwords at SP+0x50 and SP+0x54 serve as bases. The record's +4 and +6
            // values are added to them, giving SP+0x14 and SP+0x16.
            c.V0 = ((IMemory)m).ReadU16(c.SP + 0x00000050);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x00000050, c.V0);
            c.A2 = ((IMemory)m).ReadU16(c.V1 + 0x00000012);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.V1 + 0x00000012, c.A2);
            {
                var vs2 = c.V0;
                var vs3 = c.A3;
                c.V0 = vs2 + vs3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, vs2, vs3);
            }
            ((IMemory)m).WriteU16(c.SP + 0x00000014, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000014, c.V0);
            c.V0 = ((IMemory)m).ReadU16(c.SP + 0x00000054);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x00000054, c.V0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
            ((IMemory)m).WriteU16(c.SP + 0x00000022, (ushort)c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.SP + 0x00000022, c.A2);
            // A3 is reused here. Its +4 value has already been consumed into SP+0x14, so it now
            // carries the record's +6 halfword.
            c.A3 = ((IMemory)m).ReadU16(c.V1 + 0x00000006);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.V1 + 0x00000006, c.A3);
            {
                // S0 steps to the next 22-byte record for the following pass. S1 counts passes
                // toward the limit of 8 that is tested after the call.
                var vs4 = c.S0;
                c.S0 = c.S0 + 0x00000001;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, vs4);
            }
            {
                var vs5 = c.V0;
                var vs6 = c.A3;
                c.V0 = vs5 + vs6;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, vs5, vs6);
            }
            ((IMemory)m).WriteU16(c.SP + 0x00000016, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000016, c.V0);
            c.V0 = ((IMemory)m).ReadU16(c.V1 + 0x0000000C);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x0000000C, c.V0);
            {
                var vs1 = c.S1;
                c.S1 = c.S1 + 0x00000001;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, vs1);
            }
            ((IMemory)m).WriteU16(c.SP + 0x00000018, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000018, c.V0);
            c.V0 = ((IMemory)m).ReadU16(c.V1 + 0x0000000E);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0x0000000E, c.V0);
            // A2 = 14 is the third argument and A1 = S4 is the second; A0 was set earlier to the
            // block at SP+0x10.
            c.A2 = 0x0000000E;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            ((IMemory)m).WriteU16(c.SP + 0x0000001A, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x0000001A, c.V0);
            // RA is set to the address just after the call, so any code that reads RA sees the
            // normal return point.
            c.RA = 0x8010AD54;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Recompiled.CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // This is a signed compare. While S1 < 8 the loop continues in func_8010AC10; if S1
            // started at 0, eight passes run in total.
            c.V0 = ((int)c.S1 < 8) ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)8, c.V0, c.S1);
            if (c.V0 != 0) {
                func_8010AC10(c, m);
                return;
            }
            // Loop exit: RA and S0 to S4 are restored from the save area at SP+0x58 to SP+0x6C,
            // and the 0x70-byte frame is released before returning to the caller.
            c.RA = ((IMemory)m).ReadU32(c.SP + 0x0000006C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x0000006C, c.RA);
            c.S4 = ((IMemory)m).ReadU32(c.SP + 0x00000068);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x00000068, c.S4);
            c.S3 = ((IMemory)m).ReadU32(c.SP + 0x00000064);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x00000064, c.S3);
            c.S2 = ((IMemory)m).ReadU32(c.SP + 0x00000060);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000060, c.S2);
            c.S1 = ((IMemory)m).ReadU32(c.SP + 0x0000005C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x0000005C, c.S1);
            c.S0 = ((IMemory)m).ReadU32(c.SP + 0x00000058);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000058, c.S0);
            {
                var vs1 = c.SP;
                c.SP = c.SP + 0x00000070;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, vs1);
            }
        }
        /// Address 0x8010ACA8
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010ACA8(CpuContext c, IMemory m) {
            {
                // On entry V0 must already equal S0*2, as set by func_8010AC5C. These steps finish
                // S2 + 22*S0 (for S0 = 2: 4, 6, 24, 22, 44) and leave the result in V0 for the
                // code at 0x8010ACBC.
                var vs1 = c.V0;
                var vs2 = c.S0;
                c.V0 = vs1 + vs2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, vs1, vs2);
            }
            {
                var vs3 = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, vs3);
            }
            {
                var vs4 = c.V0;
                var vs5 = c.S0;
                c.V0 = vs4 - vs5;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 16, c.V0, vs4, vs5);
            }
            {
                var vs6 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, vs6);
            }
            {
                var vs1 = c.V0;
                var vs2 = c.S2;
                c.V0 = vs1 + vs2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, vs1, vs2);
            }
            Dispatcher.Call(c, m, 0x8010ACBC);
        }
    }
}
