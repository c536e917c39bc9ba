/*
 * Runs one update of an object whose address arrives in A0 and stays in S0 throughout. First, the
 * byte at offset 5 and the words at 96 and 100 decide which calls to func_8011729C are made and
 * whether the step in S1 is +128 or -128. A loop then moves word 88 by that step until
 * func_80028780, given word 88 and word 92 each scaled down by 2048, returns 1. If func_8011551C
 * then returns 0, a countdown in halfword 86, the result of func_80014754 and a global byte may
 * rewrite the byte at 5 and fields 96 to 148 from a byte table. A last check compares word 88 with
 * a global word and may set word 96. Every path ends by restoring S0–S3 and RA and popping the
 * 48-byte frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8
{
    /// <summary>
    /// Arguments are read from the registers in c and results are left there, so callers and
    /// callees exchange values only through c and memory m.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80115964(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory, so this
        // routine only runs against that memory class.
        var e = (PSMemory)m;
        uint t = c.SP;
        // The frame is 48 bytes: offsets 24 to 40 save S0–S3 and RA, and offsets 16 and 20 are
        // written later as scratch slots.
        c.SP = c.SP - 48u;
        // Each PgxpCpu call that follows a step repeats that step for the tracker, using MIPS
        // register numbers (29 is SP, 16 to 19 are S0 to S3, 31 is RA). It runs only while
        // Pgxp.CpuTracking is set, so turning tracking off never changes the emulated result.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, t);
        e.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        // The object pointer is copied into S0 because callees may overwrite A0. S0 is saved above
        // and restored at the end, so every later offset is taken from this copy.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        e.WriteU32(c.SP + 40u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 40u, c.RA);
        e.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        e.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        e.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        // A zero word 96 skips every func_8011729C call and the sign test below, leaving the step
        // in S1 at +128.
        c.V0 = e.ReadU32(c.S0 + 96u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
        if (c.V0 == 0u)
        {
            c.S1 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        }
        else
        {
            c.S1 = 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            // A0 still holds the object here, so this first call receives the object with A1 = 0.
            c.A1 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // RA is set to the address after the call site, as a jal would leave it, before
            // control passes to the callee.
            c.RA = 2148620696u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8011729C(c, m);
            // The byte at offset 5 is read only after the call, so a value written by
            // func_8011729C is the one tested. Value 2 and value 3 take separate paths, and any
            // other value goes straight to L1.
            c.V1 = e.ReadU8(c.S0 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                // V0 is set to 3 here so that the test that follows compares the byte with 3.
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // For byte value 2, A0 is reloaded from S0 because the previous call may have
                // changed it. Two more calls follow, with A1 = 4096 and then A1 = 4294963200,
                // which is -4096 as a signed word; the second call is made at the shared call site
                // L0.
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 4096u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148620724u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_8011729C(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.A1 = 4294963200u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                goto L0;
            }
            if (c.V1 != c.V0) goto L1;
            c.V0 = e.ReadU32(c.S0 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 100u, c.V0);
            // For byte value 3, a positive word 100 leads to a call with A1 = 8192. Zero or
            // negative skips the call and goes to L1.
            if (unchecked((int)c.V0) <= 0)
            {
                c.A0 = c.S0;
                if (!Pgxp.CpuTracking) goto L1;
                PgxpCpu.Move(4, 16, c.A0);
                goto L1;
            }
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 8192u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // L0 is the single call site shared by the -4096 call for value 2 and the 8192 call
            // for value 3.
            L0:
            c.RA = 2148620772u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8011729C(c, m);
        L1:
            c.V0 = e.ReadU32(c.S0 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
            if (unchecked((int)c.V0) <= 0)
            {
                c.S1 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            else
            {
                c.S1 = 128u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                c.S1 = 4294967168u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
        }
        // S2 = (word 92 + 8192) / 2048, rounded toward zero. The negative branch adds 2047 before
        // the arithmetic shift, because the shift alone would round down. For example, word 92 =
        // 4096 gives 12288 >> 11 = 6, and word 92 = -9000 gives -808 + 2047 = 1239 >> 11 = 0,
        // which matches -808 / 2048 truncated.
        c.V0 = e.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
        uint u = c.V0;
        c.A1 = c.V0 + 8192u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 8192, c.A1, u);
        uint v, w, x, y;
        if (unchecked((int)c.A1) >= 0)
        {
            v = c.A1;
            c.S2 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 5, 11, c.S2, v);
        }
        else
        {
            w = c.A1;
            // This shift result is replaced two lines later by the shift of the value with 2047
            // added, so only the second value of S2 is kept.
            c.S2 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 5, 11, c.S2, w);
            x = c.V0;
            c.A1 = c.V0 + 10239u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 10239, c.A1, x);
            y = c.A1;
            c.S2 = (uint)((int)c.A1 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 5, 11, c.S2, y);
        }
        // S3 holds the constant 1, the func_80028780 result that ends the loop.
        c.S3 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        uint a, b, d, f, g;
        // Each pass tests the current word 88. When the result is not 1, it adds S1 (±128) to word
        // 88 and tries again. The only exit is a result of exactly 1, so the loop keeps running
        // for as long as func_80028780 returns anything else.
        while (true)
        {
            // Interrupts.Poll is called at the top of every pass, including the first.
            Interrupts.Poll(c, m);
            c.A0 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
            // Word 88 is divided by 2048 toward zero with the same 2047 bias used for S2. For
            // example, -1000 becomes 1047 >> 11 = 0, not -1.
            if (unchecked((int)c.A0) < 0)
            {
                a = c.A0;
                c.A0 = c.A0 + 2047u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2047, c.A0, a);
            }
            b = c.A0;
            c.A0 = (uint)((int)c.A0 >> 11);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, b);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.RA = 2148620856u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80028780 receives the scaled word 88 in A0 and the scaled word 92 from S2 in
            // A1, and its result returned in V0 is compared with S3.
            CastlevaniaChronicles_main.func_80028780(c, m);
            if (c.V0 == c.S3) break;
            c.V0 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
            c.V1 = e.ReadU32(c.S0 + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 148u, c.V1);
            // With word 88 = 20480 and S1 = -128, the next pass tests 20352. Bit 32 of word 148 is
            // set on every pass that moves word 88, and never when the first test already returns
            // 1.
            d = c.V0;
            f = c.S1;
            c.V0 = d + f;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, d, f);
            g = c.V1;
            c.V1 = c.V1 | 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 32, c.V1, g);
            e.WriteU32(c.S0 + 88u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88u, c.V0);
            e.WriteU32(c.S0 + 148u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 148u, c.V1);
        }
        // A nonzero result from func_8011551C skips the rest of the method and goes straight to
        // the register restore.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148620900u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_8011551C(c, m);
        uint h, i, j, k, l, n, o, p, q, r, s, aa, ab, ac, ad, ae, af, ag, ah, ai, aj, ak, al, am, an, ao, ap, aq, ar, at, au, av, aw, ax, ay;
        if (c.V0 == 0u)
        {
            // Halfword 86 works as a countdown. At zero it is left as is and func_80014754 is
            // called. Otherwise it is decremented and stored, and only if that makes it zero is
            // func_80014754 called.
            c.V0 = e.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            if (c.V0 == 0u)
            {
                c.S1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            }
            else
            {
                c.S1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                h = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, h);
                e.WriteU16(c.S0 + 86u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
                i = c.V0;
                c.V0 = c.V0 & 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, i);
                // When the counter is still nonzero after the decrement, V0 = 1 and control jumps
                // to L3. S1 is 1, so the final check runs without calling func_80014754.
                if (c.V0 != 0u)
                {
                    c.V0 = 1u;
                    if (!Pgxp.CpuTracking) goto L3;
                    PgxpCpu.Const(2, c.V0);
                    goto L3;
                }
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            c.RA = 2148620952u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Only the low four bits of the result are used. They are compared, as signed values,
            // with the global byte at 2147876864 - 27924.
            CastlevaniaChronicles_main.func_80014754(c, m);
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.V1 = e.ReadU8(c.A0 - 27924u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            j = c.V0;
            c.V0 = c.V0 & 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 15, c.V0, j);
            k = c.V1;
            l = c.V0;
            c.V1 = (uint)((int)k < (int)l ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, c.V1, k, l);
            // When the global byte is below the masked result, nothing else changes and control
            // reaches the final check with S1 = 1. Otherwise bit 16384 of word 148 selects one of
            // two rewrites below.
            if (c.V1 != 0u)
            {
                e.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            }
            else
            {
                e.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                c.V0 = e.ReadU32(c.S0 + 148u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                n = c.V0;
                c.V0 = c.V0 & 16384u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16384, c.V0, n);
                if (c.V0 != 0u)
                {
                    // V0 = 6 is the value written to the byte at offset 5 on the path taken when
                    // bit 16384 is set.
                    c.V0 = 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 6u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // With bit 16384 clear, the byte at 5 becomes 3. Words 96 and 140 become 0,
                    // and word 132 takes S1, which is 1. Words 136 and 144 take table bytes 2 and
                    // 3. Halfword 86 is set to 8 minus the global byte (global byte 5 gives a
                    // countdown of 3), and bit 128 is set in word 148.
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU8(c.S0 + 5u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                    // Every table read in this method uses the base 2148663296 - 26372, and the
                    // offsets into it come in pairs: 2/3, 38/39, 32/33 and 0/1.
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    o = c.V0;
                    c.V0 = c.V0 - 26372u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, o);
                    e.WriteU32(c.S0 + 96u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96u, 0u);
                    e.WriteU32(c.S0 + 132u, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.S0 + 132u, c.S1);
                    c.V1 = e.ReadU8(c.V0 + 2u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.A0 = e.ReadU8(c.A0 - 27924u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    e.WriteU32(c.S0 + 140u, 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                    e.WriteU32(c.S0 + 136u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
                    c.V1 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    c.A1 = e.ReadU8(c.V0 + 3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
                    c.V0 = e.ReadU32(c.S0 + 148u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                    p = c.V1;
                    q = c.A0;
                    c.V1 = p - q;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, c.V1, p, q);
                    e.WriteU16(c.S0 + 86u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86u, c.V1);
                    r = c.V0;
                    c.V0 = c.V0 | 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 128, c.V0, r);
                    e.WriteU32(c.S0 + 148u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 148u, c.V0);
                    e.WriteU32(c.S0 + 144u, c.A1);
                    if (!Pgxp.CpuTracking) goto L2;
                    PgxpCpu.Sw(5, c.S0 + 144u, c.A1);
                    goto L2;
                }
                // With bit 16384 set, the byte at 5 becomes 6 and word 100 becomes 4294705152,
                // which is -262144 as a signed word. Word 132 becomes 19 and word 140 becomes 0.
                // Words 136 and 144 take table bytes 38 and 39.
                e.WriteU8(c.S0 + 5u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
                c.V0 = 4294705152u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                e.WriteU32(c.S0 + 100u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 100u, c.V0);
                c.V0 = e.ReadU32(c.S0 + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96u, c.V0);
                c.V1 = 19u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                e.WriteU32(c.S0 + 132u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 132u, c.V1);
                s = c.V0;
                // The arithmetic shift halves word 96 and rounds toward minus infinity. For
                // example, 300 becomes 150 and -3 becomes -2.
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, s);
                e.WriteU32(c.S0 + 96u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                aa = c.V0;
                c.V0 = c.V0 - 26372u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, aa);
                c.V1 = e.ReadU8(c.V0 + 38u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                e.WriteU32(c.S0 + 140u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                e.WriteU32(c.S0 + 136u, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
                c.V0 = e.ReadU8(c.V0 + 39u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                e.WriteU32(c.S0 + 144u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
            L2:
                c.S1 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
            }
            // V0 = 1 makes the L3 test mean "S1 equals 1". This holds only on the paths that did
            // not rewrite the fields.
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The final check also requires word 144 to equal 1 (held in A1) and word 140 to equal 3.
        // If either fails, nothing more is written.
        L3:
            if (c.S1 == c.V0)
            {
                c.A1 = e.ReadU32(c.S0 + 144u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 144u, c.A1);
                if (c.A1 != c.S1)
                {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = e.ReadU32(c.S0 + 140u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 140u, c.V1);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = e.ReadU32(c.S0 + 148u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                        ab = c.V0;
                        c.V0 = c.V0 & 16384u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16384, c.V0, ab);
                        // A0 is the magnitude written to word 96 later: 65536, or 65536 | 16384 =
                        // 81920 when bit 16384 of word 148 is set.
                        if (c.V0 == 0u)
                        {
                            c.A0 = 65536u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 65536u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            ac = c.A0;
                            c.A0 = c.A0 | 16384u;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 16384, c.A0, ac);
                        }
                        // Word 88 and the global word at 2147876864 - 22520 are each divided by
                        // 256, rounded toward zero by adding 255 to negative values before the
                        // shift. Then their difference is taken.
                        c.V1 = e.ReadU32(c.S0 + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
                        if (unchecked((int)c.V1) >= 0)
                        {
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            ad = c.V1;
                            c.V1 = c.V1 + 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, ad);
                        }
                        uint address = c.V0 - 22520u;
                        c.V0 = e.ReadU32(address);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                        if (unchecked((int)c.V0) >= 0)
                        {
                            ae = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, ae);
                        }
                        else
                        {
                            af = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 8);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, af);
                            ag = c.V0;
                            c.V0 = c.V0 + 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, ag);
                        }
                        ah = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, ah);
                        ai = c.V1;
                        aj = c.V0;
                        c.V1 = ai - aj;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, ai, aj);
                        // A negative difference is made positive, and A0 is negated with it. For
                        // example, 48 - 80 = -32 gives V1 = 32 and A0 = -65536. In the
                        // non-negative branch, the value written to V0 is overwritten before it is
                        // read.
                        if (unchecked((int)c.V1) >= 0)
                        {
                            ak = 0u;
                            al = c.V1;
                            c.V0 = ~(ak | al);
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, ak, al);
                        }
                        else
                        {
                            am = 0u;
                            an = c.V1;
                            c.V0 = ~(am | an);
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 3, c.V0, am, an);
                            ao = c.V0;
                            c.V1 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, ao);
                            ap = 0u;
                            aq = c.A0;
                            c.V0 = ~(ap | aq);
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 4, c.V0, ap, aq);
                            ar = c.V0;
                            c.A0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 1, c.A0, ar);
                        }
                        // The byte at offset 116 is subtracted from the distance. A result equal
                        // to A1, which is 1 here, sets word 96 to -A0 and ends the method. For
                        // example, a distance of 32 with byte 31 and a positive difference gives
                        // word 96 = -65536.
                        c.V0 = e.ReadU8(c.S0 + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        e.WriteU32(c.SP + 20u, c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 20u, c.A0);
                        at = c.V1;
                        au = c.V0;
                        c.V1 = at - au;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, at, au);
                        if (c.V1 != c.A1)
                        {
                            e.WriteU32(c.SP + 16u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                        }
                        else
                        {
                            e.WriteU32(c.SP + 16u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
                            av = 0u;
                            aw = c.A0;
                            c.V0 = ~(av | aw);
                            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 4, c.V0, av, aw);
                            ax = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, ax);
                            e.WriteU32(c.SP + 20u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                            e.WriteU32(c.S0 + 96u, c.V0);
                            if (!Pgxp.CpuTracking) goto L4;
                            PgxpCpu.Sw(2, c.S0 + 96u, c.V0);
                            goto L4;
                        }
                        // Any other result sets the byte at 5 to A1, which is 1, and clears words
                        // 96 and 140. With bit 16384 set, word 132 becomes 16 and table bytes
                        // 32/33 go to words 136/144. With the bit clear, word 132 becomes 0 and
                        // table bytes 0/1 are used.
                        c.V0 = e.ReadU32(c.S0 + 148u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 148u, c.V0);
                        e.WriteU8(c.S0 + 5u, (byte)c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5u, c.A1);
                        ak = c.V0;
                        c.V0 = c.V0 & 16384u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 16384, c.V0, ak);
                        if (c.V0 != 0u)
                        {
                            e.WriteU32(c.S0 + 96u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96u, 0u);
                        }
                        else
                        {
                            e.WriteU32(c.S0 + 96u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 96u, 0u);
                            c.V0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            e.WriteU32(c.S0 + 132u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 132u, 0u);
                            c.V1 = e.ReadU8(c.V0 - 26372u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            al = c.V0;
                            c.V0 = c.V0 - 26372u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, al);
                            e.WriteU32(c.S0 + 140u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                            e.WriteU32(c.S0 + 136u, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
                            c.V0 = e.ReadU8(c.V0 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            e.WriteU32(c.S0 + 144u, c.V0);
                            if (!Pgxp.CpuTracking) goto L4;
                            PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                            goto L4;
                        }
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU32(c.S0 + 132u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132u, c.V0);
                        c.V0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        ay = c.V0;
                        c.V0 = c.V0 - 26372u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26372, c.V0, ay);
                        c.V1 = e.ReadU8(c.V0 + 32u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        e.WriteU32(c.S0 + 140u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 140u, 0u);
                        e.WriteU32(c.S0 + 136u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 136u, c.V1);
                        c.V0 = e.ReadU8(c.V0 + 33u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        e.WriteU32(c.S0 + 144u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 144u, c.V0);
                    }
                }
            }
        }
    // Every path reaches L4. The saved RA and S0–S3 are reloaded from the frame and SP gets its 48
    // bytes back, so the caller sees its callee-saved registers unchanged.
    L4:
        c.RA = e.ReadU32(c.SP + 40u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 40u, c.RA);
        c.S3 = e.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = e.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = e.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        uint am2 = c.SP;
        c.SP = c.SP + 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, am2);
    }
}
