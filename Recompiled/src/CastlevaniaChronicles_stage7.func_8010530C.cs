/*
 * Draws a group of sprites by filling one sprite parameter block on the stack at SP+16 and passing
 * it to GsSortFastSprite or GsSortFlipSprite. A0 points at that block, A1 is taken from S6 and A2
 * is 13 for every call the method sets up itself. Positions come from 16-byte records: x and y are
 * record fields plus base values at SP+1848 and SP+1852, minus fixed offsets. After two draws, the
 * method either hands off to func_801052B0 or loops over a run of records from a table at SP+1232,
 * drawing four sprites per record. It then picks func_80105720 or func_80105624 from bit 8192 of
 * the word at S7+116. When Pgxp.CpuTracking is on, each Pgxp call repeats the register or memory
 * operation next to it, using the usual MIPS register numbers (2 for V0, 29 for SP, 16 for S0).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// All state moves through the CpuContext registers and the emulated memory, and every call
    /// shares that same state. Nothing is returned: results are left in registers, in the stack
    /// block at SP+16 and in whatever the callees write. Control ends in exactly one of
    /// func_801052B0, func_80105720 or func_80105624, so the registers this method leaves set (S0,
    /// S2, A0, A2) act as inputs to that call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010530C_stage7(CpuContext c, IMemory m)
    {
        // The cast gives access to the typed read and write helpers, and it throws
        // InvalidCastException if m is any other IMemory implementation.
        PSMemory mem = (PSMemory)m;
        mem.WriteU16((c.SP + 26U), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
        // RA is loaded with a fixed value before each call, as a MIPS jump-and-link would do, in
        // case the callee reads it.
        c.RA = 2148553492U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This first draw uses the A0 to A2 values already in the registers, because this method
        // does not set them before this call.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Bytes 0 and 2 of the record at S0 go into the block bytes at SP+30 and SP+31. Each later
        // draw copies them the same way.
        c.V0 = mem.ReadU8(c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint dzo = c.S1;
        c.S1 = c.S1 + 12U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(12U), c.S1, dzo);
        mem.WriteU8((c.SP + 30U), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
        c.V0 = mem.ReadU8(c.S0 + 2U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint dzp = c.S2;
        c.S2 = c.S2 + 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)(1U), c.S2, dzp);
        mem.WriteU8((c.SP + 31U), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
        // Sets x for the second draw as [S0+8] - 75 + [SP+1848], with wrapping uint arithmetic.
        // For example, a field of 100 and a base of 20 give 45.
        c.V0 = mem.ReadU16(c.S0 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8U, c.V0);
        c.V1 = mem.ReadU16((c.SP + 1848U));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848U, c.V1);
        uint dzq = c.V0;
        c.V0 = c.V0 - 75U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-75), c.V0, dzq);
        uint dzr = c.V1;
        uint dzs = c.V0;
        c.V1 = dzr + dzs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, dzr, dzs);
        // Only the low 16 bits are kept, so a negative result is stored in two's complement. For
        // example, -3 is stored as 65533.
        mem.WriteU16((c.SP + 20U), (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
        // Sets y as [S0+10] + [SP+1852] - 124. It uses the same pattern as x, with the second base
        // value and a different offset.
        c.V0 = mem.ReadU16(c.S0 + 10U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10U, c.V0);
        c.V1 = mem.ReadU16((c.SP + 1852U));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852U, c.V1);
        uint dzt = c.SP;
        // A0 points at the block being filled, which spans SP+16 to SP+43. The sprite routines
        // receive the block through this pointer.
        c.A0 = c.SP + 16U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16U), c.A0, dzt);
        uint dzu = c.V0;
        uint dzv = c.V1;
        c.V0 = dzu + dzv;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, dzu, dzv);
        uint dzw = c.V0;
        c.V0 = c.V0 - 124U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-124), c.V0, dzw);
        mem.WriteU16((c.SP + 22U), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);
        c.V0 = mem.ReadU16(c.S0 + 4U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4U, c.V0);
        // A1 copies S6 and A2 is 13. Every later draw repeats this same pair.
        c.A1 = c.S6;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
        mem.WriteU16((c.SP + 24U), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
        c.V0 = mem.ReadU16(c.S0 + 6U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6U, c.V0);
        c.A2 = 13U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU16((c.SP + 26U), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
        c.RA = 2148553588U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        c.V0 = (uint)(((int)(c.S2) < 9) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)(9), c.V0, c.S2);
        if (c.V0 != 0)
        {
            uint dzx = c.SP;
            // S0 is set to SP+632 on both paths, so func_801052B0 receives it as input.
            c.S0 = c.SP + 632U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)(632U), c.S0, dzx);
            // No further work happens in this method after this call on this path.
            func_801052B0(c, m);
        }
        else
        {
            uint dzy = c.SP;
            c.S0 = c.SP + 632U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)(632U), c.S0, dzy);
            c.V0 = 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32((c.SP + 16U), (uint)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
            c.V0 = 27U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((c.SP + 28U), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28U, c.V0);
            c.V0 = 48U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((c.SP + 32U), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32U, c.V0);
            c.V0 = 496U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16((c.SP + 42U), (ushort)(0U));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42U, 0U);
            mem.WriteU16((c.SP + 40U), (ushort)(0U));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40U, 0U);
            mem.WriteU16((c.SP + 34U), (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
            // The halfword at S7+84 is read unsigned, so V1 lies in the range 0 to 65535. The
            // steps that follow turn it into a table index.
            c.V1 = mem.ReadU16(c.S7 + 84U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 84U, c.V1);
            // The LUI and ORI pair builds 2863267840 | 43691 = 2863311531, because the low 16 bits
            // of the first value are zero.
            c.V0 = 2863267840U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2863267840U);
            uint eaa = c.V0;
            c.V0 = c.V0 | 43691U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(43691U), c.V0, eaa);
            // For a 16-bit value v, keeping the high word of v × 2863311531 and shifting right by
            // 1 gives floor(v / 3). For example, v = 10 gives 3, and v = 65535 gives 21845.
            ulong eab = (ulong)c.V1 * (ulong)c.V0;
            c.LO = (uint)eab;
            c.HI = (uint)(eab >> 32);
            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, false);
            c.T2 = c.HI;
            if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
            uint eac = c.T2;
            c.V0 = c.T2 >> 1;
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 10, 1, c.V0, eac);
            uint cpu = c.V0;
            // Masking with 7 keeps the index in the range 0 to 7. For example, 21845 & 7 = 5.
            c.S1 = c.V0 & 7U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, (ushort)(7U), c.S1, cpu);
            uint ead = c.SP;
            uint eae = c.S1;
            c.V0 = ead + eae;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, ead, eae);
            // S2 is the byte at SP+1792+S1, read from an 8-entry byte table. It is the index of
            // the first record to draw.
            c.S2 = mem.ReadU8(c.V0 + 1792U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
            uint eaf = c.SP;
            // The table at SP+1232 holds 16-byte records, so the record address is the base plus
            // S2 × 16. For example, S2 = 3 gives an offset of 48 and a record at SP+1280.
            c.A0 = c.SP + 1232U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(1232U), c.A0, eaf);
            uint eag = c.S2;
            c.A1 = c.S2 << 4;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 4, c.A1, eag);
            uint eah = c.A0;
            uint eai = c.A1;
            c.V1 = eah + eai;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 5, c.V1, eah, eai);
            // The signed halfword at record+14 is a count. V0 becomes start + count, the index
            // where the run ends.
            c.V0 = (uint)(short)mem.ReadU16(c.V1 + 14U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 14U, c.V0);
            uint eaj = c.S2;
            uint eak = c.V0;
            c.V0 = eaj + eak;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, eaj, eak);
            uint eal = c.S2;
            uint eam = c.V0;
            // S2 < start + count holds only when the count is positive, barring signed overflow. A
            // zero or negative count skips the loop and only sets S0 to the record address.
            c.V0 = (uint)(((int)(eal) < (int)(eam)) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, eal, eam);
            if (c.V0 == 0)
            {
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
            }
            else
            {
                // Loop state is set up here. S4 holds the constant word 64, S5 the table base, S3
                // the byte offset of the current record and S0 its address. S0 and S3 both advance
                // by 16 per pass, so A0 + S3 always equals S0.
                c.S0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                c.S4 = 64U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                c.S5 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
                c.S3 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
                while (true)
                {
                    // Interrupts are polled at the start of every pass, so a long run of records
                    // does not block them.
                    Interrupts.Poll(c, mem);
                    uint ean = c.A0;
                    uint eao = c.S3;
                    c.V0 = ean + eao;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 19, c.V0, ean, eao);
                    c.V1 = (uint)(short)mem.ReadU16(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                    if (c.V1 == 0)
                    {
                        c.V0 = 255U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32((c.SP + 16U), (uint)(c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16U, c.S4);
                    }
                    else
                    {
                        c.V0 = 255U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 8388608U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 8388608U);
                            uint eap = c.V0;
                            c.V0 = c.V0 | 64U;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(64U), c.V0, eap);
                            mem.WriteU32((c.SP + 16U), (uint)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                        }
                        else
                        {
                            c.V0 = 8388608U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 8388608U);
                            mem.WriteU32((c.SP + 16U), (uint)(c.S4));
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16U, c.S4);
                        }
                    }
                    c.V0 = mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8((c.SP + 30U), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    c.V0 = mem.ReadU8(c.S0 + 2U);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8((c.SP + 31U), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    // Sets x for the first flipped sprite as [SP+1848] - ([S0+12] - 37). For
                    // example, a base of 200 and a field of 100 give 200 - 63 = 137.
                    c.V0 = mem.ReadU16(c.S0 + 12U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12U, c.V0);
                    c.V1 = mem.ReadU16((c.SP + 1848U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848U, c.V1);
                    uint eaq = c.V0;
                    c.V0 = c.V0 - 37U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-37), c.V0, eaq);
                    uint ear = c.V1;
                    uint eas = c.V0;
                    c.V1 = ear - eas;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, ear, eas);
                    mem.WriteU16((c.SP + 20U), (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                    // Sets y as [S0+10] + [SP+1852] - 49. Its partner draws use -17 instead, which
                    // places them 32 lower.
                    c.V0 = mem.ReadU16(c.S0 + 10U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10U, c.V0);
                    c.V1 = mem.ReadU16((c.SP + 1852U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852U, c.V1);
                    uint eat = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16U), c.A0, eat);
                    uint eau = c.V0;
                    uint eav = c.V1;
                    c.V0 = eau + eav;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, eau, eav);
                    uint eaw = c.V0;
                    c.V0 = c.V0 - 49U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-49), c.V0, eaw);
                    mem.WriteU16((c.SP + 22U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4U, c.V0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    mem.WriteU16((c.SP + 24U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 6U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6U, c.V0);
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU16((c.SP + 26U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                    c.RA = 2148553864U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // This is the first of two GsSortFlipSprite draws for the record. Both take
                    // their x from field +12.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    c.V1 = (uint)(short)mem.ReadU16(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                    if (c.V1 == 0)
                    {
                        c.V0 = 255U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32((c.SP + 16U), (uint)(c.S4));
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16U, c.S4);
                    }
                    else
                    {
                        c.V0 = 255U;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 8388608U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 8388608U);
                            uint eax = c.V0;
                            c.V0 = c.V0 | 64U;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)(64U), c.V0, eax);
                            mem.WriteU32((c.SP + 16U), (uint)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
                        }
                        else
                        {
                            c.V0 = 8388608U;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 8388608U);
                            mem.WriteU32((c.SP + 16U), (uint)(c.S4));
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16U, c.S4);
                        }
                    }
                    c.V0 = mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8((c.SP + 30U), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    c.V0 = mem.ReadU8(c.S0 + 2U);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8((c.SP + 31U), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    // With -5 instead of -37, x is 32 lower. In the example, 200 - 95 = 105, which
                    // is 32 less than 137. Together with the -17 y offset, this places the second
                    // flipped sprite diagonally from the first.
                    c.V0 = mem.ReadU16(c.S0 + 12U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 12U, c.V0);
                    c.V1 = mem.ReadU16((c.SP + 1848U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848U, c.V1);
                    uint eay = c.V0;
                    c.V0 = c.V0 - 5U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-5), c.V0, eay);
                    uint eaz = c.V1;
                    uint eba = c.V0;
                    c.V1 = eaz - eba;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, eaz, eba);
                    mem.WriteU16((c.SP + 20U), (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                    c.V0 = mem.ReadU16(c.S0 + 10U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10U, c.V0);
                    c.V1 = mem.ReadU16((c.SP + 1852U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852U, c.V1);
                    uint ebb = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16U), c.A0, ebb);
                    uint ebc = c.V0;
                    uint ebd = c.V1;
                    c.V0 = ebc + ebd;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ebc, ebd);
                    uint ebe = c.V0;
                    c.V0 = c.V0 - 17U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-17), c.V0, ebe);
                    mem.WriteU16((c.SP + 22U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4U, c.V0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    mem.WriteU16((c.SP + 24U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 6U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6U, c.V0);
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU16((c.SP + 26U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                    c.RA = 2148554000U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // The last two draws of each pass always use the word 64, whatever the
                    // record's first halfword is.
                    mem.WriteU32((c.SP + 16U), (uint)(c.S4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16U, c.S4);
                    c.V0 = mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8((c.SP + 30U), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    c.V0 = mem.ReadU8(c.S0 + 2U);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    mem.WriteU8((c.SP + 31U), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    // The unflipped pair takes x from field +8: [S0+8] - 59 + base here, and
                    // [S0+8] - 27 + base in the fourth draw, 32 apart. Their y offsets are -49 and
                    // -17, so the four sprites form a 2×2 layout with a spacing of 32.
                    c.V0 = mem.ReadU16(c.S0 + 8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8U, c.V0);
                    c.V1 = mem.ReadU16((c.SP + 1848U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848U, c.V1);
                    uint ebf = c.V0;
                    c.V0 = c.V0 - 59U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-59), c.V0, ebf);
                    uint ebg = c.V1;
                    uint ebh = c.V0;
                    c.V1 = ebg + ebh;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ebg, ebh);
                    mem.WriteU16((c.SP + 20U), (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                    c.V0 = mem.ReadU16(c.S0 + 10U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10U, c.V0);
                    c.V1 = mem.ReadU16((c.SP + 1852U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852U, c.V1);
                    uint ebi = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16U), c.A0, ebi);
                    uint ebj = c.V0;
                    uint ebk = c.V1;
                    c.V0 = ebj + ebk;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ebj, ebk);
                    uint ebl = c.V0;
                    c.V0 = c.V0 - 49U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-49), c.V0, ebl);
                    mem.WriteU16((c.SP + 22U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4U, c.V0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    mem.WriteU16((c.SP + 24U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 6U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6U, c.V0);
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU16((c.SP + 26U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                    c.RA = 2148554100U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    mem.WriteU32((c.SP + 16U), (uint)(c.S4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 16U, c.S4);
                    c.V0 = mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint ebm = c.S3;
                    c.S3 = c.S3 + 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)(16U), c.S3, ebm);
                    mem.WriteU8((c.SP + 30U), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    c.V0 = mem.ReadU8(c.S0 + 2U);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    uint ebn = c.S2;
                    c.S2 = c.S2 + 1U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)(1U), c.S2, ebn);
                    mem.WriteU8((c.SP + 31U), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 8U, c.V0);
                    c.V1 = mem.ReadU16((c.SP + 1848U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1848U, c.V1);
                    uint ebo = c.V0;
                    c.V0 = c.V0 - 27U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-27), c.V0, ebo);
                    uint ebp = c.V1;
                    uint ebq = c.V0;
                    c.V1 = ebp + ebq;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ebp, ebq);
                    mem.WriteU16((c.SP + 20U), (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20U, c.V1);
                    c.V0 = mem.ReadU16(c.S0 + 10U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10U, c.V0);
                    c.V1 = mem.ReadU16((c.SP + 1852U));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 1852U, c.V1);
                    uint ebr = c.SP;
                    c.A0 = c.SP + 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16U), c.A0, ebr);
                    uint ebs = c.V0;
                    uint ebt = c.V1;
                    c.V0 = ebs + ebt;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, ebs, ebt);
                    uint ebu = c.V0;
                    c.V0 = c.V0 - 17U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-17), c.V0, ebu);
                    mem.WriteU16((c.SP + 22U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22U, c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 4U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4U, c.V0);
                    c.A1 = c.S6;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                    mem.WriteU16((c.SP + 24U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                    c.V0 = mem.ReadU16(c.S0 + 6U);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6U, c.V0);
                    c.A2 = 13U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    mem.WriteU16((c.SP + 26U), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                    c.RA = 2148554200U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    // The end index is computed again from memory on every pass: start byte at
                    // SP+1792+S1 plus the count at record+14 of that start record. S1 does not
                    // change inside the loop. For example, a start of 2 and a count of 3 draw
                    // records 2, 3 and 4, and the loop stops when S2 reaches 5.
                    uint ebv = c.SP;
                    uint ebw = c.S1;
                    c.V0 = ebv + ebw;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, ebv, ebw);
                    c.V1 = mem.ReadU8(c.V0 + 1792U);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint ebx = c.S0;
                    // S0 moves to the next 16-byte record, keeping step with S3.
                    c.S0 = c.S0 + 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(16U), c.S0, ebx);
                    uint eby = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, eby);
                    uint ebz = c.S5;
                    uint eca = c.V0;
                    c.V0 = ebz + eca;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 2, c.V0, ebz, eca);
                    uint address = c.V0 + 14U;
                    c.V0 = (uint)(short)mem.ReadU16(address);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
                    uint ecb = c.V1;
                    uint ecc = c.V0;
                    c.V1 = ecb + ecc;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, ecb, ecc);
                    uint ecd = c.S2;
                    uint ece = c.V1;
                    c.V1 = (uint)(((int)(ecd) < (int)(ece)) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 18, 3, c.V1, ecd, ece);
                    if (c.V1 == 0)
                    {
                        break;
                    }
                    // The draws left A0 pointing at SP+16, so A0 is reset to the table base for
                    // the A0 + S3 read at the top of the next pass.
                    c.A0 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                }
                // After the loop ends, A0 again holds the table base.
                c.A0 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            }
            // Only bit 8192 of the word at S7+116 is tested. It chooses which function the method
            // ends in.
            c.V0 = mem.ReadU32((c.S7 + 116U));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 116U, c.V0);
            uint ecf = c.V0;
            c.V0 = c.V0 & 8192U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(8192U), c.V0, ecf);
            if (c.V0 == 0)
            {
                // S2 is cleared on both paths, so the called function starts with S2 at zero.
                c.S2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                func_80105720(c, m);
            }
            else
            {
                c.S2 = 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                // S0 becomes 2148663296 - 1120 = 2148662176. The -1120 is a signed immediate, so
                // it is subtracted.
                c.V0 = 2148663296U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148663296U);
                uint ecg = c.V0;
                c.S0 = c.V0 - 1120U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-1120), c.S0, ecg);
                uint ech = c.SP;
                // A2 points at the x base value at SP+1848. That address, together with S0 and S2,
                // is what func_80105624 receives from this method.
                c.A2 = c.SP + 1848U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)(1848U), c.A2, ech);
                func_80105624(c, m);
            }
        }
    }
}
