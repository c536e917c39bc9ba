/*
 * Three routines drive an emulated MIPS-style CPU through a shared CpuContext register set and
 * PSMemory, mirroring each register or memory change to the PGXP tracker only when
 * Pgxp.CpuTracking is on. func_801016C4 keeps its A0 argument in S1, runs a chain of calls,
 * several of which get that argument back in A0, and then bumps a global word counter, all skipped
 * when a global status byte equals 10. func_80101770_stage5 releases 32 bytes of stack and passes
 * control to a fixed address through the Dispatcher. func_80101774_stage5 writes three built
 * addresses into consecutive global words, calls helpers, and uses a one-shot byte flag in memory
 * to decide whether func_80014818 runs.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801016C4(CpuContext c, IMemory m)
    {
        // The cast requires the IMemory passed in to be a PSMemory; any other implementation
        // throws InvalidCastException here.
        var ps = (PSMemory)m;
        uint prevSP = c.SP;
        // Reserves a 32-byte frame; S0, S1 and RA go at offsets 16, 20 and 24 and are restored
        // from the same slots before returning.
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-32, c.SP, prevSP);

        ps.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 holds the argument for the whole body because, by the MIPS convention, callees
        // preserve it while A0 is overwritten by every call.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        ps.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // RA is set before each call so a callee that saves and restores it sees the address it
        // would return to.
        c.RA = 2148538076;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_800181D4(c, m);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Byte reads are not tracked precisely, so the tracker marks V1 invalid instead of
        // recording a value.
        c.V1 = ps.ReadU8(c.V0 - 28026u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Only a status byte other than 10 runs the chain; when it is 10, control goes straight to
        // the epilogue with the saved registers untouched.
        if (c.V1 != c.V0)
        {
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A1 = ps.ReadU32(c.V0 - 28048u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048u, c.A1);
            uint prevA0 = c.A0;
            c.A0 = c.A0 - 22520u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-22520, c.A0, prevA0);
            c.RA = 2148538116;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            // 4294967295 is all bits set, so A1 carries -1 as a signed word.
            c.A1 = 4294967295u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148538128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.S0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint prevS0 = c.S0;
            // S0 keeps this address across the next dispatched call, so the call after it receives
            // the same pointer in A1 without recomputing it.
            c.S0 = c.S0 - 22456u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)-22456, c.S0, prevS0);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148538144;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 2148582064u);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148538156;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 2148581056u);
            c.RA = 2148538164;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // No argument register is set here; func_80017CE0 sees whatever A0 and A1 the previous
            // dispatched call left.
            CastlevaniaChronicles_main.func_80017CE0(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148538172;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 2148534532u);
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = ps.ReadU32(c.V0 - 28032u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28032u, c.A1);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148538188;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = ps.ReadU32(c.V1 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
            uint prevV0 = c.V0;
            // Read, add one, write back: a stored 5 becomes 6.
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, prevV0);
            ps.WriteU32(c.V1 - 27912u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
        }
        // Both paths meet here, so S0, S1 and RA are restored whether or not the chain ran.
        c.RA = ps.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint prevSP2 = c.SP;
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prevSP2);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101770_stage5(CpuContext c, IMemory m)
    {
        uint prevSP = c.SP;
        // Frees 32 bytes of stack without reloading any saved register, so the dispatched target
        // runs with the raised SP and the registers as they stand.
        c.SP = c.SP + 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)32, c.SP, prevSP);
        Dispatcher.Call(c, m, 2148538228u);
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101774_stage5(CpuContext c, IMemory m)
    {
        var ps = (PSMemory)m;
        uint prevSP = c.SP;
        // A 24-byte frame holds S0 at offset 16 and RA at offset 20.
        c.SP = c.SP - 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-24, c.SP, prevSP);
        ps.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        c.V1 = 2149187584u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint prevV1 = c.V1;
        c.V1 = c.V1 | 23528u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)23528, c.V1, prevV1);
        c.A2 = 2149187584u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        uint prevA2 = c.A2;
        // Each address is a shared upper half ORed with a different low half; A2 and A3 are both
        // stored in the table and left in place as arguments to func_80016070.
        c.A2 = c.A2 | 28652u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 6, (ushort)28652, c.A2, prevA2);
        c.A3 = 2149187584u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        uint prevA3 = c.A3;
        c.A3 = c.A3 | 38896u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(7, 7, (ushort)38896, c.A3, prevA3);
        c.A0 = 2149187584u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        uint prevA0 = c.A0;
        c.A0 = c.A0 | 45044u;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(4, 4, (ushort)45044, c.A0, prevA0);
        c.A1 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.V0 - 3520u, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 3520u, c.V1);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        ps.WriteU32(c.V0 - 3516u, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.V0 - 3516u, c.A2);
        c.V0 = 2148597760u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The RA save sits between the table stores; the slots differ, so the order does not
        // change the result.
        ps.WriteU32(c.SP + 20u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
        ps.WriteU32(c.V0 - 3512u, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.V0 - 3512u, c.A3);
        c.RA = 2148538308;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called with A0 set to the fourth built address, A1 = 4, and A2 and A3 still holding the
        // second and third table values.
        CastlevaniaChronicles_main.func_80016070(c, m);
        uint prevS0 = c.S0;
        // Only the low byte of the saved argument counts: 0x100 tests as zero and skips the call,
        // while 0x101 makes it.
        c.S0 = c.S0 & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 16, (ushort)255, c.S0, prevS0);
        if (c.S0 != 0u)
        {
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 51u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148538328;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012BE8(c, m);
            // V1 is reloaded after the call because a callee may change it, and the flag address
            // below is computed from it.
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        else
        {
            c.V1 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = ps.ReadU8(c.V1 - 28096u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A zero flag lets func_80014818 run; a nonzero flag suppresses that call once and is
        // cleared, so the next pass runs it unless something sets the flag again.
        if (c.V0 == 0u)
        {
            c.A0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 2148728832u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            c.RA = 2148538364;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014818(c, m);
        }
        else
        {
            // A0 gets 16 here so func_80014168 below receives the same first argument on this path
            // as on the other, where 16 is passed to func_80014818.
            c.A0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            ps.WriteU8(c.V1 - 28096u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28096u, 0u);
        }
        c.RA = 2148538372;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Runs on both paths, after the flag has been either used or cleared.
        CastlevaniaChronicles_main.func_80014168(c, m);
        c.RA = ps.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
        c.S0 = ps.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint prevSP2 = c.SP;
        c.SP = c.SP + 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, prevSP2);
        return;
    }
}
