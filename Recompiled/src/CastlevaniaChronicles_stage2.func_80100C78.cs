/*
 * Sets one or two limit words in a shared block addressed from 2147876864, then fills in and
 * submits a series of drawing structures addressed from 2148597760. The x and y positions come
 * from two halfwords in the same shared block. The state byte at 2147876864-27952 picks the limit
 * work: 0 stores 240 or 512; 1 derives one limit of 1024 or 1280 and another of 512, 768 or 1024
 * from two words divided by 2048; any other value stores nothing. A second byte at
 * 2147876864-28026 then picks one of three submission paths: value 21, state 0 or 1, or state 2
 * and above; the last two scale x and y (halved, divided by five, or divided by four) into the +12
 * and +14 halfwords of the structures. The caller's A0 is kept in S3 and handed to each callee,
 * and S0 to S4 and RA are spilled to a 40-byte frame and restored before return.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// A0 on entry is the only argument register read. It is copied to S3 before any call can
    /// overwrite A0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100C78_stage2(CpuContext c, IMemory m)
    {
        // The cast requires m to be a PSMemory. Any other IMemory throws InvalidCastException
        // here, before any register or memory is changed.
        var e = (PSMemory)m;
        // Every shared-block address below is this base minus a small offset. For example,
        // 2147876864 - 27952 = 2147848912 holds the state byte.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        // The state byte is read before the frame is set up and decides whether the first limit is
        // written. In the tracker, register 2 (V0) is invalidated after byte loads instead of
        // being recorded as a load.
        c.V0 = e.ReadU8(c.V0 - 27952u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        // Opens a 40-byte frame; current keeps the old SP so the tracker receives both values. S0
        // is saved at +16, S1 at +20, S2 at +24, S3 at +28, S4 at +32 and RA at +36.
        var current = c.SP;
        c.SP -= 40;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)-40, c.SP, current);
        // Each Pgxp call repeats the step just done to the tracker, using MIPS register numbers (2
        // = V0, 3 = V1, 4-7 = A0-A3, 8-9 = T0-T1, 16-20 = S0-S4, 29 = SP, 31 = RA). The calls are
        // skipped when CpuTracking is off.
        e.WriteU32(c.SP + 28, c.S3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(19, c.SP + 28, c.S3);
        // S3 holds the caller's argument for the whole routine, because A0 is reused as the first
        // argument of each call.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(19, 4, c.S3);
        e.WriteU32(c.SP + 36, c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, c.SP + 36, c.RA);
        e.WriteU32(c.SP + 32, c.S4);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(20, c.SP + 32, c.S4);
        e.WriteU32(c.SP + 24, c.S2);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(18, c.SP + 24, c.S2);
        e.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // Both arms save S0 to the frame. Only state 0 goes on to write the first limit.
        if (c.V0 != 0)
        {
            e.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        else
        {
            e.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            var address1 = c.V0 - 28088u;
            // The x halfword at 2147876864-28088 is sign-extended, so raw values 32768 to 65535
            // count as negative and therefore fall below 128.
            c.V0 = (uint)(short)e.ReadU16(address1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, address1, c.V0);
            uint previous = c.V0;
            // This is a signed compare. An x below 128 (including any negative x) picks 240;
            // otherwise the routine picks 512.
            c.V0 = ((int)c.V0 < 128) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 2, (short)128, c.V0, previous);
            if (c.V0 != 0)
            {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V0 = 240u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V0 = 512u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }

            // V1 was set to the base in both arms, so this store always lands on the word at
            // 2147876864-27900.
            e.WriteU32(c.V1 - 27900u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 - 27900u, c.V0);
        }

        // V0 must hold the base after this block, because the byte read of 2147876864-28026 below
        // is addressed from V0. Each arm of the next test reloads it.
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.V1 = e.ReadU8(c.V0 - 27952u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        // State byte 1 derives two limits from word0 at 2147876864-22520 and word1 at the next
        // word. Any other state skips to the layer selection.
        if (c.V1 != c.V0)
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            var address2 = c.V0 - 22520u;
            c.V0 = e.ReadU32(address2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, address2, c.V0);
            // Adding 2047 to a negative value before the arithmetic shift by 11 makes the division
            // by 2048 round toward zero. For example, -1 becomes 2046 >> 11 = 0 rather than -1,
            // and -4096 becomes -2049 >> 11 = -2.
            if ((int)c.V0 < 0)
            {
                var old2 = c.V0;
                c.V0 = c.V0 + 2047u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)2047, c.V0, old2);
            }

            var previous2 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 11, c.V0, previous2);
            var previous3 = c.V0;
            // If word0 / 2048 is below 350, 1024 is stored at 2147876864-27892; otherwise 1280 is
            // stored there. For example, word0 = 800000 gives 390, so the stored limit is 1280.
            c.V0 = ((int)c.V0 < 350) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 2, (short)350, c.V0, previous3);
            if (c.V0 != 0)
            {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V0 = 1024u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V0 = 1280u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
            }

            e.WriteU32(c.V1 - 27892u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 - 27892u, c.V0);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(3, c.V1);
            var old9 = c.V1;
            c.V0 = c.V1 - 22520u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 3, (short)-22520, c.V0, old9);
            // word1 sits 4 bytes after word0. It is divided by 2048 with the same rounding toward
            // zero.
            var address3 = c.V0 + 4u;
            c.V0 = e.ReadU32(address3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, address3, c.V0);
            if ((int)c.V0 < 0)
            {
                var old8 = c.V0;
                c.V0 = c.V0 + 2047u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)2047, c.V0, old8);
            }

            var previous4 = c.V0;
            c.V0 = (uint)((int)c.V0 >> 11);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 11, c.V0, previous4);
            var previous5 = c.V0;
            // If word1 / 2048 is below 120, word0 is first tested against 408. Otherwise the
            // routine goes straight to the 480 test.
            c.V0 = ((int)c.V0 < 120) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 2, (short)120, c.V0, previous5);
            // limitChosen is set only when word1/2048 is below 120 and word0/2048 is below 408,
            // which gives 512. That is the only case that skips the 480 test.
            var limitChosen = false;
            if (c.V0 != 0)
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // word0 is read again through V1, which still holds the base loaded before word1
                // was read.
                c.V0 = e.ReadU32(c.V1 - 22520u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.V1 - 22520u, c.V0);
                if ((int)c.V0 < 0)
                {
                    var old5 = c.V0;
                    c.V0 = c.V0 + 2047u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)2047, c.V0, old5);
                }

                var previous6 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 11, c.V0, previous6);
                var previous7 = c.V0;
                // Example: word0 = 800000 gives 390, which is below 408. So when word1/2048 is
                // also below 120, the limit is 512.
                c.V0 = ((int)c.V0 < 408) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 2, (short)408, c.V0, previous7);
                if (c.V0 != 0)
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V0 = 512u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    limitChosen = true;
                }
                else
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
            }

            // This is reached when word1/2048 is at least 120 or word0/2048 is at least 408. In
            // both cases V0 holds the base, so word0 is re-read from the same address.
            if (!limitChosen)
            {
                var address4 = c.V0 - 22520u;
                c.V0 = e.ReadU32(address4);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, address4, c.V0);
                if ((int)c.V0 < 0)
                {
                    var old11 = c.V0;
                    c.V0 = c.V0 + 2047u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(2, 2, (short)2047, c.V0, old11);
                }

                var previous8 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 11);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 11, c.V0, previous8);
                var previous9 = c.V0;
                // In the remaining cases, word0/2048 below 480 gives 768 and anything else gives
                // 1024. A large word1 therefore gives 768 even where a small word1 would have
                // given 512.
                c.V0 = ((int)c.V0 < 480) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slti(2, 2, (short)480, c.V0, previous9);
                if (c.V0 != 0)
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V0 = 768u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    c.V0 = 1024u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                }
            }

            // This writes the same word at 2147876864-27900 that state 0 fills. States other than
            // 0 and 1 leave that word unchanged.
            e.WriteU32(c.V1 - 27900u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.V1 - 27900u, c.V0);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
        }

        // If the byte at 2147876864-28026 equals 21, the routine takes the short path at the
        // bottom. Any other value goes through the state-dependent layer setup.
        c.V1 = e.ReadU8(c.V0 - 28026u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        c.V0 = 21u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.V0 = e.ReadU8(c.V0 - 27952u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            var previous15 = c.V0;
            // This is an unsigned compare, so only state 0 or 1 sets V0 to 1. States 2 to 255 take
            // the branch just below.
            c.V0 = (c.V0 < 2u) ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, previous15);
            if (c.V0 == 0)
            {
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                // The word at 2148597760-5568 picks how the first structure is handled. Zero
                // writes x and y into it and calls GsSortFastBg with A2 = 9. A nonzero value calls
                // func_8010DF3C with S3 as A0 instead.
                var address5 = c.V0 - 5568u;
                c.V0 = e.ReadU32(address5);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, address5, c.V0);
                if (c.V0 == 0)
                {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                    var old73 = c.A0;
                    c.A0 = c.A0 - 5560u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 4, (short)-5560, c.A0, old73);
                    // A0 points at the first structure at 2148597760-5560, and the caller's
                    // argument is passed as A1.
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 19, c.A1);
                    c.V0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(2, c.V0);
                    c.V1 = 2147876864u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                    var address6 = c.V0 - 28088u;
                    c.V0 = e.ReadU16(address6);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(2, address6, c.V0);
                    var address9 = c.V1 - 28086u;
                    c.V1 = e.ReadU16(address9);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, address9, c.V1);
                    c.A2 = 9u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    // The x and y halfwords from 2147876864-28088 and -28086 go into the +12 and
                    // +14 fields unscaled. Only their low 16 bits are stored.
                    e.WriteU16(c.A0 + 12, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.A0 + 12, c.V0);
                    e.WriteU16(c.A0 + 14, (ushort)c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(3, c.A0 + 14, c.V1);
                    // RA is loaded with a return address before each call. The caller's own RA is
                    // reloaded from the frame at the end.
                    c.RA = 2148536164u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastBg(c, m);
                    c.V1 = 1717960704u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                }
                else
                {
                    c.A0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(4, c.A0);
                    // A0 is first given the upper half of the structure address, then overwritten
                    // with S3. func_8010DF3C therefore receives the caller's argument in A0.
                    c.A0 = c.S3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 19, c.A0);
                    c.RA = 2148536116u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    func_8010DF3C(c, m);
                    c.V1 = 1717960704u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(3, c.V1);
                }

                var old95 = c.V1;
                // V1 now holds 1717986919 (1717960704 | 26215). That multiplier is used with the
                // high product word to divide y by 5.
                c.V1 = c.V1 | 26215u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(3, 3, (ushort)26215, c.V1, old95);
                c.T0 = 2148597760u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(8, c.T0);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                var old96 = c.T0;
                c.T0 = c.T0 - 5560u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(8, 8, (short)-5560, c.T0, old96);
                var old97 = c.T0;
                // A0 points 16436 bytes past the first structure. T0 + 16448 and T0 + 16450 below
                // are this second structure's +12 and +14 fields.
                c.A0 = c.T0 + 16436u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 8, (short)16436, c.A0, old97);
                c.A3 = e.ReadU16(c.V0 - 28086u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(7, c.V0 - 28086u, c.A3);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 19, c.A1);
                var value14 = c.A3;
                c.A3 = c.A3 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(7, 7, 16, c.A3, value14);
                var value15 = c.A3;
                // Shifting left by 16 and then arithmetically right by 16 sign-extends the y
                // halfword. A3 keeps the shifted copy so that its sign can be taken with a shift
                // by 31 later.
                c.V0 = (uint)((int)c.A3 >> 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 7, 16, c.V0, value15);
                var value16 = c.V0;
                var value17 = c.V1;
                // This forms the signed 64-bit product of y and 1717986919 in HI:LO. Example: y =
                // 100 gives 171798691900, whose upper word is 40.
                long value18 = (long)(int)value16 * (long)(int)value17;
                c.LO = (uint)value18;
                c.HI = (uint)(value18 >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(2, 3, c.HI, c.LO, value16, value17, true);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.V1 = e.ReadU16(c.V0 - 28088u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
                c.A2 = 18u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                var previous78 = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 16, c.V1, previous78);
                var previous79 = c.V1;
                // x is sign-extended, and x/2 rounded toward zero is formed by adding the sign bit
                // (the logical shift by 31) before the arithmetic shift by 1. Example: x = -5
                // gives (-5 + 1) >> 1 = -2.
                c.V0 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 3, 16, c.V0, previous79);
                var previous80 = c.V1;
                c.V1 = c.V1 >> 31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(3, 3, 31, c.V1, previous80);
                var previous81 = c.V0;
                var previous82 = c.V1;
                c.V0 = previous81 + previous82;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, previous81, previous82);
                var previous83 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 1, c.V0, previous83);
                e.WriteU16(c.T0 + 16448, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.T0 + 16448, c.V0);
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                var address7 = c.V0 - 5568u;
                c.V0 = e.ReadU32(address7);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, address7, c.V0);
                var previous85 = c.A3;
                c.A3 = (uint)((int)c.A3 >> 31);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(7, 7, 31, c.A3, previous85);
                var previous86 = c.V0;
                // The word at 2148597760-5568 is divided by 256 with an arithmetic shift, and 54
                // is added. That sum is later subtracted from y/5.
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 8, c.V0, previous86);
                var previous87 = c.V0;
                c.V0 = c.V0 + 54u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)54, c.V0, previous87);
                c.T1 = c.HI;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfhi(9, c.T1, c.HI);
                var previous90 = c.T1;
                c.V1 = (uint)((int)c.T1 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(3, 9, 1, c.V1, previous90);
                var previous91 = c.V1;
                var previous92 = c.A3;
                // HI >> 1 minus the sign of y gives y/5 rounded toward zero. For y = 100: 40 >> 1
                // - 0 = 20. For y = -7: HI is -3, -3 >> 1 = -2, and -2 - (-1) = -1.
                c.V1 = previous91 - previous92;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(3, 3, 7, c.V1, previous91, previous92);
                var previous93 = c.V1;
                var previous94 = c.V0;
                c.V1 = previous93 - previous94;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(3, 3, 2, c.V1, previous93, previous94);
                // The second structure's +14 field gets y/5 - ((word >> 8) + 54). For example, y =
                // 100 with word = 0 gives 20 - 54 = -34, stored as its low 16 bits.
                e.WriteU16(c.T0 + 16450, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(3, c.T0 + 16450, c.V1);
                c.RA = 2148536292u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastBg(c, m);
            }
            else
            {
                // In the state 0 or 1 path, S0, S1, S2 and S4 are callee-saved. They carry the
                // structure pointer, the two bases and the divisor constant across the calls
                // below.
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                var value = c.V0;
                c.S1 = c.V0 - 5560u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(17, 2, (short)-5560, c.S1, value);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 17, c.A0);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 9u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                // func_8004E694 gets A0 = first structure, A1 = S3, A2 = 9 and A3 = 4.
                c.A3 = 4u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(7, c.A3);
                c.S2 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(18, c.S2);
                c.S0 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(16, c.S0);
                c.V0 = e.ReadU16(c.S2 - 28088u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.S2 - 28088u, c.V0);
                c.V1 = e.ReadU16(c.S0 - 28086u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.S0 - 28086u, c.V1);
                c.S4 = 1717960704u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(20, c.S4);
                // The first structure's +12 and +14 fields receive the same unscaled x and y as in
                // the other path.
                e.WriteU16(c.S1 + 12, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S1 + 12, c.V0);
                e.WriteU16(c.S1 + 14, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(3, c.S1 + 14, c.V1);
                c.RA = 2148535848u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8004E694(c, m);
                var old23 = c.S4;
                // S4 becomes 1717986919 only after func_8004E694 returns. Because S4 is
                // callee-saved, the value survives later calls and serves both divisions by 5
                // below.
                c.S4 = c.S4 | 26215u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(20, 20, (ushort)26215, c.S4, old23);
                c.T0 = e.ReadU16(c.S0 - 28086u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(8, c.S0 - 28086u, c.T0);
                var value2 = c.S1;
                c.A0 = c.S1 + 16436u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 17, (short)16436, c.A0, value2);
                var value3 = c.T0;
                c.T0 = c.T0 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(8, 8, 16, c.T0, value3);
                var value4 = c.T0;
                c.V0 = (uint)((int)c.T0 >> 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 8, 16, c.V0, value4);
                // This multiplies y by 1717986919. HI is read only after x/2 has been stored, and
                // nothing in between writes HI or LO.
                long value5 = (long)(int)c.V0 * (long)(int)c.S4;
                c.LO = (uint)value5;
                c.HI = (uint)(value5 >> 32);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mult(2, 20, c.HI, c.LO, c.V0, c.S4, true);
                c.A1 = c.S3;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(5, 19, c.A1);
                c.A2 = 18u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(6, c.A2);
                c.V1 = e.ReadU16(c.S2 - 28088u);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.S2 - 28088u, c.V1);
                c.A3 = 24u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(7, c.A3);
                var previous27 = c.V1;
                c.V1 = c.V1 << 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(3, 3, 16, c.V1, previous27);
                var previous28 = c.V1;
                c.V0 = (uint)((int)c.V1 >> 16);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 3, 16, c.V0, previous28);
                var previous29 = c.V1;
                c.V1 = c.V1 >> 31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Srl(3, 3, 31, c.V1, previous29);
                var previous30 = c.V0;
                var previous31 = c.V1;
                c.V0 = previous30 + previous31;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, previous30, previous31);
                var previous32 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 2, 1, c.V0, previous32);
                var previous33 = c.T0;
                c.T0 = (uint)((int)c.T0 >> 31);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(8, 8, 31, c.T0, previous33);
                // x/2, rounded toward zero, goes to the second structure's +12 field.
                e.WriteU16(c.S1 + 16448, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S1 + 16448, c.V0);
                c.T1 = c.HI;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Mfhi(9, c.T1, c.HI);
                var previous34 = c.T1;
                c.V0 = (uint)((int)c.T1 >> 1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(2, 9, 1, c.V0, previous34);
                var previous35 = c.V0;
                var previous36 = c.T0;
                c.V0 = previous35 - previous36;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sub(2, 2, 8, c.V0, previous35, previous36);
                var value6 = c.V0;
                // Only the fixed 54 is subtracted here, not the word-derived offset used in the
                // state 2+ path. For example, y = 100 gives 20 - 54 = -34.
                c.V0 = c.V0 - 54u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, (short)-54, c.V0, value6);
                e.WriteU16(c.S1 + 16450, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S1 + 16450, c.V0);
                c.RA = 2148535940u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                // func_8004E480 gets A0 = S1 + 16436 (the second structure), A1 = S3, A2 = 18 and
                // A3 = 24.
                CastlevaniaChronicles_main.func_8004E480(c, m);
                c.V1 = 917504u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(3, c.V1);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                var address8 = c.V0 - 22520u;
                c.V0 = e.ReadU32(address8);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, address8, c.V0);
                var old51 = c.V1;
                // V1 becomes 937983 (917504 | 20479). The extra pair of structures is processed
                // only when word0 is not greater than this value, compared as signed.
                c.V1 = c.V1 | 20479u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Ori(3, 3, (ushort)20479, c.V1, old51);
                var old52 = c.V1;
                var old53 = c.V0;
                c.V1 = ((int)old52 < (int)old53) ? 1u : 0u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Slt(3, 3, 2, c.V1, old52, old53);
                if (c.V1 != 0)
                {
                    c.V0 = 32768u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, 0u);
                }
                else
                {
                    c.V0 = 32768u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Ori(2, 0, (ushort)32768, c.V0, 0u);
                    c.V1 = (uint)(short)e.ReadU16(c.S2 - 28088u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.S2 - 28088u, c.V1);
                    // Both arms advance S1 by 32768. S1 + 116 and S1 + 118 then fall on S0 + 12
                    // and S0 + 14 of the structure at 2148597760 + 27312. Check: -5560 + 32768 +
                    // 116 = 27324.
                    if ((int)c.V1 >= 0)
                    {
                        var old55 = c.S1;
                        var old56 = c.V0;
                        c.S1 = old55 + old56;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(17, 17, 2, c.S1, old55, old56);
                    }
                    else
                    {
                        var old57 = c.S1;
                        var old58 = c.V0;
                        c.S1 = old57 + old58;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Add(17, 17, 2, c.S1, old57, old58);
                        var old59 = c.V1;
                        // Adding 3 to a negative x before the shift by 2 gives x/4 rounded toward
                        // zero. For example, x = -5 gives -2 >> 2 = -1.
                        c.V1 = c.V1 + 3u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(3, 3, (short)3, c.V1, old59);
                    }

                    c.S0 = 2148597760u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lui(16, c.S0);
                    var value10 = c.S0;
                    // S0 = 2148597760 + 27312 is the third structure, and S0 + 16436 is the
                    // fourth.
                    c.S0 = c.S0 + 27312u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(16, 16, (short)27312, c.S0, value10);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(4, 16, c.A0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 19, c.A1);
                    c.A2 = 19u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    c.A3 = 24u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(7, c.A3);
                    var previous49 = c.V1;
                    // The third structure gets x/4 in its +12 field and the constant 32 in its +14
                    // field.
                    c.V0 = (uint)((int)c.V1 >> 2);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(2, 3, 2, c.V0, previous49);
                    e.WriteU16(c.S1 + 116, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.S1 + 116, c.V0);
                    c.V0 = 32u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(2, c.V0);
                    e.WriteU16(c.S1 + 118, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.S1 + 118, c.V0);
                    c.RA = 2148536032u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    // The third structure goes to func_8004E480 with A1 = S3, A2 = 19 and A3 = 24.
                    CastlevaniaChronicles_main.func_8004E480(c, m);
                    c.V1 = e.ReadU16(c.S2 - 28088u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lh(3, c.S2 - 28088u, c.V1);
                    var previous57 = c.V1;
                    c.V1 = c.V1 << 16;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sll(3, 3, 16, c.V1, previous57);
                    var previous58 = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 16);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(2, 3, 16, c.V0, previous58);
                    var previous59 = c.V0;
                    var previous60 = c.S4;
                    // x is sign-extended again and multiplied by the divisor constant in S4, which
                    // survived the call because it is callee-saved.
                    long value11 = (long)(int)previous59 * (long)(int)previous60;
                    c.LO = (uint)value11;
                    c.HI = (uint)(value11 >> 32);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mult(2, 20, c.HI, c.LO, previous59, previous60, true);
                    var value12 = c.S0;
                    c.A0 = c.S0 + 16436u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(4, 16, (short)16436, c.A0, value12);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Move(5, 19, c.A1);
                    c.A2 = 31u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(6, c.A2);
                    var value13 = c.A2;
                    var shifted = c.V1;
                    // A2 = 31 also serves as the shift count. The shifted x >> 31 is its sign, and
                    // HI >> 1 minus that sign is x/5 rounded toward zero.
                    c.V1 = (uint)((int)shifted >> ((int)value13 & 31));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(3, 3, (int)value13 & 31, c.V1, shifted);
                    c.T1 = c.HI;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Mfhi(9, c.T1, c.HI);
                    var previous64 = c.T1;
                    c.V0 = (uint)((int)c.T1 >> 1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sra(2, 9, 1, c.V0, previous64);
                    var previous65 = c.V0;
                    var previous66 = c.V1;
                    c.V0 = previous65 - previous66;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(2, 2, 3, c.V0, previous65, previous66);
                    // S1 + 16552 equals S0 + 16448, the +12 field of the fourth structure. Only
                    // that field is written before the structure is drawn with A2 = 31.
                    e.WriteU16(c.S1 + 16552, (ushort)c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sh(2, c.S1 + 16552, c.V0);
                    c.RA = 2148536292u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastBg(c, m);
                }
            }
        }
        else
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(2, c.V0);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(4, c.A0);
            var old15 = c.A0;
            c.A0 = c.A0 + 10876u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 4, (short)10876, c.A0, old15);
            c.A1 = c.S3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 19, c.A1);
            c.A2 = 18u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            c.RA = 2148535760u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // In the byte-21 path, the structure at 2148597760 + 10876 goes to GsSortBg with S3 as
            // A1 and A2 = 18.
            CastlevaniaChronicles_main.GsSortBg(c, m);
            c.A0 = c.S3;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(4, 19, c.A0);
            c.RA = 2148535768u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            // func_8010DF3C then receives the caller's argument as A0.
            func_8010DF3C(c, m);
        }

        // All paths join here. RA and S0 to S4 are reloaded from the offsets written on entry, and
        // SP is raised by 40 to release the frame.
        c.RA = e.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S4 = e.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 32, c.S4);
        c.S3 = e.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = e.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        current = c.SP;
        c.SP += 40u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)40, c.SP, current);
    }
}
