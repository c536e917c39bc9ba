/*
 * Runs a byte-selected handler on an emulated CPU context, where `c` holds the registers and `m`
 * the memory, and then ends with a shared tail call. `func_80101434` opens a 32-byte stack frame,
 * saves S0, S1 and RA, and keeps its A0 argument in S1 for the later calls. It then calls
 * `func_8001456C` and reads a byte; for byte values 15 to 22 it loads a target address from a
 * table and runs the matching switch case. Cases that break join a common tail that calls
 * `func_80012640` with S1 and unwinds the frame. `func_801014F8_stage4` performs that tail alone
 * and needs the frame already in place. When `Pgxp.CpuTracking` is on, each register or memory
 * change is reported to `PgxpCpu` right after it happens.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    /// <summary>
    /// Entry point that builds the frame; the default case leaves it without running the tail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101434(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        // The old SP is kept in `u_1` so the tracking call can record both the value before and
        // the value after the 32-byte decrement.
        uint u_1 = c.SP;
        c.SP -= 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, u_1);
        // S1 is saved before it is overwritten with A0, because the tail restores it from SP+20;
        // the frame holds S0 at +16, S1 at +20 and RA at +24.
        e.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        e.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        e.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // RA is set to the address that follows each call before the call is made, so a callee
        // that reads or saves RA sees a matching return address.
        c.RA = 0x8010144C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001456C(c, m);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // The byte address is 0x80060000 - 28026 = 0x80059286. The byte is zero-extended, and its
        // tracking is invalidated because the loaded value has no tracked source.
        c.V0 = e.ReadU8((uint)(c.V0 - 28026));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint u_2 = c.V0;
        // One unsigned compare checks both bounds: a byte of 17 gives 2, which is below 8, while a
        // byte of 3 wraps to 0xFFFFFFF4 and fails. Only the bytes 15 to 22 reach the table.
        c.V1 = c.V0 - 15;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-15), c.V1, u_2);
        uint u_3 = c.V1;
        c.V0 = c.V1 < 8u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 8, c.V0, u_3);
        // An out-of-range byte only sets V0 and goes straight to the tail.
        if (c.V0 == 0)
        {
            c.V0 = 0x80100000;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            c.V0 = 0x80100000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint u_4 = c.V0;
            c.V0 = c.V0 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, u_4);
            uint u_5 = c.V1;
            // Table entries are 4 bytes starting at 0x80100004, so a byte of 17 reads the word at
            // 0x80100004 + 2*4 = 0x8010000C.
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, u_5);
            uint u_6 = c.V1;
            uint u_7 = c.V0;
            c.V1 = u_6 + u_7;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, u_6, u_7);
            c.V0 = e.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            uint u_8 = c.V0;
            // The loaded word is matched against known code addresses; any other value goes to the
            // default case.
            switch (u_8)
            {
                case 0x80101484:
                    c.RA = 0x8010148C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_800181D4(c, m);
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // The byte at 0x80059286 is read again after `func_800181D4`; if it now equals
                    // 10, the rest of this case is skipped.
                    c.V1 = e.ReadU8((uint)(c.V0 - 28026));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        break;
                    }
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // A1 is the word at 0x80059270 and A0 becomes 0x8005A808; both are arguments
                    // to `func_8001CC04`.
                    c.A1 = e.ReadU32((uint)(c.V0 - 28048));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048, c.A1);
                    uint u_9 = c.A0;
                    c.A0 = c.A0 - 22520;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-22520), c.A0, u_9);
                    c.RA = 0x801014B0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001CC04(c, m);
                    c.RA = 0x801014B8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80017CE0(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    // The call receives S1 in A0 and 0xFFFFFFFF in A1.
                    c.A1 = unchecked((uint)(-1));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x801014C4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001E0F0(c, m);
                    c.RA = 0x801014CC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80021E80(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x801014D4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80022118(c, m);
                    c.RA = 0x801014DC;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80017CE0(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x801014E4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called through the dispatcher by address, with S1 as A0.
                    Dispatcher.Call(c, m, 0x80100C20);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    // A1 is 0x10 when `CallAndCount` runs its call.
                    CallAndCount();
                    break;
                case 0x801014F0:
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x801014F8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001956C(c, m);
                    break;
                case 0x80101500:
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x80101508;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Dispatcher.Call(c, m, 0x80100E88);
                    break;
                case 0x80101510:
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x80101518;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Dispatcher.Call(c, m, 0x80101034);
                    break;
                case 0x80101520:
                    c.RA = 0x80101528;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_800181D4(c, m);
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = e.ReadU8((uint)(c.V0 - 28026));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // Like the first case, this one ends early when the re-read byte equals
                        // 10.
                        break;
                    }
                    c.V0 = 0x80060000;
                    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    c.A1 = e.ReadU32((uint)(c.V0 - 28048));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048, c.A1);
                    uint u_10 = c.A0;
                    c.A0 = c.A0 - 22520;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)-22520), c.A0, u_10);
                    c.RA = 0x8010154C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001CC04(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = unchecked((uint)(-1));
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 0x80101558;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001E0F0(c, m);
                    // S0 becomes 0x8005A848 and is passed as A0 to 0x8010AC4C, then as A1 to
                    // 0x8010AD50. S0 may be used here because its value from entry was saved and
                    // is restored in the tail.
                    c.S0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    uint u_11 = c.S0;
                    c.S0 = c.S0 - 22456;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)-22456), c.S0, u_11);
                    c.A0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 0x80101568;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Dispatcher.Call(c, m, 0x8010AC4C);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.A1 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                    c.RA = 0x80101574;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    Dispatcher.Call(c, m, 0x8010AD50);
                    c.RA = 0x8010157C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80017CE0(c, m);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x80101584;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80019854(c, m);
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // A1 is the word at 0x80059280, and A0 is S1, for the call in `CallAndCount`.
                    c.A1 = e.ReadU32((uint)(c.V0 - 28032));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28032, c.A1);
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    CallAndCount();
                    break;
                case 0x801015B0:
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x801015B8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001947C(c, m);
                    break;
                case 0x801015C0:
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x801015C8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80017274(c, m);
                    break;
                // This case does nothing and continues to the tail.
                case 0x801015C8:
                    break;
                default:
                    // An unlisted address is run through the dispatcher, and the method returns at
                    // once. This skips the tail, so RA, S0, S1 and SP are left as they are.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Common tail: `func_80012640` runs with S1 as A0 before the saved registers come back.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x801015D0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012640(c, m);
        // RA, S1 and S0 are restored from the slots written at entry. Adding 32 to SP undoes the
        // decrement at entry, which leaves SP as the caller had it.
        c.RA = e.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint u_13 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, u_13);

        // Shared by two switch cases. It calls `func_8001771C` with the same return address in
        // both, and then adds one to the 32-bit word at 0x80060000 - 27912 = 0x800592F8.
        void CallAndCount()
        {
            c.RA = 0x80101598;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The counter is read, incremented and written back, so each call raises it by exactly
            // one.
            c.V0 = e.ReadU32((uint)(c.V1 - 27912));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
            uint u_12 = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, u_12);
            e.WriteU32((uint)(c.V1 - 27912), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
        }
    }

    /// <summary>
    /// Second entry that runs only the common tail. SP must point at a 32-byte frame laid out as
    /// `func_80101434` builds it, and S1 must hold the value to pass on. Otherwise the restored RA,
    /// S1 and S0 would come from the wrong words.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801014F8_stage4(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        // A0 is taken from S1, as in the first entry's tail; the return address 0x801015D0 also
        // matches it.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x801015D0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012640(c, m);
        c.RA = e.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        // The old SP is kept in `u_1` so the tracking call can record both values around the
        // 32-byte pop.
        uint u_1 = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, u_1);
    }
}
