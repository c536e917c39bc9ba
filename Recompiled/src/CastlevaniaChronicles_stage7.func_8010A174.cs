/*
 * Runs one update pass over a table of 14 records, each 272 bytes, starting at 0x8011FE00. A0
 * points to a reference object that supplies a target point, flags and a scale factor. For each
 * record, the rate words at +8 and +12 are added onto the position words at +0 and +4. The rates
 * are then recomputed from two halfwords produced by func_80012B8C followed by func_8001468C,
 * using the input layout chosen by the signed mode halfword at 0x80120CE2 (0, 1 or 2), and each
 * rate is clamped to ±0x20000. After that, the record's halfwords +2 and +6 are logged into one of
 * 32 eight-byte slots inside the record, picked by a counter at 0x8011FDF0 that the call advances
 * once at the end, wrapping from 32 to 0. c serves as the MIPS register file, and each step is
 * also reported to PgxpCpu while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// A0 is the reference-object pointer. S0–S4 and RA are saved in a 48-byte frame and restored
    /// before returning, so the caller sees them unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A174(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // Frame layout: S0, S1, S2, S3, S4 and RA go at SP+24 through SP+44, and SP+16/SP+18 are
        // two halfwords that func_8001468C fills and that are read back after each call.
        c.SP = c.SP - 48u;
        // Each tracking call passes MIPS register numbers (29 is SP, 16–20 are S0–S4, 31 is RA)
        // together with the result and source values, and runs only while tracking is enabled.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-48), c.SP, (c.SP + 48u));
        mem.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        // S1 holds the reference object for the whole call, because A0 is reused below as an
        // argument and scratch register.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 2148663296u);
        mem.WriteU32(c.SP + 24u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        {
            // Each _tmp copy holds an operand's value before its register is overwritten, so the
            // tracker receives the pre-operation source value.
            uint _tmp = c.V0;
            // 4294966784 is -512 as a 32-bit value, so S0 = 0x80120000 - 512 = 0x8011FE00, the
            // first record.
            c.S0 = c.V0 + 4294966784u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)-512), c.S0, _tmp);
        }
        mem.WriteU32(c.SP + 40u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 40u, c.S4);
        // S4 stays at the table base for the end test and for slot addressing, while S0 moves from
        // record to record.
        c.S4 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
        mem.WriteU32(c.SP + 36u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 36u, c.S3);
        // S3 is the current record's byte offset from S4; it grows by 272 on each pass, in step
        // with S0.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        mem.WriteU32(c.SP + 44u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
        mem.WriteU32(c.SP + 32u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 32u, c.S2);
        // One pass per record. The loop exits once S0 + 272 reaches S4 + 3808, which happens after
        // 3808 / 272 = 14 records.
        while (true)
        {
            // Lets pending interrupts be serviced before each record is processed.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Position +0 gets rate +8 added here, and position +4 gets rate +12 a few lines
            // below; both sums are stored back before the rates are recomputed.
            c.V0 = mem.ReadU32(c.S0 + 0u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 0u, c.V0);
            c.V1 = mem.ReadU32(c.S0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 8u, c.V1);
            c.A0 = mem.ReadU32(c.S0 + 4u); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 4u, c.A0);
            {
                uint _tmp2 = c.V0; uint _tmp3 = c.V1;
                c.V0 = _tmp2 + _tmp3;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _tmp2, _tmp3);
            }
            // V1 receives the upper address half so that the following halfword load reads
            // 0x80120CE2, the mode selector.
            c.V1 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 2148663296u);
            mem.WriteU32(c.S0 + 0u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0u, c.V0);
            // The mode halfword is sign-extended, so any value with bit 15 set becomes a large
            // unsigned number and equals none of 0, 1 or 2.
            c.V0 = mem.ReadU32(c.S0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
            { uint _address = c.V1 + 3298u; c.V1 = unchecked((uint)(short)mem.ReadU16(_address)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, _address, c.V1); }
            {
                uint _tmp4 = c.A0; uint _tmp5 = c.V0;
                c.A0 = _tmp4 + _tmp5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, _tmp4, _tmp5);
            }
            // A0 keeps the updated +4 word after this store. Later paths shift A0 right by 16 to
            // take its high half instead of reloading the halfword at +6.
            mem.WriteU32(c.S0 + 4u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 4u, c.A0);
            // Mode 0 aims at the reference object's halfwords 158 and 162, with 158 shifted by
            // ±12. Byte 9 of the reference object decides whether the record's point or the
            // reference point is passed first.
            if (c.V1 == 0u)
            {
                // Byte loads report Invalidate to the tracker instead of a tracked value.
                c.V0 = mem.ReadU8(c.S1 + 9u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0u)
                {
                    // RA is set before each call; the caller's RA, saved at SP+44, is restored in
                    // the epilogue.
                    c.RA = 2148573672u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    {
                        uint _tmp6 = c.V0;
                        // Masking func_80014754's result to 0..63 and subtracting 24 gives an
                        // offset in -24..39. For example, a result of 100 gives 100 & 63 = 36, and
                        // 36 - 24 = 12.
                        c.V0 = c.V0 & 63u;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, _tmp6);
                    }
                    {
                        uint _tmp7 = c.V0;
                        c.T0 = c.V0 - 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 2, unchecked((short)-24), c.T0, _tmp7);
                    }
                    c.V1 = unchecked((uint)(short)mem.ReadU16(c.S1 + 162u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 162u, c.V1);
                    c.V0 = mem.ReadU8(c.S1 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    {
                        uint _tmp8 = c.V1; uint _tmp9 = c.T0;
                        // S2 = halfword 162 + that offset, and it becomes the fourth argument.
                        c.S2 = _tmp8 + _tmp9;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(18, 3, 8, c.S2, _tmp8, _tmp9);
                    }
                    // 4294967284 is -12. T0 ends as -12 when byte 6 is nonzero and as +12 when it
                    // is zero, and is then added to halfword 158.
                    if (c.V0 != 0u)
                    {
                        c.T0 = 4294967284u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, 4294967284u);
                    }
                    else
                    {
                        c.T0 = 4294967284u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, 4294967284u);
                        c.T0 = 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(8, 12u);
                    }
                    // Argument order: A0 = record +2, A1 = record +6, A2 = reference 158 ± 12, A3
                    // = reference 162 + offset, so the record's point comes first.
                    c.A3 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                    c.A0 = unchecked((uint)(short)mem.ReadU16(c.S0 + 2u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 2u, c.A0);
                    c.A2 = unchecked((uint)(short)mem.ReadU16(c.S1 + 158u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S1 + 158u, c.A2);
                    c.A1 = unchecked((uint)(short)mem.ReadU16(c.S0 + 6u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 6u, c.A1);
                    {
                        uint _tmp10 = c.T0; uint _tmp11 = c.A2;
                        c.A2 = _tmp10 + _tmp11;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 8, 6, c.A2, _tmp10, _tmp11);
                    }
                    c.RA = 2148573728u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148573728u);
                    CastlevaniaChronicles_main.func_80012B8C(c, m);
                    // func_80012B8C's V0 is passed straight to func_8001468C along with SP+16 and
                    // SP+18. Its two results are read back from those halfwords, sign-extended.
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                    c.A2 = c.SP + 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, c.SP);
                    c.RA = 2148573744u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148573744u);
                    CastlevaniaChronicles_main.func_8001468C(c, m);
                    c.T1 = unchecked((uint)(short)mem.ReadU16(c.SP + 16u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.SP + 16u, c.T1);
                    c.V0 = mem.ReadU16(c.S1 + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84u, c.V0);
                    c.A1 = unchecked((uint)(short)mem.ReadU16(c.SP + 18u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 18u, c.A1);
                    // A nonzero halfword at reference +84 multiplies both components by 4 via a
                    // shift; for example, 30 becomes 120.
                    if (c.V0 != 0u)
                    {
                        {
                            uint _tmp16 = c.T1;
                            c.T1 = c.T1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 2, c.T1, _tmp16);
                        }
                        {
                            uint _tmp17 = c.A1;
                            c.A1 = c.A1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 2, c.A1, _tmp17);
                        }
                    }
                }
                else
                {
                    // With byte 9 set, the order is reversed: A0 = reference 158 ± 12, A1 =
                    // reference 162 with no func_80014754 offset, A2 = record +2, A3 = high half
                    // of record +4.
                    c.V0 = mem.ReadU8(c.S1 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0u)
                    {
                        c.T1 = 4294967284u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(9, 4294967284u);
                    }
                    else
                    {
                        c.T1 = 4294967284u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(9, 4294967284u);
                        c.T1 = 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(9, 12u);
                    }
                    {
                        uint _tmp18 = c.A0;
                        // The arithmetic shift keeps the sign, so S2 equals the signed high 16
                        // bits of the updated +4 word.
                        c.S2 = unchecked((uint)((int)c.A0 >> 16));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 4, 16, c.S2, _tmp18);
                    }
                    c.A3 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                    c.A1 = unchecked((uint)(short)mem.ReadU16(c.S1 + 162u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1 + 162u, c.A1);
                    c.A0 = unchecked((uint)(short)mem.ReadU16(c.S1 + 158u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1 + 158u, c.A0);
                    c.A2 = unchecked((uint)(short)mem.ReadU16(c.S0 + 2u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.S0 + 2u, c.A2);
                    {
                        uint _tmp19 = c.T1; uint _tmp20 = c.A0;
                        c.A0 = _tmp19 + _tmp20;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 9, 4, c.A0, _tmp19, _tmp20);
                    }
                    c.RA = 2148573824u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148573824u);
                    CastlevaniaChronicles_main.func_80012B8C(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    c.A1 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                    c.A2 = c.SP + 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, c.SP);
                    c.RA = 2148573840u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148573840u);
                    CastlevaniaChronicles_main.func_8001468C(c, m);
                    c.T1 = unchecked((uint)(short)mem.ReadU16(c.SP + 16u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.SP + 16u, c.T1);
                    c.A1 = unchecked((uint)(short)mem.ReadU16(c.SP + 18u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 18u, c.A1);
                }
                // In both mode-0 sub-paths the components are added unscaled onto the current
                // rates at +8 and +12; the sums are clamped further down.
                c.V0 = mem.ReadU32(c.S0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                c.V1 = mem.ReadU32(c.S0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 12u, c.V1);
                {
                    uint _tmp23 = c.T1; uint _tmp24 = c.V0;
                    c.T1 = _tmp23 + _tmp24;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 2, c.T1, _tmp23, _tmp24);
                }
                {
                    uint _tmp25 = c.A1; uint _tmp26 = c.V1;
                    c.A1 = _tmp25 + _tmp26;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 3, c.A1, _tmp25, _tmp26);
                }
            }
            else
            {
                // Modes 1 and 2 take the other point from the reference object's words at 128 and
                // 132, and scale the result by its word at 124.
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, 1u);
                // For mode 1, the record's point goes in A0/A1 (T1 = +2 halfword, A1 = high half
                // of +4) and the reference words go in A2/A3 (T0, S2). V0 = 2 is set on both sides
                // for the mode-2 test below.
                if (c.V1 != c.V0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, 2u);
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, 2u);
                    {
                        uint _tmp57 = c.A0;
                        c.A1 = unchecked((uint)((int)c.A0 >> 16));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 4, 16, c.A1, _tmp57);
                    }
                    c.T1 = unchecked((uint)(short)mem.ReadU16(c.S0 + 2u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.S0 + 2u, c.T1);
                    c.T0 = mem.ReadU32(c.S1 + 128u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1 + 128u, c.T0);
                    c.S2 = mem.ReadU32(c.S1 + 132u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S1 + 132u, c.S2);
                }
                // Mode 2 reverses that order: reference words 128/132 go in A0/A1, and the
                // record's +2 halfword and +4 high half go in A2/A3.
                if (c.V1 == c.V0)
                {
                    {
                        uint _tmp58 = c.A0;
                        c.S2 = unchecked((uint)((int)c.A0 >> 16));
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(18, 4, 16, c.S2, _tmp58);
                    }
                    c.T1 = mem.ReadU32(c.S1 + 128u); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.S1 + 128u, c.T1);
                    c.A1 = mem.ReadU32(c.S1 + 132u); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 132u, c.A1);
                    c.T0 = unchecked((uint)(short)mem.ReadU16(c.S0 + 2u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.S0 + 2u, c.T0);
                }
                // T1, T0 and S2 from whichever branch ran are moved into A0, A2 and A3; A1 was
                // already loaded directly.
                c.A0 = c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 9, c.A0);
                c.A2 = c.T0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 8, c.A2);
                c.A3 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 18, c.A3);
                c.RA = 2148573936u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148573936u);
                CastlevaniaChronicles_main.func_80012B8C(c, m);
                c.A0 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                c.A1 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 16, c.A1, c.SP);
                c.A2 = c.SP + 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 18, c.A2, c.SP);
                c.RA = 2148573952u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, 2148573952u);
                CastlevaniaChronicles_main.func_8001468C(c, m);
                c.T1 = unchecked((uint)(short)mem.ReadU16(c.SP + 16u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(9, c.SP + 16u, c.T1);
                c.T0 = mem.ReadU32(c.S1 + 124u); if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.S1 + 124u, c.T0);
                // Only LO, the low 32 bits of each signed product, is used. T1 is copied out of LO
                // before the second multiply overwrites it.
                c.LO = unchecked((uint)((int)c.T1 * (int)c.T0));
                c.HI = unchecked((uint)(((long)((int)c.T1)) * ((long)((int)c.T0)) >> 32));
                if (Pgxp.CpuTracking) PgxpCpu.Mult(9, 8, c.HI, c.LO, c.T1, c.T0, true);
                c.T1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                c.A1 = unchecked((uint)(short)mem.ReadU16(c.SP + 18u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 18u, c.A1);
                c.LO = unchecked((uint)((int)c.A1 * (int)c.T0));
                c.HI = unchecked((uint)(((long)((int)c.A1)) * ((long)((int)c.T0)) >> 32));
                if (Pgxp.CpuTracking) PgxpCpu.Mult(5, 8, c.HI, c.LO, c.A1, c.T0, true);
                c.V0 = mem.ReadU32(c.S0 + 8u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 8u, c.V0);
                {
                    uint _tmp27 = c.T1;
                    // Arithmetic shift right by 8 divides by 256, rounding toward negative
                    // infinity. For example, component 40 × word124 512 = 20480, then 80, which is
                    // added to the +8 rate.
                    c.T1 = unchecked((uint)((int)c.T1 >> 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 8, c.T1, _tmp27);
                }
                {
                    uint _tmp28 = c.T1; uint _tmp29 = c.V0;
                    c.T1 = _tmp28 + _tmp29;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 9, 2, c.T1, _tmp28, _tmp29);
                }
                c.V0 = mem.ReadU32(c.S0 + 12u); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 12u, c.V0);
                // The second product, shifted the same way, is added to the +12 rate.
                c.V1 = c.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(3, c.V1, c.LO);
                {
                    uint _tmp30 = c.V1;
                    c.A1 = unchecked((uint)((int)c.V1 >> 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 8, c.A1, _tmp30);
                }
                {
                    uint _tmp31 = c.A1; uint _tmp32 = c.V0;
                    c.A1 = _tmp31 + _tmp32;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, _tmp31, _tmp32);
                }
            }
            // Clamps the new +8 rate: above 131072 it becomes 131072, below -131072 (4294836224)
            // it becomes -131072, and anything in between is kept. For example, 200000 is stored
            // as 131072 and -140000 as -131072.
            c.V0 = 131072u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 131072u);
            {
                uint _tmp33 = c.V0; uint _tmp34 = c.T1;
                c.V0 = (uint)((int)_tmp33 < (int)_tmp34 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 9, c.V0, _tmp33, _tmp34);
            }
            if (c.V0 != 0u)
            {
                c.V1 = 131072u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 131072u);
            }
            else
            {
                c.V1 = 131072u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 131072u);
                c.V0 = 4294836224u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 4294836224u);
                {
                    uint _tmp35 = c.T1; uint _tmp36 = c.V0;
                    c.V0 = (uint)((int)_tmp35 < (int)_tmp36 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 9, 2, c.V0, _tmp35, _tmp36);
                }
                if (c.V0 == 0u)
                {
                    c.V1 = c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 9, c.V1);
                }
                else
                {
                    c.V1 = c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 9, c.V1);
                    c.V1 = 4294836224u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 4294836224u);
                }
            }
            mem.WriteU32(c.S0 + 8u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 8u, c.V1);
            // Applies the same ±131072 clamp to the new +12 rate held in A1; the result is stored
            // at +12 just below.
            c.V0 = 131072u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 131072u);
            {
                uint _tmp37 = c.V0; uint _tmp38 = c.A1;
                c.V0 = (uint)((int)_tmp37 < (int)_tmp38 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _tmp37, _tmp38);
            }
            if (c.V0 != 0u)
            {
                c.V1 = 131072u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 131072u);
            }
            else
            {
                c.V1 = 131072u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 131072u);
                c.V0 = 4294836224u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 4294836224u);
                {
                    uint _tmp39 = c.A1; uint _tmp40 = c.V0;
                    c.V0 = (uint)((int)_tmp39 < (int)_tmp40 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _tmp39, _tmp40);
                }
                if (c.V0 == 0u)
                {
                    c.V1 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                }
                else
                {
                    c.V1 = c.A1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
                    c.V1 = 4294836224u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, 4294836224u);
                }
            }
            c.A0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, 2148663296u);
            // T0 is the shared slot counter at 0x8011FDF0. Every record in one call uses the same
            // value, since the counter only changes after the loop.
            c.T0 = unchecked((uint)(short)mem.ReadU16(c.A0 - 528u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(8, c.A0 - 528u, c.T0);
            mem.WriteU32(c.S0 + 12u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 12u, c.V1);
            c.V1 = unchecked((uint)(short)mem.ReadU16(c.S0 + 2u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 2u, c.V1);
            {
                uint _tmp41 = c.T0;
                // Slot address = S4 + S3 + counter × 8, and slots start at record offset 16. With
                // the counter in 0..31 the slots cover bytes 16..271, ending exactly at the
                // 272-byte record end. For example, counter 5 in the third record writes at base +
                // 544 + 40 + 16.
                c.V0 = c.T0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 3, c.V0, _tmp41);
            }
            {
                uint _tmp42 = c.V0; uint _tmp43 = c.S3;
                c.V0 = _tmp42 + _tmp43;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, _tmp42, _tmp43);
            }
            {
                uint _tmp44 = c.V0; uint _tmp45 = c.S4;
                c.V0 = _tmp44 + _tmp45;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, _tmp44, _tmp45);
            }
            // Each slot stores the sign-extended halfwords +2 and +6 as two 32-bit words, at +16
            // and +20 from V0.
            mem.WriteU32(c.V0 + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 16u, c.V1);
            c.V1 = unchecked((uint)(short)mem.ReadU16(c.S0 + 6u)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 6u, c.V1);
            {
                uint _tmp46 = c.S0;
                // S0 advances before the +20 store, but V0 already holds the slot address, so that
                // store still lands in the current record.
                c.S0 = c.S0 + 272u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 272, c.S0, _tmp46);
            }
            mem.WriteU32(c.V0 + 20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 20u, c.V1);
            c.V0 = c.S4 + 3808u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 20, 3808, c.V0, c.S4);
            {
                uint _tmp47 = c.S0; uint _tmp48 = c.V0;
                // Both addresses lie above 0x80000000, so as signed ints both are negative and
                // they compare in the same order as unsigned.
                c.V0 = (uint)((int)_tmp47 < (int)_tmp48 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, _tmp47, _tmp48);
            }
            // The counter does not change inside the loop, so the value read on the last pass
            // equals T0 and feeds the increment after the loop.
            c.V1 = mem.ReadU16(c.A0 - 528u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A0 - 528u, c.V1);
            if (c.V0 == 0u)
            {
                break;
            }
            {
                uint _tmp49 = c.S3;
                c.S3 = c.S3 + 272u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 272, c.S3, _tmp49);
            }
        }
        {
            uint _tmp50 = c.S3;
            c.S3 = c.S3 + 272u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 272, c.S3, _tmp50);
        }
        {
            uint _tmp51 = c.V1;
            // Advances the counter once per call, after every record has used the old value.
            c.V0 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, _tmp51);
        }
        mem.WriteU16(c.A0 - 528u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 - 528u, c.V0);
        {
            uint _tmp52 = c.V0;
            // Shifting left then arithmetic right by 16 sign-extends the stored 16-bit value
            // before the < 32 test.
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, _tmp52);
        }
        {
            uint _tmp53 = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 16, c.V0, _tmp53);
        }
        {
            uint _tmp54 = c.V0;
            c.V0 = (uint)((int)_tmp54 < 32 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, _tmp54);
        }
        // Wraps the counter: 31 + 1 = 32 fails the test and 0 is stored, so slots cycle through
        // 0..31 across calls.
        if (c.V0 == 0u)
        {
            mem.WriteU16(c.A0 - 528u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 - 528u, 0u);
        }
        // Restores RA and S0–S4 from the frame, then releases the 48 bytes.
        c.RA = mem.ReadU32(c.SP + 44u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
        c.S4 = mem.ReadU32(c.SP + 40u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 40u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 36u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 36u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 32u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        {
            uint _tmp56 = c.SP;
            c.SP = c.SP + 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, _tmp56);
        }
    }
}
