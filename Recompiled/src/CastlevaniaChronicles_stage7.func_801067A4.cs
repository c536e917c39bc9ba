/*
 * Steps a countdown-driven cycle through a table of two-byte entries held in fixed globals near
 * 0x80120000, for the object whose pointer arrives in A0. Each call decrements a 16-bit countdown.
 * Only when the countdown wraps past zero does the code read the flags word at A0+0x74 to pick a
 * direction and move a 16-bit index forward or backward modulo a 16-bit limit. It then copies the
 * chosen entry's first byte to one global and its second byte back into the countdown. When
 * Pgxp.CpuTracking is on, every register step is mirrored into PGXP tracking using MIPS register
 * numbers: 2 for V0, 3 for V1 and 4 for A0.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using PsxPointer = System.UInt32;
using PsxPointer32 = System.UInt32;
#pragma warning disable CS0162, CS0219, CS0414

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Takes the object pointer in A0 and returns results only in globals and in V0, V1 and A0.
        /// Every path that gets past the countdown check overwrites A0, so callers cannot rely on
        /// it afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801067A4(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory; any other IMemory implementation throws
            // InvalidCastException here.
            PSMemory _m = (PSMemory)m;
            c.V0 = _m.ReadU32((c.A0 + 0x74));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)2, (c.A0 + 0x74), c.V0);
            }
            PsxPointer prevFlags = c.V0;
            // Bit 0x8000 of the flags word freezes the routine: no countdown, index or entry is
            // touched, and V0 is left holding 0x80120000.
            c.V0 = c.V0 & 0x8000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi((int)2, (int)2, 0x8000, c.V0, prevFlags);
            }
            if (c.V0 != 0)
            {
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui((int)2, c.V0);
                }
                return;
            }
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)2, c.V0);
            }
            // The countdown lives at 0x80120000 - 0x466 = 0x8011FB9A and is read as an unsigned
            // halfword.
            c.V1 = _m.ReadU16((c.V0 - 0x466) & 0xFFFFFFFF);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh((int)3, (c.V0 - 0x466) & 0xFFFFFFFF, c.V1);
            }
            PsxPointer prevTimer = c.V1;
            c.V1 = c.V1 - 0x1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi((int)3, (int)3, -1, c.V1, prevTimer);
            }
            // The decremented value is written back before the test, so every unfrozen call
            // consumes one tick.
            _m.WriteU16((c.V0 - 0x466) & 0xFFFFFFFF, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh((int)3, (c.V0 - 0x466) & 0xFFFFFFFF, c.V1);
            }
            PsxPointer timerRaw = c.V1;
            // Masking to 16 bits makes the test below pass only when the countdown was 0 before
            // this call: 0 - 1 = 0xFFFFFFFF masks to 0xFFFF, while 3 becomes 2 and returns early.
            c.V1 = c.V1 & 0xFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi((int)3, (int)3, 0xFFFF, c.V1, timerRaw);
            }
            PsxPointer zeroValue = 0x0;
            // V0 holds 0xFFFF as the comparison value, and that is what the caller sees in V0 on
            // the early return.
            c.V0 = 0xFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Ori((int)2, (int)0, 0xFFFF, c.V0, zeroValue);
            }
            if (c.V1 != c.V0)
            {
                return;
            }
            // The flags are re-read because V0 was overwritten; A0 still holds the object pointer
            // at this point.
            c.V0 = _m.ReadU32((c.A0 + 0x74));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)2, (c.A0 + 0x74), c.V0);
            }
            PsxPointer directionFlags = c.V0;
            // A set 0x4000 bit selects stepping the index backward, and a clear bit selects
            // stepping forward.
            c.V0 = c.V0 & 0x4000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Andi((int)2, (int)2, 0x4000, c.V0, directionFlags);
            }
            if (c.V0 != 0)
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui((int)3, c.V1);
                }
                // The index sits at 0x8011FB14 and the limit at 0x8011FB20; the forward branch
                // uses the same two globals.
                c.V0 = _m.ReadU16((c.V1 - 0x4EC) & 0xFFFFFFFF);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh((int)2, (c.V1 - 0x4EC) & 0xFFFFFFFF, c.V0);
                }
                // An index of zero is first reset to the limit so the decrement below lands on
                // limit - 1. For example, index 0 with limit 5 becomes 5 and then 4.
                if (c.V0 != 0)
                {
                    c.V0 = 0x80120000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui((int)2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0x80120000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui((int)2, c.V0);
                    }
                    uint address1 = (c.V0 - 0x4E0) & 0xFFFFFFFF;
                    c.V0 = _m.ReadU16(address1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh((int)2, address1, c.V0);
                    }
                    _m.WriteU16((c.V1 - 0x4EC) & 0xFFFFFFFF, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh((int)2, (c.V1 - 0x4EC) & 0xFFFFFFFF, c.V0);
                    }
                }
                // The index is re-read so the decrement applies to the stored value whether or not
                // the reload happened.
                c.V0 = _m.ReadU16((c.V1 - 0x4EC) & 0xFFFFFFFF);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh((int)2, (c.V1 - 0x4EC) & 0xFFFFFFFF, c.V0);
                }
                PsxPointer prevIndexBack = c.V0;
                c.V0 = c.V0 - 0x1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi((int)2, (int)2, -1, c.V0, prevIndexBack);
                }
                _m.WriteU16((c.V1 - 0x4EC) & 0xFFFFFFFF, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh((int)2, (c.V1 - 0x4EC) & 0xFFFFFFFF, c.V0);
                }
                // V0 is set to the base address so the shared tail can reach the index through it.
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui((int)2, c.V0);
                }
            }
            else
            {
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui((int)3, c.V1);
                }
                // A0 is reused as a base register here, so the object pointer is lost from this
                // point on.
                c.A0 = 0x80120000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui((int)4, c.A0);
                }
                c.V1 = 0x80120000;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui((int)3, c.V1);
                }
                c.V0 = _m.ReadU16((c.A0 - 0x4EC) & 0xFFFFFFFF);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh((int)2, (c.A0 - 0x4EC) & 0xFFFFFFFF, c.V0);
                }
                uint address2 = (c.V1 - 0x4E0) & 0xFFFFFFFF;
                c.V1 = _m.ReadU16(address2);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh((int)3, address2, c.V1);
                }
                PsxPointer prevIndex = c.V0;
                // The incremented index is stored before the limit check and is replaced by zero
                // afterward if it reached the limit.
                c.V0 = c.V0 + 0x1;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi((int)2, (int)2, 1, c.V0, prevIndex);
                }
                _m.WriteU16((c.A0 - 0x4EC) & 0xFFFFFFFF, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh((int)2, (c.A0 - 0x4EC) & 0xFFFFFFFF, c.V0);
                }
                PsxPointer32 indexRaw = c.V0;
                c.V0 = c.V0 & 0xFFFF;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi((int)2, (int)2, 0xFFFF, c.V0, indexRaw);
                }
                PsxPointer32 index = c.V0;
                PsxPointer32 limit = c.V1;
                // This is an unsigned compare of the masked index against the limit. With limit 5,
                // index 4 becomes 5, fails the test and is reset to 0, so the index cycles through
                // 0 to 4. A limit of 0 resets the index to 0 on every step.
                c.V0 = (index < limit) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltu((int)2, (int)2, (int)3, c.V0, index, limit);
                }
                if (c.V0 != 0)
                {
                    c.V0 = 0x80120000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui((int)2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 0x80120000;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui((int)2, c.V0);
                    }
                    // Only the stored index changes here; V0 already holds the base address needed
                    // by the tail.
                    _m.WriteU16((c.A0 - 0x4EC) & 0xFFFFFFFF, (ushort)0x0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, (c.A0 - 0x4EC) & 0xFFFFFFFF, 0);
                    }
                }
            }
            // Tail shared by both directions: it reads the freshly updated index and looks up its
            // entry.
            c.V1 = 0x80120000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)3, c.V1);
            }
            uint address3 = (c.V0 - 0x4EC) & 0xFFFFFFFF;
            c.V0 = _m.ReadU16(address3);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh((int)2, address3, c.V0);
            }
            // The word at 0x8011FB44 is the base address of the entry table.
            uint address4 = (c.V1 - 0x4BC) & 0xFFFFFFFF;
            c.V1 = _m.ReadU32(address4);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw((int)3, address4, c.V1);
            }
            PsxPointer frameIndex = c.V0;
            // Entries are two bytes wide, so index 3 with table base T addresses bytes T+6 and
            // T+7.
            c.V0 = c.V0 << 1;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sll((int)2, (int)2, 1, c.V0, frameIndex);
            }
            PsxPointer32 frameOffset = c.V0;
            PsxPointer32 frameTable = c.V1;
            c.V0 = frameOffset + frameTable;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Add((int)2, (int)2, (int)3, c.V0, frameOffset, frameTable);
            }
            // Byte loads are not mirrored as tracked loads, so PGXP is told that the destination
            // register's value is no longer tracked.
            c.A0 = _m.ReadU8(c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate((int)4);
            }
            c.V1 = 0x80120000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)3, c.V1);
            }
            // The entry's first byte is stored, zero-extended, as a halfword at 0x8011FB1A.
            _m.WriteU16((c.V1 - 0x4E6) & 0xFFFFFFFF, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh((int)4, (c.V1 - 0x4E6) & 0xFFFFFFFF, c.A0);
            }
            c.V1 = _m.ReadU8((c.V0 + 0x1));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate((int)3);
            }
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui((int)2, c.V0);
            }
            // The entry's second byte becomes the new countdown. A stored value of N lets the next
            // N calls return early, and the call after those steps again; a value of 0 steps on
            // the very next call.
            _m.WriteU16((c.V0 - 0x466) & 0xFFFFFFFF, (ushort)c.V1);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh((int)3, (c.V0 - 0x466) & 0xFFFFFFFF, c.V1);
            }
        }
    }
}
