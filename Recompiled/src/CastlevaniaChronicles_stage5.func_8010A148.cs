/*
 * Writes twelve 16-bit fields into a 180-byte record, then runs a small state check on the signed
 * halfword at 0x8011B3F6, and ends by restoring saved registers and releasing the stack frame. The
 * record is picked by the word at S1+0xA0, which is reread before every store. The caller's A0
 * gives the first field group, and A2+0x1A and A2+0x22 give the other two. When the state is 5 and
 * the halfword at 0x8011B3C2 is 1, it resets several globals and loads two bytes from the table at
 * 0x8010E544. When the state is 2 and 0x8011B3C2 holds 1, it calls func_80015C88 with A0 = 3.
 */
using System;
using s8 = System.SByte;
using u8 = System.Byte;
using s16 = System.Int16;
using u16 = System.UInt16;
using s32 = System.Int32;
using u32 = System.UInt32;
using s64 = System.Int64;
using u64 = System.UInt64;
using f32 = System.Single;
using f64 = System.Double;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
using System.Runtime.CompilerServices;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        /// <summary>
        /// Expects the caller to have set S1 (record owner), A0, A1 (value copied into fields) and
        /// A2 (base for the later groups), and SP pointing at a frame with saved registers at
        /// SP+0x28..0x40. On return A0, A1, A2, V0, V1 and T0 hold working values rather than what
        /// the caller passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A148_stage5(CpuContext c, IMemory m) {
            // The cast gives access to the byte, halfword and word accessors used below; register
            // and memory steps are mirrored to tracking calls only when CpuTracking is set.
            PSMemory e = (PSMemory)m;
            // Each group of steps like this rebuilds the byte offset index*180 from the word at
            // S1+0xA0, using shifts, adds and subtracts instead of a multiply.
            c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x000000A0));
            if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x000000A0), c.V0);
            {
                uint cacheTemp = c.V0;
                // Trace for index 2: V1 = 4, V1 = 4+2 = 6, V0 = 6<<4 = 96, V0 = 96-6 = 90, V0 =
                // 90<<2 = 360, which is 2*180.
                c.V1 = c.V0 << 1;
                if (CpuTracking) Sll(3, 2, 1, c.V1, cacheTemp);
            }
            {
                uint lh = c.V1;
                uint lhs = c.V0;
                c.V1 = lh + lhs;
                if (CpuTracking) Add(3, 3, 2, c.V1, lh, lhs);
            }
            {
                uint cacheTemp = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint lhs = c.V1;
                c.V0 = lh - lhs;
                if (CpuTracking) Sub(2, 2, 3, c.V0, lh, lhs);
            }
            {
                uint cacheTemp = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint rh = c.A0;
                // Adding A0 gives the record address plus the caller's group offset; at this point
                // A0 is still the caller's value.
                c.V0 = lh + rh;
                if (CpuTracking) Add(2, 2, 4, c.V0, lh, rh);
            }
            // Stores the low 16 bits of A1 at group offset +4; the matching store at +6 follows.
            e.WriteU16((0x00000000 + c.V0 + 0x00000004), (u16)c.A1);
            if (CpuTracking) Sh(5, (0x00000000 + c.V0 + 0x00000004), c.A1);
            // The index is read again rather than reused, because the previous store goes through
            // memory and could in principle have changed S1+0xA0; keeping every reload matches the
            // original load/store order.
            c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x000000A0));
            if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x000000A0), c.V0);
            {
                uint cacheTemp = c.V0;
                c.V1 = c.V0 << 1;
                if (CpuTracking) Sll(3, 2, 1, c.V1, cacheTemp);
            }
            {
                uint lh = c.V1;
                uint lhs = c.V0;
                c.V1 = lh + lhs;
                if (CpuTracking) Add(3, 3, 2, c.V1, lh, lhs);
            }
            {
                uint cacheTemp = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint lhs = c.V1;
                c.V0 = lh - lhs;
                if (CpuTracking) Sub(2, 2, 3, c.V0, lh, lhs);
            }
            {
                uint cacheTemp = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint rh = c.A0;
                c.V0 = lh + rh;
                if (CpuTracking) Add(2, 2, 4, c.V0, lh, rh);
            }
            // Second copy of A1, at offset +6 of the first group; offsets +0 and +2 of this group
            // are not written here.
            e.WriteU16((0x00000000 + c.V0 + 0x00000006), (u16)c.A1);
            if (CpuTracking) Sh(5, (0x00000000 + c.V0 + 0x00000006), c.A1);
            c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x000000A0));
            if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x000000A0), c.V0);
            {
                uint addiu = c.A2;
                // From here A0 points at the second group, A2+0x1A, so the caller's A0 is no
                // longer available.
                c.A0 = c.A2 + (u32)0x0000001A;
                if (CpuTracking) Addi(4, 6, unchecked((s16)0x0000001A), c.A0, addiu);
            }
            {
                uint cacheTemp = c.V0;
                c.V1 = c.V0 << 1;
                if (CpuTracking) Sll(3, 2, 1, c.V1, cacheTemp);
            }
            {
                uint lh = c.V1;
                uint lhs = c.V0;
                c.V1 = lh + lhs;
                if (CpuTracking) Add(3, 3, 2, c.V1, lh, lhs);
            }
            {
                uint cacheTemp = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint lhs = c.V1;
                c.V0 = lh - lhs;
                if (CpuTracking) Sub(2, 2, 3, c.V0, lh, lhs);
            }
            {
                uint cacheTemp = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint rh = c.A0;
                c.V0 = lh + rh;
                if (CpuTracking) Add(2, 2, 4, c.V0, lh, rh);
            }
            c.V1 = 0x00000017;
            if (CpuTracking) Const(3, c.V1);
            // Offset +0 of the second group gets 0x17.
            e.WriteU16((0x00000000 + c.V0 + 0x00000000), (u16)c.V1);
            if (CpuTracking) Sh(3, (0x00000000 + c.V0 + 0x00000000), c.V1);
            c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x000000A0));
            if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x000000A0), c.V0);
            {
                uint cacheTemp = c.V0;
                c.V1 = c.V0 << 1;
                if (CpuTracking) Sll(3, 2, 1, c.V1, cacheTemp);
            }
            {
                uint lh = c.V1;
                uint lhs = c.V0;
                c.V1 = lh + lhs;
                if (CpuTracking) Add(3, 3, 2, c.V1, lh, lhs);
            }
            {
                uint cacheTemp = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint lhs = c.V1;
                c.V0 = lh - lhs;
                if (CpuTracking) Sub(2, 2, 3, c.V0, lh, lhs);
            }
            {
                uint cacheTemp = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint rh = c.A0;
                c.V0 = lh + rh;
                if (CpuTracking) Add(2, 2, 4, c.V0, lh, rh);
            }
            // Only the low 16 bits are stored, so the halfword written is 0xFFCF, which reads back
            // as -49 when sign extended.
            c.V1 = 0xFFFFFFCF;
            if (CpuTracking) Const(3, c.V1);
            e.WriteU16((0x00000000 + c.V0 + 0x00000002), (u16)c.V1);
            if (CpuTracking) Sh(3, (0x00000000 + c.V0 + 0x00000002), c.V1);
            c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x000000A0));
            if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x000000A0), c.V0);
            {
                uint cacheTemp = c.V0;
                c.V1 = c.V0 << 1;
                if (CpuTracking) Sll(3, 2, 1, c.V1, cacheTemp);
            }
            {
                uint lh = c.V1;
                uint lhs = c.V0;
                c.V1 = lh + lhs;
                if (CpuTracking) Add(3, 3, 2, c.V1, lh, lhs);
            }
            {
                uint cacheTemp = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint lhs = c.V1;
                c.V0 = lh - lhs;
                if (CpuTracking) Sub(2, 2, 3, c.V0, lh, lhs);
            }
            {
                uint cacheTemp = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint rh = c.A0;
                c.V0 = lh + rh;
                if (CpuTracking) Add(2, 2, 4, c.V0, lh, rh);
            }
            // The second group's +4 and +6 get A1, the same as the first group.
            e.WriteU16((0x00000000 + c.V0 + 0x00000004), (u16)c.A1);
            if (CpuTracking) Sh(5, (0x00000000 + c.V0 + 0x00000004), c.A1);
            c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x000000A0));
            if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x000000A0), c.V0);
            {
                uint cacheTemp = c.V0;
                c.V1 = c.V0 << 1;
                if (CpuTracking) Sll(3, 2, 1, c.V1, cacheTemp);
            }
            {
                uint lh = c.V1;
                uint lhs = c.V0;
                c.V1 = lh + lhs;
                if (CpuTracking) Add(3, 3, 2, c.V1, lh, lhs);
            }
            {
                uint cacheTemp = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint lhs = c.V1;
                c.V0 = lh - lhs;
                if (CpuTracking) Sub(2, 2, 3, c.V0, lh, lhs);
            }
            {
                uint cacheTemp = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint rh = c.A0;
                c.V0 = lh + rh;
                if (CpuTracking) Add(2, 2, 4, c.V0, lh, rh);
            }
            e.WriteU16((0x00000000 + c.V0 + 0x00000006), (u16)c.A1);
            if (CpuTracking) Sh(5, (0x00000000 + c.V0 + 0x00000006), c.A1);
            c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x000000A0));
            if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x000000A0), c.V0);
            {
                uint addiu = c.A2;
                // The third group starts at A2+0x22, eight bytes after the second, so each group
                // covers four consecutive halfwords.
                c.A0 = c.A2 + (u32)0x00000022;
                if (CpuTracking) Addi(4, 6, unchecked((s16)0x00000022), c.A0, addiu);
            }
            {
                uint cacheTemp = c.V0;
                c.V1 = c.V0 << 1;
                if (CpuTracking) Sll(3, 2, 1, c.V1, cacheTemp);
            }
            {
                uint lh = c.V1;
                uint lhs = c.V0;
                c.V1 = lh + lhs;
                if (CpuTracking) Add(3, 3, 2, c.V1, lh, lhs);
            }
            {
                uint cacheTemp = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint lhs = c.V1;
                c.V0 = lh - lhs;
                if (CpuTracking) Sub(2, 2, 3, c.V0, lh, lhs);
            }
            {
                uint cacheTemp = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint rh = c.A0;
                c.V0 = lh + rh;
                if (CpuTracking) Add(2, 2, 4, c.V0, lh, rh);
            }
            c.V1 = 0x0000001F;
            if (CpuTracking) Const(3, c.V1);
            // Offset +0 of the third group gets 0x1F.
            e.WriteU16((0x00000000 + c.V0 + 0x00000000), (u16)c.V1);
            if (CpuTracking) Sh(3, (0x00000000 + c.V0 + 0x00000000), c.V1);
            c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x000000A0));
            if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x000000A0), c.V0);
            {
                uint cacheTemp = c.V0;
                c.V1 = c.V0 << 1;
                if (CpuTracking) Sll(3, 2, 1, c.V1, cacheTemp);
            }
            {
                uint lh = c.V1;
                uint lhs = c.V0;
                c.V1 = lh + lhs;
                if (CpuTracking) Add(3, 3, 2, c.V1, lh, lhs);
            }
            {
                uint cacheTemp = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint lhs = c.V1;
                c.V0 = lh - lhs;
                if (CpuTracking) Sub(2, 2, 3, c.V0, lh, lhs);
            }
            {
                uint cacheTemp = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint rh = c.A0;
                c.V0 = lh + rh;
                if (CpuTracking) Add(2, 2, 4, c.V0, lh, rh);
            }
            // Truncated to 16 bits this stores 0xFFC3, which is -61 as a signed halfword.
            c.V1 = 0xFFFFFFC3;
            if (CpuTracking) Const(3, c.V1);
            e.WriteU16((0x00000000 + c.V0 + 0x00000002), (u16)c.V1);
            if (CpuTracking) Sh(3, (0x00000000 + c.V0 + 0x00000002), c.V1);
            c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x000000A0));
            if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x000000A0), c.V0);
            {
                uint cacheTemp = c.V0;
                c.V1 = c.V0 << 1;
                if (CpuTracking) Sll(3, 2, 1, c.V1, cacheTemp);
            }
            {
                uint lh = c.V1;
                uint lhs = c.V0;
                c.V1 = lh + lhs;
                if (CpuTracking) Add(3, 3, 2, c.V1, lh, lhs);
            }
            {
                uint cacheTemp = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint lhs = c.V1;
                c.V0 = lh - lhs;
                if (CpuTracking) Sub(2, 2, 3, c.V0, lh, lhs);
            }
            {
                uint cacheTemp = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint rh = c.A0;
                c.V0 = lh + rh;
                if (CpuTracking) Add(2, 2, 4, c.V0, lh, rh);
            }
            // Last two field stores: A1 again at +4 and +6 of the third group, finishing the
            // twelve halfword writes.
            e.WriteU16((0x00000000 + c.V0 + 0x00000004), (u16)c.A1);
            if (CpuTracking) Sh(5, (0x00000000 + c.V0 + 0x00000004), c.A1);
            c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x000000A0));
            if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x000000A0), c.V0);
            {
                uint cacheTemp = c.V0;
                c.V1 = c.V0 << 1;
                if (CpuTracking) Sll(3, 2, 1, c.V1, cacheTemp);
            }
            {
                uint lh = c.V1;
                uint lhs = c.V0;
                c.V1 = lh + lhs;
                if (CpuTracking) Add(3, 3, 2, c.V1, lh, lhs);
            }
            {
                uint cacheTemp = c.V1;
                c.V0 = c.V1 << 4;
                if (CpuTracking) Sll(2, 3, 4, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint lhs = c.V1;
                c.V0 = lh - lhs;
                if (CpuTracking) Sub(2, 2, 3, c.V0, lh, lhs);
            }
            {
                uint cacheTemp = c.V0;
                c.V0 = c.V0 << 2;
                if (CpuTracking) Sll(2, 2, 2, c.V0, cacheTemp);
            }
            {
                uint lh = c.V0;
                uint rh = c.A0;
                c.V0 = lh + rh;
                if (CpuTracking) Add(2, 2, 4, c.V0, lh, rh);
            }
            e.WriteU16((0x00000000 + c.V0 + 0x00000006), (u16)c.A1);
            if (CpuTracking) Sh(5, (0x00000000 + c.V0 + 0x00000006), c.A1);
            // A2 now holds the upper address half 0x80120000; later code reuses it to reach the
            // state halfword at 0x8011B3F6.
            c.A2 = 0x80120000;
            if (CpuTracking) Lui(6, c.A2);
            // Loads the state at 0x8011B3F6 with sign extension. The branches below handle 2 and
            // 5, and any other value only sets T0 before the epilogue.
            c.V1 = (u32)(s32)(s16)e.ReadU16((u32)(c.A2 - 0x00004C0A));
            if (CpuTracking) Lh(3, (u32)(c.A2 - 0x00004C0A), c.V1);
            c.V0 = 2u;
            if (CpuTracking) Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.V0 = 0x00000005;
                if (CpuTracking) Const(2, c.V0);
                // For states other than 2 and 5 nothing else happens in this block; T0 is loaded
                // so both arms leave the same register value.
                if (c.V1 != c.V0) {
                    c.T0 = 0x80120000;
                    if (CpuTracking) Lui(8, c.T0);
                } else {
                    c.T0 = 0x80120000;
                    if (CpuTracking) Lui(8, c.T0);
                    // Reads the halfword at 0x8011B3C2 without sign extension; because it is only
                    // compared with 1, the outcome matches a signed load.
                    c.V1 = e.ReadU16((u32)(c.T0 - 0x00004C3E));
                    if (CpuTracking) Lh(3, (u32)(c.T0 - 0x00004C3E), c.V1);
                    c.V0 = 0x00000001;
                    if (CpuTracking) Const(2, c.V0);
                    // Only when this value is exactly 1 does the reset below run; otherwise just
                    // V0 is set and the method proceeds to the epilogue.
                    if (c.V1 != c.V0) {
                        c.V0 = 0x80120000;
                        if (CpuTracking) Lui(2, c.V0);
                    } else {
                        c.V0 = 0x80120000;
                        if (CpuTracking) Lui(2, c.V0);
                        // Clears the bytes at 0x8011B3E5 and then 0x8011B3E4; the interleaved
                        // register setup does not depend on them.
                        e.WriteU8((u32)(c.V0 - 0x00004C1B), (u8)0x00000000);
                        if (CpuTracking) InvalidateMem((u32)(c.V0 - 0x00004C1B), 0u);
                        c.V0 = 0x80120000;
                        if (CpuTracking) Lui(2, c.V0);
                        c.A1 = 0x80110000;
                        if (CpuTracking) Lui(5, c.A1);
                        {
                            uint addiu = c.A1;
                            // V1 becomes 0x80110000 - 0x1ABC = 0x8010E544, the table pointer
                            // stored to 0x8011B3BC below.
                            c.V1 = c.A1 - 0x00001ABC;
                            if (CpuTracking) Addi(3, 5, unchecked((s16)(-0x00001ABC)), c.V1, addiu);
                        }
                        c.A3 = 0x80120000;
                        if (CpuTracking) Lui(7, c.A3);
                        e.WriteU8((u32)(c.V0 - 0x00004C1C), (u8)0x00000000);
                        if (CpuTracking) InvalidateMem((u32)(c.V0 - 0x00004C1C), 0u);
                        // Fetches the word at S1+0x74 for the masking step; A0 is set to 4 for the
                        // store to 0x8011B3C4.
                        c.V0 = e.ReadU32((0x00000000 + c.S1 + 0x00000074));
                        if (CpuTracking) Lw(2, (0x00000000 + c.S1 + 0x00000074), c.V0);
                        c.A0 = 0x00000004;
                        if (CpuTracking) Const(4, c.A0);
                        // Stores the table pointer so the indexed lookup at the end can reload it
                        // from 0x8011B3BC.
                        e.WriteU32((u32)(c.A3 - 0x00004C44), c.V1);
                        if (CpuTracking) Sw(3, (u32)(c.A3 - 0x00004C44), c.V1);
                        {
                            uint cacheTemp = c.V0;
                            // The 16-bit mask clears bits 0x10 and 0x100 and also zeroes the upper
                            // 16 bits; for example 0x00010FFF becomes 0x0EEF.
                            c.V0 = c.V0 & 0x0000FEEF;
                            if (CpuTracking) Andi(2, 2, (u16)0x0000FEEF, c.V0, cacheTemp);
                        }
                        e.WriteU32((0x00000000 + c.S1 + 0x00000074), c.V0);
                        if (CpuTracking) Sw(2, (0x00000000 + c.S1 + 0x00000074), c.V0);
                        // Reads the first table byte at 0x8010E544, the same address the lookup
                        // below reads first; only its bit 0x80 is used.
                        c.V0 = e.ReadU8((u32)(c.A1 - 0x00001ABC));
                        if (CpuTracking) Invalidate(2);
                        c.V1 = 0x80120000;
                        if (CpuTracking) Lui(3, c.V1);
                        // The state at 0x8011B3F6 is reset to 0 before the test, so both paths and
                        // the lookup below see state 0.
                        e.WriteU16((u32)(c.A2 - 0x00004C0A), (u16)0x00000000);
                        if (CpuTracking) Sh(0, (u32)(c.A2 - 0x00004C0A), 0u);
                        {
                            uint cacheTemp = c.V0;
                            c.V0 = c.V0 & 0x00000080;
                            if (CpuTracking) Andi(2, 2, (u16)0x00000080, c.V0, cacheTemp);
                        }
                        // Both paths store 4 to 0x8011B3C4; they differ only in whether the byte
                        // at S1+6 is also changed.
                        if (c.V0 == 0x00000000) {
                            e.WriteU16((u32)(c.V1 - 0x00004C3C), (u16)c.A0);
                            if (CpuTracking) Sh(4, (u32)(c.V1 - 0x00004C3C), c.A0);
                        } else {
                            e.WriteU16((u32)(c.V1 - 0x00004C3C), (u16)c.A0);
                            if (CpuTracking) Sh(4, (u32)(c.V1 - 0x00004C3C), c.A0);
                            c.V0 = e.ReadU8((0x00000000 + c.S1 + 0x00000006));
                            if (CpuTracking) Invalidate(2);
                            {
                                uint cacheTemp = c.V0;
                                // Set-if-below-1 turns the byte into its logical negation: 0
                                // becomes 1, and any nonzero value such as 3 becomes 0.
                                c.V0 = (u32)(c.V0 < 0x00000001 ? 1 : 0);
                                if (CpuTracking) Sltiu(2, 2, (u16)0x00000001, c.V0, cacheTemp);
                            }
                            // Writes the negated byte back, so each pass through this path with
                            // bit 0x80 set flips S1+6 between zero and one.
                            e.WriteU8((0x00000000 + c.S1 + 0x00000006), (u8)c.V0);
                            if (CpuTracking) InvalidateMem((0x00000000 + c.S1 + 0x00000006), c.V0);
                        }
                        // Rereads the state just set to 0 and the table pointer just stored; going
                        // through memory keeps the original load order.
                        c.V0 = (u32)(s32)(s16)e.ReadU16((u32)(c.A2 - 0x00004C0A));
                        if (CpuTracking) Lh(2, (u32)(c.A2 - 0x00004C0A), c.V0);
                        c.V1 = e.ReadU32((u32)(c.A3 - 0x00004C44));
                        if (CpuTracking) Lw(3, (u32)(c.A3 - 0x00004C44), c.V1);
                        {
                            uint cacheTemp = c.V0;
                            // Each table entry is two bytes, so the state is doubled and added to
                            // the pointer; with state 0 this gives 0x8010E544 itself.
                            c.V0 = c.V0 << 1;
                            if (CpuTracking) Sll(2, 2, 1, c.V0, cacheTemp);
                        }
                        {
                            uint lh = c.V0;
                            uint rh = c.V1;
                            c.V0 = lh + rh;
                            if (CpuTracking) Add(2, 2, 3, c.V0, lh, rh);
                        }
                        // The entry's first byte is widened to a halfword and stored at
                        // 0x8011B3B4.
                        c.A0 = e.ReadU8((0x00000000 + c.V0 + 0x00000000));
                        if (CpuTracking) Invalidate(4);
                        c.V1 = 0x80120000;
                        if (CpuTracking) Lui(3, c.V1);
                        e.WriteU16((u32)(c.V1 - 0x00004C4C), (u16)c.A0);
                        if (CpuTracking) Sh(4, (u32)(c.V1 - 0x00004C4C), c.A0);
                        // The entry's second byte replaces the halfword at 0x8011B3C2, the value
                        // that was checked against 1 to enter this path.
                        c.V0 = e.ReadU8((0x00000000 + c.V0 + 0x00000001));
                        if (CpuTracking) Invalidate(2);
                        e.WriteU16((u32)(c.T0 - 0x00004C3E), (u16)c.V0);
                        if (CpuTracking) Sh(2, (u32)(c.T0 - 0x00004C3E), c.V0);
                    }
                }
            } else {
                c.V0 = 0x00000005;
                if (CpuTracking) Const(2, c.V0);
                // Reached only when the state is 2; this V0 is the upper address half used for the
                // load of 0x8011B3C2 just below.
                c.V0 = 0x80120000;
                if (CpuTracking) Lui(2, c.V0);
                c.A0 = e.ReadU16((u32)(c.V0 - 0x00004C3E));
                if (CpuTracking) Lh(4, (u32)(c.V0 - 0x00004C3E), c.A0);
                // V1 still holds 2 here, so this case does nothing when the halfword at 0x8011B3C2
                // is also 2.
                if (c.A0 == c.V1) {
                    c.V0 = 0x00000001;
                    if (CpuTracking) Const(2, c.V0);
                } else {
                    c.V0 = 0x00000001;
                    if (CpuTracking) Const(2, c.V0);
                    // Only a value of 1 leads to the call; any other value skips straight to the
                    // epilogue.
                    if (c.A0 == c.V0) {
                        c.A0 = 0x00000003;
                        if (CpuTracking) Const(4, c.A0);
                        // RA is set to the return address the callee would see, and A0 = 3 is its
                        // argument; after it returns, control falls through to the epilogue.
                        c.RA = 0x8010A638;
                        if (CpuTracking) Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                    }
                }
            }
            // Restores RA and S5 through S0 from the frame slots at SP+0x40 down to SP+0x28; S1 is
            // reloaded last among the uses above, so nothing after this reads the record owner.
            c.RA = e.ReadU32((0x00000000 + c.SP + 0x00000040));
            if (CpuTracking) Lw(31, (0x00000000 + c.SP + 0x00000040), c.RA);
            c.S5 = e.ReadU32((0x00000000 + c.SP + 0x0000003C));
            if (CpuTracking) Lw(21, (0x00000000 + c.SP + 0x0000003C), c.S5);
            c.S4 = e.ReadU32((0x00000000 + c.SP + 0x00000038));
            if (CpuTracking) Lw(20, (0x00000000 + c.SP + 0x00000038), c.S4);
            c.S3 = e.ReadU32((0x00000000 + c.SP + 0x00000034));
            if (CpuTracking) Lw(19, (0x00000000 + c.SP + 0x00000034), c.S3);
            c.S2 = e.ReadU32((0x00000000 + c.SP + 0x00000030));
            if (CpuTracking) Lw(18, (0x00000000 + c.SP + 0x00000030), c.S2);
            c.S1 = e.ReadU32((0x00000000 + c.SP + 0x0000002C));
            if (CpuTracking) Lw(17, (0x00000000 + c.SP + 0x0000002C), c.S1);
            c.S0 = e.ReadU32((0x00000000 + c.SP + 0x00000028));
            if (CpuTracking) Lw(16, (0x00000000 + c.SP + 0x00000028), c.S0);
            {
                uint addiu = c.SP;
                // Releases the 0x48-byte frame, returning SP to its value before the frame was set
                // up.
                c.SP = c.SP + (u32)0x00000048;
                if (CpuTracking) Addi(29, 29, unchecked((s16)0x00000048), c.SP, addiu);
            }
            return;
        }
    }
}
