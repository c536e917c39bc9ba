/*
 * Runs stage 5 routines against a CpuContext register set and a PSMemory image, passing arguments
 * and results in the MIPS registers (A0–A3, the word at SP+16, V0) and calling shared routines in
 * CastlevaniaChronicles_main. Every register or memory change is followed by a matching PgxpCpu
 * call carrying the MIPS register number, made only while Pgxp.CpuTracking is on, so an edited
 * step must keep its paired call in step. func_80101314_stage5 and func_801014F8_stage5 reload
 * saved registers and pop stack frames that they never push themselves. Loops call Interrupts.Poll
 * on each pass.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// Makes three func_80013A44 calls, sets three bytes and two halfwords in each of a run of
    /// entries 16436 bytes apart, and, when S1 is 3, runs a further call sequence. It expects S0,
    /// S1 and S2 to be set on entry and a 40-byte frame to hold saved S0, S1, S2 and RA at SP+24,
    /// +28, +32 and +36.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101314_stage5(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any IMemory other than a PSMemory.
        var memory = (PSMemory)m;
        uint t0xb97b3;
        uint t00xb97b3;
        uint t00xb2b10;
        ulong tmp0xb2b10;
        uint t0xb2b77;
        uint t00xb2b77;
        uint t01xb2b77;
        uint t0mult;
        t0mult = c.S0;
        // S0 stays lowered by 3504 after this step, and the second call derives its A0 from it.
        c.S0 = c.S0 - 3504;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -3504, c.S0, t0mult);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = 2149187584;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        // Worked value: 2149187584 | 20448 gives 0x801A4FE0.
        t0xb97b3 = c.A1;
        c.A1 = c.A1 | 20448;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 20448, c.A1, t0xb97b3);
        c.A2 = 13;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 976;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // The word at SP+16 is the fifth argument under the MIPS calling convention. Here it is
        // S2; the third call passes 0 instead.
        tmp0xb2b10 = c.S2;
        memory.WriteU32(c.SP + 16, ((uint)tmp0xb2b10));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, ((uint)tmp0xb2b10));
        // RA gets the return address the callee would see. It is overwritten before each call, and
        // the saved copy is reloaded at the end.
        c.RA = 2148537140;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80013A44(c, m);
        t0xb97b3 = c.S0;
        // The second call reuses the adjusted S0, so it relies on S0 surviving the first call; its
        // A0 is 16436 bytes past the first call's A0.
        c.A0 = c.S0 + 16436;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 16436, c.A0, t0xb97b3);
        c.A1 = 2149187584;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t0xb97b3 = c.A1;
        c.A1 = c.A1 | 21988;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 21988, c.A1, t0xb97b3);
        c.A2 = 13;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 976;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        tmp0xb2b10 = c.S2;
        memory.WriteU32(c.SP + 16, ((uint)tmp0xb2b10));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, ((uint)tmp0xb2b10));
        c.RA = 2148537168;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80013A44(c, m);
        c.A0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t0xb97b3 = c.A0;
        // Worked value: 0x80110000 + 29368 gives 0x801172B8, and A1 becomes 0x801A49DC.
        c.A0 = c.A0 + 29368;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 29368, c.A0, t0xb97b3);
        c.A1 = 2149187584;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t0xb97b3 = c.A1;
        c.A1 = c.A1 | 18908;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 18908, c.A1, t0xb97b3);
        c.A2 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 960;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        tmp0xb2b10 = 0;
        memory.WriteU32(c.SP + 16, ((uint)tmp0xb2b10));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, ((uint)tmp0xb2b10));
        c.RA = 2148537260;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80013A44(c, m);
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t00xb97b3 = c.V1;
        // Reads an unsigned byte count (0–255) at 0x80060000 − 27951. A zero count skips the loop
        // and leaves A1 at 0.
        c.V0 = memory.ReadU8(t00xb97b3 - 27951);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        if (c.V0 == 0) {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
        }
        else {
            c.A1 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            c.A2 = 128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.T0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            c.A3 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t00xb97b3 = c.V0;
            // V1 starts at 0x80110000 − 3504 = 0x8010F250 and steps 16436 bytes per entry. A3
            // keeps 0x80060000 so the count can be read again inside the loop.
            c.V1 = c.V0 - 3504;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -3504, c.V1, t00xb97b3);
            while (true) {
                Interrupts.Poll(c,m);
                // Bytes +16, +17 and +18 of each entry get 128 from A2.
                memory.WriteU8(c.V1 + 16, ((byte)c.A2));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16, c.A2);
                memory.WriteU8(c.V1 + 17, ((byte)c.A2));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17, c.A2);
                memory.WriteU8(c.V1 + 18, ((byte)c.A2));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 18, c.A2);
                // The byte at 0x80060000 − 28080 is re-read on every pass and picks the halfword
                // values: nonzero gives 40 and 192, zero gives 16 and 232.
                c.A0 = memory.ReadU8(c.T0 - 28080);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                if (c.A0 != 0) {
                    c.V0 = 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    // On the zero path 40 is loaded and then replaced by 16, so only 16 is stored.
                    c.V0 = 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                t00xb2b10 = c.V1 + 6;
                tmp0xb2b10 = ((ushort)c.V0);
                memory.WriteU16(t00xb2b10, ((ushort)tmp0xb2b10));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6, c.V0);
                if (c.A0 != 0) {
                    c.V0 = 192;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else {
                    c.V0 = 192;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V0 = 232;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                t00xb2b10 = c.V1 + 10;
                tmp0xb2b10 = ((ushort)c.V0);
                memory.WriteU16(t00xb2b10, ((ushort)tmp0xb2b10));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10, c.V0);
                t00xb2b10 = c.A3 - 27951;
                // The count is fetched again each pass, so a change to that byte during the loop
                // changes how many entries are written.
                c.V0 = memory.ReadU8(t00xb2b10);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                t0xb2b77 = c.A1;
                c.A1 = c.A1 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, t0xb2b77);
                t00xb2b77 = c.A1;
                t01xb2b77 = c.V0;
                // The comparison is signed, but the count is a zero-extended byte, so it matches
                // an unsigned compare. With a count of 2, A1 becomes 1 (continue) and then 2
                // (stop).
                c.V0 = (int)(t00xb2b77) < (int)t01xb2b77 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, t00xb2b77, t01xb2b77);
                if (c.V0 == 0) break;
                t0xb2b77 = c.V1;
                c.V1 = c.V1 + 16436;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16436, c.V1, t0xb2b77);
            }
            t0xb2b77 = c.V1;
            // The stride is added once more after the exit. With a count of 2, entries 0x8010F250
            // and 0x80113284 are written and V1 ends at 0x801172B8.
            c.V1 = c.V1 + 16436;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16436, c.V1, t0xb2b77);
        }
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // S1 comes from the caller, and only the value 3 runs this sequence.
        if (c.S1 == c.V0) {
            c.RA = 2148537392;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014B3C(c, m);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            t00xb2b10 = c.V1 - 28026;
            tmp0xb2b10 = ((byte)c.V0);
            // Stores byte 20 at 0x80060000 − 28026 between the func_80014B3C and func_8001624C
            // calls.
            memory.WriteU8(t00xb2b10, ((byte)tmp0xb2b10));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
            c.RA = 2148537408;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001624C(c, m);
            c.A0 = 2149187584;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t0xb97b3 = c.A0;
            // func_80016498 and func_80016508 both get A0 = 0x801AAFF4 and A1 = 4. A0 and A1 are
            // reloaded before the second call because the calls may change them.
            c.A0 = c.A0 | 45044;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 45044, c.A0, t0xb97b3);
            c.A1 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148537424;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80016498(c, m);
            c.RA = 2148537432;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800149AC(c, m);
            c.A0 = 2149187584;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            t0xb97b3 = c.A0;
            c.A0 = c.A0 | 45044;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 45044, c.A0, t0xb97b3);
            c.A1 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148537448;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80016508(c, m);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            t00xb2b10 = c.V1 - 28012;
            tmp0xb2b10 = ((byte)c.V0);
            // Stores byte 1 at 0x80060000 − 28012 as the last step of the S1 == 3 path.
            memory.WriteU8(t00xb2b10, ((byte)tmp0xb2b10));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28012, c.V0);
        }
        // Restores RA, S2, S1 and S0 from the caller's frame and pops 40 bytes, so the frame
        // layout stated above must hold on entry.
        c.RA = memory.ReadU32(c.SP + 36);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
        c.S2 = memory.ReadU32(c.SP + 32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
        c.S1 = memory.ReadU32(c.SP + 28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
        c.S0 = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
        t0xb2b77 = c.SP;
        c.SP = c.SP + 40;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, t0xb2b77);
        return;
    }

    /// <summary>
    /// Passes a byte setting to func_800183E4, then repeats a per-buffer step until
    /// func_80019C18(4) returns nonzero, and finishes with func_80014B3C and func_8001624C. Its own
    /// 32-byte frame keeps S0 at SP+16, S1 at +20 and RA at +24.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010148C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint t0xb97b3;
        uint t0xb2b10;
        uint t1xb2b10;
        uint t0xb2b23;
        ulong tmp0xb2b77;
        uint t0mult;
        t0mult = c.SP;
        c.SP = c.SP - 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, t0mult);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        tmp0xb2b77 = c.S1;
        // S1 is saved before it is overwritten, and RA before the first call replaces it. Moving
        // these stores after those writes would lose the caller's values.
        memory.WriteU32(c.SP + 20, ((uint)tmp0xb2b77));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, ((uint)tmp0xb2b77));
        c.S1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        t1xb2b10 = c.V0 - 27964;
        // A0 is the byte at 0x80060000 − 27964 and A1 is 1 for func_800183E4.
        c.A0 = memory.ReadU8(t1xb2b10);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
        c.A1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        tmp0xb2b77 = c.RA;
        memory.WriteU32(c.SP + 24, ((uint)tmp0xb2b77));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, ((uint)tmp0xb2b77));
        tmp0xb2b77 = c.S0;
        memory.WriteU32(c.SP + 16, ((uint)tmp0xb2b77));
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, ((uint)tmp0xb2b77));
        c.RA = 2148537520;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800183E4(c, m);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t0xb97b3 = c.V0;
        // S0 = 0x80060000 − 7128 is the base of 20-byte records, one per active buffer index. S0
        // must outlive the calls in the loop.
        c.S0 = c.V0 - 7128;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -7128, c.S0, t0xb97b3);
        do {
            Interrupts.Poll(c,m);
            c.RA = 2148537536;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsGetActiveBuff(c, m);
            t1xb2b10 = c.S1 - 28112;
            tmp0xb2b77 = c.V0;
            // The active buffer index from GsGetActiveBuff is stored as a word at 0x80060000 −
            // 28112.
            memory.WriteU32(t1xb2b10, ((uint)tmp0xb2b77));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 - 28112, ((uint)tmp0xb2b77));
            t0xb97b3 = c.V0;
            // Shift, add and shift compute V0 × 20. For example, index 1 gives 4 + 1 = 5, then 20,
            // so A0 = S0 + 20.
            c.A0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 2, c.A0, t0xb97b3);
            t0xb2b10 = c.A0;
            t1xb2b10 = c.V0;
            c.A0 = t0xb2b10 + t1xb2b10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, t0xb2b10, t1xb2b10);
            t0xb2b10 = c.A0;
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, t0xb2b10);
            t0xb2b10 = c.A0;
            t1xb2b10 = c.S0;
            c.A0 = t0xb2b10 + t1xb2b10;
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, t0xb2b10, t1xb2b10);
            c.RA = 2148537560;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80100F9C(c, m);
            c.A0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148537568;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Loops until func_80019C18 called with 4 returns nonzero in V0; a zero result repeats
            // the buffer query and the func_80100F9C call.
            CastlevaniaChronicles_main.func_80019C18(c, m);
        } while (c.V0 == 0);
        c.RA = 2148537584;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014B3C(c, m);
        c.RA = 2148537592;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001624C(c, m);
        // The reload order matches the saves, and SP returns to its value on entry.
        c.RA = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = memory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        t0xb2b23 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, t0xb2b23);
        return;
    }

    /// <summary>
    /// Only reloads RA, S1 and S0 from SP+24, +20 and +16 and pops 32 bytes, the same layout
    /// func_8010148C builds. It is valid only while such a frame is on top of the stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801014F8_stage5(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        ulong tmp0xb2b10;
        c.RA = memory.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = memory.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        tmp0xb2b10 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, ((uint)tmp0xb2b10));
        return;
    }

    /// <summary>
    /// Writes three constants to three consecutive words: 0x801A5BE8 to 0x8010F240, 0x801A6FEC to
    /// 0x8010F244 and 0x801A97F0 to 0x8010F248. It makes no calls and uses no stack.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010150C(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint t0xb97b3;
        uint t0xb2b19;
        uint t00xb2b10;
        c.V1 = 2149187584;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        t0xb97b3 = c.V1;
        c.V1 = c.V1 | 23528;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 23528, c.V1, t0xb97b3);
        c.A0 = 2149187584;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        t0xb97b3 = c.A0;
        c.A0 = c.A0 | 28652;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, 28652, c.A0, t0xb97b3);
        c.A1 = 2149187584;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        t0xb97b3 = c.A1;
        c.A1 = c.A1 | 38896;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 5, 38896, c.A1, t0xb97b3);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80110000 − 3520 is 0x8010F240, and the next two stores land 4 and 8 bytes later.
        t00xb2b10 = c.V0 - 3520;
        memory.WriteU32(t00xb2b10, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 3520, c.V1);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t00xb2b10 = c.V0 - 3516;
        memory.WriteU32(t00xb2b10, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V0 - 3516, c.A0);
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t0xb2b19 = c.V0 - 3512;
        memory.WriteU32(t0xb2b19, c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 - 3512, c.A1);
        return;
    }

}

}
