/*
 * Takes a record pointer in A0 and gets an index from func_80029768 into a table of 180-byte
 * records at 0x800AA848. If the index is not negative, it fills that record with fixed values and
 * with values taken from the caller's record. Its byte +6 is chosen from the result of
 * func_80014754 and a flag byte at 0x800AA82C, and that byte then steers two offsets and the sign
 * of the halfword at +18. func_80023CA0 is then given the record and its index. A result other
 * than -1 names a second record in the same table, which is linked through +124 and gets shifted
 * copies of words +88 and +92; -1 instead clears bytes +1 to +4 of the first record.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Follows the MIPS register convention held in ctx: the argument comes in A0, results come
        /// back in V0, and S0–S2 and RA are preserved for the caller. Every operation is followed
        /// by an optional PgxpCpu call that mirrors it, by register number (29 = SP, 31 = RA, 16–18
        /// = S0–S2), into the precision tracker when Pgxp.CpuTracking is on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010D278(CpuContext ctx, IMemory mem)
        {
            // The typed reads and writes go through the PSMemory cast, while the called functions
            // are handed the original IMemory.
            PSMemory mem2 = (PSMemory)mem;
            uint spBeforeFrame = ctx.SP;
            // Opens a 32-byte stack frame: S0 is saved at +16, S1 at +20, S2 at +24 and RA at +28,
            // and all four are reloaded from these slots in the epilogue.
            ctx.SP = ctx.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, ctx.SP, spBeforeFrame);
            mem2.WriteU32(ctx.SP + 24u, ctx.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ctx.SP + 24u, ctx.S2);
            // S2 keeps the caller's record pointer across the calls below, since A0 is reused as
            // an argument and scratch register; it is read again only when word +92 is copied.
            ctx.S2 = ctx.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, ctx.S2);
            mem2.WriteU32(ctx.SP + 28u, ctx.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 28u, ctx.RA);
            mem2.WriteU32(ctx.SP + 20u, ctx.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ctx.SP + 20u, ctx.S1);
            mem2.WriteU32(ctx.SP + 16u, ctx.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 16u, ctx.S0);
            // Each call is preceded by loading RA with the address the call returns to, as a MIPS
            // jump-and-link would.
            ctx.RA = 0x8010D3E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80029768(ctx, mem);
            // S1 keeps the index from func_80029768 through the rest of the body and is later
            // passed to func_80023CA0 in A1.
            ctx.S1 = ctx.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 2, ctx.S1);
            // The test is signed, so a result of 0xFFFFFFFF (-1) skips all record setup and goes
            // straight to the epilogue.
            if ((int)ctx.S1 < 0)
            {
                // On this path only the shift runs, so on return V0 holds twice the negative
                // index.
                uint indexValue = ctx.S1;
                ctx.V0 = ctx.S1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, ctx.V0, indexValue);
            }
            else
            {
                // Multiplies the index by 180 with shifts and subtracts: 3·i, then 48·i − 3·i =
                // 45·i, then ×4. For index 2 this gives 6, then 90, then 360, so the record starts
                // 360 bytes past the table base.
                uint indexValue = ctx.S1;
                ctx.V0 = ctx.S1 << 1;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, ctx.V0, indexValue);
                uint doubledIndex = ctx.V0;
                uint indexAddend = ctx.S1;
                ctx.V0 = doubledIndex + indexAddend;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, ctx.V0, doubledIndex, indexAddend);
                uint tripledIndex = ctx.V0;
                ctx.V1 = ctx.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, ctx.V1, tripledIndex);
                uint scaledBy16 = ctx.V1;
                uint tripledIndexSub = ctx.V0;
                ctx.V1 = scaledBy16 - tripledIndexSub;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, ctx.V1, scaledBy16, tripledIndexSub);
                uint entryUnits = ctx.V1;
                ctx.V1 = ctx.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, ctx.V1, entryUnits);
                // 0x800B0000 − 22456 gives the table base 0x800AA848, and S0 becomes the address
                // of the record for this index.
                ctx.V0 = 0x800B0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                uint tableHigh = ctx.V0;
                ctx.V0 = ctx.V0 - 22456u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, ctx.V0, tableHigh);
                uint entryOffset = ctx.V1;
                uint tableBase = ctx.V0;
                ctx.S0 = entryOffset + tableBase;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 2, ctx.S0, entryOffset, tableBase);
                // Byte +1 is set to 49 before any of the other fields are written.
                ctx.V0 = 49u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                mem2.WriteU8(ctx.S0 + 1u, (byte)ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 1u, ctx.V0);
                ctx.V0 = 0x800B0000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                // Reads the flag byte at 0x800B0000 − 22484 = 0x800AA82C. Both branches below call
                // func_80014754 and run the same remainder test; they differ only in which outcome
                // stores 1 at +6.
                ctx.V0 = mem2.ReadU8(ctx.V0 - 22484u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (ctx.V0 == 0u)
                {
                    ctx.RA = 0x8010D460u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    CastlevaniaChronicles_main.func_80014754(ctx, mem);
                    // Builds the constant 0x924B2493 and forms q = ((hi32(V0·c) + V0) >> 2) −
                    // sign(V0), then V1 = 8q − q = 7q. For V0 = 14, the high word is −6, so (8 >>
                    // 2) = 2 and 7q = 14, which matches. For V0 = 13, the high word is −6, so (7
                    // >> 2) = 1 and 7q = 7, which does not match.
                    ctx.V1 = 0x924B0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                    uint upperHalf = ctx.V1;
                    ctx.V1 = ctx.V1 | 9363u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 9363, ctx.V1, upperHalf);
                    uint dividend = ctx.V0;
                    uint magic = ctx.V1;
                    long product = (long)(int)dividend * (long)(int)magic;
                    ctx.LO = (uint)product;
                    ctx.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, ctx.HI, ctx.LO, dividend, magic, true);
                    uint signSource = ctx.V0;
                    ctx.V1 = (uint)((int)ctx.V0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 31, ctx.V1, signSource);
                    ctx.A2 = ctx.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, ctx.A2, ctx.HI);
                    uint hiPart = ctx.A2;
                    uint dividendAddend = ctx.V0;
                    ctx.A0 = hiPart + dividendAddend;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 2, ctx.A0, hiPart, dividendAddend);
                    uint sumBeforeShift = ctx.A0;
                    ctx.A0 = (uint)((int)ctx.A0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, ctx.A0, sumBeforeShift);
                    uint quotientRaw = ctx.A0;
                    uint signBit = ctx.V1;
                    ctx.A0 = quotientRaw - signBit;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, ctx.A0, quotientRaw, signBit);
                    uint quotient = ctx.A0;
                    ctx.V1 = ctx.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, ctx.V1, quotient);
                    uint quotientTimes8 = ctx.V1;
                    uint quotientSub = ctx.A0;
                    ctx.V1 = quotientTimes8 - quotientSub;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, ctx.V1, quotientTimes8, quotientSub);
                    // With the flag byte zero, a matching result (a multiple of 7 in the examples
                    // above) clears +6, and any other result sets it to 1.
                    if (ctx.V0 == ctx.V1)
                    {
                        ctx.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        mem2.WriteU8(ctx.S0 + 6u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 6u, 0u);
                    }
                    else
                    {
                        ctx.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        mem2.WriteU8(ctx.S0 + 6u, (byte)ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 6u, ctx.V0);
                    }
                }
                else
                {
                    ctx.RA = 0x8010D470u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                    CastlevaniaChronicles_main.func_80014754(ctx, mem);
                    ctx.V1 = 0x924B0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
                    uint upperHalf = ctx.V1;
                    ctx.V1 = ctx.V1 | 9363u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 9363, ctx.V1, upperHalf);
                    uint dividend = ctx.V0;
                    uint magic = ctx.V1;
                    long product = (long)(int)dividend * (long)(int)magic;
                    ctx.LO = (uint)product;
                    ctx.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 3, ctx.HI, ctx.LO, dividend, magic, true);
                    uint signSource = ctx.V0;
                    ctx.V1 = (uint)((int)ctx.V0 >> 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 31, ctx.V1, signSource);
                    ctx.A2 = ctx.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(6, ctx.A2, ctx.HI);
                    uint hiPart = ctx.A2;
                    uint dividendAddend = ctx.V0;
                    ctx.A0 = hiPart + dividendAddend;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 6, 2, ctx.A0, hiPart, dividendAddend);
                    uint sumBeforeShift = ctx.A0;
                    ctx.A0 = (uint)((int)ctx.A0 >> 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 2, ctx.A0, sumBeforeShift);
                    uint quotientRaw = ctx.A0;
                    uint signBit = ctx.V1;
                    ctx.A0 = quotientRaw - signBit;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, ctx.A0, quotientRaw, signBit);
                    uint quotient = ctx.A0;
                    ctx.V1 = ctx.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 3, ctx.V1, quotient);
                    uint quotientTimes8 = ctx.V1;
                    uint quotientSub = ctx.A0;
                    ctx.V1 = quotientTimes8 - quotientSub;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 4, ctx.V1, quotientTimes8, quotientSub);
                    // With the flag byte nonzero the rule is reversed: +6 becomes 1 only when the
                    // result matches 7q.
                    if (ctx.V0 != ctx.V1)
                    {
                        ctx.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        mem2.WriteU8(ctx.S0 + 6u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 6u, 0u);
                    }
                    else
                    {
                        ctx.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                        mem2.WriteU8(ctx.S0 + 6u, (byte)ctx.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 6u, ctx.V0);
                    }
                }
                // Reads +6 back from memory, because V0 was overwritten by the constant 1 in all
                // four branches above.
                ctx.V0 = mem2.ReadU8(ctx.S0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (ctx.V0 != 0u)
                {
                    ctx.V0 = 0x800B0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    // Loads the signed halfword at 0x800B0000 − 28088 = 0x800A9248. If +6 is set,
                    // 32 is subtracted from it; otherwise 288 is added.
                    ctx.V0 = (uint)(short)mem2.ReadU16(ctx.V0 - 28088u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, 0x800B0000u - 28088u, ctx.V0);
                    uint halfword = ctx.V0;
                    ctx.V0 = ctx.V0 - 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -32, ctx.V0, halfword);
                }
                else
                {
                    ctx.V0 = 0x800B0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    ctx.V0 = (uint)(short)mem2.ReadU16(ctx.V0 - 28088u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, 0x800B0000u - 28088u, ctx.V0);
                    uint halfword = ctx.V0;
                    // For a halfword of 100, this path gives 388, while the path above gives 68.
                    ctx.V0 = ctx.V0 + 288u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 288, ctx.V0, halfword);
                }
                uint shiftSource = ctx.V0;
                // Shifting left by 8 stores the value with eight fraction bits. For 68 this stores
                // 17408 in word +88.
                ctx.V0 = ctx.V0 << 8;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, ctx.V0, shiftSource);
                mem2.WriteU32(ctx.S0 + 88u, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 88u, ctx.V0);
                // Word +92 of the new record is copied unchanged from word +92 of the caller's
                // record, which was reached through the saved S2.
                ctx.V0 = mem2.ReadU32(ctx.S2 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S2 + 92u, ctx.V0);
                mem2.WriteU32(ctx.S0 + 92u, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 92u, ctx.V0);
                ctx.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                mem2.WriteU8(ctx.S0 + 2u, (byte)ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 2u, ctx.V0);
                // V0 and V1 are loaded ahead of the stores that use them: 8 goes to +116 and 1 to
                // +120 and byte +4, and 3 goes to byte +3. Bytes +5, +8 and +9 are zeroed.
                ctx.V0 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                mem2.WriteU16(ctx.S0 + 84u, (ushort)ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S0 + 84u, ctx.V0);
                ctx.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                // A0 takes byte +6 here so the branch at the end of this block can test it; none
                // of the stores in between touch +6.
                ctx.A0 = mem2.ReadU8(ctx.S0 + 6u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                ctx.V1 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, ctx.V1);
                mem2.WriteU32(ctx.S0 + 116u, ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.S0 + 116u, ctx.V0);
                ctx.V0 = 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                mem2.WriteU8(ctx.S0 + 5u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 5u, 0u);
                mem2.WriteU32(ctx.S0 + 120u, ctx.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 120u, ctx.V1);
                mem2.WriteU8(ctx.S0 + 8u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 8u, 0u);
                mem2.WriteU8(ctx.S0 + 9u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 9u, 0u);
                mem2.WriteU8(ctx.S0 + 4u, (byte)ctx.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 4u, ctx.V1);
                mem2.WriteU8(ctx.S0 + 3u, (byte)ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 3u, ctx.V0);
                // Both branches write 1 to byte +16. They differ only in the halfword stored at
                // +18: 4 when +6 is set, −4 otherwise.
                if (ctx.A0 != 0u)
                {
                    mem2.WriteU8(ctx.S0 + 16u, (byte)ctx.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 16u, ctx.V1);
                    ctx.V0 = 4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                }
                else
                {
                    mem2.WriteU8(ctx.S0 + 16u, (byte)ctx.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 16u, ctx.V1);
                    // As a 32-bit value this is −4, so the 16-bit store writes 0xFFFC.
                    ctx.V0 = 4294967292u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                }
                mem2.WriteU16(ctx.S0 + 18u, (ushort)ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S0 + 18u, ctx.V0);
                // This is −16, stored as 0xFFF0 in halfword +20; 18 and 32 follow at +22 and +24.
                ctx.V0 = 4294967280u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                mem2.WriteU16(ctx.S0 + 20u, (ushort)ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S0 + 20u, ctx.V0);
                ctx.V0 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                mem2.WriteU16(ctx.S0 + 22u, (ushort)ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S0 + 22u, ctx.V0);
                ctx.V0 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                mem2.WriteU16(ctx.S0 + 24u, (ushort)ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S0 + 24u, ctx.V0);
                // func_80023CA0 is given the record address in A0 and its table index in A1, and
                // returns another index in V0, or −1 on failure.
                ctx.A0 = ctx.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, ctx.A0);
                ctx.A1 = ctx.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, ctx.A1);
                ctx.RA = 0x8010D570u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                CastlevaniaChronicles_main.func_80023CA0(ctx, mem);
                ctx.V1 = ctx.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, ctx.V1);
                ctx.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                // Any result other than −1 is treated as a valid index into the same 180-byte
                // table.
                if (ctx.V1 != ctx.V0)
                {
                    // Uses the same ×180 scaling as the first record. For slot 5 this gives 15,
                    // then 225, then 900, so V1 ends up as 0x800AA848 + 900.
                    uint slotIndex = ctx.V1;
                    ctx.V0 = ctx.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, ctx.V0, slotIndex);
                    uint slotDoubled = ctx.V0;
                    uint slotAddend = ctx.V1;
                    ctx.V0 = slotDoubled + slotAddend;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, ctx.V0, slotDoubled, slotAddend);
                    // The first record keeps the second record's index in word +124. The store
                    // sits between the multiply steps and does not depend on them.
                    mem2.WriteU32(ctx.S0 + 124u, ctx.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, ctx.S0 + 124u, ctx.V1);
                    uint slotTripled = ctx.V0;
                    ctx.V1 = ctx.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, ctx.V1, slotTripled);
                    uint slotBy16 = ctx.V1;
                    uint slotTripledSub = ctx.V0;
                    ctx.V1 = slotBy16 - slotTripledSub;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, ctx.V1, slotBy16, slotTripledSub);
                    uint slotUnits = ctx.V1;
                    ctx.V1 = ctx.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, ctx.V1, slotUnits);
                    ctx.V0 = 0x800B0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                    uint slotTableHigh = ctx.V0;
                    ctx.V0 = ctx.V0 - 22456u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, ctx.V0, slotTableHigh);
                    // The second record inherits byte +6 from the first, so both records share the
                    // same choice.
                    ctx.A0 = mem2.ReadU8(ctx.S0 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    uint slotOffset = ctx.V1;
                    uint slotTableBase = ctx.V0;
                    ctx.V1 = slotOffset + slotTableBase;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, ctx.V1, slotOffset, slotTableBase);
                    mem2.WriteU8(ctx.V1 + 6u, (byte)ctx.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1 + 6u, ctx.A0);
                    ctx.V0 = mem2.ReadU8(ctx.S0 + 6u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // When +6 is clear, the second record's word +88 is 256 below the first's;
                    // when it is set, it is 4352 above. With 17408 from the example above, these
                    // give 17152 or 21760.
                    if (ctx.V0 == 0u)
                    {
                        ctx.V0 = mem2.ReadU32(ctx.S0 + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 88u, ctx.V0);
                        uint word88 = ctx.V0;
                        ctx.V0 = ctx.V0 - 256u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -256, ctx.V0, word88);
                    }
                    else
                    {
                        ctx.V0 = mem2.ReadU32(ctx.S0 + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 88u, ctx.V0);
                        uint word88 = ctx.V0;
                        ctx.V0 = ctx.V0 + 4352u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4352, ctx.V0, word88);
                    }
                    mem2.WriteU32(ctx.V1 + 88u, ctx.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.V1 + 88u, ctx.V0);
                    ctx.V0 = mem2.ReadU32(ctx.S0 + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, ctx.S0 + 92u, ctx.V0);
                    uint word92 = ctx.V0;
                    // Word +92 of the second record is always 6144 more than the first record's
                    // word +92.
                    ctx.V0 = ctx.V0 + 6144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6144, ctx.V0, word92);
                    mem2.WriteU32(ctx.V1 + 92u, ctx.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ctx.V1 + 92u, ctx.V0);
                }
                else
                {
                    // When no second record is obtained, bytes +1, +2, +3 and +4 of the first
                    // record are cleared. The other fields written above keep their values.
                    uint slotIndex = ctx.V1;
                    ctx.V0 = ctx.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, ctx.V0, slotIndex);
                    mem2.WriteU8(ctx.S0 + 1u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 1u, 0u);
                    mem2.WriteU8(ctx.S0 + 2u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 2u, 0u);
                    mem2.WriteU8(ctx.S0 + 4u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 4u, 0u);
                    mem2.WriteU8(ctx.S0 + 3u, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 3u, 0u);
                }
            }
            // The epilogue reloads RA, S2, S1 and S0 from the frame slots and releases the 32
            // bytes, on both the negative-index path and the setup path.
            ctx.RA = mem2.ReadU32(ctx.SP + 28u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 28u, ctx.RA);
            ctx.S2 = mem2.ReadU32(ctx.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, ctx.SP + 24u, ctx.S2);
            ctx.S1 = mem2.ReadU32(ctx.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ctx.SP + 20u, ctx.S1);
            ctx.S0 = mem2.ReadU32(ctx.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ctx.SP + 16u, ctx.S0);
            uint spBeforeRestore = ctx.SP;
            ctx.SP = ctx.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, ctx.SP, spBeforeRestore);
        }
    }
}
