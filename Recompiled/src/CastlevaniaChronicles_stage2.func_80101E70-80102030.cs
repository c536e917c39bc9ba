using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Expects the object address in A0. On every exit path S0, RA and SP are restored to their
    /// entry values, while V0, V1 and the argument registers hold whatever the last step left.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101E70(CpuContext ctx, IMemory mem)
    {
        // All reads and writes below go through this cast, so mem must really be a PSMemory or the
        // cast throws InvalidCastException.
        var test2 = (PSMemory)mem;
        // The old SP is kept only so the tracker can be given the source value of the subtraction.
        uint start = ctx.SP;
        // Reserves 24 bytes, of which only offsets 0x10 and 0x14 are used.
        ctx.SP = ctx.SP - 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-24)), ctx.SP, start);
        // S0 and RA are saved before either is overwritten; L3 and func_80102030_stage2 reload
        // them from exactly these offsets.
        test2.WriteU32(ctx.SP + 0x10, ctx.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, ctx.SP + 0x10, ctx.S0);
        test2.WriteU32(ctx.SP + 0x14, ctx.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, ctx.SP + 0x14, ctx.RA);
        // S0 keeps the object address across the helper calls below, because the code relies on it
        // being unchanged after each call while A0 is reused.
        ctx.S0 = ctx.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, ctx.S0);
        // RA is loaded with a fixed address before each helper call, as a MIPS jal would set it;
        // the saved copy at SP+0x14 is what gets restored at exit.
        ctx.RA = 2148540036u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
        CastlevaniaChronicles_main.func_80027134(ctx, mem);
        // The helper's V0 is compared against 0xFFFFFFFF, which is -1 as a signed word.
        ctx.V1 = 0xFFFFFFFF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, ctx.V1);
        if (ctx.V0 != ctx.V1)
        {
            // V0 is set to 1 on both branches; on the continuing path that 1 is the state value
            // compared with the byte at offset 5.
            ctx.V0 = 0x1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
        }
        else
        {
            ctx.V0 = 0x1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
            // For a -1 result the object address is passed again in A0 to func_80029498, and the
            // state machine is skipped entirely.
            ctx.A0 = ctx.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, ctx.A0);
            ctx.RA = 2148540056u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80029498(ctx, mem);
            goto L3;
        }
        // The state byte at offset 5 is zero-extended. Byte loads carry no tracked value, so the
        // tracker entry for V1 is invalidated instead.
        ctx.V1 = test2.ReadU8(ctx.S0 + 0X5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        // State 1, with V0 still holding 1.
        if (ctx.V1 == ctx.V0)
        {
            var u32Tmp1 = ctx.V1;
            // Here V1 is 1, so this compare always yields 1, and that 1 is what V0 holds going
            // into func_80014754.
            ctx.V0 = (int)ctx.V1 < 2 ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)0x2), ctx.V0, u32Tmp1);
            ctx.RA = 2148540408u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
            // After the call, V0 is taken as the helper's result, and only its low 9 bits (0 to
            // 511) are subtracted from the word at 0x74.
            CastlevaniaChronicles_main.func_80014754(ctx, mem);
            ctx.V1 = test2.ReadU32(ctx.S0 + 0x74);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(ctx.S0 + 0x74), ctx.V1);
            var speedPartCom = ctx.V0;
            ctx.V0 = ctx.V0 & 0x1FF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x1FF, ctx.V0, speedPartCom);
            var speedPartCom2 = ctx.V1;
            var speedPartCom3 = ctx.V0;
            ctx.V1 = speedPartCom2 - speedPartCom3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, ctx.V1, speedPartCom2, speedPartCom3);
            var zeroPartCom = 0u;
            // The limit 0xDFFF is built by an OR with zero. The compare is signed, so the branch
            // below is taken while the new value is still above 0xDFFF.
            ctx.V0 = 0xDFFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, 0xDFFF, ctx.V0, zeroPartCom);
            var limitPartCom = ctx.V0;
            var limitPartCom2 = ctx.V1;
            ctx.V0 = (int)limitPartCom < (int)limitPartCom2 ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, ctx.V0, limitPartCom, limitPartCom2);
            // Example: 0xE100 minus 0x50 gives 0xE0B0, still above 0xDFFF, so only the word is
            // stored and the state stays 1. By contrast, 0xE050 minus 0x100 gives 0xDF50, so the
            // word is stored and the state byte becomes 2.
            if (ctx.V0 != 0)
            {
                test2.WriteU32(ctx.S0 + 0x74, ctx.V1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(ctx.S0 + 0x74), ctx.V1);
                goto L3;
            }
            test2.WriteU32(ctx.S0 + 0x74, ctx.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(ctx.S0 + 0x74), ctx.V1);
            // The new state 2 only takes effect on the next call, because this call ends right
            // after the store.
            ctx.V0 = 0x2u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
            test2.WriteU8(ctx.S0 + 0x5, unchecked((byte)ctx.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(ctx.S0 + 0x5), ctx.V0);
            goto L3;
        }
        else
        {

            // Any state other than 1 is dispatched here: 0 goes to L0, 2 goes to L2, and every
            // other value goes straight to the epilogue.
            var u32Tmp1 = ctx.V1;
            ctx.V0 = (int)ctx.V1 < 2 ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)0x2), ctx.V0, u32Tmp1);
            if (ctx.V0 != 0)
            {
                if (ctx.V1 == 0)
                {
                    // A2 gets the upper half of the global's address; only the state 0 path uses
                    // it, reading and writing at A2 - 22520.
                    ctx.A2 = 0x80060000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, ctx.A2);
                    goto L0;
                }
                else
                {
                    ctx.A2 = 0x80060000u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(6, ctx.A2);
                    goto L3;
                }
            }
            else
            {
                ctx.V0 = 0x2u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                if (ctx.V1 != ctx.V0)
                {
                    goto L3;
                }
                else
                {
                    goto L2;
                }
            }
        }
        // State 0: A0 is the global word at A2 - 22520 and A1 the object's word at 0x58, and their
        // difference decides how far the global is moved.
        L0:
        ctx.A0 = test2.ReadU32(ctx.A2 - 22520);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(ctx.A2 - 22520), ctx.A0);
        ctx.A1 = test2.ReadU32(ctx.S0 + 0x58);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, unchecked(ctx.S0 + 0x58), ctx.A1);
        var u32Temp1 = ctx.A0;
        var u32Temp2 = ctx.A1;
        ctx.V0 = u32Temp1 - u32Temp2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 4, 5, ctx.V0, u32Temp1, u32Temp2);
        // Adding 0xFF before the arithmetic shift makes the divide by 256 round toward zero for
        // negative differences. For example, -384 becomes -129, and -129 >> 8 is -1, which matches
        // -384 / 256 truncated.
        if ((int)ctx.V0 < 0)
        {
            var sb = ctx.V0;
            ctx.V0 = ctx.V0 + 0xFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)0xFF), ctx.V0, sb);
        }
        var u32Temp00 = ctx.V0;
        ctx.V0 = (uint)((int)ctx.V0 >> 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, ctx.V0, u32Temp00);
        // V1 becomes the absolute value of the scaled difference: both sides copy V0, and only the
        // negative side then negates it.
        if ((int)ctx.V0 >= 0)
        {
            ctx.V1 = ctx.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, ctx.V1);
        }
        else
        {
            ctx.V1 = ctx.V0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 2, ctx.V1);
            var partCom1 = 0x0u;
            var partCom2 = ctx.V1;
            ctx.V1 = partCom1 - partCom2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, ctx.V1, partCom1, partCom2);
        }
        var compVa1 = ctx.V1;
        // At a scaled distance of 30 or more nothing is written; the compare of A0 and A1 on that
        // side only sets V0, which the byte load further down overwrites.
        ctx.V0 = (int)ctx.V1 < 0x1E ? 1u : 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)0x1E), ctx.V0, compVa1);
        if (ctx.V0 == 0)
        {
            var compV1 = ctx.A0;
            var compV2 = ctx.A1;
            ctx.V0 = (int)compV1 < (int)compV2 ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 5, ctx.V0, compV1, compV2);
        }
        else
        {
            // Below 30, the global is pushed away from A1 by (29 - distance) * 16. Shifting left 8
            // and then arithmetic right 4 multiplies by 16, and since the distance is 0 to 29 the
            // factor is never negative.
            var compV1 = ctx.A0;
            var compV2 = ctx.A1;
            ctx.V0 = (int)compV1 < (int)compV2 ? 1u : 0;

            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 4, 5, ctx.V0, compV1, compV2);
            // When A0 is below A1, the offset is subtracted in this branch, which ends at L1;
            // otherwise the code falls through and adds it.
            if (ctx.V0 == 0)
            {
                ctx.V0 = 0x1D;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
            }
            else
            {
                ctx.V0 = 0x1D;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                var partCom11 = ctx.V0;
                var partCom22 = ctx.V1;
                ctx.V0 = partCom11 - partCom22;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, ctx.V0, partCom11, partCom22);

                var partCom33 = ctx.V0;
                ctx.V0 = ctx.V0 << 8;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, ctx.V0, partCom33);

                var partCom44 = ctx.V0;
                ctx.V0 = (uint)((int)ctx.V0 >> 4);

                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 4, ctx.V0, partCom44);

                var partCom55 = ctx.A0;
                var partCom66 = ctx.V0;
                ctx.V0 = partCom55 - partCom66;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 4, 2, ctx.V0, partCom55, partCom66);
                goto L1;
            }
            // Example for A0 >= A1: A0 0x1000 and A1 0x0F00 give distance 1 and offset (29 - 1) *
            // 16 = 0x1C0, so 0x11C0 is stored.
            var partCom555 = ctx.V0;
            var partCom666 = ctx.V1;
            ctx.V0 = partCom555 - partCom666;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, ctx.V0, partCom555, partCom666);
            var partCom777 = ctx.V0;
            ctx.V0 = ctx.V0 << 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, ctx.V0, partCom777);
            var partCom888 = ctx.V0;
            ctx.V0 = (uint)((int)ctx.V0 >> 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 4, ctx.V0, partCom888);
            var partCom9 = ctx.A0;
            var partCom10 = ctx.V0;
            ctx.V0 = partCom9 + partCom10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 4, 2, ctx.V0, partCom9, partCom10);
        // Both sides of the compare store their result here, into the same global word that was
        // read.
        L1:
            test2.WriteU32(ctx.A2 - 22520, ctx.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(ctx.A2 - 22520), ctx.V0);
        }
        // Reached only in state 0. A nonzero byte at 0xB is consumed: it is cleared, byte 7 is set
        // to 0x20, byte 2 to 0xFF, and func_80015C88 is called with A0 = 10.
        ctx.V0 = test2.ReadU8(ctx.S0 + 0xB);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        if (ctx.V0 == 0)
        {
            ctx.A0 = 0xA;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, ctx.A0);
        }
        else
        {
            ctx.A0 = 0xA;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, ctx.A0);
            ctx.V0 = 0x20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
            // Setting byte 7 here guarantees that the byte-7 test which follows, in the same call,
            // takes its nonzero branch.
            test2.WriteU8(ctx.S0 + 7, unchecked((byte)ctx.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(ctx.S0 + 7), ctx.V0);
            // The clear of byte 0xB stores a literal zero, so the 0xFF loaded into V0 reaches byte
            // 2 unchanged.
            ctx.V0 = 0xFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
            test2.WriteU8(ctx.S0 + 0xB, unchecked((byte)0x0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(ctx.S0 + 0xB), 0x0);
            test2.WriteU8(ctx.S0 + 0x2, unchecked((byte)ctx.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(ctx.S0 + 0x2), ctx.V0);
            ctx.RA = 2148540268u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80015C88(ctx, mem);
        }
        // Byte 7 chooses between raising the word at 0x74 (nonzero) and lowering it back toward
        // 0x10000 (zero). V0 gets 0x10000 on both sides, and on the zero side that value is the
        // limit the word is compared with below.
        ctx.V0 = test2.ReadU8(ctx.S0 + 0x7);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        if (ctx.V0 == 0)
        {
            ctx.V0 = 0x10000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, ctx.V0);
        }
        else
        {
            ctx.V0 = 0x10000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, ctx.V0);
            ctx.RA = 2148540292u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);

            // The low 8 bits of the helper's V0 (0 to 255) are added to the word at 0x74, which is
            // stored whether or not it passes 0x15000.
            CastlevaniaChronicles_main.func_80014754(ctx, mem);
            ctx.V1 = 0x10000u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, ctx.V1);
            var partCom1s = ctx.V1;
            ctx.V1 = ctx.V1 | 0x5000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, 0x5000, ctx.V1, partCom1s);
            ctx.A0 = test2.ReadU32(ctx.S0 + 0x74);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, unchecked(ctx.S0 + 0x74), ctx.A0);
            var partCom2 = ctx.V0;
            ctx.V0 = ctx.V0 & 0xFF;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0xFF, ctx.V0, partCom2);
            var partCom3 = ctx.A0;
            var partCom4 = ctx.V0;
            ctx.A0 = partCom3 + partCom4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, ctx.A0, partCom3, partCom4);

            var partCom5 = ctx.V1;
            var partCom6 = ctx.A0;
            // The compare is signed, and only a sum above 0x15000 resets the state byte to 1,
            // clears byte 3 and calls func_80015C88 with A0 = 11. Example: 0x14F80 plus 0x90 gives
            // 0x15010, which crosses the limit.
            ctx.V1 = (int)partCom5 < (int)partCom6 ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(3, 3, 4, ctx.V1, partCom5, partCom6);
            if (ctx.V1 == 0)
            {
                test2.WriteU32(ctx.S0 + 0x74, ctx.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, unchecked(ctx.S0 + 0x74), ctx.A0);
            }
            else
            {
                test2.WriteU32(ctx.S0 + 0x74, ctx.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, unchecked(ctx.S0 + 0x74), ctx.A0);
                ctx.A0 = 0xB;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, ctx.A0);
                ctx.V0 = 0x1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
                test2.WriteU8(ctx.S0 + 0x5, unchecked((byte)ctx.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(ctx.S0 + 0x5), ctx.V0);

                test2.WriteU8(ctx.S0 + 0x3, unchecked((byte)0x0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(ctx.S0 + 0x3), 0x0);
                ctx.RA = 2148540344u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
                CastlevaniaChronicles_main.func_80015C88(ctx, mem);
            }
            goto L3;
        }
        // With byte 7 clear, the word is left alone unless it is above 0x10000. In that case it
        // drops by the low 7 bits (0 to 127) of the helper's V0, and with no clamp afterward it
        // can end just below 0x10000.
        ctx.V1 = test2.ReadU32(ctx.S0 + 0x74);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(ctx.S0 + 0x74), ctx.V1);
        var compV111 = ctx.V0;
        var compV222 = ctx.V1;
        ctx.V0 = (int)compV111 < (int)compV222 ? 1u : 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 2, 3, ctx.V0, compV111, compV222);
        if (ctx.V0 == 0)
        {
            goto L3;
        }
        ctx.RA = 2148540380u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
        CastlevaniaChronicles_main.func_80014754(ctx, mem);
        ctx.V1 = test2.ReadU32(ctx.S0 + 0x74);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(ctx.S0 + 0x74), ctx.V1);
        var meejPartCom = ctx.V0;
        ctx.V0 = ctx.V0 & 0x7F;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x7F, ctx.V0, meejPartCom);
        var meejPartCom2 = ctx.V1;
        var meejPartCom3 = ctx.V0;
        ctx.V1 = meejPartCom2 - meejPartCom3;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, ctx.V1, meejPartCom2, meejPartCom3);

        test2.WriteU32(ctx.S0 + 0x74, ctx.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(ctx.S0 + 0x74), ctx.V1);
        goto L3;

        // State 2: the word at 0x74 drops by 0 to 511 on each call and is clamped to a floor of
        // 0x6000. Example: 0x6100 minus 0x1FF is 0x5F01, which is below 0x6000, so 0x6000 is
        // stored over it.
        L2:
        ctx.RA = 2148540456u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, ctx.RA);
        CastlevaniaChronicles_main.func_80014754(ctx, mem);
        ctx.V1 = test2.ReadU32(ctx.S0 + 0x74);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, unchecked(ctx.S0 + 0x74), ctx.V1);
        var knockPartCom = ctx.V0;
        ctx.V0 = ctx.V0 & 0x1FF;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 0x1FF, ctx.V0, knockPartCom);
        var temp1 = ctx.V1;
        var temp2 = ctx.V0;
        ctx.V1 = temp1 - temp2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, ctx.V1, temp1, temp2);
        // The unclamped value is stored first and then overwritten by 0x6000 when it fell below,
        // so memory and the tracker both see the two writes in that order.
        test2.WriteU32(ctx.S0 + 0x74, ctx.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(ctx.S0 + 0x74), ctx.V1);
        var compVA1 = ctx.V1;
        ctx.V1 = (int)ctx.V1 < 0x6000 ? 1u : 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(3, 3, unchecked((short)0x6000), ctx.V1, compVA1);
        if (ctx.V1 == 0)
        {
            ctx.V0 = 0x6000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
        }
        else
        {
            ctx.V0 = 0x6000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
            test2.WriteU32(ctx.S0 + 0x74, ctx.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(ctx.S0 + 0x74), ctx.V0);
        }

        // In this shared epilogue, RA and S0 must be reloaded before SP is raised, because their
        // saved copies sit inside the 24-byte frame being released.
        L3:
        ctx.RA = test2.ReadU32(ctx.SP + 0x14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, ctx.SP + 0x14, ctx.RA);
        ctx.S0 = test2.ReadU32(ctx.SP + 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, ctx.SP + 0x10, ctx.S0);
        var end = ctx.SP;
        ctx.SP = ctx.SP + 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), ctx.SP, end);
    }

    /// <summary>
    /// Performs only the last part of the state 2 update: it subtracts V0 from V1 without masking,
    /// stores the result at S0+0x74, raises it to at least 0x6000, and then runs the same epilogue.
    /// It builds no frame of its own, so the caller must already have lowered SP by 24 and saved S0
    /// and RA at SP+0x10 and SP+0x14, with S0 holding the object, V1 the current word and V0 the
    /// amount to subtract. It then returns as if from that frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102030_stage2(CpuContext ctx, IMemory mem)
    {
        var test2 = (PSMemory)mem;

        var temp1 = ctx.V1;
        var temp2 = ctx.V0;
        ctx.V1 = temp1 - temp2;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, ctx.V1, temp1, temp2);
        test2.WriteU32(ctx.S0 + 0x74, ctx.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, unchecked(ctx.S0 + 0x74), ctx.V1);
        var compVA1 = ctx.V1;
        // The compare is signed, so a negative difference also counts as below 0x6000 and is
        // clamped. Example: V1 0x6040 and V0 0x80 give 0x5FC0, which is replaced by 0x6000.
        ctx.V1 = (int)ctx.V1 < 0x6000 ? 1u : 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Slti(3, 3, unchecked((short)0x6000), ctx.V1, compVA1);
        if (ctx.V1 == 0)
        {
            ctx.V0 = 0x6000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);
        }
        else
        {
            ctx.V0 = 0x6000;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, ctx.V0);


            test2.WriteU32(ctx.S0 + 0x74, ctx.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(ctx.S0 + 0x74), ctx.V0);
        }
        // Restores the registers the caller's prologue saved and releases its 24-byte frame, so SP
        // must still point at that frame on entry.
        ctx.RA = test2.ReadU32(ctx.SP + 0x14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, ctx.SP + 0x14, ctx.RA);
        ctx.S0 = test2.ReadU32(ctx.SP + 0x10);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, ctx.SP + 0x10, ctx.S0);
        var end = ctx.SP;
        ctx.SP = ctx.SP + 24;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)24), ctx.SP, end);
    }
}
