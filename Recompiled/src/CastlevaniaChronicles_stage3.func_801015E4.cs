/*
 * Finishes a 16-byte-per-step block copy. Once the copy reaches its end address in A1, it builds
 * stack tables and runs one of two setup sequences chosen by A0, working on the register context c
 * and the PSMemory behind m. While V0 has not reached A1, it stores one block and hands the next
 * step to func_801015D8; on the final step it copies 60 bytes from a fixed table into SP+408..467.
 * A0 of 0 or 1 leads to two func_80012E1C calls, two func_80013850 calls and two five-step GetClut
 * replacement passes over an entry list; any other A0 leads to a different call chain, four
 * replacement passes of 31, 51, 10 and 5 steps, sixteen func_80028910 calls and four field writes.
 * Both paths end with a loop over blocks 16436 bytes apart, one more halfword write and the
 * release of a 496-byte stack area.
 */
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Entered with V0 as the read pointer, V1 as the write pointer, A1 as the exclusive end of the
    /// read range and T0, T1, T2 already loaded by the caller; A0 later selects the setup path. The
    /// method never lowers SP, yet at the end it reloads RA and S0–S4 from SP+472..492 and adds 496
    /// to SP, so its caller must already have reserved that area. All inputs and outputs travel
    /// through the fields of c and through memory.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_801015E4_stage3(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The cast requires m to be a PSMemory; any other IMemory implementation fails here with
        // InvalidCastException before anything is read or written.
        var ps = (RecompOne.Runtime.Memory.PSMemory)(object)m;
        // Only the fourth word of the current 16-byte block is read in this method; the first
        // three are stored from T0, T1 and T2 exactly as they arrived, so the caller must have
        // loaded them.
        c.T3 = ps.ReadU32(c.V0 + 12);
        // Every guarded PgxpCpu call mirrors the step just done, passing the register number (8–11
        // go with T0–T3, 2 with V0, 3 with V1, 29 with SP, as the paired arguments show), the
        // address and the value. Neither c nor ps is handed to them, so the values computed here
        // are the same whether Pgxp.CpuTracking is on or off.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, (c.V0 + 12), c.T3);
        // The block is written in order +0, +4, +8, +12 at V1, matching the source layout word for
        // word.
        ps.WriteU32(c.V1 + 0, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, (c.V1 + 0), c.T0);
        ps.WriteU32(c.V1 + 4, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, (c.V1 + 4), c.T1);
        ps.WriteU32(c.V1 + 8, c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, (c.V1 + 8), c.T2);
        ps.WriteU32(c.V1 + 12, c.T3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(11, (c.V1 + 12), c.T3);
        // V0 moves to the next source block before the end test, so A1 is an exclusive end: if V0
        // was A1 − 16 on entry, V0 becomes A1 and this is the final step.
        uint _s; _s = c.V0; c.V0 = (c.V0 + 16); 
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, (short)2, 16, c.V0, _s);
        // More blocks remain. Nothing after this branch runs on that path, so the tail copy, the
        // tables, the calls and the stack release below happen only on the step where V0 reaches
        // A1.
        if (c.V0 != c.A1)
        {
            // V1 advances only on this continuing path, so both pointers address the next block
            // when func_801015D8 is called.
            uint _s1c; _s1c = c.V1; c.V1 = (c.V1 + 16); 
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, (short)3, 16, c.V1, _s1c);
            // The method returns right after this call, leaving c and memory as func_801015D8 left
            // them.
            func_801015D8(c, m);
            return;
        }
        // On the final step the destination still advances past the block just written, because
        // the three-word tail lands right after it.
        uint _s20; _s20 = c.V1; c.V1 = (c.V1 + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16, c.V1, _s20);

        // All three tail words are read into T0–T2 before any is written, so the group moves as a
        // unit.
        c.T0 = ps.ReadU32(c.V0 + 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (c.V0 + 0), c.T0);
        c.T1 = ps.ReadU32(c.V0 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, (c.V0 + 4), c.T1);
        c.T2 = ps.ReadU32(c.V0 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, (c.V0 + 8), c.T2);
        ps.WriteU32(c.V1 + 0, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, (c.V1 + 0), c.T0);
        ps.WriteU32(c.V1 + 4, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, (c.V1 + 4), c.T1);
        ps.WriteU32(c.V1 + 8, c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, (c.V1 + 8), c.T2);
        // A second copy starts with destination SP+408. The source start is K+436, where K is the
        // constant 2148532224 loaded into V0 just after, and the end A1 = K+468 is taken from V0 +
        // 32. Two 16-byte blocks are copied, then 8 and 20 more bytes follow. As a result
        // SP+408..467 receives the 60 bytes at K+436..495 with no gap.
        uint _s68; _s68 = c.SP; c.V1 = (c.SP + 408); 
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 29, (short)408, c.V1, _s68);
        c.V0 = 2148532224;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        uint _s80; _s80 = c.V0; c.V0 = (c.V0 + 436); 
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)436, c.V0, _s80);
        uint _s88; _s88 = c.V0; c.A1 = (c.V0 + 32); 
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, (short)32, c.A1, _s88);

        // Runs exactly twice. After the first block V0 = K+452, which is not A1; after the second
        // V0 = K+468 = A1 and the loop breaks.
        while (true)
        {
            // Interrupts.Poll is called at the head of every pass of every loop in this method, so
            // a loop of N passes polls N times.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // All four words are read before any is written, so each block moves as one group of
            // 16 bytes.
            c.T0 = ps.ReadU32(c.V0 + 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (c.V0 + 0), c.T0);
            c.T1 = ps.ReadU32(c.V0 + 4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, (c.V0 + 4), c.T1);
            c.T2 = ps.ReadU32(c.V0 + 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, (c.V0 + 8), c.T2);
            c.T3 = ps.ReadU32(c.V0 + 12);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(11, (c.V0 + 12), c.T3);
            ps.WriteU32(c.V1 + 0, c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, (c.V1 + 0), c.T0);
            ps.WriteU32(c.V1 + 4, c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, (c.V1 + 4), c.T1);
            ps.WriteU32(c.V1 + 8, c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, (c.V1 + 8), c.T2);
            ps.WriteU32(c.V1 + 12, c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(11, (c.V1 + 12), c.T3);
            uint _s12c; _s12c = c.V0; c.V0 = (c.V0 + 16); 
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)16, c.V0, _s12c);
            // The break comes before V1 += 16, so on exit V1 still points at the second block
            // written (SP+424) and needs the extra advance that follows.
            if (c.V0 == c.A1) break;
            uint _s13c; _s13c = c.V1; c.V1 = (c.V1 + 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16, c.V1, _s13c);
        }
        // V1 becomes SP+440, directly after the 32 bytes just written, ready for the 8 bytes taken
        // from K+468 while V0 still holds that address.
        uint _s16c; _s16c = c.V1; c.V1 = (c.V1 + 16); 
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16, c.V1, _s16c);

        c.T0 = ps.ReadU32(c.V0 + 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (c.V0 + 0), c.T0);
        c.T1 = ps.ReadU32(c.V0 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, (c.V0 + 4), c.T1);
        ps.WriteU32(c.V1 + 0, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, (c.V1 + 0), c.T0);
        ps.WriteU32(c.V1 + 4, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, (c.V1 + 4), c.T1);
        // The last five words come from K+476..495 through T3 and land at SP+448..467. Together
        // with the 40 bytes above, they complete a ten-word table at SP+408 and a five-word table
        // at SP+448, which the second path's last two GetClut passes compare against.
        c.V0 = 2148532224;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        uint _s1dc; _s1dc = c.V0; c.T3 = (c.V0 + 476); 
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11, 2, (short)476, c.T3, _s1dc);
        c.T0 = ps.ReadU32(c.T3 + 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (c.T3 + 0), c.T0);
        c.T1 = ps.ReadU32(c.T3 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, (c.T3 + 4), c.T1);
        c.T2 = ps.ReadU32(c.T3 + 8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(10, (c.T3 + 8), c.T2);
        ps.WriteU32(c.SP + 448, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, (c.SP + 448), c.T0);
        ps.WriteU32(c.SP + 452, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, (c.SP + 452), c.T1);
        ps.WriteU32(c.SP + 456, c.T2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(10, (c.SP + 456), c.T2);
        // Words four and five are loaded only after the first three are stored, because only T0–T2
        // serve as carriers and they must be free again.
        c.T0 = ps.ReadU32(c.T3 + 12);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, (c.T3 + 12), c.T0);
        c.T1 = ps.ReadU32(c.T3 + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(9, (c.T3 + 16), c.T1);
        ps.WriteU32(c.SP + 460, c.T0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(8, (c.SP + 460), c.T0);
        ps.WriteU32(c.SP + 464, c.T1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(9, (c.SP + 464), c.T1);
        // V0 = 1 when A0, read as signed, is below 2. Together with A0 >= 0, this sends only A0 =
        // 0 or 1 into the first path; A0 = 2, 7 or −1 takes the else path.
        c.V0 = (uint)((int)c.A0 < 2 ? 1 : 0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 4, (short)2, c.V0, c.A0);

        if (c.V0 != 0 && (int)c.A0 >= 0)
        {
            // Reads the byte at C − 27916, where C is the constant 2147876864, and compares it
            // with 14. When it equals 14, the first path does none of its calls or passes and
            // control goes straight to the block loop near the end.
            c.V0 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V1 = ps.ReadU8(c.V0 - 27916u);
            // For byte loads the tracker is only told that the destination register (3 here) is
            // invalid; it receives no address or value.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = 14;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.A1 = 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            }
            else
            {
                c.A1 = 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                // First call of this path: func_80012E1C with A0 = the word at B+10224 (B being
                // the constant 2148597760 placed in V0 next), A1 = 4, A2 = 0x3C0, A3 = 0. A0 is
                // overwritten here, which is safe only because the path was already chosen from
                // it.
                c.A2 = 0x3C0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.V0 = 2148597760;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.A0 = ps.ReadU32(c.V0 + 10224);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.V0 + 10224), c.A0);
                c.A3 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
                // RA is given a fixed value before every call in this method; control comes back
                // here through the ordinary C# return whatever RA holds.
                c.RA = 2148538064;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80012E1C(c, m);
                // Second call to the same function, with the next word at B+10228 and the pair 11
                // / 0x3E0 in place of 4 / 0x3C0.
                c.A1 = 11;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                c.A2 = 0x3E0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.V0 = 2148597760;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.A0 = ps.ReadU32(c.V0 + 10228);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.V0 + 10228), c.A0);
                c.A3 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
                c.RA = 2148538088;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80012E1C(c, m);
                // S0 = B+26676 is held because it is needed after the call: 16436 is subtracted
                // from it to reach B+10240. func_80013850 must therefore return with S0 unchanged.
                c.S0 = 2148597760;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
                uint _fin; _fin = c.S0; c.S0 = (c.S0 + 26676); 
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)26676, c.S0, _fin);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                c.A2 = 11;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.V0 = 2148597760;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                c.A1 = ps.ReadU32(c.V0 + 10204);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (c.V0 + 10204), c.A1);
                c.A3 = 0x3E0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                // The word at SP+16 is cleared to 0 before each func_80013850 call. The register
                // arguments here are A0 = the block at B+26676, A1 = the word at B+10204, A2 = 11,
                // A3 = 0x3E0.
                ps.WriteU32(c.SP + 16, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.SP + 16), 0);
                c.RA = 2148538124;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80013850(c, m);
                // 26676 − 16436 = 10240, so S0 now addresses the block at B+10240. The same
                // 16436-byte distance separates the blocks in the loop near the end.
                uint _s1d0; _s1d0 = c.S0; c.S0 = (c.S0 - 16436); 
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)(-16436), c.S0, _s1d0);
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                c.A2 = 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                c.V0 = 2148597760;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                // Same shape as the previous call, but with the block at B+10240, the word at
                // B+10200 and the pair 4 / 0x3C0.
                c.A1 = ps.ReadU32(c.V0 + 10200);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (c.V0 + 10200), c.A1);
                c.A3 = 0x3C0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                ps.WriteU32(c.SP + 16, 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.SP + 16), 0);
                c.RA = 2148538156;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80013850(c, m);
                // Entry count = halfword at +38 times halfword at +40 of the block at B+10240.
                // Both are zero-extended, so 3 and 4 give 12. A product above int.MaxValue, such
                // as 65535 × 65535, wraps negative in LO, and the walk below is skipped just as it
                // is for 0.
                c.V1 = ps.ReadU16(c.S0 + 38);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.S0 + 38), c.V1);
                c.V0 = ps.ReadU16(c.S0 + 40);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.S0 + 40), c.V0);
                // LO receives the low 32 bits of the signed 32-bit product and HI the upper 32
                // bits of the 64-bit product; T0 takes LO.
                c.LO = (uint)((int)(int)c.V1 * (int)(int)c.V0); c.HI = (uint)((((long)(int)(int)c.V1 * (int)(int)c.V0) >> 32));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                c.T0 = c.LO;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, (c.T0), c.LO);
                // S3 counts the entries visited and starts at 0 whether or not the walk runs.
                c.S3 = 0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
                if ((int)(c.T0) > 0)
                {
                    // S4 keeps the block base so the count can be reread after each entry. S2 is
                    // the entry cursor, starting at the block base and moving in 8-byte steps.
                    c.S4 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 16, c.S4);
                    c.S2 = c.S4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 20, c.S2);

                    // Do-while over entries: the body runs once before any check, and the count is
                    // recomputed from S4+38 and S4+40 after each entry. A change to those
                    // halfwords during the walk therefore changes how many entries are visited.
                    // With a count of 2, the entries at S4 and S4+8 are visited.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.S0 = 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                        // S1 is the entry being patched and stays fixed inside the inner loop;
                        // only S0 steps. All five steps compare the same halfword at S1+54, each
                        // against a different stack word.
                        c.S1 = c.S2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, c.S1);
                        c.V0 = c.S0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);

                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // V0 = SP + 4·S0, then +24, so for S0 = 0..4 the compared words are
                            // SP+24, +28, +32, +36 and +40.
                            uint _s208; _s208 = c.V0; c.V0 = (c.SP + c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, c.SP, _s208);
                            // A zero-extended halfword is compared with a full 32-bit word, so a
                            // table word with any of its upper 16 bits set never matches.
                            c.V1 = ps.ReadU16(c.S1 + 54);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.S1 + 54), c.V1);
                            var address1 = c.V0 + 24;
                            c.V0 = ps.ReadU32(address1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address1, c.V0);
                            // A0 = 0x3C0 is set on every step but matters only as GetClut's first
                            // argument when the values match.
                            c.A0 = 0x3C0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                            // On a match, the result of GetClut(0x3C0, 236) replaces the halfword.
                            // Later steps of the same pass compare against the new value, so
                            // several table words can chain replacements.
                            if (c.V1 == c.V0)
                            {
                                c.A1 = 236;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                c.RA = 2148538236;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GetClut(c, m);
                                // Only the low 16 bits of the V0 that GetClut leaves are stored.
                                ps.WriteU16(c.S1 + 54, (ushort)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.S1 + 54), c.V0);
                            }
                            uint _s20c; _s20c = c.S0; c.S0 = (c.S0 + 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, _s20c);
                            // The pass exits once S0 reaches 5, after the steps for S0 = 0..4.
                            c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)5, c.V0, c.S0);
                            if (c.V0 == 0) break;
                            c.V0 = c.S0 << 2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                        }
                        c.V0 = c.S0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                        c.S0 = 0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                        c.S1 = c.S2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, c.S1);
                        c.V0 = c.S0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);

                        // Second pass over the same entry, comparing against SP+48..64 and
                        // replacing with GetClut(0x3C0, 240). It runs after the first pass, so a
                        // halfword the first pass just rewrote can match again here.
                        while (true)
                        {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            uint _s210; _s210 = c.V0; c.V0 = (c.SP + c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, c.SP, _s210);
                            c.V1 = ps.ReadU16(c.S1 + 54);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.S1 + 54), c.V1);
                            var address2 = c.V0 + 48;
                            c.V0 = ps.ReadU32(address2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address2, c.V0);
                            c.A0 = 0x3C0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                            if (c.V1 == c.V0)
                            {
                                c.A1 = 240;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                                c.RA = 2148538300;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GetClut(c, m);
                                ps.WriteU16(c.S1 + 54, (ushort)c.V0);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.S1 + 54), c.V0);
                            }
                            uint _s214; _s214 = c.S0; c.S0 = (c.S0 + 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, _s214);
                            c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)5, c.V0, c.S0);
                            if (c.V0 == 0) break;
                            c.V0 = c.S0 << 2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                        }
                        c.V0 = c.S0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                        // The count is reread from the block base after the passes, so it reflects
                        // any change the callees made to +38 or +40.
                        c.V1 = ps.ReadU16(c.S4 + 38);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.S4 + 38), c.V1);
                        c.V0 = ps.ReadU16(c.S4 + 40);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.S4 + 40), c.V0);
                        c.LO = (uint)((int)(int)c.V1 * (int)(int)c.V0); c.HI = (uint)((((long)(int)(int)c.V1 * (int)(int)c.V0) >> 32));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                        // S3 is incremented before the compare, so it runs 1..count, and the walk
                        // breaks when S3 equals or passes the count.
                        uint _s218; _s218 = c.S3; c.S3 = (c.S3 + 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)1, c.S3, _s218);
                        c.T0 = c.LO;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, (c.T0), c.LO);
                        c.V0 = (uint)((int)c.S3 < (int)c.T0 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 8, c.V0, c.S3, c.T0);
                        if (c.V0 == 0) break;
                        // The next entry is 8 bytes on, so the halfword patched for entry k sits
                        // at B+10240 + 8·k + 54.
                        uint _s21c; _s21c = c.S2; c.S2 = (c.S2 + 8);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)8, c.S2, _s21c);
                    }
                    uint _s220; _s220 = c.S2; c.S2 = (c.S2 + 8);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)8, c.S2, _s220);
                }
            }
        }
        else
        {
            if (c.V0 != 0)
            {
                c.V0 = 2147876864;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // From here, negative A0 and A0 >= 2 run the same sequence. Its first call is
            // func_800131DC rather than func_80012E1C, with A0 = the word at B+10232, A1 = 4, A2 =
            // 0x3C0, A3 = 0.
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.A0 = ps.ReadU32(c.V0 + 10232);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.V0 + 10232), c.A0);
            c.A3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148538388;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800131DC(c, m);
            // Then func_80012E1C receives the word at B+10236 and the pair 9 / 0x3D0.
            c.A1 = 9;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3D0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.A0 = ps.ReadU32(c.V0 + 10236);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, (c.V0 + 10236), c.A0);
            c.A3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148538412;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            // S0 = B+10240 is held across the next two calls. func_80013A44 gets this block with
            // the word at B+10208, 4 and 0x3C0; then func_80013850 gets S0 + 16436 = B+26676 with
            // the word at B+10212, 9 and 0x3D0.
            c.S0 = (c.V0 + 10240);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 2, (short)10240, c.S0, c.V0);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.A2 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.A1 = ps.ReadU32(c.V0 + 10208);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (c.V0 + 10208), c.A1);
            c.A3 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            ps.WriteU32(c.SP + 16, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.SP + 16), 0);
            c.RA = 2148538448;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80013A44(c, m);
            // A0 is built from S0 after func_80013A44 returns, so that call must leave S0 as it
            // found it.
            c.A0 = (c.S0 + 16436);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)16436, c.A0, c.S0);
            c.A2 = 9;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.A1 = ps.ReadU32(c.V0 + 10212);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, (c.V0 + 10212), c.A1);
            c.A3 = 0x3D0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            ps.WriteU32(c.SP + 16, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, (c.SP + 16), 0);
            c.RA = 2148538476;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80013850(c, m);
            // The count for this path comes from the second block: S0+16474 = B+26676+38 and
            // S0+16476 = B+26676+40, the same +38/+40 layout the first path reads from B+10240.
            // Values 5 and 2 give 10 entries.
            c.V1 = ps.ReadU16(c.S0 + 16474);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.S0 + 16474), c.V1);
            c.V0 = ps.ReadU16(c.S0 + 16476);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.S0 + 16476), c.V0);
            c.LO = (uint)((int)c.V1 * (int)c.V0); c.HI = (uint)((((long)(int)c.V1 * (int)c.V0) >> 32));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
            c.T0 = c.LO;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, (c.T0), c.LO);
            c.S3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
            if ((int)(c.T0) > 0)
            {
                // S4 and S2 start at B+10240, but every entry access adds 16490 = 16436 + 54. The
                // patched halfword of entry k is therefore at B+26676 + 8·k + 54, the same
                // relative place as in the first path, one block further on.
                c.S4 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 16, c.S4);
                c.S2 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 20, c.S2);

                while (true)
                {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    c.S0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                    c.S1 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, c.S1);
                    c.V0 = c.S0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);

                    // First of four passes per entry: 31 steps over SP+72..192, replacing matches
                    // with GetClut(0x3D0, 9).
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        uint _s228; _s228 = c.V0; c.V0 = (c.SP + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, c.SP, _s228);
                        c.V1 = ps.ReadU16(c.S1 + 16490);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.S1 + 16490), c.V1);
                        // For S0 = 30, the last step, the word read is at SP + 120 + 72 = SP+192.
                        var address3 = c.V0 + 72;
                        c.V0 = ps.ReadU32(address3);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address3, c.V0);
                        c.A0 = 0x3D0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        if (c.V1 == c.V0)
                        {
                            c.A1 = 9;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                            c.RA = 2148538556;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.GetClut(c, m);
                            ps.WriteU16(c.S1 + 16490, (ushort)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.S1 + 16490), c.V0);
                        }
                        uint _s22c; _s22c = c.S0; c.S0 = (c.S0 + 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, _s22c);
                        c.V0 = (uint)((int)c.S0 < 31 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)31, c.V0, c.S0);
                        if (c.V0 == 0) break;
                        c.V0 = c.S0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                    }
                    c.V0 = c.S0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                    c.S0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                    c.S1 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, c.S1);
                    c.V0 = c.S0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);

                    // Second pass: 51 steps over SP+200..400, replacing matches with
                    // GetClut(0x3D0, 10).
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        uint _s230; _s230 = c.V0; c.V0 = (c.SP + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, c.SP, _s230);
                        c.V1 = ps.ReadU16(c.S1 + 16490);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.S1 + 16490), c.V1);
                        var address4 = c.V0 + 200;
                        c.V0 = ps.ReadU32(address4);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address4, c.V0);
                        c.A0 = 0x3D0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        if (c.V1 == c.V0)
                        {
                            c.A1 = 10;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                            c.RA = 2148538620;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.GetClut(c, m);
                            ps.WriteU16(c.S1 + 16490, (ushort)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.S1 + 16490), c.V0);
                        }
                        uint _s234; _s234 = c.S0; c.S0 = (c.S0 + 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, _s234);
                        // The exit test is S0 < 51, so the final step reads SP + 200 + 200 =
                        // SP+400.
                        c.V0 = (uint)((int)c.S0 < 51 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)51, c.V0, c.S0);
                        if (c.V0 == 0) break;
                        c.V0 = c.S0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                    }
                    c.V0 = c.S0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                    c.S0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                    c.S1 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, c.S1);
                    c.V0 = c.S0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);

                    // Third pass: 10 steps over SP+408..444, the words copied from K+436..475 at
                    // the top; matches become GetClut(0x3D0, 11).
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        uint _s238; _s238 = c.V0; c.V0 = (c.SP + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, c.SP, _s238);
                        c.V1 = ps.ReadU16(c.S1 + 16490);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.S1 + 16490), c.V1);
                        var address5 = c.V0 + 408;
                        c.V0 = ps.ReadU32(address5);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address5, c.V0);
                        c.A0 = 0x3D0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        if (c.V1 == c.V0)
                        {
                            c.A1 = 11;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                            c.RA = 2148538684;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.GetClut(c, m);
                            ps.WriteU16(c.S1 + 16490, (ushort)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.S1 + 16490), c.V0);
                        }
                        uint _s23c; _s23c = c.S0; c.S0 = (c.S0 + 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, _s23c);
                        c.V0 = (uint)((int)c.S0 < 10 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)10, c.V0, c.S0);
                        if (c.V0 == 0) break;
                        c.V0 = c.S0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                    }
                    c.V0 = c.S0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                    c.S0 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 0, c.S0);
                    c.S1 = c.S2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, c.S1);
                    c.V0 = c.S0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);

                    // Fourth pass: 5 steps over SP+448..464, the words copied from K+476..495;
                    // matches become GetClut(0x3D0, 12). The four passes run in this order for
                    // each entry, so each pass compares the value the previous one may have
                    // written.
                    while (true)
                    {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        uint _s240; _s240 = c.V0; c.V0 = (c.SP + c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, c.SP, _s240);
                        c.V1 = ps.ReadU16(c.S1 + 16490);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.S1 + 16490), c.V1);
                        var address6 = c.V0 + 448;
                        c.V0 = ps.ReadU32(address6);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address6, c.V0);
                        c.A0 = 0x3D0;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        if (c.V1 == c.V0)
                        {
                            c.A1 = 12;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
                            c.RA = 2148538748;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.GetClut(c, m);
                            ps.WriteU16(c.S1 + 16490, (ushort)c.V0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.S1 + 16490), c.V0);
                        }
                        uint _s244; _s244 = c.S0; c.S0 = (c.S0 + 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)1, c.S0, _s244);
                        c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, (short)5, c.V0, c.S0);
                        if (c.V0 == 0) break;
                        c.V0 = c.S0 << 2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                    }
                    c.V0 = c.S0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
                    // The count is reread after each entry through S4+16474 and S4+16476, the
                    // second block's +38/+40 halfwords.
                    c.V1 = ps.ReadU16(c.S4 + 16474);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, (c.S4 + 16474), c.V1);
                    c.V0 = ps.ReadU16(c.S4 + 16476);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, (c.S4 + 16476), c.V0);
                    c.LO = (uint)((int)c.V1 * (int)c.V0); c.HI = (uint)((((long)(int)c.V1 * (int)c.V0) >> 32));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
                    uint _s248; _s248 = c.S3; c.S3 = (c.S3 + 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)1, c.S3, _s248);
                    c.T0 = c.LO;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(8, (c.T0), c.LO);
                    // As in the first path, S3 runs 1..count, and the walk stops once it is no
                    // longer below the freshly read count.
                    c.V0 = (uint)((int)c.S3 < (int)c.T0 ? 1 : 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 8, c.V0, c.S3, c.T0);
                    if (c.V0 == 0) break;
                    uint _s24c; _s24c = c.S2; c.S2 = (c.S2 + 8);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)8, c.S2, _s24c);
                }
                uint _s250; _s250 = c.S2; c.S2 = (c.S2 + 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, (short)8, c.S2, _s250);
            }
            // S0 = B+13420 is the base for sixteen func_80028910 calls that share A1 = 4 and A2 =
            // 0x3C0. Each call passes its own offset from S0 in A0 and its own A3, either 0 or a
            // value from 226 to 232. S0 must survive every call, because each following A0 is
            // computed from it.
            c.S0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(16, c.S0);
            uint _s254; _s254 = c.S0; c.S0 = (c.S0 + 13420);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)13420, c.S0, _s254);
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148538832;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            // A3 = 230 is passed here and again in the next call, whose A0 is 752 bytes lower.
            c.A0 = (c.S0 + 2488);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)2488, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 230;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.RA = 2148538852;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 + 1736);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)1736, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 230;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.RA = 2148538872;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            // Several A0 values come in 8-byte steps within groups: 1736, 1744; 1824, 1832, 1840;
            // −456, −448, −440; 312, 320, 328. The calls are not issued in address order.
            c.A0 = (c.S0 + 1744);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)1744, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 231;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.RA = 2148538892;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            // 1056, 1072 and 1080 are the other group. All three pass A1 = 4 and A2 = 0x3C0 like
            // the rest, with A3 values 0, 0 and 226.
            c.A0 = (c.S0 + 1056);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)1056, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148538912;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 + 1824);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)1824, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 228;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.RA = 2148538932;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 + 1832);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)1832, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 227;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.RA = 2148538952;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 + 1072);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)1072, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148538972;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 + 1840);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)1840, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 232;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.RA = 2148538992;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            // A negative offset reaches below the base: B + 13420 − 456 = B+12964.
            c.A0 = (c.S0 - 456);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)(-456), c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148539012;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 + 312);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)312, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148539032;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 + 1080);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)1080, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 226;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.RA = 2148539052;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 - 448);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)(-448), c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148539072;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 + 320);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)320, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 228;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.RA = 2148539092;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 - 440);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)(-440), c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 0, c.A3);
            c.RA = 2148539112;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            c.A0 = (c.S0 + 328);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 16, (short)328, c.A0, c.S0);
            c.A1 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            c.A2 = 0x3C0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A3 = 229;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.RA = 2148539132;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028910(c, m);

            // S0 − 3180 brings S0 back to B+10240. The four writes below therefore land at B+14490
            // (halfword 4), B+14484 and B+14485 (bytes 0) and B+14486 (halfword 60).
            uint _s258; _s258 = c.S0; c.S0 = (c.S0 - 3180);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, (short)(-3180), c.S0, _s258);
            c.V0 = 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.S0 + 4250, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.S0 + 4250), c.V0);
            // V0 is loaded with 60 before the two byte stores, which write the constant 0 directly
            // and leave V0 intact for the halfword store at +4246.
            c.V0 = 60;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.S0 + 4244, (byte)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S0 + 4244), 0u);
            ps.WriteU8(c.S0 + 4245, (byte)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.S0 + 4245), 0u);
            ps.WriteU16(c.S0 + 4246, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.S0 + 4246), c.V0);
        }

        // Common tail for both paths, reached also when the first path's byte equals 14 or its
        // entry count is not positive. The byte at C − 27951 is a block count, starting at B+10240
        // and reread on each pass.
        c.V1 = 2147876864;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        c.V0 = ps.ReadU8(c.V1 - 27951u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
        c.S3 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
        // A count of 0 skips the loop. Otherwise the body runs once before the count is checked,
        // so the block at B+10240 is always written.
        if (c.V0 != 0)
        {
            c.A1 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
            // A3 and A2 both hold C, so the flag byte at C − 28080 and the count at C − 27951 can
            // be reloaded on each pass without rebuilding the constant.
            c.A3 = 2147876864;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
            c.A2 = c.V1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 3, c.A2);
            c.V0 = 2148597760;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            c.V1 = (c.V0 + 10240);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, (short)10240, c.V1, c.V0);

            while (true)
            {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Bytes +16, +17 and +18 of the block all get 128; for byte stores the tracker
                // receives only the address and the value.
                ps.WriteU8(c.V1 + 16, (byte)c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.V1 + 16), c.A1);
                ps.WriteU8(c.V1 + 17, (byte)c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.V1 + 17), c.A1);
                ps.WriteU8(c.V1 + 18, (byte)c.A1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem((c.V1 + 18), c.A1);
                // The byte at C − 28080 chooses the pair for the halfwords: nonzero gives 40 at +6
                // and 192 at +10, zero gives 16 and 232. It is reloaded on each pass, so a change
                // during the loop affects the blocks written after it.
                c.A0 = ps.ReadU8(c.A3 - 28080u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4);
                c.V0 = 40;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (c.A0 == 0)
                {
                    c.V0 = 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                ps.WriteU16(c.V1 + 6, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.V1 + 6), c.V0);
                c.V0 = 192;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (c.A0 == 0)
                {
                    c.V0 = 232;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                ps.WriteU16(c.V1 + 10, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, (c.V1 + 10), c.V0);
                c.V0 = ps.ReadU8(c.A2 - 27951u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                uint _s25c; _s25c = c.S3; c.S3 = (c.S3 + 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, (short)1, c.S3, _s25c);
                // The count is reloaded into V0 and compared after S3++. With count 3 the body
                // runs for blocks 0, 1 and 2 and breaks when S3 becomes 3. _s260 keeps the count
                // for the tracker, because the comparison overwrites V0.
                uint _s260; _s260 = c.V0; c.V0 = (uint)((int)c.S3 < (int)c.V0 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 19, 2, c.V0, c.S3, _s260);
                if (c.V0 == 0) break;
                // Blocks are 16436 bytes apart, so a count of 2 writes B+10240 and B+26676, the
                // two blocks used by the setup paths.
                uint _s264; _s264 = c.V1; c.V1 = (c.V1 + 16436);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16436, c.V1, _s264);
            }
            uint _s268; _s268 = c.V1; c.V1 = (c.V1 + 16436);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)16436, c.V1, _s268);
        }

        // The same flag byte decides one more halfword: 8 when nonzero, 4294967280 (−16) when
        // zero, stored as 0xFFF0. The address B+10240+16442 = B+26676+6 is the +6 halfword of the
        // second block. When the count is 2 or more, this replaces the 40 or 16 the loop just
        // wrote there.
        c.A0 = 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
        c.V0 = 2148597760;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        c.V1 = 2147876864;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        c.V1 = ps.ReadU8(c.V1 - 28080u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        uint _s26c; _s26c = c.V0; c.V0 = (c.V0 + 10240);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)10240, c.V0, _s26c);
        if (c.V1 == 0)
        {
            c.A0 = 4294967280;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
        }
        ps.WriteU16(c.V0 + 16442, (ushort)c.A0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4, (c.V0 + 16442), c.A0);
        // Reloads RA and S4, S3, S2, S1, S0 from SP+492 down to SP+472, then adds 496 to SP. After
        // this the S registers hold the stored values, not the pointers and counters used above.
        c.RA = ps.ReadU32(c.SP + 492);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, (c.SP + 492), c.RA);
        c.S4 = ps.ReadU32(c.SP + 488);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, (c.SP + 488), c.S4);
        c.S3 = ps.ReadU32(c.SP + 484);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, (c.SP + 484), c.S3);
        c.S2 = ps.ReadU32(c.SP + 480);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, (c.SP + 480), c.S2);
        c.S1 = ps.ReadU32(c.SP + 476);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, (c.SP + 476), c.S1);
        c.S0 = ps.ReadU32(c.SP + 472);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, (c.SP + 472), c.S0);
        uint _s270; _s270 = c.SP; c.SP = (c.SP + 496);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)496, c.SP, _s270);
    }
}
