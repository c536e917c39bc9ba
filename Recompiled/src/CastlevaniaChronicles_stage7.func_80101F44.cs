/*
 * Handles the pointer passed in A0 on an emulated MIPS CPU context. It opens a 32-byte stack
 * frame, keeps the pointer in S1 across calls and calls func_8001456C first. It then reads a byte
 * at 0x80059286. For values 15 through 22 it loads an address from a word table at 0x80100004 and
 * matches it against known targets, each of which runs a fixed chain of calls with the pointer.
 * Two targets end by bumping a shared counter through IncrementCounter, three pass a constant to
 * SharedTail and return early, and unmatched addresses go to Dispatcher.Call. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// PgxpCpu calls take standard MIPS register numbers: 2 is V0, 3 is V1, 4 is A0, 5 is A1, 16 is
    /// S0, 17 is S1, 29 is SP and 31 is RA.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101F44(CpuContext c, IMemory m)
    {
        var mem = (PSMemory)m;
        // The old SP is kept so the tracker receives both the source value and the result of the
        // subtraction.
        uint _p0 = c.SP;
        c.SP = c.SP - 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32) /*imm16=0xFFE0*/, c.SP, _p0);
        // S1, RA and S0 are stored at SP+20, SP+24 and SP+16. The epilogue reloads them from the
        // same offsets, so the two sets must change together.
        mem.WriteU32(c.SP + 20u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
        // S1 holds the incoming pointer because each later call is free to overwrite A0.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 24u, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
        mem.WriteU32(c.SP + 16u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
        // RA is set to the address that follows the call, as a MIPS jal would leave it, so called
        // code sees a consistent return address.
        c.RA = 0x80101F5C;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001456C(c, m);
        // 0x8006 << 16 is 0x80060000. The offset 0x9286 sign-extends to 0xFFFF9286, so the byte is
        // read from 0x80059286.
        c.V0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU8(c.V0 + unchecked((uint)(short)0x9286) /*imm16=0x9286*/);
        // A byte load yields no tracked value, so V0's tracking is dropped rather than updated.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint _p1 = c.V0;
        // The subtraction and the unsigned compare select bytes 15 to 22 in one test. For example,
        // byte 17 gives V1 = 2, and 2 < 8, so V0 = 1. Byte 10 wraps to 0xFFFFFFFB, which fails the
        // test.
        c.V1 = c.V0 - 15u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)-15) /*imm16=0xFFF1*/, c.V1, _p1);
        uint _p2 = c.V1;
        c.V0 = (c.V1 < 8u) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)8) /*imm16=0x0008*/, c.V0, _p2);
        // If the byte is out of range, only V0 = 0x80100000 is set and control goes straight to
        // the common tail.
        if ((c.V0) == 0)
        {
            c.V0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8010) << 16)); /*lui*/;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        else
        {
            // The table starts at 0x80100004. Byte 17 gives index 2, offset 8, entry address
            // 0x8010000C.
            c.V0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8010) << 16)); /*lui*/;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _p3 = c.V0;
            c.V0 = c.V0 + 4u; /*addiu*/;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)4) /*imm16=0x0004*/, c.V0, _p3);
            uint _p4 = c.V1;
            // Shifting by 2 turns the index into a byte offset, since each entry is a 4-byte word.
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, _p4);
            uint _p5 = c.V1; uint _p6 = c.V0;
            c.V1 = _p5 + _p6;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _p5, _p6);
            // The loaded word is an address, and the switch below picks the code for it.
            c.V0 = mem.ReadU32(c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
            // Only addresses listed here run in place. Any other value goes to the dispatcher.
            switch (c.V0)
            {
                // This target calls func_800181D4, then reads the byte at 0x80059286 again rather
                // than reusing the earlier value.
                case 0x80101F94:
                    c.RA = 0x80101F9C;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_800181D4(c, m);
                    c.V0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU8(c.V0 + unchecked((uint)(short)0x9286) /*imm16=0x9286*/);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // If the byte now equals 10, the call chain is skipped and only V0 =
                    // 0x80060000 is set before the common tail.
                    if ((c.V1) == (c.V0))
                    {
                        c.V0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        // func_8001CC04 gets A1 = word at 0x80059270 and A0 = 0x80060000 +
                        // 0xFFFFA808 = 0x8005A808.
                        c.A1 = mem.ReadU32(c.V0 + unchecked((uint)(short)0x9270) /*imm16=0x9270*/);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + unchecked((uint)(short)0x9270) /*imm16=0x9270*/, c.A1);
                        uint _p7 = c.A0;
                        c.A0 = c.A0 + unchecked((uint)(short)0xA808) /*imm16=0xA808*/; /*addiu*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xA808) /*imm16=0xA808*/, c.A0, _p7);
                        c.RA = 0x80101FC0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001CC04(c, m);
                        c.RA = 0x80101FC8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80017CE0(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        // A1 = 0xFFFFFFFF, which is -1 as a signed value, is passed along with the
                        // pointer to func_8001E0F0.
                        c.A1 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 0x80101FD4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001E0F0(c, m);
                        c.RA = 0x80101FDC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80021E80(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x80101FE4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80022118(c, m);
                        c.RA = 0x80101FEC;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80017CE0(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x80101FF4;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // This target has no direct method here, so it is reached by address
                        // through the dispatcher, with the pointer in A0.
                        Dispatcher.Call(c, m, 0x80101840);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        // A0 = pointer and A1 = 16 become the arguments of the func_8001771C call
                        // made inside IncrementCounter.
                        c.A1 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        IncrementCounter(c, m, mem);
                    }
                    break;
                // Each of these single-call targets passes the pointer in A0 to one routine, then
                // goes to the common tail.
                case 0x80102000:
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x80102008;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001956C(c, m);
                    break;
                case 0x80102010:
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x80102018;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_801018D4(c, m);
                    break;
                case 0x80102020:
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x80102028;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    func_80101AA8(c, m);
                    break;
                // Same opening as the first target: call func_800181D4, reread the byte, and skip
                // the chain when it equals 10.
                case 0x80102030:
                    c.RA = 0x80102038;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_800181D4(c, m);
                    c.V0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = mem.ReadU8(c.V0 + unchecked((uint)(short)0x9286) /*imm16=0x9286*/);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if ((c.V1) == (c.V0))
                    {
                        c.V0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        c.V0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.A0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        c.A1 = mem.ReadU32(c.V0 + unchecked((uint)(short)0x9270) /*imm16=0x9270*/);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + unchecked((uint)(short)0x9270) /*imm16=0x9270*/, c.A1);
                        uint _p8 = c.A0;
                        c.A0 = c.A0 + unchecked((uint)(short)0xA808) /*imm16=0xA808*/; /*addiu*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)0xA808) /*imm16=0xA808*/, c.A0, _p8);
                        c.RA = 0x8010205C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001CC04(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.RA = 0x80102068;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001E0F0(c, m);
                        // S0 = 0x80060000 + 0xFFFFA848 = 0x8005A848. Being callee-saved, it
                        // survives the dispatcher call and is reused as A1 for the next one.
                        c.S0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        uint _p9 = c.S0;
                        c.S0 = c.S0 + unchecked((uint)(short)0xA848) /*imm16=0xA848*/; /*addiu*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)0xA848) /*imm16=0xA848*/, c.S0, _p9);
                        c.A0 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        c.RA = 0x80102078;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The call at 0x8010D6F8 gets 0x8005A848 alone. The call at 0x8010D7FC
                        // then gets the pointer plus that same address.
                        Dispatcher.Call(c, m, 0x8010D6F8);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.RA = 0x80102084;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Dispatcher.Call(c, m, 0x8010D7FC);
                        c.RA = 0x8010208C;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80017CE0(c, m);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 0x80102094;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80019854(c, m);
                        c.V0 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // A1 = word at 0x80059280 and A0 = pointer become the func_8001771C
                        // arguments inside IncrementCounter.
                        c.A1 = mem.ReadU32(c.V0 + unchecked((uint)(short)0x9280) /*imm16=0x9280*/);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + unchecked((uint)(short)0x9280) /*imm16=0x9280*/, c.A1);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        IncrementCounter(c, m, mem);
                    }
                    break;
                case 0x801020C0:
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x801020C8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001947C(c, m);
                    break;
                case 0x801020D0:
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                    c.RA = 0x801020D8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80017274(c, m);
                    break;
                // This target does nothing of its own and goes straight to the common tail.
                case 0x801020D8:
                    break;
                // These three targets differ only in A0 (18, 19 or 20). They return at once after
                // SharedTail, without the common tail below.
                case 0x80102514:
                    c.A0 = 18u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    SharedTail(c, m, mem);
                    return;
                case 0x8010251C:
                    c.A0 = 19u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    SharedTail(c, m, mem);
                    return;
                case 0x80102524:
                    c.A0 = 20u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    SharedTail(c, m, mem);
                    return;
                // Any unmatched address is called through Dispatcher.Call, and the method returns
                // without the common tail.
                default:
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        // Every path that breaks out of the switch, and the out-of-range path, calls func_80012640
        // with the pointer before unwinding.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x801020E0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80012640(c, m);
        // The saved RA, S1 and S0 are read back from the offsets used at entry, so the caller gets
        // its S0 and S1 unchanged.
        c.RA = mem.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
        uint _p10 = c.SP;
        // Adding 32 releases the frame reserved at entry and leaves SP as the caller had it.
        c.SP = c.SP + 32u; /*addiu*/;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)32) /*imm16=0x0020*/, c.SP, _p10);
    }

    /// <summary>
    /// Shared by two targets. Both set A0 and A1 before calling it, and both use return address
    /// 0x801020A8.
    /// </summary>
    private static void IncrementCounter(CpuContext c, IMemory m, PSMemory mem)
    {
        c.RA = 0x801020A8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001771C(c, m);
        c.V1 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8006) << 16)); /*lui*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 0x80060000 + 0xFFFF92F8 = 0x800592F8. The word there is read, increased by one and
        // written back, and a uint add wraps from 0xFFFFFFFF to 0.
        c.V0 = mem.ReadU32(c.V1 + unchecked((uint)(short)0x92F8) /*imm16=0x92F8*/);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + unchecked((uint)(short)0x92F8) /*imm16=0x92F8*/, c.V0);
        uint _p0 = c.V0;
        c.V0 = c.V0 + 1u; /*addiu*/;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)1) /*imm16=0x0001*/, c.V0, _p0);
        mem.WriteU32(c.V1 + unchecked((uint)(short)0x92F8) /*imm16=0x92F8*/, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + unchecked((uint)(short)0x92F8) /*imm16=0x92F8*/, c.V0);
    }

    /// <summary>
    /// Used by three targets. A1 = 0x80130000 is passed with the caller's A0 of 18, 19 or 20 to
    /// func_80014818.
    /// </summary>
    private static void SharedTail(CpuContext c, IMemory m, PSMemory mem)
    {
        c.A1 = unchecked((uint)((uint)(int)(short)unchecked((short)0x8013) << 16)); /*lui*/;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        c.RA = 0x80102538;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80014818(c, m);
        // RA is then reloaded from SP+16 and SP is raised by 24 before the caller returns.
        c.RA = mem.ReadU32(c.SP + 16u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 16u, c.RA);
        uint _p0 = c.SP;
        c.SP = c.SP + 24u; /*addiu*/;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)24) /*imm16=0x0018*/, c.SP, _p0);
    }
}
