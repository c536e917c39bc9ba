/*
 * Emulates a MIPS routine that takes an object pointer in A0 and calls func_80029658 with 161, the
 * object's words at +88 and +92, and 255. It treats the result as a slot index unless it is -1.
 * For a valid index it fills a 180-byte record at 0x8004A848 + index*180: it clears sixteen words,
 * writes fixed halfwords and bytes, copies the object's +6 byte and its +88/+92 words, and picks a
 * signed word at +96 based on that byte. On both paths it then calls func_80015C88 with A0 = 20.
 * The 40-byte stack frame keeps S0 and RA across both calls, and each register or memory step is
 * mirrored to PgxpCpu while tracking is on.
 */
#pragma warning disable CS0028
#pragma warning disable CS1591
#pragma warning disable CS8079
#pragma warning disable CS0162
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using System.Numerics;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80116D3C(CpuContext c, IMemory m)
        {
            // The cast to PSMemory gives typed reads and writes. As with any C# cast, it throws if
            // m is some other IMemory implementation.
            var s = (PSMemory)m;
            // __old_sp first holds the old stack pointer for the tracking call. Later it is reused
            // to hold each operation's source value before the register is overwritten.
            uint __old_sp = c.SP;
            c.SP -= 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, __old_sp); }
            // S0 is saved at SP+32 and RA at SP+36. Both are reloaded from the same slots just
            // before the frame is released.
            s.WriteU32(c.SP + 32, c.S0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (c.SP + 32), c.S0); }
            // The object pointer is moved into S0 because A0 is replaced by the call argument and
            // must still be available after the call.
            c.S0 = c.A0; if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
            c.A0 = 161; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            s.WriteU32(c.SP + 36, c.RA); if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (c.SP + 36), c.RA); }
            c.A1 = s.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (c.S0 + 88), c.A1); }
            c.A2 = s.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (c.S0 + 92), c.A2); }
            c.A3 = 255; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // RA is set to the address after this call site, the way a jal would, so the callee's
            // return value matches the native return point.
            c.RA = 2148625760; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80029658(c, m);
            c.A2 = c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 2, c.A2); }
            c.V0 = 4294967295; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The value 0xFFFFFFFF (-1) from func_80029658 means no slot was found. In that case
            // the whole record setup is skipped.
            if (c.A2 == c.V0) {
                // This zero is overwritten by 20 before the final call.
                c.A0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            } else {
                c.A0 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
                c.V0 = 2147876864; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                __old_sp = c.V0;
                // A1 becomes the table base 0x80050000 - 22456 = 0x8004A848.
                c.A1 = c.V0 - 22456; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 2, -22456, c.A1, (__old_sp)); }
                __old_sp = c.A2;
                // These shifts and adds multiply the index by 180. For index 2: 2<<1 = 4, 4+2 = 6,
                // 6<<4 = 96, 96-6 = 90, 90<<2 = 360 = 2*180.
                c.V1 = c.A2 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 6, 1, c.V1, (__old_sp)); }
                __old_sp = c.V1;
                c.V1 = c.V1 + c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, (__old_sp), (c.A2)); }
                __old_sp = c.V1;
                c.V0 = c.V1 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 4, c.V0, (__old_sp)); }
                __old_sp = c.V0;
                c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, (__old_sp), (c.V1)); }
                __old_sp = c.V0;
                c.V1 = c.V0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 2, c.V1, (__old_sp)); }
                // The loop clears the words at record+116 through record+176. The counter is
                // tested after it is incremented, so A0 runs 0..15 and exactly sixteen words are
                // written. V1 only advances when another pass follows.
                while (true) {
                    // Interrupts are polled on every pass of the loop.
                    Interrupts.Poll(c, m);
                    __old_sp = c.V1;
                    c.V0 = c.V1 + c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 5, c.V0, (__old_sp), (c.A1)); }
                    s.WriteU32(c.V0 + 116, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.V0 + 116), 0); }
                    __old_sp = c.A0;
                    c.A0 = c.A0 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, (__old_sp)); }
                    __old_sp = c.A0;
                    c.V0 = ((int)c.A0 < 16) ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 16, c.V0, (__old_sp)); }
                    if (c.V0 == 0) {
                        break;
                    }
                    __old_sp = c.V1;
                    c.V1 = c.V1 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, (__old_sp)); }
                }
                __old_sp = c.V1;
                c.V1 = c.V1 + 4; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 4, c.V1, (__old_sp)); }
                c.A1 = 2147876864; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
                __old_sp = c.A1;
                // A1 = 0x8004A85A, which is the base plus 18. The index*180 product is recomputed
                // below, so V0 ends up at record+18.
                c.A1 = c.A1 - 22438; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -22438, c.A1, (__old_sp)); }
                __old_sp = c.A2;
                c.V0 = c.A2 << 1; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 6, 1, c.V0, (__old_sp)); }
                __old_sp = c.V0;
                c.V0 = c.V0 + c.A2; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, (__old_sp), (c.A2)); }
                __old_sp = c.V0;
                c.A0 = c.V0 << 4; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 2, 4, c.A0, (__old_sp)); }
                __old_sp = c.A0;
                c.A0 = c.A0 - c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, (__old_sp), (c.V0)); }
                __old_sp = c.A0;
                c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, (__old_sp)); }
                __old_sp = c.A0;
                c.V0 = c.A0 + c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 5, c.V0, (__old_sp), (c.A1)); }
                c.V1 = 4294967288; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                // 0xFFFFFFF8 is truncated to the halfword 0xFFF8, which is -8, and stored at +18
                // and +20. The value 16 then goes to +22 and +24.
                s.WriteU16(c.V0, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0, c.V1); }
                s.WriteU16(c.V0 + 2, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (c.V0 + 2), c.V1); }
                c.V1 = 16; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                __old_sp = c.A1;
                // Subtracting 18 brings A1 back to the table base. A0 therefore becomes the record
                // start, and the remaining offsets are relative to it.
                c.A1 = c.A1 - 18; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, -18, c.A1, (__old_sp)); }
                __old_sp = c.A0;
                c.A0 = c.A0 + c.A1; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 5, c.A0, (__old_sp), (c.A1)); }
                s.WriteU16(c.V0 + 4, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (c.V0 + 4), c.V1); }
                s.WriteU16(c.V0 + 6, (ushort)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (c.V0 + 6), c.V1); }
                c.V1 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                c.V0 = 64; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // The interleaved byte stores write 64 to +5, 1 to +4, +2 and +16, and 3 to +3,
                // with the halfword at +84 cleared. Byte 0 is then cleared.
                s.WriteU8(c.A0 + 5, (byte)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 5), c.V0); }
                c.V0 = 3; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                s.WriteU8(c.A0 + 4, (byte)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 4), c.V1); }
                s.WriteU8(c.A0 + 2, (byte)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 2), c.V1); }
                s.WriteU16(c.A0 + 84, (ushort)(0)); if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (c.A0 + 84), (ushort)(0)); }
                s.WriteU8(c.A0 + 3, (byte)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 3), c.V0); }
                s.WriteU8(c.A0 + 16, (byte)(c.V1)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 16), c.V1); }
                // The object's byte at +6 is copied into the record's byte +6.
                c.V0 = s.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                s.WriteU8(c.A0, (byte)(0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0), 0); }
                s.WriteU8(c.A0 + 6, (byte)(c.V0)); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((c.A0 + 6), c.V0); }
                // The object's words at +88 and +92 are copied into the same offsets of the
                // record. These are the same two values that were passed to func_80029658.
                c.V0 = s.ReadU32(c.S0 + 88); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S0 + 88), c.V0); }
                c.V1 = 196608; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                s.WriteU32(c.A0 + 88, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.A0 + 88), c.V0); }
                c.V0 = s.ReadU32(c.S0 + 92); if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (c.S0 + 92), c.V0); }
                __old_sp = c.V1;
                // 0x30000 | 0x8000 = 0x38000, the default stored at +96. Word +100 is cleared.
                c.V1 = c.V1 | 32768; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)(32768), c.V1, (__old_sp)); }
                s.WriteU32(c.A0 + 100, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.A0 + 100), 0); }
                s.WriteU32(c.A0 + 96, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (c.A0 + 96), c.V1); }
                s.WriteU32(c.A0 + 92, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.A0 + 92), c.V0); }
                c.V1 = s.ReadU8(c.S0 + 6); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Only when the object's byte +6 equals 1 is +96 replaced with 0xFFFC8000, the
                // two's-complement of -0x38000. Both arms leave V0 = 9 for the store at +132.
                if (c.V1 != c.V0) {
                    c.V0 = 9; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                } else {
                    c.V0 = 9; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = 4294705152; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    __old_sp = c.V0;
                    c.V0 = c.V0 | 32768; if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)(32768), c.V0, (__old_sp)); }
                    s.WriteU32(c.A0 + 96, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.A0 + 96), c.V0); }
                    c.V0 = 9; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                }
                s.WriteU32(c.A0 + 132, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.A0 + 132), c.V0); }
                c.V0 = 2148663296; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                __old_sp = c.V0;
                // V0 = 0x80110000 - 26372 = 0x801098FC. Its bytes at +18 and +19 are zero-extended
                // into words +136 and +144, and word +140 is cleared in between.
                c.V0 = c.V0 - 26372; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -26372, c.V0, (__old_sp)); }
                c.V1 = s.ReadU8(c.V0 + 18); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                s.WriteU32(c.A0 + 140, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (c.A0 + 140), 0); }
                s.WriteU32(c.A0 + 136, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (c.A0 + 136), c.V1); }
                c.V0 = s.ReadU8(c.V0 + 19); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                s.WriteU32(c.A0 + 144, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (c.A0 + 144), c.V0); }
            }
            // This call runs whether or not a slot was found, always with A0 = 20.
            c.A0 = 20; if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2148626048; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // RA and S0 are restored before SP is raised by 40, so the caller sees its registers
            // and stack as they were.
            c.RA = s.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (c.SP + 36), c.RA); }
            c.S0 = s.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (c.SP + 32), c.S0); }
            __old_sp = c.SP;
            c.SP += 40;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, __old_sp); }
        }
    }
}
