/*
 * Steps one record in emulated RAM and, if it stays inside a window around two reference
 * halfwords, fills a second record from it. The record at A0 (held in S0) has words at +4 and +8
 * that are divided by 256 and compared with signed halfwords at 0x80059248 and 0x8005924A. If
 * either difference is outside 0 to 256, the word at +0x14 is cleared and V0 returns 0. Otherwise
 * the words at +0xC and +0x10 advance +4 and +8, func_80014754 and func_80028638 are called, and
 * the record at A1 (held in S1) gets a flag word, sizes, offsets and, for some layouts, table
 * bytes; V0 returns 1.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
public static partial class CastlevaniaChronicles_stage7
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107C40(CpuContext ctx, IMemory memory)
    {
        // Registers follow MIPS conventions. A0 and A1 bring in the two record addresses, S0 and
        // S1 keep them across both calls, and V0 carries the result back to the caller.
        var ram = (PSMemory)memory;
        // Reserves a 0x28-byte frame. SP+0x10 and SP+0x14 are scratch slots passed to
        // func_80028638, and SP+0x18, +0x1C and +0x20 hold the saved S0, S1 and RA. Each PgxpCpu
        // call repeats its step using MIPS register numbers (29 is SP, 16 and 17 are S0 and S1, 31
        // is RA) and runs only while Pgxp.CpuTracking is set.
        var oldSp = ctx.SP; ctx.SP = ctx.SP - 0x28; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0xFFD8)), ctx.SP, oldSp); }
        // S0, S1 and RA are stored before they are reused, because the caller expects S0 and S1
        // back unchanged and both calls below overwrite RA.
        ram.WriteU32((ctx.SP + 0x00000018), ctx.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(16, ctx.SP + 0x00000018, ctx.S0); }
        ctx.S0 = ctx.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, ctx.S0); }
        ram.WriteU32((ctx.SP + 0x0000001C), ctx.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(17, ctx.SP + 0x0000001C, ctx.S1); }
        ctx.S1 = ctx.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(17, 5, ctx.S1); }
        ram.WriteU32((ctx.SP + 0x00000020), ctx.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(31, ctx.SP + 0x00000020, ctx.RA); }
        ctx.A1 = ram.ReadU32((ctx.S0 + 0x00000004)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, ctx.S0 + 0x00000004, ctx.A1); }
        // A2 collects whether either axis is out of range. It starts at 0 and is only ever set to
        // 1 afterwards, never cleared.
        ctx.A2 = 0x00000000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, ctx.A2); }
        // Adding 255 to a negative value before the arithmetic shift by 8 makes the shift round
        // toward zero, like a signed divide by 256. For example, -384 becomes -129 and -129 >> 8
        // is -1, whereas -384 >> 8 alone would give -2.
        if ((int)ctx.A1 >= 0x00000000)
        {
            ctx.A0 = ctx.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, ctx.A0); }
        }
        else
        {
            ctx.A0 = ctx.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, ctx.A0); }
            var previous = ctx.A1;
            ctx.A0 = ctx.A1 + 0x000000FF; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 5, unchecked((short)(0x00FF)), ctx.A0, previous); }
        }
        ctx.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
        // Reads the signed halfword at 0x80060000 - 0x6DB8 = 0x80059248. The cast through short
        // sign-extends it, so the subtraction below compares signed values.
        ctx.V1 = (uint)(short)ram.ReadU16((ctx.V0 - 0x00006DB8)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(3, ctx.V0 - 0x00006DB8, ctx.V1); }
        {
            var previous = ctx.A0;
            ctx.V0 = (uint)((int)ctx.A0 >> 8); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 8, ctx.V0, previous); }
        }
        {
            var lhs = ctx.V0;
            var rhs = ctx.V1;
            // Difference between the scaled word and the reference halfword. A word of 0x5A00 (90
            // after the divide) with a halfword of 40 gives 50, which passes.
            ctx.A0 = lhs - rhs; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 3, ctx.A0, lhs, rhs); }
        }
        // Both branches compute the same less-than-257 test, but the negative branch also sets A2.
        // The zero test below sets A2 when the difference exceeds 256, so only 0 through 256
        // inclusive leaves A2 at 0; 257 or -1 both fail.
        if ((int)ctx.A0 >= 0x00000000)
        {
            var previous = ctx.A0;
            ctx.V0 = ((int)ctx.A0 < 0x00000101) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)(0x0101)), ctx.V0, previous); }
        }
        else
        {
            var previous = ctx.A0;
            ctx.V0 = ((int)ctx.A0 < 0x00000101) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)(0x0101)), ctx.V0, previous); }
            ctx.A2 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(6, ctx.A2); }
        }
        if (ctx.V0 == 0x00000000)
        {
            ctx.A2 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(6, ctx.A2); }
        }
        // Same window test for the word at +8 against the next halfword, at 0x8005924A. One
        // out-of-range axis is enough to take the reject path.
        ctx.A1 = ram.ReadU32((ctx.S0 + 0x00000008)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, ctx.S0 + 0x00000008, ctx.A1); }
        if ((int)ctx.A1 >= 0x00000000)
        {
            ctx.A0 = ctx.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, ctx.A0); }
        }
        else
        {
            ctx.A0 = ctx.A1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(4, 5, ctx.A0); }
            var previous = ctx.A1;
            ctx.A0 = ctx.A1 + 0x000000FF; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 5, unchecked((short)(0x00FF)), ctx.A0, previous); }
        }
        ctx.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
        ctx.V1 = (uint)(short)ram.ReadU16((ctx.V0 - 0x00006DB6)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(3, ctx.V0 - 0x00006DB6, ctx.V1); }
        {
            var previous = ctx.A0;
            ctx.V0 = (uint)((int)ctx.A0 >> 8); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(2, 4, 8, ctx.V0, previous); }
        }
        {
            var lhs = ctx.V0;
            var rhs = ctx.V1;
            ctx.A0 = lhs - rhs; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sub(4, 2, 3, ctx.A0, lhs, rhs); }
        }
        if ((int)ctx.A0 >= 0x00000000)
        {
            var previous = ctx.A0;
            ctx.V0 = ((int)ctx.A0 < 0x00000101) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)(0x0101)), ctx.V0, previous); }
        }
        else
        {
            var previous = ctx.A0;
            ctx.V0 = ((int)ctx.A0 < 0x00000101) ? 1u : 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, unchecked((short)(0x0101)), ctx.V0, previous); }
            ctx.A2 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(6, ctx.A2); }
        }
        if (ctx.V0 == 0x00000000)
        {
            ctx.A2 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(6, ctx.A2); }
        }
        // Out of range on either axis: the word at +0x14 is zeroed, V0 stays 0 as the result, and
        // neither the +4/+8 words nor the S1 record is touched.
        if (ctx.A2 != 0x00000000)
        {
            ctx.V0 = 0x00000000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, ctx.V0); }
            ram.WriteU32((ctx.S0 + 0x00000014), ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(0, ctx.S0 + 0x00000014, ctx.V0); }
        }
        else
        {
            // In range: each of the words at +4 and +8 gains the word at +0xC or +0x10 shifted
            // arithmetically right by 8. A step of 0x1000 adds 16, and a negative step subtracts.
            ctx.V0 = 0x00000000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Move(2, 0, ctx.V0); }
            ctx.V0 = ram.ReadU32((ctx.S0 + 0x0000000C)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.S0 + 0x0000000C, ctx.V0); }
            {
                var previous = ctx.V0;
                ctx.A0 = (uint)((int)ctx.V0 >> 8); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(4, 2, 8, ctx.A0, previous); }
            }
            ctx.V0 = ram.ReadU32((ctx.S0 + 0x00000004)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.S0 + 0x00000004, ctx.V0); }
            ctx.V1 = ram.ReadU32((ctx.S0 + 0x00000010)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(3, ctx.S0 + 0x00000010, ctx.V1); }
            {
                var lhs = ctx.V0;
                var rhs = ctx.A0;
                ctx.V0 = lhs + rhs; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, ctx.V0, lhs, rhs); }
            }
            {
                var previous = ctx.V1;
                // A0 is shifted from the +0x10 word before 0x2000 is added to it, so the +8 word
                // advances by the old value and the increase only takes effect on the next call.
                // For example, 0x1000 adds 16 now and leaves 0x3000 stored.
                ctx.A0 = (uint)((int)ctx.V1 >> 8); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 8, ctx.A0, previous); }
            }
            ram.WriteU32((ctx.S0 + 0x00000004), ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.S0 + 0x00000004, ctx.V0); }
            ctx.V0 = ram.ReadU32((ctx.S0 + 0x00000008)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(2, ctx.S0 + 0x00000008, ctx.V0); }
            {
                var previous = ctx.V1;
                ctx.V1 = ctx.V1 + 0x00002000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(0x2000)), ctx.V1, previous); }
            }
            ram.WriteU32((ctx.S0 + 0x00000010), ctx.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(3, ctx.S0 + 0x00000010, ctx.V1); }
            {
                var lhs = ctx.V0;
                var rhs = ctx.A0;
                ctx.V0 = lhs + rhs; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, ctx.V0, lhs, rhs); }
            }
            ram.WriteU32((ctx.S0 + 0x00000008), ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.S0 + 0x00000008, ctx.V0); }
            // RA is set to the address after the call site, as a MIPS jal would. The callee
            // returns its value in V0.
            ctx.RA = 0x80107D18; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            Recompiled.CastlevaniaChronicles_main.func_80014754(ctx, memory);
            {
                var previous = ctx.V0;
                // Bits 0x42 of the returned value choose the branch. If neither bit is set, bit 0
                // of the byte at +3 is flipped; if either is set, that byte keeps its value. A2 =
                // SP+0x10 is set on both sides because it is the third argument to the next call.
                ctx.A0 = ctx.V0 & 0x0042; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Andi(4, 2, unchecked((ushort)(0x0042)), ctx.A0, previous); }
            }
            if (ctx.A0 != 0x00000000)
            {
                var previous = ctx.SP;
                ctx.A2 = ctx.SP + 0x00000010; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)(0x0010)), ctx.A2, previous); }
            }
            else
            {
                var previous = ctx.SP;
                ctx.A2 = ctx.SP + 0x00000010; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)(0x0010)), ctx.A2, previous); }
                // The byte load and store make the tracker invalidate the value instead of
                // mirroring it. XOR with 1 toggles only bit 0, so 0 becomes 1 and 1 becomes 0.
                ctx.V0 = ram.ReadU8((ctx.S0 + 0x00000003)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                var previousFlags = ctx.V0;
                ctx.V0 = ctx.V0 ^ 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)(0x0001)), ctx.V0, previousFlags); }
                ram.WriteU8((ctx.S0 + 0x00000003), (byte)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S0 + 0x00000003, ctx.V0); }
            }
            // func_80028638 receives the just-updated +4 and +8 words in A0 and A1 and the frame
            // slots SP+0x10 and SP+0x14 in A2 and A3. Whatever the call leaves in those slots is
            // read back below for S1+4 and S1+6.
            ctx.A0 = ram.ReadU32((ctx.S0 + 0x00000004)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(4, ctx.S0 + 0x00000004, ctx.A0); }
            ctx.A1 = ram.ReadU32((ctx.S0 + 0x00000008)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(5, ctx.S0 + 0x00000008, ctx.A1); }
            {
                var previous = ctx.SP;
                ctx.A3 = ctx.SP + 0x00000014; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)(0x0014)), ctx.A3, previous); }
            }
            ctx.RA = 0x80107D44; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(31, ctx.RA); }
            Recompiled.CastlevaniaChronicles_main.func_80028638(ctx, memory);
            // Re-reads the byte at +3 after the call and builds the first word of the S1 record
            // from it. A byte of 1 gives (1 << 23) | 0x40 = 0x00800040, and a byte of 0 gives
            // 0x40.
            ctx.A0 = ram.ReadU8((ctx.S0 + 0x00000003)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            {
                var previous = ctx.A0;
                ctx.V0 = ctx.A0 << 23; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 23, ctx.V0, previous); }
            }
            {
                var previous = ctx.V0;
                ctx.V0 = ctx.V0 | 0x00000040; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, unchecked((ushort)(0x0040)), ctx.V0, previous); }
            }
            ram.WriteU32(ctx.S1, ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sw(2, ctx.S1, ctx.V0); }
            // The byte at +0 selects the layout. Values 1 and 3 write halfwords at S1+0x10 and
            // S1+0x12 (0x30 with 0x1E5 or 0x1EB) plus table bytes at S1+0xE and S1+0xF, while any
            // other value writes none of these. The two flags record which paths still need V0 and
            // V1 set after the branches merge.
            ctx.V1 = ram.ReadU8(ctx.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            ctx.V0 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
            bool resetV0 = false;
            bool resetV1 = false;
            if (ctx.V1 == ctx.V0)
            {
                ctx.V0 = 0x00000003; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                ctx.V0 = 0x00000030; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                ram.WriteU16((ctx.S1 + 0x00000010), (ushort)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, ctx.S1 + 0x00000010, ctx.V0); }
                ctx.V0 = 0x000001E5; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                ram.WriteU16((ctx.S1 + 0x00000012), (ushort)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, ctx.S1 + 0x00000012, ctx.V0); }
                // For layout 1, the byte at +1 picks entries from the table at 0x801178F4. A
                // selector of 0 reads offsets 0 and 2, 1 reads 4 and 6, 2 reads 8 and 10, and 3
                // reads 12 and 14. Any other selector leaves S1+0xE and S1+0xF unwritten.
                ctx.A0 = ram.ReadU8((ctx.S0 + 0x00000001)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                if (ctx.A0 == 0x00000000)
                {
                    ctx.V0 = 0x80110000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                    // The table byte at the lower offset goes to S1+0xE and the one two bytes
                    // further on goes to S1+0xF.
                    ctx.V1 = ram.ReadU8((ctx.V0 + 0x000078F4)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    var previous = ctx.V0;
                    ctx.V0 = ctx.V0 + 0x000078F4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x78F4)), ctx.V0, previous); }
                    ram.WriteU8((ctx.S1 + 0x0000000E), (byte)ctx.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000E, ctx.V1); }
                    ctx.V0 = ram.ReadU8((ctx.V0 + 0x00000002)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    ram.WriteU8((ctx.S1 + 0x0000000F), (byte)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000F, ctx.V0); }
                    resetV0 = true;
                }
                else
                {
                    ctx.V0 = 0x80110000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                    // V1 still holds 1 from the layout byte, so this compares the selector with 1.
                    if (ctx.A0 == ctx.V1)
                    {
                        var previous = ctx.V0;
                        ctx.V0 = ctx.V0 + 0x000078F4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x78F4)), ctx.V0, previous); }
                        ctx.V1 = ram.ReadU8((ctx.V0 + 0x00000004)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        ram.WriteU8((ctx.S1 + 0x0000000E), (byte)ctx.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000E, ctx.V1); }
                        ctx.V0 = ram.ReadU8((ctx.V0 + 0x00000006)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        ram.WriteU8((ctx.S1 + 0x0000000F), (byte)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000F, ctx.V0); }
                        resetV0 = true;
                    }
                    else
                    {
                        {
                            var previous = ctx.V0;
                            ctx.V0 = ctx.V0 + 0x000078F4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x78F4)), ctx.V0, previous); }
                        }
                        ctx.V0 = 0x00000002; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                        if (ctx.A0 == ctx.V0)
                        {
                            ctx.V0 = 0x00000003; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                            ctx.V0 = 0x80110000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                            var previous = ctx.V0;
                            ctx.V0 = ctx.V0 + 0x000078F4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x78F4)), ctx.V0, previous); }
                            ctx.V1 = ram.ReadU8((ctx.V0 + 0x00000008)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            ram.WriteU8((ctx.S1 + 0x0000000E), (byte)ctx.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000E, ctx.V1); }
                            ctx.V0 = ram.ReadU8((ctx.V0 + 0x0000000A)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                            ram.WriteU8((ctx.S1 + 0x0000000F), (byte)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000F, ctx.V0); }
                            resetV0 = true;
                        }
                        else
                        {
                            ctx.V0 = 0x00000003; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                            // Selector above 3: only resetV1 is set, so V1 becomes 0xF after the
                            // branches merge, but no table bytes are stored.
                            if (ctx.A0 != ctx.V0)
                            {
                                ctx.V0 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                                resetV1 = true;
                            }
                            else
                            {
                                ctx.V0 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                                ctx.V0 = 0x80110000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                                var previous = ctx.V0;
                                ctx.V0 = ctx.V0 + 0x000078F4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x78F4)), ctx.V0, previous); }
                                ctx.V1 = ram.ReadU8((ctx.V0 + 0x0000000C)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                ram.WriteU8((ctx.S1 + 0x0000000E), (byte)ctx.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000E, ctx.V1); }
                                ctx.V0 = ram.ReadU8((ctx.V0 + 0x0000000E)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                ram.WriteU8((ctx.S1 + 0x0000000F), (byte)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000F, ctx.V0); }
                                resetV0 = true;
                            }
                        }
                    }
                }
            }
            else
            {
                ctx.V0 = 0x00000003; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                // Layout 3 uses the table at 0x801178EC and only distinguishes selector 0 (offsets
                // 0 and 2) from any nonzero selector (offsets 4 and 6).
                if (ctx.V1 == ctx.V0)
                {
                    ctx.V0 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                    ctx.V0 = 0x00000030; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                    ram.WriteU16((ctx.S1 + 0x00000010), (ushort)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, ctx.S1 + 0x00000010, ctx.V0); }
                    ctx.V0 = 0x000001EB; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                    ram.WriteU16((ctx.S1 + 0x00000012), (ushort)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(2, ctx.S1 + 0x00000012, ctx.V0); }
                    ctx.V0 = ram.ReadU8((ctx.S0 + 0x00000001)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    if (ctx.V0 == 0x00000000)
                    {
                        ctx.V0 = 0x80110000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                        ctx.V1 = ram.ReadU8((ctx.V0 + 0x000078EC)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        var previous = ctx.V0;
                        ctx.V0 = ctx.V0 + 0x000078EC; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x78EC)), ctx.V0, previous); }
                        ram.WriteU8((ctx.S1 + 0x0000000E), (byte)ctx.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000E, ctx.V1); }
                        ctx.V0 = ram.ReadU8((ctx.V0 + 0x00000002)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        ram.WriteU8((ctx.S1 + 0x0000000F), (byte)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000F, ctx.V0); }
                    }
                    else
                    {
                        ctx.V0 = 0x80110000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lui(2, ctx.V0); }
                        var previous = ctx.V0;
                        ctx.V0 = ctx.V0 + 0x000078EC; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)(0x78EC)), ctx.V0, previous); }
                        ctx.V1 = ram.ReadU8((ctx.V0 + 0x00000004)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        ram.WriteU8((ctx.S1 + 0x0000000E), (byte)ctx.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000E, ctx.V1); }
                        ctx.V0 = ram.ReadU8((ctx.V0 + 0x00000006)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        ram.WriteU8((ctx.S1 + 0x0000000F), (byte)ctx.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(ctx.S1 + 0x0000000F, ctx.V0); }
                    }
                    resetV0 = true;
                }
                else
                {
                    // Any other layout byte skips the S1+0xE to S1+0x13 fields and sets the final
                    // V0 and V1 directly.
                    ctx.V0 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
                    ctx.V1 = 0x0000000F; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(3, ctx.V1); }
                }
            }
            // Every in-range path ends with V0 = 1 as the result and V1 = 0xF. That V1 value is
            // stored into both halfwords at S1+8 and S1+0xA.
            if (resetV0)
            {
                ctx.V0 = 0x00000001; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(2, ctx.V0); }
            }
            if (resetV0 || resetV1)
            {
                ctx.V1 = 0x0000000F; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Const(3, ctx.V1); }
            }
            ram.WriteU16((ctx.S1 + 0x00000008), (ushort)ctx.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(3, ctx.S1 + 0x00000008, ctx.V1); }
            ram.WriteU16((ctx.S1 + 0x0000000A), (ushort)ctx.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(3, ctx.S1 + 0x0000000A, ctx.V1); }
            // The two slot halfwords are read unsigned, but only their low 16 bits are stored, so
            // subtracting 8 and 7 gives the same stored bits as a signed read. For example, 100
            // and 50 become 92 and 43, and 3 becomes 0xFFFB.
            ctx.V1 = ram.ReadU16((ctx.SP + 0x00000010)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(3, ctx.SP + 0x00000010, ctx.V1); }
            ctx.A0 = ram.ReadU16((ctx.SP + 0x00000014)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lh(4, ctx.SP + 0x00000014, ctx.A0); }
            {
                var previousV1 = ctx.V1;
                ctx.V1 = ctx.V1 - 0x00000008; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(0xFFF8)), ctx.V1, previousV1); }
                var previousA0 = ctx.A0;
                ctx.A0 = ctx.A0 - 0x00000007; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(0xFFF9)), ctx.A0, previousA0); }
            }
            ram.WriteU16((ctx.S1 + 0x00000004), (ushort)ctx.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(3, ctx.S1 + 0x00000004, ctx.V1); }
            ram.WriteU16((ctx.S1 + 0x00000006), (ushort)ctx.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Sh(4, ctx.S1 + 0x00000006, ctx.A0); }
        }
        // Restores RA, S1 and S0 from the frame and releases the 0x28 bytes, so SP is back at its
        // entry value. V0 holds 0 or 1 depending on the path taken.
        ctx.RA = ram.ReadU32((ctx.SP + 0x00000020)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(31, ctx.SP + 0x00000020, ctx.RA); }
        ctx.S1 = ram.ReadU32((ctx.SP + 0x0000001C)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(17, ctx.SP + 0x0000001C, ctx.S1); }
        ctx.S0 = ram.ReadU32((ctx.SP + 0x00000018)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Lw(16, ctx.SP + 0x00000018, ctx.S0); }
        {
            var previous = ctx.SP;
            ctx.SP = ctx.SP + 0x00000028; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, ctx.SP, previous); }
        }
    }
}
}
