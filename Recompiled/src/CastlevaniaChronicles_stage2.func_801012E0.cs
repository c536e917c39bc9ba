/*
 * Runs one guest routine against the emulated CPU registers in c and the memory in m. It reserves
 * a 336-byte stack frame, saves RA and S0–S4, and copies a 72-word table onto the stack. If a
 * status byte is not 22, it makes four calls to func_80012E1C and four to func_80013850 with fixed
 * arguments. It then checks a halfword in each 8-byte entry of a block, replacing it with a
 * GetClut result when it matches a table word, and writes fixed fields into a count-driven run of
 * records spaced 16436 bytes apart. Every register or memory step is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Takes the guest state in c and m and returns nothing; it reports back only through memory
    /// writes and through the registers left in c.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801012E0_stage2(CpuContext c, IMemory m)
    {
        // The cast assumes m is a PSMemory; any other IMemory makes this line throw
        // InvalidCastException.
        PSMemory e = (PSMemory)m;
        uint tctmp;
        tctmp = c.SP;
        // Frame layout: outgoing fifth argument at SP+16, the 288-byte table copy at
        // SP+24..SP+311, and saved S0–S4 and RA at SP+312..SP+332.
        c.SP = (uint)(c.SP - 336);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-336)), c.SP, tctmp); }
        tctmp = c.SP;
        // V1 is the copy destination and V0 the source; A0 = source + 288 marks the end, so the
        // loop below runs 288 / 16 = 18 times.
        c.V1 = (uint)(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, 24, c.V1, tctmp); }
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        tctmp = c.V0;
        c.V0 = (uint)(c.V0 + 36);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 36, c.V0, tctmp); }
        tctmp = c.V0;
        c.A0 = (uint)(c.V0 + 288);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 2, 288, c.A0, tctmp); }
        // RA and S0–S4 are saved before any of them is overwritten and are reloaded in the same
        // slots at the end, so the caller sees them unchanged.
        e.WriteU32((uint)(c.SP + 332), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 332), c.RA); }
        e.WriteU32((uint)(c.SP + 328), c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 328), c.S4); }
        e.WriteU32((uint)(c.SP + 324), c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 324), c.S3); }
        e.WriteU32((uint)(c.SP + 320), c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 320), c.S2); }
        e.WriteU32((uint)(c.SP + 316), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 316), c.S1); }
        e.WriteU32((uint)(c.SP + 312), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 312), c.S0); }
        // Each pass moves four words, 16 bytes, through T0–T3. The end test compares the advanced
        // source with A0 before the destination is advanced.
        while (true)
        {
            // Every loop in this method calls Interrupts.Poll once per iteration, so pending
            // interrupts are serviced during long loops.
            Interrupts.Poll(c, m);
            c.T0 = e.ReadU32(c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V0, c.T0); }
            c.T1 = e.ReadU32((uint)(c.V0 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, (uint)(c.V0 + 4), c.T1); }
            c.T2 = e.ReadU32((uint)(c.V0 + 8));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, (uint)(c.V0 + 8), c.T2); }
            c.T3 = e.ReadU32((uint)(c.V0 + 12));
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, (uint)(c.V0 + 12), c.T3); }
            e.WriteU32(c.V1, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.V1, c.T0); }
            e.WriteU32((uint)(c.V1 + 4), c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, (uint)(c.V1 + 4), c.T1); }
            e.WriteU32((uint)(c.V1 + 8), c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (uint)(c.V1 + 8), c.T2); }
            e.WriteU32((uint)(c.V1 + 12), c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, (uint)(c.V1 + 12), c.T3); }
            tctmp = c.V0;
            c.V0 = (uint)(c.V0 + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 16, c.V0, tctmp); }
            // On the 18th pass V0 reaches A0 and the loop exits before V1 is advanced for that
            // pass.
            if ((int)c.V0 == (int)c.A0) break;
            tctmp = c.V1;
            c.V1 = (uint)(c.V1 + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, tctmp); }
        }

        // Advances V1 past the last copied block. The value is not read again, because V1 is
        // reloaded right after.
        tctmp = c.V1;
        c.V1 = (uint)(c.V1 + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16, c.V1, tctmp); }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // Reads a single status byte. The value 22 makes the method skip every call and loop
        // below; the stack table is then never read.
        c.V1 = e.ReadU8((uint)(c.V0 - 27916));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        c.V0 = 22u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // When the byte equals 22, only A0 is set, and control goes straight to the register
        // restore at the end.
        if ((int)c.V1 == (int)c.V0)
        {
            c.A0 = 2149187584u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        }
        else
        {
            c.A0 = 2149187584u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            var tmp_3 = c.A0;
            c.A0 = c.A0 | 30740u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 30740, c.A0, tmp_3); }
            // A0 is a fixed address built by LUI plus ORI; A1, A2 and A3 carry 29, 48 and 480.
            c.A1 = 29u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 48u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 480u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // RA is loaded with the guest return address before each call, as a jal would do. The
            // caller's RA is safe on the stack at SP+332.
            c.RA = 2148537184u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            // The next three calls pass the pairs (23, 992), (4, 960) and (24, 1008) in A1/A2 with
            // A3 = 0. These pairs reappear as A2/A3 in the func_80013850 calls below.
            c.A0 = 2148728832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.A1 = 23u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 992u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 2148537204u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            c.A0 = 2148728832u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            var tmp_5 = c.A0;
            c.A0 = c.A0 | 21088u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 21088, c.A0, tmp_5); }
            c.A1 = 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 960u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 2148537228u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            c.A0 = 2148990976u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            var tmp_7 = c.A0;
            c.A0 = c.A0 | 58468u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, 58468, c.A0, tmp_7); }
            c.A1 = 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 1008u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 2148537252u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            // S0 keeps this upper half alive across the calls. S1 = S0 - 5560 is the base record
            // that later steps index into.
            c.S0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            tctmp = c.S0;
            c.S1 = (uint)(c.S0 - 5560);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 16, unchecked((short)(-5560)), c.S1, tctmp); }
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = 2149187584u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            var tmp_10 = c.A1;
            c.A1 = c.A1 | 43192u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 43192, c.A1, tmp_10); }
            c.A2 = 4u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 960u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // Each func_80013850 call takes a fifth argument in the stack slot at SP+16. It is 0
            // for the first three calls and 1 for the fourth.
            e.WriteU32((uint)(c.SP + 16), 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u); }
            c.RA = 2148537288u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // The first call passes the base record S1 with the pair (4, 960).
            CastlevaniaChronicles_main.func_80013850(c, m);
            tctmp = c.S1;
            // The second call targets S1 + 16436, the same stride used by the record loop at the
            // end of the method.
            c.A0 = (uint)(c.S1 + 16436);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 16436, c.A0, tctmp); }
            c.A1 = 2149187584u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            var tmp_13 = c.A1;
            c.A1 = c.A1 | 51388u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 51388, c.A1, tmp_13); }
            c.A2 = 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 1008u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            e.WriteU32((uint)(c.SP + 16), 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u); }
            c.RA = 2148537316u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80013850(c, m);
            c.A0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            tctmp = c.A0;
            c.A0 = (uint)(c.A0 + 27312);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 27312, c.A0, tctmp); }
            c.A1 = 2149187584u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            var tmp_16 = c.A1;
            c.A1 = c.A1 | 56000u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 56000, c.A1, tmp_16); }
            c.A2 = 24u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 1008u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            e.WriteU32((uint)(c.SP + 16), 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.SP + 16), 0u); }
            c.RA = 2148537348u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80013850(c, m);
            // The fourth call uses (23, 992) and a fifth argument of 1, stored from V0 just below.
            c.A0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            tctmp = c.A0;
            c.A0 = (uint)(c.A0 - 21788);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(-21788)), c.A0, tctmp); }
            c.A1 = 2149187584u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
            var tmp_19 = c.A1;
            c.A1 = c.A1 | 42420u;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, 42420, c.A1, tmp_19); }
            c.A2 = 23u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 992u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU32((uint)(c.SP + 16), c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0); }
            c.RA = 2148537384u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80013850(c, m);
            // The halfwords at S1+38 and S1+40 are multiplied as signed 32-bit values, and only LO
            // is used. For example, 3 and 4 give T0 = 12 entries to visit.
            c.V1 = e.ReadU16((uint)(c.S1 + 38));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.S1 + 38), c.V1); }
            c.V0 = e.ReadU16((uint)(c.S1 + 40));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.S1 + 40), c.V0); }
            uint dzi = c.V1;
            uint dzj = c.V0;
            long dzk = (long)(int)dzi * (long)(int)dzj;
            c.LO = (uint)(dzk);
            c.HI = (uint)(dzk >> 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, dzi, dzj, true); }
            // S2 counts the visited entries. It is also 0 when the block loop is skipped, so the
            // record loop at the end always starts from 0.
            c.S2 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            // V0 = 1073741824 (bit 30 set) is stored into the first word of the base record on
            // both branches. Only the loop that follows depends on the branch.
            c.V0 = 1073741824u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.T0 = c.LO;
            if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
            // A product of zero or less skips the entry scan entirely.
            if ((int)c.T0 <= 0)
            {
                e.WriteU32((uint)(c.S0 - 5560), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S0 - 5560), c.V0); }
            }
            else
            {
                e.WriteU32((uint)(c.S0 - 5560), c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.S0 - 5560), c.V0); }
                // S4 keeps the base record for re-reading the two size halfwords. S3 walks the
                // entries in 8-byte steps.
                c.S4 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 17, c.S4); }
                c.S3 = c.S4;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 20, c.S3); }
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // For each entry, S0 indexes the 72 stack words and S1 points at the current
                    // entry.
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                    c.S1 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 19, c.S1); }
                    uint dzl = c.S0;
                    c.V0 = (uint)(c.S0 << 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, dzl); }
                    // S1 does not move in this loop, so the same halfword at S1+54 is compared in
                    // turn with all 72 table words.
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        uint dzm = c.SP;
                        uint dzn = c.V0;
                        c.V0 = (uint)(dzm + dzn);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 29, 2, c.V0, dzm, dzn); }
                        // The halfword is zero-extended while the table entry is a full word. A
                        // table word with any of its upper 16 bits set can never match.
                        c.V1 = e.ReadU16((uint)(c.S1 + 54));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.S1 + 54), c.V1); }
                        // SP + S0*4 + 24 addresses word S0 of the copied table. For example, S0 =
                        // 5 reads SP+44.
                        uint address = (uint)(c.V0 + 24);
                        c.V0 = e.ReadU32(address);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, address, c.V0); }
                        // On a match, GetClut is called with 960 and 10, and its low 16 bits
                        // replace the halfword. Later comparisons in this pass then test the new
                        // value.
                        if ((int)c.V1 != (int)c.V0)
                        {
                            c.A0 = 960u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                        }
                        else
                        {
                            c.A0 = 960u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
                            c.A1 = 10u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                            c.RA = 2148537472u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                            CastlevaniaChronicles_main.GetClut(c, m);
                            e.WriteU16((uint)(c.S1 + 54), (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S1 + 54), c.V0); }
                        }
                        tctmp = c.S0;
                        c.S0 = (uint)(c.S0 + 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 1, c.S0, tctmp); }
                        tctmp = c.S0;
                        // Ends after S0 = 71, the last of the 72 words (72 × 4 = 288 bytes).
                        c.V0 = (uint)(((int)c.S0 < 72) ? 1 : 0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, 72, c.V0, tctmp); }
                        if (c.V0 == 0) break;
                        uint dzq = c.S0;
                        c.V0 = (uint)(c.S0 << 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, dzq); }
                    }

                    uint dzr = c.S0;
                    c.V0 = (uint)(c.S0 << 2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, dzr); }
                    // The entry count is recomputed from S4+38 and S4+40 on every outer pass, so a
                    // callee that changes them changes the loop bound.
                    c.V1 = e.ReadU16((uint)(c.S4 + 38));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.S4 + 38), c.V1); }
                    c.V0 = e.ReadU16((uint)(c.S4 + 40));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.S4 + 40), c.V0); }
                    uint dzs = c.V1;
                    uint dzt = c.V0;
                    long dzu = (long)(int)dzs * (long)(int)dzt;
                    c.LO = (uint)(dzu);
                    c.HI = (uint)(dzu >> 32);
                    if (Pgxp.CpuTracking) { PgxpCpu.Mult(3, 2, c.HI, c.LO, dzs, dzt, true); }
                    uint dzv = c.S2;
                    c.S2 = (uint)(c.S2 + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, dzv); }
                    c.T0 = c.LO;
                    if (Pgxp.CpuTracking) { PgxpCpu.Mflo(8, c.T0, c.LO); }
                    uint dzw = c.S2;
                    uint dzx = c.T0;
                    // The signed test stops once S2 reaches the product. With 12 entries, passes
                    // run for S2 = 0..11.
                    c.V0 = (uint)(((int)dzw < (int)dzx) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 8, c.V0, dzw, dzx); }
                    if (c.V0 == 0) break;
                    uint dzy = c.S3;
                    // The next entry starts 8 bytes further on; the first entry's halfword is at
                    // base+54 and the second's at base+62.
                    c.S3 = (uint)(c.S3 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 8, c.S3, dzy); }
                }

                // After the last entry, S3 is stepped once more and S2 is cleared again for the
                // record loop.
                uint dzz = c.S3;
                c.S3 = (uint)(c.S3 + 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 8, c.S3, dzz); }
                c.S2 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            }

            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // This byte at 0x80060000 - 27951 gives the number of records to fill; it is read
            // again on each pass below.
            c.V1 = e.ReadU8((uint)(c.A0 - 27951));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 2148597760u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            if (c.V1 == 0u)
            {
                // The word 8 bytes before the base record is cleared whether or not any records
                // are filled.
                e.WriteU32((uint)(c.V0 - 5568), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.V0 - 5568), 0u); }
            }
            else
            {
                e.WriteU32((uint)(c.V0 - 5568), 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.V0 - 5568), 0u); }
                // A1 = 128 is the byte written three times per record. A2 and A3 hold the same
                // upper half for the two byte reads, and V1 starts at the base record.
                c.A1 = 128u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                c.A3 = 2147876864u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
                c.A2 = c.A0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 4, c.A2); }
                c.V0 = 2148597760u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint eaa = c.V0;
                c.V1 = (uint)(c.V0 - 5560);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-5560)), c.V1, eaa); }
                // The loop only runs when the count byte is nonzero, so each pass writes one
                // record and the test comes after the writes.
                while (true)
                {
                    Interrupts.Poll(c, m);
                    // Bytes 16, 17 and 18 of the record all get 128.
                    e.WriteU8((uint)(c.V1 + 16), (byte)c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V1 + 16), c.A1); }
                    e.WriteU8((uint)(c.V1 + 17), (byte)c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V1 + 17), c.A1); }
                    e.WriteU8((uint)(c.V1 + 18), (byte)c.A1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.V1 + 18), c.A1); }
                    // A flag byte is read fresh on every pass and chooses both halfwords below.
                    c.A0 = e.ReadU8((uint)(c.A3 - 28080));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                    // A nonzero flag gives 40 at offset 6; a zero flag overwrites the 40 with 16.
                    if (c.A0 != 0u)
                    {
                        c.V0 = 40u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 40u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    e.WriteU16((uint)(c.V1 + 6), (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 6), c.V0); }
                    // A nonzero flag gives 192 at offset 10; a zero flag gives 232.
                    if (c.A0 != 0u)
                    {
                        c.V0 = 192u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    else
                    {
                        c.V0 = 192u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        c.V0 = 232u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    }
                    e.WriteU16((uint)(c.V1 + 10), (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 10), c.V0); }
                    // The count is re-read from memory every pass rather than cached, so a change
                    // to it during the loop moves the stopping point.
                    c.V0 = e.ReadU8((uint)(c.A2 - 27951));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint eab = c.S2;
                    c.S2 = (uint)(c.S2 + 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, eab); }
                    uint eac = c.S2;
                    uint ead = c.V0;
                    // With a count of 2, records at base and base + 16436 are written; then S2 = 2
                    // fails the test and the loop ends.
                    c.V0 = (uint)(((int)eac < (int)ead) ? 1 : 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 18, 2, c.V0, eac, ead); }
                    if (c.V0 == 0) break;
                    uint eae = c.V1;
                    c.V1 = (uint)(c.V1 + 16436);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16436, c.V1, eae); }
                }

                // Steps V1 one record past the last one written. V1 is not read again before the
                // return.
                uint eaf = c.V1;
                c.V1 = (uint)(c.V1 + 16436);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 16436, c.V1, eaf); }
            }
        }

        // Restores RA and S0–S4 from the slots written at entry. The 288-byte table copy on the
        // stack is abandoned.
        c.RA = e.ReadU32((uint)(c.SP + 332));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 332), c.RA); }
        c.S4 = e.ReadU32((uint)(c.SP + 328));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.SP + 328), c.S4); }
        c.S3 = e.ReadU32((uint)(c.SP + 324));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 324), c.S3); }
        c.S2 = e.ReadU32((uint)(c.SP + 320));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 320), c.S2); }
        c.S1 = e.ReadU32((uint)(c.SP + 316));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 316), c.S1); }
        c.S0 = e.ReadU32((uint)(c.SP + 312));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 312), c.S0); }
        uint eag = c.SP;
        // Releases the 336-byte frame, returning SP to its value on entry.
        c.SP = (uint)(c.SP + 336);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 336, c.SP, eag); }
    }
}
