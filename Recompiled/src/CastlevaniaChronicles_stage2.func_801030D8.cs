/*
 * Walks a block of 84 records, each 180 bytes long, starting at the address in A1. For each record
 * whose byte at offset 4 equals 1, it takes the byte at offset 1 as a type code and looks up a
 * handler address in a 150-entry table at 0x8010048C. It calls that handler with A0 passed through
 * unchanged and A1 pointing at the record. The work is done on the emulated CPU context: the
 * caller's A0, the record pointer, a second pointer into the record, the counter and the table
 * base live in S1, S0, S2, S3 and S4. Those registers are saved in a 40-byte stack frame on entry
 * and restored before returning.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {

    /// <summary>
    /// Arguments arrive in the CPU context rather than as C# parameters: A0 is an opaque value
    /// passed on to every handler, and A1 is the address of the first record.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801030D8_stage2(CpuContext c, IMemory m){
        // The cast requires the memory object to be a PSMemory; any other IMemory implementation
        // makes it throw InvalidCastException before anything is written.
        PSMemory ram = (PSMemory)m;

        var _sp = c.SP;
        // Reserves a 40-byte frame. Offsets 16 to 32 hold S0 to S4 and offset 36 holds RA; these
        // saves are interleaved with the setup of the new register values below.
        c.SP = c.SP - 40u;
        // Each Pgxp call repeats the operation before it for the precision tracker, using MIPS
        // register numbers (29 is SP, 17 is S1, 4 is A0, 31 is RA). It runs only when tracking is
        // on and never changes the emulated result.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -40, c.SP, _sp);
        ram.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 keeps the caller's A0 for the whole loop, so every handler gets the same first
        // argument even though handlers are free to overwrite A0 itself.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ram.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // S0 is the current record pointer and becomes the A1 argument of each handler call.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        ram.WriteU32(c.SP + 28u, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
        // S3 counts processed records from 0; the bound test after each record stops at 84.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ram.WriteU32(c.SP + 32u, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
        var _src = c.V0;
        // 0x80100000 + 1164 = 0x8010048C, the base of the handler table; entry n is the 32-bit
        // word at 0x8010048C + 4n.
        c.S4 = c.V0 + 1164u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 1164, c.S4, _src);
        ram.WriteU32(c.SP + 24u, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
        var _base = c.S0;
        // S2 points one byte into the current record, so S2 + 3 reads record offset 4 and S2
        // itself reads offset 1. Both S2 and S0 advance by 180 per record, which keeps S2 = S0 + 1
        // at the top of every iteration.
        c.S2 = c.S0 + 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 16, 1, c.S2, _base);
        // RA must be saved here because every handler call below overwrites c.RA with its own
        // return address.
        ram.WriteU32(c.SP + 36u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);

        while (true) {
            // Gives the runtime a chance to service pending interrupts once per record, since one
            // pass can run 84 handlers.
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // Only the value 1 at record offset 4 makes a record active; any other value skips
            // straight to the advance step.
            c.V1 = ram.ReadU8(c.S2 + 3u);
            // Byte loads are not tracked by value, so the tracker only drops whatever it held for
            // V1.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = ram.ReadU8(c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint kind = c.V0;
                // The unsigned subtraction maps type codes 16..165 to indices 0..149. A code below
                // 16 wraps around, for example 5 gives 0xFFFFFFF5, and so fails the unsigned test
                // below.
                c.V1 = c.V0 - 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -16, c.V1, kind);
                uint index = c.V1;
                c.V0 = c.V1 < 150u ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 150, c.V0, index);
                // A type code outside 16..165 dispatches nothing, and the record is skipped like
                // an inactive one.
                if (c.V0 == 0u) {
                    uint shifted = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, shifted);
                } else {
                    uint shifted = c.V1;
                    c.V0 = c.V1 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, shifted);
                    uint offset = c.V0;
                    uint table = c.S4;
                    // For example, type code 18 gives index 2 and offset 8, so the handler address
                    // is read from 0x80100494.
                    c.V0 = offset + table;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 20, c.V0, offset, table);
                    uint address = c.V0;
                    c.V0 = ram.ReadU32(address);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);

                    uint target = c.V0;
                    // Each table value that is known in advance is turned into a direct call. A0
                    // is set to the saved caller value, A1 to the current record, and RA to the
                    // address after the call, so any code that reads c.RA sees what the
                    // table-driven call would have set. The loop relies on the callees leaving S0
                    // to S4 unchanged.
                    switch (target) {
                        case 0x80103148u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x80103154u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80101AD8(c, m);
                            break;
                        case 0x8010315Cu:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x80103168u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80102BF8(c, m);
                            break;
                        case 0x80103170u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x8010317Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8010A4E8(c, m);
                            break;
                        case 0x80103184u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x80103190u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8010B200(c, m);
                            break;
                        case 0x80103198u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x801031A4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8010A858(c, m);
                            break;
                        case 0x801031ACu:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x801031B8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80108DA8(c, m);
                            break;
                        case 0x801031C0u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x801031CCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80108CFC(c, m);
                            break;
                        case 0x801031D4u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x801031E0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8010B088(c, m);
                            break;
                        case 0x801031E8u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x801031F4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8010BC74(c, m);
                            break;
                        case 0x801031FCu:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x80103208u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80102058(c, m);
                            break;
                        case 0x80103210u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x8010321Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_800224FC(c, m);
                            break;
                        case 0x80103224u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x80103230u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80023F74(c, m);
                            break;
                        case 0x80103238u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x80103244u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80108A34(c, m);
                            break;
                        case 0x8010324Cu:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x80103258u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80106498(c, m);
                            break;
                        case 0x80103260u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x8010326Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_8010787C(c, m);
                            break;
                        case 0x80103274u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x80103280u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // This entry reaches its handler through the dispatcher by address
                            // rather than by a direct method call.
                            Dispatcher.Call(c, m, 0x80104110u);
                            break;
                        case 0x80103288u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x80103294u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_800204C8(c, m);
                            break;
                        case 0x8010329Cu:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x801032A8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80105050(c, m);
                            break;
                        case 0x801032B0u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x801032BCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80108740(c, m);
                            break;
                        case 0x801032C4u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x801032D0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80022974(c, m);
                            break;
                        case 0x801032D8u:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x801032E4u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            func_80102DE4(c, m);
                            break;
                        case 0x801032ECu:
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 0x801032F8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80026204(c, m);
                            break;
                        // A table value of 0x801032F8 equals the return point of the previous
                        // case, so the record gets no handler call and the loop simply moves on.
                        case 0x801032F8u:
                            break;
                        default:
                            // A table value not listed above is handed to Dispatcher.Call at that
                            // address, and the method returns right after it, leaving the loop.
                            Dispatcher.Call(c, m, c.V0); return;
                    }
                }
            }

            uint prevS2 = c.S2;
            // Moves on to the next 180-byte record. S2 moves before the bound test, while S0 moves
            // only after the test passes.
            c.S2 = c.S2 + 180u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 180, c.S2, prevS2); }
            uint prevS3 = c.S3;
            c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, prevS3); }
            uint count = c.S3;
            // A signed compare against 84 runs the body for S3 = 0..83, so exactly 84 records are
            // visited, covering 84 × 180 = 15120 bytes from the starting address.
            c.V0 = (int)c.S3 < 84 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 84, c.V0, count);
            if (c.V0 == 0u) break;
            uint prevS0 = c.S0;
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 180, c.S0, prevS0); }
        }

        uint lastS0 = c.S0;
        c.S0 = c.S0 + 180u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 180, c.S0, lastS0); }
        // Restores RA and S0 to S4 from the same frame offsets they were saved to, so the caller
        // gets its callee-saved registers back.
        c.RA = ram.ReadU32(c.SP + 36u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        c.S4 = ram.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
        c.S3 = ram.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
        c.S2 = ram.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
        c.S1 = ram.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ram.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        var _oldSp = c.SP;
        // Releases the frame, returning SP to its value on entry.
        c.SP = c.SP + 40u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, _oldSp);
    }

}
