/*
 * Calls func_8001456C, then reads a byte from a fixed address and, when it lies between 15 and 22,
 * loads a code address from an eight-entry table and jumps to the matching handler. The value
 * passed in A0 is kept in S1 so every handler and the shared tail can pass it on as A0. S0, S1 and
 * RA are saved in a 32-byte stack frame and restored by the tail at label L_801016E8. Two handlers
 * share a path that calls func_8001771C and then increments a word in memory. When
 * Pgxp.CpuTracking is on, each register step is mirrored to PgxpCpu using MIPS register numbers (2
 * V0, 3 V1, 4 A0, 5 A1, 16 S0, 17 S1, 29 SP, 31 RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101348(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if m is not a PSMemory; R and m refer to the same
        // memory.
        var R = (PSMemory)m;
        // v, hi, lo and ea are scratch copies of a register's value before an operation, passed to
        // PgxpCpu. They are not the MIPS HI and LO registers.
        uint v;
        uint oldSP;
        uint hi;
        uint lo;
        uint ea;
        uint target;

        // Frame slots: S0 at SP+16, S1 at SP+20 and RA at SP+24. The tail reads them back from the
        // same offsets before releasing the frame.
        oldSP = c.SP; c.SP = unchecked(c.SP - 32);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-32)), c.SP, oldSP);
        R.WriteU32(c.SP + 20, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // A0 is overwritten by argument setup before later calls, so the incoming value is kept in
        // S1, which the prologue saved and the tail restores.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        R.WriteU32(c.SP + 24, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24, c.RA);
        R.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // RA is set to the return address before each call, as a MIPS jal would set it, so the
        // callee sees the value it expects.
        c.RA = 2148537184;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_8001456C(c, m);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = R.ReadU8(c.V0 - 28026);
        // The register now holds a byte read from memory, so the tracker drops its coordinate data
        // for register 2 rather than copying it from a source register.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        hi = c.V0;
        c.V1 = c.V0 - 15;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(-15)), c.V1, hi);
        lo = c.V1;
        // Unsigned compare: bytes 15 through 22 give indices 0 through 7 and pass. A byte of 3
        // gives 3 - 15, which wraps to 4294967284, so it fails and goes straight to the tail.
        c.V0 = c.V1 < 8 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(8)), c.V0, lo);
        if (c.V0 != 0) goto L_8010165C;
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        goto L_801016E8;
    L_8010165C:
        c.V0 = 2148532224;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        v = c.V0;
        // Entry address is the table base (2148532224 + 36) plus index * 4. For example, a byte of
        // 20 gives index 5, offset 20, so the word is read from base + 56.
        c.V0 = c.V0 + 36;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(36), c.V0, v);
        lo = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, lo);
        lo = c.V1;
        hi = c.V0;
        c.V1 = lo + hi;
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lo, hi);
        c.V0 = R.ReadU32(c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
        target = c.V0;
        // The loaded word is matched against the handler addresses with a binary compare tree
        // instead of a computed jump.
        if (target <= 2148537380)
        {
            if (target <= 2148537348)
            {
                if (target == 2148537240) goto L_801013AC;
                if (target == 2148537348) goto L_80101508;
            }
            else
            {
                if (target == 2148537364) goto L_80101524;
                if (target == 2148537380) goto L_80101540;
            }
        }
        else if (target <= 2148537540)
        {
            if (target == 2148537396) goto L_8010155C;
            if (target == 2148537540) goto L_801016A0;
        }
        else
        {
            if (target == 2148537556) goto L_801016E4;
            // This target is the tail label itself, so its table entry runs only the common tail.
            if (target == 2148537564) goto L_801016E8;
        }
        // For any address not listed above, control is passed to Dispatcher.Call and the method
        // returns at once, without running the tail.
        Dispatcher.Call(c, m, c.V0); return;
    L_801013AC:
        c.RA = 2148537248;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_800181D4(c, m);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = R.ReadU8(c.V0 - 28026);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The byte is read again after func_800181D4. If it equals 10 at this point, the rest of
        // the handler is skipped and only the tail runs.
        if (c.V1 == c.V0)
        {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_801016E8;
        }
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        // Arguments for func_8001CC04: A1 is the word at V0 - 28048, and A0 is the fixed address
        // 2147876864 - 22520.
        c.A1 = R.ReadU32(c.V0 - 28048);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048, c.A1);
        hi = c.A0;
        c.A0 = c.A0 - 22520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, hi);
        c.RA = 2148537284;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_8001CC04(c, m);
        c.RA = 2148537292;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_80017CE0(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // 4294967295 is all bits set, which is -1 when the callee reads A1 as signed.
        c.A1 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2148537304;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_8001E0F0(c, m);
        c.RA = 2148537312;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_80021E80(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148537320;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_80022118(c, m);
        c.RA = 2148537328;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_80017CE0(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148537336;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // This call goes through Dispatcher.Call with a fixed address, not a direct method call;
        // A0 is the kept value from S1.
        Dispatcher.Call(c, m, 2148535576);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // A1 = 16 is the second argument to func_8001771C at L_80101678. The other handler that
        // reaches that label passes a word read from memory instead.
        c.A1 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        goto L_80101678;
    L_80101508:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148537356;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_8001956C(c, m);
        goto L_801016E8;
    L_80101524:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148537372;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // func_80101200 belongs to this same class, not to CastlevaniaChronicles_main.
        func_80101200(c, m);
        goto L_801016E8;
    L_80101540:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148537388;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 2148535884);
        goto L_801016E8;
    // This handler runs the same steps as the one at L_801013AC, including the recheck for 10, but
    // adds the two dispatched calls that use S0.
    L_8010155C:
        c.RA = 2148537404;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_800181D4(c, m);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V1 = R.ReadU8(c.V0 - 28026);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 10;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            goto L_801016E8;
        }
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.A1 = R.ReadU32(c.V0 - 28048);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048, c.A1);
        ea = c.A0;
        c.A0 = c.A0 - 22520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(-22520)), c.A0, ea);
        c.RA = 2148537440;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_8001CC04(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2148537452;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_8001E0F0(c, m);
        // S0 is a callee-saved register, so this address stays valid across the following calls.
        // It is passed as A0 to the first dispatched call and as A1 to the second, which is why
        // the prologue saves S0.
        c.S0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        ea = c.S0;
        c.S0 = c.S0 - 22456;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)(-22456)), c.S0, ea);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 2148537468;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 2148572392);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148537480;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 2148568512);
        c.RA = 2148537488;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_80017CE0(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148537496;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        Dispatcher.Call(c, m, 2148535576);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // This path passes the word at V0 - 28032 as A1 to func_8001771C, where the other path
        // passes the constant 16.
        c.A1 = R.ReadU32(c.V0 - 28032);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28032, c.A1);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
    L_80101678:
        c.RA = 2148537516;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_8001771C(c, m);
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // Read, add 1 and write back the word at V1 - 27912. Both handlers that pass through
        // L_80101678 increment it once per call.
        c.V0 = R.ReadU32(c.V1 - 27912);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
        lo = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, lo);
        R.WriteU32(c.V1 - 27912, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
        goto L_801016E8;
    L_801016A0:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148537548;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_8001947C(c, m);
        goto L_801016E8;
    // No jump follows this call, so control falls straight into the tail.
    L_801016E4:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148537564;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_80017274(c, m);
    // The tail is reached when the byte is out of range, when the recheck finds 10, and after
    // every handler; func_80012640 receives the kept A0 value.
    L_801016E8:
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148537572;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        global::Recompiled.CastlevaniaChronicles_main.func_80012640(c, m);
        // Saved registers are read back before SP is raised, because the reads address the frame
        // through SP.
        c.RA = R.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = R.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = R.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        oldSP = c.SP; c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(32)), c.SP, oldSP);
    }
}
