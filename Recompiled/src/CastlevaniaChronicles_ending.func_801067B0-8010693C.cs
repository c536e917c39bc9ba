/*
 * Sets up and animates 180-byte records in a table that starts at 0x8005A848, each selected by a
 * slot number returned from func_80029768. func_801067B0 and func_8010693C each get a slot number
 * and, only when it is zero or positive, write starting values into that slot's record.
 * func_80106820 is then called with a record in A1: it decrements the halfword countdown at +86
 * and moves the step word at +116 up toward 7 or down toward 0, depending on the byte at +5. It
 * then queues a sprite through GsSortFastSprite whose CLUT row follows that step. Every method
 * saves RA in its own stack frame and, when tracking is on, mirrors register and memory changes to
 * PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending
{
    /// <summary>
    /// Gets a slot number in V0 from func_80029768. A negative result leaves V0 at -1 and skips all
    /// writes. Otherwise it fills the slot's record with flag bytes, a countdown of 32 at +86 and
    /// step 0 at +116, and leaves V0 holding 32.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801067B0(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory) m;
        uint p;
        p = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) -24, c.SP, p);
        // RA must be saved here because the call below overwrites it; the shared exit reloads it.
        e.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.RA = 2148558784U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148558784U);
        CastlevaniaChronicles_main.func_80029768(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        uint s, u;
        // The slot number is tested as signed, so only zero or positive values select a record.
        if ((int) c.V1 >= 0)
        {
            s = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, s);
        }
        else
        {
            u = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, u);
            c.V0 = 4294967295U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 4294967295U);
            goto L_80106934;
        }
        uint v, x;
        // This line through the shift to V1 multiplies the slot by 180 with shifts and adds: n*2+n
        // = 3n, 3n<<4 = 48n, 48n-3n = 45n, 45n<<2 = 180n. For example, slot 2 gives offset 360.
        v = c.V0;
        x = c.V1;
        c.V0 = v + x;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v, x);
        uint y;
        y = c.V0;
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, y);
        uint aa, ab;
        aa = c.V1;
        ab = c.V0;
        c.V1 = aa - ab;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, aa, ab);
        uint ae;
        ae = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, ae);
        // 0x80060000 - 22456 = 0x8005A848 is the start of the record table, so V1 ends up pointing
        // at record n.
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864U);
        uint ai;
        ai = c.V0;
        c.V0 = c.V0 - 22456;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -22456, c.V0, ai);
        uint ak, al;
        ak = c.V1;
        al = c.V0;
        c.V1 = ak + al;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ak, al);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1U);
        e.WriteU8(c.V1 + 4, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint) (int) ((short) 4 + c.V1), c.V0);
        c.V0 = 14;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 14U);
        e.WriteU8(c.V1 + 1, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint) (int) ((short) 1 + c.V1), c.V0);
        c.V0 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 32U);
        // A countdown of 32 that func_80106820 decrements on each call.
        e.WriteU16(c.V1 + 86, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 86, c.V0);
        // A zero at +5 selects the counting-up branch in func_80106820, and the step word at +116
        // starts at 0.
        e.WriteU8(c.V1 + 5, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint) (int) ((short) 5 + c.V1), 0);
        e.WriteU32(c.V1 + 116, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 116, 0U);
        // This is the exit for both results: it restores RA and releases the 24-byte frame.
        L_80106934:
        c.RA = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint af;
        af = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 24, c.SP, af);
        return;
    }

    /// <summary>
    /// Advances one record's step and queues its sprite. A1 points at the record, and the caller's
    /// A0 is passed on as the ordering-table argument of GsSortFastSprite.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106820(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory) m;
        uint p;
        p = c.SP;
        c.SP = c.SP - 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) -64, c.SP, p);
        // A0 is kept in A2 because A0 is reused for the sprite pointer before the call.
        c.A2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 4, c.A2);
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864U);
        // Reads the global word at 0x80060000 - 27912. When it equals 4980, the record is forced
        // into counting-down mode with a fresh countdown of 32. While it stays 4980, each call
        // resets the countdown to 32 and decrements it to 31. Since 31 & 11 is nonzero, the step
        // never changes.
        c.V1 = e.ReadU32(c.V0 - 27912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 27912, c.V1);
        c.V0 = 4980;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 4980U);
        if (c.V1 != c.V0)
        {
            e.WriteU32(c.SP + 56, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
            goto L_80106894p1;
        }
        e.WriteU32(c.SP + 56, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 56, c.RA);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1U);
        e.WriteU8(c.A1 + 5, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint) (int) ((short) 5 + c.A1), c.V0);
        c.V0 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 32U);
        e.WriteU16(c.A1 + 86, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 86, c.V0);
        L_80106894p1:
        c.V0 = e.ReadU8(c.A1 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A zero at +5 means the step counts up. A countdown already at 0 is left at 0, and the
        // step is not touched.
        if (c.V0 == 0U)
        {
            uint q;
            uint r;
            uint s;
            uint t;
            uint u;
            uint v;
            c.V0 = e.ReadU16(c.A1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 86, c.V0);
            if (c.V0 == 0U)
            {
                q = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -1, c.V0, q);
            }
            else
            {
                r = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -1, c.V0, r);
                // The decremented countdown is stored back, so over successive calls it runs from
                // 31 down to 0 and then stays there.
                e.WriteU16(c.A1 + 86, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 86, c.V0);
                s = c.V0;
                // The step may advance only when the new countdown is a multiple of 4. The values
                // 28, 24, ... down to 0 give eight chances per run from 32.
                c.V0 = c.V0 & 3;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort) 3, c.V0, s);
                if (c.V0 != 0U)
                {
                    c.V0 = 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, 64U);
                    goto L_80106934;
                }
                c.V0 = 64;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 64U);
                c.V1 = e.ReadU32(c.A1 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 116, c.V1);
                t = c.V1;
                // This signed test increments the step only while it is below 7, so it reaches 7
                // at the seventh chance and stays there.
                c.V0 = (int) c.V1 < 7 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short) 7, c.V0, t);
                if (c.V0 == 0U)
                {
                    u = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short) 1, c.V0, u);
                }
                else
                {
                    v = c.V1;
                    c.V0 = c.V1 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short) 1, c.V0, v);
                    e.WriteU32(c.A1 + 116, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 116, c.V0);
                }
            }
        }
        else
        {
            uint w;
            uint x;
            uint y;
            uint z;
            uint aa;
            // A nonzero byte at +5 means the step counts down instead, with the same handling of a
            // zero countdown.
            c.V0 = e.ReadU16(c.A1 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 86, c.V0);
            if (c.V0 == 0U)
            {
                w = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -1, c.V0, w);
            }
            else
            {
                x = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -1, c.V0, x);
                e.WriteU16(c.A1 + 86, (ushort) c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 86, c.V0);
                y = c.V0;
                // Mask 11 (binary 1011) lets the step change only at countdown values 20, 16, 4
                // and 0, giving four chances per run from 32.
                c.V0 = c.V0 & 11;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort) 11, c.V0, y);
                if (c.V0 != 0U)
                {
                    c.V0 = 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, 64U);
                    goto L_80106934;
                }
                c.V0 = 64;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 64U);
                c.V0 = e.ReadU32(c.A1 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 116, c.V0);
                // This signed test keeps the step from going below 0.
                if ((int) c.V0 <= 0)
                {
                    z = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -1, c.V0, z);
                }
                else
                {
                    aa = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -1, c.V0, aa);
                    e.WriteU32(c.A1 + 116, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 116, c.V0);
                }
            }
        }
        // Every path reaches the sprite setup with V0 = 64.
        c.V0 = 64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 64U);
        L_80106934:
        e.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 10U);
        e.WriteU16(c.SP + 28, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        c.V0 = 976;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 976U);
        e.WriteU16(c.SP + 32, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
        // Only the low halfword of the step word is read. The code above keeps the step between 0
        // and 7 once it starts in that range.
        c.V1 = e.ReadU16(c.A1 + 116);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 116, c.V1);
        c.V0 = 48;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 48U);
        e.WriteU16(c.SP + 20, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
        c.V0 = 116;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 116U);
        e.WriteU16(c.SP + 22, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
        c.V0 = 160;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 160U);
        e.WriteU16(c.SP + 24, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        c.V0 = 24;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 24U);
        e.WriteU16(c.SP + 26, (ushort) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        c.V0 = 208;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, 208U);
        uint ab;
        ab = c.SP;
        // The arguments are A0 = the sprite, A1 = the caller's original A0, and A2 = priority 0.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short) 16, c.A0, ab);
        c.A1 = c.A2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 6, c.A1);
        c.A2 = 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
        e.WriteU8(c.SP + 30, (byte) 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint) (int) ((short) 30 + c.SP), 0U);
        e.WriteU8(c.SP + 31, (byte) c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint) (int) ((short) 31 + c.SP), c.V0);
        uint ad;
        ad = c.V1;
        // Setting cy = step + 12 selects the CLUT at VRAM row 12 through 19, so the sprite's
        // colours follow the step. For example, step 3 gives row 15.
        c.V1 = c.V1 + 12;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short) 12, c.V1, ad);
        e.WriteU16(c.SP + 34, (ushort) c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 34, c.V1);
        c.RA = 2148559148U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148559148U);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // RA is restored from SP+56, and the 64-byte frame is released.
        c.RA = e.ReadU32(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 56, c.RA);
        uint ac;
        ac = c.SP;
        c.SP = c.SP + 64;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 64, c.SP, ac);
        return;
    }

    /// <summary>
    /// Gets a slot number the same way as func_801067B0. When it is zero or positive, the method
    /// sets the record's flag bytes, a countdown of 0 and mode byte 0, then clears the fifteen
    /// words from +116 to +172. A negative slot leaves memory untouched, with V0 still holding that
    /// result.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010693C(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory) m;
        uint p;
        p = c.SP;
        c.SP = c.SP - 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) -24, c.SP, p);
        e.WriteU32(c.SP + 16, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 16, c.RA);
        c.RA = 2148559180U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148559180U);
        CastlevaniaChronicles_main.func_80029768(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
        if ((int) c.V1 >= 0)
        {
            // A1 is the loop counter. It is decremented before each test, so the body runs while
            // A1 goes from 13 down to -1, fifteen passes in all.
            c.A1 = 14U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, 14U);
            uint s, u;
            s = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, s);
            u = c.V0;
            uint v;
            v = c.V1;
            c.V0 = u + v;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, u, v);
            uint x;
            x = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, x);
            uint y, z;
            y = c.V1;
            z = c.V0;
            c.V1 = y - z;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, y, z);
            uint aa;
            aa = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, aa);
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2147876864U);
            uint ab;
            ab = c.V0;
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short) -22456, c.V0, ab);
            uint ac, ad;
            ac = c.V1;
            ad = c.V0;
            c.V1 = ac + ad;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ac, ad);
            uint ae;
            ae = c.V1;
            // A0 starts so that A0 + 116 is the record's word at +172, and it moves down by 4 each
            // pass.
            c.A0 = c.V1 + 56;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short) 56, c.A0, ae);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1U);
            e.WriteU8(c.V1 + 4, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint) (int) ((short) 4 + c.V1), c.V0);
            c.V0 = 8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, 8U);
            e.WriteU8(c.V1 + 1, (byte) c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint) (int) ((short) 1 + c.V1), c.V0);
            // With a countdown of 0, func_80106820 leaves the step unchanged until +86 is
            // reloaded.
            e.WriteU16(c.V1 + 86, (ushort) 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 86, 0U);
            e.WriteU8(c.V1 + 5, (byte) 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint) (int) ((short) 5 + c.V1), 0);
            L_80106A20:
            Interrupts.Poll(c, m);
            // The first pass clears +172, and the last pass, with A0 equal to the record address,
            // clears +116.
            e.WriteU32(c.A0 + 116, 0U);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 116, 0U);
            uint ao;
            ao = c.A1;
            c.A1 = c.A1 - 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short) -1, c.A1, ao);
            if ((int) c.A1 >= 0)
            {
                uint ap;
                ap = c.A0;
                c.A0 = c.A0 - 4;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) -4, c.A0, ap);
                goto L_80106A20;
            }
            uint aq;
            aq = c.A0;
            c.A0 = c.A0 - 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short) -4, c.A0, aq);
        }
        // Both outcomes share this epilogue, which restores RA and releases the 24-byte frame.
        c.RA = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16, c.RA);
        uint an;
        an = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short) 24, c.SP, an);
        return;
    }
}
