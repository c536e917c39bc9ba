/*
 * Runs one update step for a guest object whose base address arrives in A0, as a translated MIPS
 * routine working on a CpuContext register file and a PSMemory view of guest memory. It bumps a
 * counter and, when the state byte at offset 10 is nonzero, adds the words at 96/100 into
 * accumulators at 156/160 and rebuilds the words at 88/92 from them. It then asks func_80027134
 * about the object; a result of -1 hands the object to func_80029498. Otherwise a nonzero byte at
 * offset 2 selects a state machine on offset 10 that steers the words at 96 and 100, while a zero
 * byte calls func_80015C88 and func_80029658 and clears flag bytes. When Pgxp.CpuTracking is set,
 * each guest operation is mirrored into PgxpCpu by MIPS register number (2=V0, 3=V1, 4=A0, 16=S0,
 * 29=SP, 31=RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// S0 holds the object address for the whole body, because A0 is reused as an argument register
    /// for each call. The caller's S0 and RA are saved in a 32-byte frame at SP+24 and SP+28 and
    /// restored at the end on every path. The halfwords at SP+16 and SP+18 are scratch slots that
    /// func_8001468C fills.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80109D8C_stage7(CpuContext ctx, IMemory mem)
    {
        // The cast throws InvalidCastException if mem is not a PSMemory. Direct reads and writes
        // go through r, but the callees are given the original mem.
        PSMemory r = (PSMemory)mem;
        // 0x80120000 - 531 gives 0x8011FDED, a global byte that is read before the frame is set
        // up.
        ctx.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        ctx.V0 = r.ReadU8(ctx.V0 - 531u);
        // Byte loads carry no precision data, so the shadow state of V0 is invalidated rather than
        // tracked.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // The old SP is kept in tmp_0 because PgxpCpu.Addi takes both the result and the source
        // value. Every tmp_N in this method serves the same purpose.
        uint tmp_0 = ctx.SP;
        ctx.SP -= 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-32), ctx.SP, tmp_0);
        r.WriteU32(ctx.SP + 24u, ctx.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 24u, ctx.S0);
        ctx.S0 = ctx.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, ctx.S0);
        // RA is saved because each call below sets ctx.RA to its own return address.
        r.WriteU32(ctx.SP + 28u, ctx.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 28u, ctx.RA);
        // A nonzero global byte forces obj+9 to 1 and clears obj+3 before any other work.
        if (ctx.V0 != 0u)
        {
            ctx.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            r.WriteU8(ctx.S0 + 9u, (byte)ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 9u, ctx.V0);
            r.WriteU8(ctx.S0 + 3u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 3u, 0u);
        }

        // The word at obj+176 goes up by one on every call, whatever branch follows, and wraps at
        // 2^32.
        ctx.V0 = r.ReadU32(ctx.S0 + 176u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 176u, ctx.V0);
        ctx.V1 = r.ReadU8(ctx.S0 + 10u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint tmp_1 = ctx.V0;
        ctx.V0 += 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, ctx.V0, tmp_1);
        r.WriteU32(ctx.S0 + 176u, ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 176u, ctx.V0);
        // A zero state byte skips this block, so the accumulators at 156/160 and the words at
        // 88/92 keep their old values.
        if (ctx.V1 != 0u)
        {
            ctx.V0 = r.ReadU32(ctx.S0 + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 156u, ctx.V0);
            ctx.A0 = r.ReadU32(ctx.S0 + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.S0 + 96u, ctx.A0);
            ctx.V1 = r.ReadU32(ctx.S0 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 160u, ctx.V1);
            ctx.A1 = r.ReadU32(ctx.S0 + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.S0 + 100u, ctx.A1);
            uint tmp_2 = ctx.V0;
            uint tmp_3 = ctx.A0;
            // Example: obj+156 = 0x1000 and obj+96 = 0x80 give 0x1080. The sum wraps silently on
            // overflow.
            ctx.V0 = tmp_2 + tmp_3;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, ctx.V0, tmp_2, tmp_3);
            uint tmp_4 = ctx.V1;
            uint tmp_5 = ctx.A1;
            ctx.V1 = tmp_4 + tmp_5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, ctx.V1, tmp_4, tmp_5);
            r.WriteU32(ctx.S0 + 156u, ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 156u, ctx.V0);
            ctx.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            r.WriteU32(ctx.S0 + 160u, ctx.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 160u, ctx.V1);
            ctx.V1 = r.ReadU32(ctx.S0 + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 156u, ctx.V1);
            // 0x80060000 - 28088 is 0x80059248. The signed halfword there, and the one at
            // 0x8005924A used below, are shifted left 8 and added to the scaled-down accumulators.
            uint address1 = ctx.V0 - 28088u;
            ctx.V0 = (uint)(short)r.ReadU16(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, ctx.V0);
            uint tmp_6 = ctx.V1;
            // The arithmetic shift keeps the sign. Example: obj+156 = 0x12345 gives 0x123, and a
            // halfword of 2 gives 0x200, so obj+88 becomes 0x323.
            ctx.V1 = (uint)((int)ctx.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, ctx.V1, tmp_6);
            uint tmp_7 = ctx.V0;
            ctx.V0 = ctx.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, ctx.V0, tmp_7);
            uint tmp_8 = ctx.V1;
            uint tmp_9 = ctx.V0;
            ctx.V1 = tmp_8 + tmp_9;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, ctx.V1, tmp_8, tmp_9);
            ctx.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            r.WriteU32(ctx.S0 + 88u, ctx.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 88u, ctx.V1);
            ctx.V1 = r.ReadU32(ctx.S0 + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 160u, ctx.V1);
            uint address2 = ctx.V0 - 28086u;
            ctx.V0 = (uint)(short)r.ReadU16(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, ctx.V0);
            uint tmp_10 = ctx.V1;
            ctx.V1 = (uint)((int)ctx.V1 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, ctx.V1, tmp_10);
            uint tmp_11 = ctx.V0;
            ctx.V0 = ctx.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, ctx.V0, tmp_11);
            uint tmp_12 = ctx.V1;
            uint tmp_13 = ctx.V0;
            ctx.V1 = tmp_12 + tmp_13;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, ctx.V1, tmp_12, tmp_13);
            r.WriteU32(ctx.S0 + 92u, ctx.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 92u, ctx.V1);
        }

        // The object goes in A0. The constant in RA only mirrors the guest return address; control
        // comes back here through the C# call itself.
        ctx.A0 = ctx.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, ctx.A0);
        ctx.RA = 0x80109E28u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
        CastlevaniaChronicles_main.func_80027134(ctx, mem);
        // A V0 of 0xFFFFFFFF (-1 as a signed value) selects func_80029498 and skips all the
        // remaining object updates.
        ctx.V1 = uint.MaxValue;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
        if (ctx.V0 == ctx.V1)
        {
            ctx.A0 = ctx.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, ctx.A0);
            ctx.RA = 0x80109E3Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80029498(ctx, mem);
        }
        else
        {
            // The byte at obj+2 picks between the state machine and the two-call path at the end.
            ctx.V0 = r.ReadU8(ctx.S0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (ctx.V0 != 0u)
            {
                // This is a countdown. If obj+120 is already 0, it wraps to 0xFFFFFFFF, misses the
                // zero test and causes no reload.
                ctx.V0 = r.ReadU32(ctx.S0 + 120u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 120u, ctx.V0);
                uint tmp_14 = ctx.V0;
                ctx.V0 -= 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), ctx.V0, tmp_14);
                r.WriteU32(ctx.S0 + 120u, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 120u, ctx.V0);
                if (ctx.V0 == 0u)
                {
                    // On expiry obj+116 advances by one and obj+120 is reloaded from obj+124.
                    // Example: 116=2 and 124=6 give 116=3 and 120=6.
                    ctx.V0 = r.ReadU32(ctx.S0 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 116u, ctx.V0);
                    ctx.V1 = r.ReadU32(ctx.S0 + 124u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 124u, ctx.V1);
                    uint tmp_15 = ctx.V0;
                    ctx.V0 += 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, ctx.V0, tmp_15);
                    r.WriteU32(ctx.S0 + 120u, ctx.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 120u, ctx.V1);
                    r.WriteU32(ctx.S0 + 116u, ctx.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 116u, ctx.V0);
                }

                ctx.V1 = r.ReadU8(ctx.S0 + 10u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                ctx.A0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                uint tmp_16 = ctx.V1;
                ctx.V0 = (uint)((int)ctx.V1 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)2, ctx.V0, tmp_16);
                if (ctx.V1 == ctx.A0)
                {
                    ctx.V0 = r.ReadU32(ctx.S0 + 116u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 116u, ctx.V0);
                    ctx.A0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                    if (ctx.V0 != ctx.A0)
                    {
                        ctx.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    }
                    else
                    {
                        ctx.V0 = 0x80060000u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                        r.WriteU32(ctx.S0 + 116u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 116u, 0u);
                    }
                    ctx.V1 = r.ReadU32(ctx.S0 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 92u, ctx.V1);
                    uint address3 = ctx.V0 - 22516u;
                    ctx.V0 = r.ReadU32(address3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, ctx.V0);
                    uint tmp_17 = ctx.V1;
                    ctx.V1 += 22016u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)22016, ctx.V1, tmp_17);
                    uint tmp_18 = ctx.V1;
                    uint tmp_19 = ctx.V0;
                    // Signed compare. Example: obj+92 = 1000 and a global of 30000 give 23016 <
                    // 30000, so obj+100 grows by 4096 this step.
                    ctx.V1 = (uint)((int)tmp_18 < (int)tmp_19 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 2, ctx.V1, tmp_18, tmp_19);
                    if (ctx.V1 != 0u)
                    {
                        ctx.V0 = r.ReadU32(ctx.S0 + 100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 100u, ctx.V0);
                        uint tmp_20 = ctx.V0;
                        ctx.V0 += 4096u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)4096, ctx.V0, tmp_20);
                        r.WriteU32(ctx.S0 + 100u, ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 100u, ctx.V0);
                    }
                    else
                    {
                        // When the threshold is reached, the object gets a 96-step countdown,
                        // switches to state 3 (from A0) and stores 1/32 of obj+100 and obj+96 at
                        // 132 and 136. Example: obj+100 = 8192 gives 256.
                        ctx.V0 = 96u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        r.WriteU32(ctx.S0 + 128u, ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 128u, ctx.V0);
                        ctx.V0 = r.ReadU32(ctx.S0 + 100u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 100u, ctx.V0);
                        ctx.V1 = r.ReadU32(ctx.S0 + 96u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 96u, ctx.V1);
                        r.WriteU8(ctx.S0 + 10u, (byte)ctx.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 10u, ctx.A0);
                        uint tmp_21 = ctx.V0;
                        ctx.V0 = (uint)((int)ctx.V0 >> 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, ctx.V0, tmp_21);
                        uint tmp_22 = ctx.V1;
                        ctx.V1 = (uint)((int)ctx.V1 >> 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, ctx.V1, tmp_22);
                        r.WriteU32(ctx.S0 + 132u, ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 132u, ctx.V0);
                        r.WriteU32(ctx.S0 + 136u, ctx.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 136u, ctx.V1);
                    }
                }
                else if (ctx.V0 != 0u)
                {
                    // V0 ends at 7, the value that obj+116 is compared with. The byte range
                    // 0..255, together with state<2 and state!=1, leaves state 0 here, so the
                    // V1==0 test holds.
                    ctx.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    ctx.V0 = 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    if (ctx.V1 == 0u)
                    {
                        ctx.V1 = r.ReadU32(ctx.S0 + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 116u, ctx.V1);
                        if (ctx.V1 != ctx.V0)
                        {
                            ctx.V0 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        }
                        else
                        {
                            // When obj+116 reaches 7, the object switches to state 1, clears
                            // obj+116, stores 7 at obj+148 and loads 6 into both obj+124 and the
                            // countdown at obj+120.
                            ctx.V0 = 6u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            r.WriteU8(ctx.S0 + 10u, (byte)ctx.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 10u, ctx.A0);
                            r.WriteU32(ctx.S0 + 116u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 116u, 0u);
                            r.WriteU32(ctx.S0 + 148u, ctx.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 148u, ctx.V1);
                            r.WriteU32(ctx.S0 + 124u, ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 124u, ctx.V0);
                            r.WriteU32(ctx.S0 + 120u, ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 120u, ctx.V0);
                        }
                    }
                }
                else
                {
                    // State 2 is tested first, then state 3. States 4 and above match neither test
                    // and change nothing except obj+6 below.
                    ctx.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    if (ctx.V1 == ctx.V0)
                    {
                        ctx.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        ctx.V0 = r.ReadU32(ctx.S0 + 116u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 116u, ctx.V0);
                        ctx.V1 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                        if (ctx.V0 == ctx.V1)
                        {
                            r.WriteU32(ctx.S0 + 116u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 116u, 0u);
                        }
                        // The countdown at obj+128 runs once per call. On any value other than 0,
                        // the per-step amounts at 132/136 are subtracted.
                        ctx.V0 = r.ReadU32(ctx.S0 + 128u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 128u, ctx.V0);
                        uint tmp_23 = ctx.V0;
                        ctx.V0 -= 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), ctx.V0, tmp_23);
                        r.WriteU32(ctx.S0 + 128u, ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 128u, ctx.V0);
                        if (ctx.V0 != 0u)
                        {
                            ctx.V0 = r.ReadU32(ctx.S0 + 100u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 100u, ctx.V0);
                            ctx.A0 = r.ReadU32(ctx.S0 + 132u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.S0 + 132u, ctx.A0);
                            ctx.V1 = r.ReadU32(ctx.S0 + 96u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ctx.S0 + 96u, ctx.V1);
                            ctx.A1 = r.ReadU32(ctx.S0 + 136u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.S0 + 136u, ctx.A1);
                            uint tmp_24 = ctx.V0;
                            uint tmp_25 = ctx.A0;
                            // Example: obj+100 = 8192 and obj+132 = 256 give 7936. Reaching 0
                            // takes 32 such steps when the countdown allows.
                            ctx.V0 = tmp_24 - tmp_25;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, ctx.V0, tmp_24, tmp_25);
                            uint tmp_26 = ctx.V1;
                            uint tmp_27 = ctx.A1;
                            ctx.V1 = tmp_26 - tmp_27;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, ctx.V1, tmp_26, tmp_27);
                            r.WriteU32(ctx.S0 + 100u, ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 100u, ctx.V0);
                            r.WriteU32(ctx.S0 + 96u, ctx.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 96u, ctx.V1);
                        }
                        else
                        {
                            // When the countdown ends, the state becomes 3, obj+128 is loaded with
                            // 16 and both words at 96 and 100 are set to 0.
                            ctx.V0 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                            r.WriteU8(ctx.S0 + 10u, (byte)ctx.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 10u, ctx.V1);
                            r.WriteU32(ctx.S0 + 128u, ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 128u, ctx.V0);
                            r.WriteU32(ctx.S0 + 96u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 96u, 0u);
                            r.WriteU32(ctx.S0 + 100u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 100u, 0u);
                        }
                    }
                    else
                    {
                        ctx.V0 = 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        if (ctx.V1 == ctx.V0)
                        {
                            ctx.V0 = r.ReadU32(ctx.S0 + 116u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 116u, ctx.V0);
                            if (ctx.V0 == ctx.V1)
                            {
                                r.WriteU32(ctx.S0 + 116u, 0u);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.S0 + 116u, 0u);
                            }
                            ctx.V0 = r.ReadU32(ctx.S0 + 128u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 128u, ctx.V0);
                            // A zero count only decrements the register. Memory is left unchanged,
                            // so state 3 stays idle at count 0.
                            if (ctx.V0 == 0u)
                            {
                                uint tmp_28 = ctx.V0;
                                ctx.V0 -= 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), ctx.V0, tmp_28);
                            }
                            else
                            {
                                uint tmp_29 = ctx.V0;
                                ctx.V0 -= 1u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-1), ctx.V0, tmp_29);
                                r.WriteU32(ctx.S0 + 128u, ctx.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 128u, ctx.V0);
                                ctx.V0 = 0x80060000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                                uint tmp_30 = ctx.V0;
                                ctx.V1 = ctx.V0 - 22520u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(-22520), ctx.V1, tmp_30);
                                ctx.A0 = r.ReadU32(ctx.S0 + 88u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.S0 + 88u, ctx.A0);
                                ctx.A1 = r.ReadU32(ctx.S0 + 92u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.S0 + 92u, ctx.A1);
                                ctx.A2 = r.ReadU32(ctx.V0 - 22520u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.V0 - 22520u, ctx.A2);
                                ctx.A3 = r.ReadU32(ctx.V1 + 4u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, ctx.V1 + 4u, ctx.A3);
                                uint tmp_31 = ctx.A0;
                                // All four arguments are shifted right by 8 before the call. A3
                                // also has 8 subtracted after its shift.
                                ctx.A0 = (uint)((int)ctx.A0 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, ctx.A0, tmp_31);
                                uint tmp_32 = ctx.A1;
                                ctx.A1 = (uint)((int)ctx.A1 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 5, 8, ctx.A1, tmp_32);
                                uint tmp_33 = ctx.A2;
                                ctx.A2 = (uint)((int)ctx.A2 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(6, 6, 8, ctx.A2, tmp_33);
                                uint tmp_34 = ctx.A3;
                                ctx.A3 = (uint)((int)ctx.A3 >> 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 8, ctx.A3, tmp_34);
                                uint tmp_35 = ctx.A3;
                                ctx.A3 -= 8u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, (short)(-8), ctx.A3, tmp_35);
                                ctx.RA = 0x8010A000u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                                CastlevaniaChronicles_main.func_80012B8C(ctx, mem);
                                uint tmp_36 = ctx.V0;
                                // Only the low byte of the result from func_80012B8C is passed on.
                                // A1 and A2 point at the two stack halfwords that func_8001468C
                                // fills.
                                ctx.A0 = ctx.V0 & 255u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, (ushort)255, ctx.A0, tmp_36);
                                uint tmp_37 = ctx.SP;
                                ctx.A1 = ctx.SP + 16u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)16, ctx.A1, tmp_37);
                                uint tmp_38 = ctx.SP;
                                ctx.A2 = ctx.SP + 18u;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)18, ctx.A2, tmp_38);
                                ctx.RA = 0x8010A010u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                                CastlevaniaChronicles_main.func_8001468C(ctx, mem);
                                // Computes (8*s + 31*old) >> 5, where s is the signed halfword.
                                // Example: old obj+96 = 64 and s = 16 give (128 + 1984) >> 5 = 66.
                                ctx.V0 = (uint)(short)r.ReadU16(ctx.SP + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ctx.SP + 16u, ctx.V0);
                                ctx.A0 = r.ReadU32(ctx.S0 + 96u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.S0 + 96u, ctx.A0);
                                uint tmp_39 = ctx.V0;
                                ctx.V0 = ctx.V0 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, ctx.V0, tmp_39);
                                uint tmp_40 = ctx.A0;
                                ctx.V1 = ctx.A0 << 5;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 5, ctx.V1, tmp_40);
                                uint tmp_41 = ctx.V0;
                                uint tmp_42 = ctx.V1;
                                ctx.V0 = tmp_41 + tmp_42;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, tmp_41, tmp_42);
                                uint tmp_43 = ctx.V0;
                                uint tmp_44 = ctx.A0;
                                ctx.V0 = tmp_43 - tmp_44;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, ctx.V0, tmp_43, tmp_44);
                                uint tmp_45 = ctx.V0;
                                ctx.V0 = (uint)((int)ctx.V0 >> 5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, ctx.V0, tmp_45);
                                r.WriteU32(ctx.S0 + 96u, ctx.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 96u, ctx.V0);
                                // The same blend applies to obj+100 with the halfword at SP+18.
                                ctx.V0 = (uint)(short)r.ReadU16(ctx.SP + 18u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ctx.SP + 18u, ctx.V0);
                                ctx.A0 = r.ReadU32(ctx.S0 + 100u);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.S0 + 100u, ctx.A0);
                                uint tmp_46 = ctx.V0;
                                ctx.V0 = ctx.V0 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, ctx.V0, tmp_46);
                                uint tmp_47 = ctx.A0;
                                ctx.V1 = ctx.A0 << 5;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 5, ctx.V1, tmp_47);
                                uint tmp_48 = ctx.V0;
                                uint tmp_49 = ctx.V1;
                                ctx.V0 = tmp_48 + tmp_49;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, tmp_48, tmp_49);
                                uint tmp_50 = ctx.V0;
                                uint tmp_51 = ctx.A0;
                                ctx.V0 = tmp_50 - tmp_51;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, ctx.V0, tmp_50, tmp_51);
                                uint tmp_52 = ctx.V0;
                                ctx.V0 = (uint)((int)ctx.V0 >> 5);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, ctx.V0, tmp_52);
                                r.WriteU32(ctx.S0 + 100u, ctx.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 100u, ctx.V0);
                            }
                        }
                    }
                }

                // The signed sign of obj+96 sets obj+6: 1 for a value of zero or more, 0 for a
                // negative value. This runs after every state branch on the obj+2 path.
                ctx.V0 = r.ReadU32(ctx.S0 + 96u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 96u, ctx.V0);
                if ((int)ctx.V0 >= 0)
                {
                    ctx.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    r.WriteU8(ctx.S0 + 6u, (byte)ctx.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 6u, ctx.V0);
                }
                else
                {
                    ctx.V0 = 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    r.WriteU8(ctx.S0 + 6u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 6u, 0u);
                }
            }
            else
            {
                // This path is taken when obj+2 is zero. It calls func_80015C88 with 4, then
                // func_80029658 with 15, obj+88, obj+92 and 0, and then clears obj+1, obj+4 and
                // obj+3.
                ctx.A0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                ctx.RA = 0x8010A078u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                CastlevaniaChronicles_main.func_80015C88(ctx, mem);
                ctx.A0 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                ctx.A1 = r.ReadU32(ctx.S0 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.S0 + 88u, ctx.A1);
                ctx.A2 = r.ReadU32(ctx.S0 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ctx.S0 + 92u, ctx.A2);
                ctx.A3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
                ctx.RA = 0x8010A08Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                CastlevaniaChronicles_main.func_80029658(ctx, mem);
                r.WriteU8(ctx.S0 + 1u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 1u, 0u);
                r.WriteU8(ctx.S0 + 4u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 4u, 0u);
                r.WriteU8(ctx.S0 + 3u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 3u, 0u);
            }
        }

        ctx.RA = r.ReadU32(ctx.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 28u, ctx.RA);
        ctx.S0 = r.ReadU32(ctx.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ctx.SP + 24u, ctx.S0);
        uint tmp_53 = ctx.SP;
        ctx.SP += 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, ctx.SP, tmp_53);
    }
}
