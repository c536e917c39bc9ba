/*
 * Runs one update of the object whose address arrives in A0 and stays in S1 for the whole call.
 * When byte 2 is set, it calls func_80027134 and, unless that returns -1, steps a state machine
 * kept in byte 5; when byte 2 is clear, byte 11 can trigger a one-time reset instead. The state
 * machine reads a five-entry word table at 0x80100000 + 1772 and maps its entries to four helpers:
 * CheckRange starts a countdown, Countdown advances word 92 with growing steps, Steer turns word
 * 148 toward a target and derives step words 120 and 124, and Move adds those steps to words 88
 * and 92. All helpers share the 64-byte frame opened by func_8010332C: bytes 16..19 hold four
 * bytes copied from 0x80100000 + 1764, and Steer uses offsets 24..43 as scratch. When
 * Pgxp.CpuTracking is on, each step also reports its register or memory effect to PgxpCpu.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Entry point. Callers pass the object address in A0. S0, S1 and RA are saved in the frame and
    /// restored at the end. The helpers below depend on S1 and on this frame, because none of them
    /// moves SP and Move reads bytes at SP+16.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010332C(CpuContext c, IMemory m) {
        // The helpers take PSMemory, so this cast is what they all receive. If m is not a
        // PSMemory, the cast throws InvalidCastException before any state changes.
        PSMemory mem = (PSMemory)m;
        uint sp___;
        uint v0t;
        sp___ = c.SP;
        // Frame layout used by every helper: 16..19 hold the four-byte copy, 24..43 are scratch
        // for Steer, and 48, 52 and 56 hold the saved S0, S1 and RA.
        c.SP = c.SP - 64; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(-64)), c.SP, sp___); }
        mem.WriteU32(c.SP + 52, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 52, c.S1); }
        // From here on, every field access in this method and its helpers is S1 plus a fixed
        // offset.
        c.S1 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1); }
        c.V0 = 0x80100000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        mem.WriteU32(c.SP + 56, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 56, c.RA); }
        mem.WriteU32(c.SP + 48, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 48, c.S0); }
        v0t = c.V0;
        // T4 = 0x80100000 + 1764 points at four bytes that need not be word-aligned.
        c.T4 = c.V0 + 1764; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(12, 2, unchecked((short)(1764)), c.T4, v0t); }
        // The left/right read pair builds one 32-bit word from a possibly unaligned address, and
        // the left/right write pair below stores it the same way at SP+16..19. Move later indexes
        // this copy with word 132 (0..3) to choose the value it writes to word 116.
        c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
        c.T1 = mem.ReadWordRight(c.T1, c.T4 + 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
        mem.WriteWordLeft(c.SP + 19, c.T1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 19, c.T1); }
        mem.WriteWordRight(c.SP + 16, c.T1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 16, c.T1); }
        // Byte 2 gates the state machine. When it is zero, the only work possible in this call is
        // the reset through byte 11.
        c.V0 = mem.ReadU8(c.S1 + 2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
        if (c.V0 != 0) {
            c.RA = 0x80103374; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x80103374); }
            CastlevaniaChronicles_main.func_80027134(c, mem);
            // A result of -1 (0xFFFFFFFF in V0) clears bytes 2 and 4 instead of running a state
            // step. Any other result goes on to Update.
            c.V1 = 0xFFFFFFFF; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, 0xFFFFFFFF); }
            if (c.V0 != c.V1) {
                // Update expects V0 = 0x80060000 on entry, because it forms its first address as
                // V0 - 27876.
                c.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                // A false result means the table entry matched none of the four known helpers and
                // was run through Dispatcher.Call. In that case this method returns at once,
                // without the restores and frame release below.
                if (!func_8010332C_Update(c, mem)) {
                    return;
                }
            } else {
                c.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                // Clearing byte 2 keeps later calls out of this branch until byte 2 is set again.
                mem.WriteU8(c.S1 + 2, default); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 2, 0); }
                mem.WriteU8(c.S1 + 4, default); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0); }
            }
        } else {
            // Byte 11 requests a reset. First func_80015C88 is called with A0 = 0, then
            // func_80027CFC receives the object and its words 88 and 92. Finally byte 11, halfword
            // 84 and byte 4 are zeroed, so one request resets the object only once.
            c.V0 = mem.ReadU8(c.S1 + 11); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            if (c.V0 != 0) {
                c.A0 = 0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0); }
                c.RA = 0x80103700; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x80103700); }
                CastlevaniaChronicles_main.func_80015C88(c, mem);
                // Words 88 and 92 are loaded after func_80015C88 returns, so func_80027CFC sees
                // whatever values they hold at that point.
                c.A1 = mem.ReadU32(c.S1 + 88); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S1 + 88, c.A1); }
                c.A2 = mem.ReadU32(c.S1 + 92); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S1 + 92, c.A2); }
                c.A0 = c.S1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 17, c.A0); }
                c.RA = 0x80103710; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x80103710); }
                CastlevaniaChronicles_main.func_80027CFC(c, mem);
                mem.WriteU8(c.S1 + 11, default); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 11, 0); }
                mem.WriteU16(c.S1 + 84, default); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S1 + 84, 0); }
                mem.WriteU8(c.S1 + 4, default); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 4, 0); }
            }
        }
        // Restores S0, S1 and RA and releases the frame. This is reached on every path except the
        // early return after a false Update.
        c.RA = mem.ReadU32(c.SP + 56); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 56, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 52); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 52, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 48); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 48, c.S0); }
        sp___ = c.SP;
        c.SP = c.SP + 64; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(64)), c.SP, sp___); }
    }

    /// <summary>
    /// Runs one state step for the object in S1 and returns false only when the step went through
    /// Dispatcher.Call. With V0 = 0x80060000, the first read is the halfword at 0x8005931C. While
    /// that halfword is nonzero, the method returns true and leaves the object untouched.
    /// </summary>
    private static bool func_8010332C_Update(CpuContext c, PSMemory mem) {
        uint v0t;
        uint t1;
        { uint address = c.V0 - 27876; c.V0 = mem.ReadU16(address); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address, c.V0); } }
        if (c.V0 != 0) {
            return true;
        }
        // Byte 5 is the state. The test is unsigned, so values of 5 or more leave the object
        // unchanged and return true; only states 0..4 reach the table lookup.
        c.V1 = mem.ReadU8(c.S1 + 5); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
        v0t = c.V1;
        c.V0 = (c.V1 < 5 ? 1u : 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 3, unchecked((ushort)(5)), c.V0, v0t); }
        if (c.V0 == 0) {
            c.V0 = 0x80100000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            return true;
        }
        // Table entry address = 0x80100000 + 1772 + state * 4. For example, state 3 reads the word
        // at 0x80100000 + 1784.
        c.V0 = 0x80100000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        v0t = c.V0;
        c.V0 = c.V0 + 1772; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(1772)), c.V0, v0t); }
        v0t = c.V1;
        c.V1 = c.V1 << 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, v0t); }
        v0t = c.V1;
        t1 = c.V0;
        c.V1 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, v0t, t1); }
        c.V0 = mem.ReadU32(c.V1 + 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 0, c.V0); }
        // The loaded word is a code address. The four addresses listed call the matching helper
        // directly; any other address is passed to Dispatcher.Call, and false then tells the
        // caller to return at once.
        switch (c.V0) {
            case 0x801033C8: func_8010332C_CheckRange(c, mem); break;
            case 0x80103410: func_8010332C_Countdown(c, mem); break;
            case 0x80103490: func_8010332C_Steer(c, mem); break;
            case 0x8010360C: func_8010332C_Move(c, mem); break;
            default: RecompOne.Runtime.Dispatch.Dispatcher.Call(c, mem, c.V0); return false;
        }
        return true;
    }

    /// <summary>
    /// Compares word 88 with the word at 0x80060000 - 22520 (0x8005A808). Only when their distance
    /// is below 28672 does it set state 1, countdown halfword 84 = 32, word 116 = 3 and word 120 =
    /// 0. A distance of 30000 leaves everything unchanged; a distance of 1000 starts the countdown.
    /// </summary>
    private static void func_8010332C_CheckRange(CpuContext c, PSMemory mem) {
        uint v0t;
        uint t1;
        c.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V1 = mem.ReadU32(c.S1 + 88); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 88, c.V1); }
        { uint address = c.V0 - 22520; c.V0 = mem.ReadU32(address); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, address, c.V0); } }
        v0t = c.V1;
        t1 = c.V0;
        c.V1 = v0t - t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, v0t, t1); }
        // Takes the absolute value of the difference. A difference of exactly 0x80000000 stays
        // negative after negation, so it passes the signed test below as in range.
        if ((int)c.V1 < 0) {
            v0t = 0;
            t1 = c.V1;
            c.V1 = v0t - t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 0, 3, c.V1, v0t, t1); }
        }
        v0t = c.V1;
        c.V1 = ((int)c.V1 < 28672 ? 1u : 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(3, 3, unchecked((short)(28672)), c.V1, v0t); }
        if (c.V1 == 0) {
            c.V0 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 1); }
            return;
        }
        c.V0 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 1); }
        mem.WriteU8(c.S1 + 5, (byte)(c.V0 >> 0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 5, c.V0); }
        c.V0 = 32; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 32); }
        // 32 is the count that Countdown decrements, so the state-2 switch happens on its 32nd
        // decrement.
        mem.WriteU16(c.S1 + 84, (ushort)(c.V0 >> 0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 84, c.V0); }
        c.V0 = 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 3); }
        mem.WriteU32(c.S1 + 116, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116, c.V0); }
        mem.WriteU32(c.S1 + 120, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S1 + 120, 0); }
    }

    /// <summary>
    /// Decrements halfword 84 on each call. While the count stays nonzero, word 124 grows by 8 and
    /// word 92 advances by the new word 124, so from word 124 = 0 the advances are 8, 16, 24 and so
    /// on. When the count reaches zero, the object enters state 2 with a new count and two random
    /// offsets in words 140 and 144.
    /// </summary>
    private static void func_8010332C_Countdown(CpuContext c, PSMemory mem) {
        uint v0t;
        uint t1;
        // The halfword is decremented and stored as 16 bits, so a count of 0 wraps to 0xFFFF. The
        // switch to state 2 therefore happens only when the count was 1.
        c.V0 = mem.ReadU16(c.S1 + 84); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 84, c.V0); }
        v0t = c.V0;
        c.V0 = c.V0 - 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, v0t); }
        mem.WriteU16(c.S1 + 84, (ushort)(c.V0 >> 0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 84, c.V0); }
        v0t = c.V0;
        c.V0 = c.V0 & 0xFFFF; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(65535)), c.V0, v0t); }
        if (c.V0 != 0) {
            c.V0 = 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 2); }
            c.V0 = mem.ReadU32(c.S1 + 124); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 124, c.V0); }
            c.V1 = mem.ReadU32(c.S1 + 92); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 92, c.V1); }
            v0t = c.V0;
            c.V0 = c.V0 + 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(8)), c.V0, v0t); }
            v0t = c.V1;
            t1 = c.V0;
            // Word 92 is increased by the already incremented word 124, not by its old value.
            c.V1 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, v0t, t1); }
            mem.WriteU32(c.S1 + 124, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 124, c.V0); }
            mem.WriteU32(c.S1 + 92, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 92, c.V1); }
            return;
        }
        // New count = (byte at 0x800592EC) * 16 + 384. A byte of 2 gives 416, and a byte of 0
        // gives 384.
        c.V0 = 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 2); }
        mem.WriteU8(c.S1 + 5, (byte)(c.V0 >> 0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 5, c.V0); }
        c.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        c.V0 = mem.ReadU8(c.V0 - 27924); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
        v0t = c.V0;
        c.S0 = c.V0 << 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 2, 4, c.S0, v0t); }
        v0t = c.S0;
        c.V0 = c.S0 + 384; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 16, unchecked((short)(384)), c.V0, v0t); }
        mem.WriteU16(c.S1 + 84, (ushort)(c.V0 >> 0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 84, c.V0); }
        c.RA = 0x80103468; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x80103468); }
        // Only bit 0x40 of each func_80014754 result is used. Word 140 becomes (16 or 80) << 8,
        // that is 4096 or 20480. Word 144 becomes (-32 or 32) << 8, that is -8192 (0xFFFFE000) or
        // 8192. Steer adds word 140 to the word at 0x8005A808 and subtracts word 144 from the word
        // after it.
        CastlevaniaChronicles_main.func_80014754(c, mem);
        v0t = c.V0;
        c.V0 = c.V0 & 0x40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(64)), c.V0, v0t); }
        v0t = c.V0;
        c.V0 = c.V0 + 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(16)), c.V0, v0t); }
        v0t = c.V0;
        c.V0 = c.V0 << 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, v0t); }
        mem.WriteU32(c.S1 + 140, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 140, c.V0); }
        c.RA = 0x8010347C; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x8010347C); }
        CastlevaniaChronicles_main.func_80014754(c, mem);
        v0t = c.V0;
        c.V0 = c.V0 & 0x40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(64)), c.V0, v0t); }
        v0t = c.V0;
        c.V0 = c.V0 - 32; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-32)), c.V0, v0t); }
        v0t = c.V0;
        c.V0 = c.V0 << 8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, v0t); }
        mem.WriteU32(c.S1 + 144, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 144, c.V0); }
    }

    /// <summary>
    /// Works on any state it is given. In state 2 it counts halfword 84 down, switches to state 3
    /// on zero, and otherwise gets a target in S0 from two func_80028638 calls and func_80012B8C.
    /// In state 4 the target is fixed at 0xC0; in any other state S0 keeps its value from entry. It
    /// then turns word 148 one step toward S0, derives new words 120 and 124 from the result, and
    /// runs Move.
    /// </summary>
    private static void func_8010332C_Steer(CpuContext c, PSMemory mem) {
        uint sp___;
        uint v0t;
        uint t1;
        c.V1 = mem.ReadU8(c.S1 + 5); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
        c.V0 = 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 2); }
        if (c.V1 != c.V0) {
            c.V0 = 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4); }
            if (c.V1 != c.V0) {
                c.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            } else {
                c.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
                // State 4 uses a fixed target of 0xC0 (192) and skips both the countdown and the
                // target calculation.
                c.S0 = 0xC0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, 0xC0); }
                c.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            }
        } else {
            c.V0 = 4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 4); }
            // Same wrap as in Countdown: a count of 0 becomes 0xFFFF instead of ending the state.
            c.V0 = mem.ReadU16(c.S1 + 84); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 84, c.V0); }
            v0t = c.V0;
            c.V0 = c.V0 - 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, v0t); }
            mem.WriteU16(c.S1 + 84, (ushort)(c.V0 >> 0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 84, c.V0); }
            v0t = c.V0;
            c.V0 = c.V0 & 0xFFFF; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(65535)), c.V0, v0t); }
            // When the count ends, the state becomes 3 and the call returns at once, without
            // turning, blending or running Move.
            if (c.V0 == 0) {
                c.V0 = 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 3); }
                mem.WriteU8(c.S1 + 5, (byte)(c.V0 >> 0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 5, c.V0); }
                return;
            }
            c.V0 = 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 3); }
            c.A0 = mem.ReadU32(c.S1 + 92); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1 + 92, c.A0); }
            c.RA = 0x801034D0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x801034D0); }
            // func_800286E8 receives word 92, and its result becomes A1 of the first func_80028638
            // call. That call also gets A0 = word 88 and A2/A3 pointing at SP+24 and SP+28.
            CastlevaniaChronicles_main.func_800286E8(c, mem);
            c.A1 = c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1); }
            sp___ = c.SP;
            c.A2 = c.SP + 24; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)(24)), c.A2, sp___); }
            c.A0 = mem.ReadU32(c.S1 + 88); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1 + 88, c.A0); }
            sp___ = c.SP;
            c.A3 = c.SP + 28; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, unchecked((short)(28)), c.A3, sp___); }
            c.RA = 0x801034E4; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x801034E4); }
            CastlevaniaChronicles_main.func_80028638(c, mem);
            sp___ = c.SP;
            c.A2 = c.SP + 32; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)(32)), c.A2, sp___); }
            sp___ = c.SP;
            c.A3 = c.SP + 36; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, unchecked((short)(36)), c.A3, sp___); }
            // For the second func_80028638 call, A0 = word at 0x8005A808 plus word 140 and A1 =
            // word at 0x8005A80C minus word 144, with A2/A3 pointing at SP+32 and SP+36. V1 keeps
            // the base 0x8005A808 so that the second word can be read at V1 + 4.
            c.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
            v0t = c.V0;
            c.V1 = c.V0 - 22520; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 2, unchecked((short)(-22520)), c.V1, v0t); }
            c.T0 = mem.ReadU32(c.V0 - 22520); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(8, c.V0 - 22520, c.T0); }
            c.A0 = mem.ReadU32(c.S1 + 140); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1 + 140, c.A0); }
            c.V0 = mem.ReadU32(c.V1 + 4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 4, c.V0); }
            c.A1 = mem.ReadU32(c.S1 + 144); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S1 + 144, c.A1); }
            v0t = c.T0;
            t1 = c.A0;
            c.A0 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 8, 4, c.A0, v0t, t1); }
            v0t = c.V0;
            t1 = c.A1;
            c.A1 = v0t - t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(5, 2, 5, c.A1, v0t, t1); }
            c.RA = 0x80103510; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x80103510); }
            CastlevaniaChronicles_main.func_80028638(c, mem);
            // The words at SP+24, 28, 32 and 36, the slots whose addresses were passed above, are
            // loaded as A0..A3 for func_80012B8C. Its V0 result becomes the target in S0.
            c.A0 = mem.ReadU32(c.SP + 24); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.SP + 24, c.A0); }
            c.A1 = mem.ReadU32(c.SP + 28); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.SP + 28, c.A1); }
            c.A2 = mem.ReadU32(c.SP + 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.SP + 32, c.A2); }
            c.A3 = mem.ReadU32(c.SP + 36); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.SP + 36, c.A3); }
            c.RA = 0x80103528; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x80103528); }
            CastlevaniaChronicles_main.func_80012B8C(c, mem);
            c.S0 = c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0); }
            c.V0 = 0x80060000; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0); }
        }
        // Turn step = (byte at 0x800592EC >> 1) + 1, so it is always at least 1. A byte of 2 gives
        // 2, and a byte of 5 gives 3.
        c.V0 = mem.ReadU8(c.V0 - 27924); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
        c.V1 = mem.ReadU32(c.S1 + 148); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 148, c.V1); }
        v0t = c.V0;
        c.V0 = c.V0 >> 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Srl(2, 2, 1, c.V0, v0t); }
        v0t = c.V0;
        c.A0 = c.V0 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 2, unchecked((short)(1)), c.A0, v0t); }
        v0t = c.S0;
        t1 = c.V1;
        // Chooses the sign of the step so word 148 moves the short way round a 256-value circle
        // toward S0. If S0 >= word 148, the step is positive unless S0 - word 148 is 129 or more.
        // If S0 is smaller, the step is negative unless word 148 - S0 is 128 or more. Example:
        // word 148 = 10, S0 = 192, step 2 gives 182, which is not below 129, so the step is -2 and
        // word 148 becomes 8.
        c.V0 = ((int)v0t < (int)t1 ? 1u : 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slt(2, 16, 3, c.V0, v0t, t1); }
        if (c.V0 == 0) {
            c.A3 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 4, c.A3); }
            v0t = c.S0;
            t1 = c.V1;
            c.V0 = v0t - t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 16, 3, c.V0, v0t, t1); }
            v0t = c.V0;
            c.V0 = ((int)c.V0 < 129 ? 1u : 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)(129)), c.V0, v0t); }
            if (c.V0 != 0) {
                sp___ = c.SP;
                // Every branch sets A1 = SP+40, one of the two output slots passed to
                // func_8001468C.
                c.A1 = c.SP + 40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)(40)), c.A1, sp___); }
            } else {
                sp___ = c.SP;
                c.A1 = c.SP + 40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)(40)), c.A1, sp___); }
                v0t = 0;
                t1 = c.A0;
                c.A3 = v0t - t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 0, 4, c.A3, v0t, t1); }
            }
        } else {
            c.A3 = c.A0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 4, c.A3); }
            v0t = c.V1;
            t1 = c.S0;
            c.V0 = v0t - t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 3, 16, c.V0, v0t, t1); }
            v0t = c.V0;
            c.V0 = ((int)c.V0 < 128 ? 1u : 0u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, unchecked((short)(128)), c.V0, v0t); }
            if (c.V0 == 0) {
                sp___ = c.SP;
                c.A1 = c.SP + 40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)(40)), c.A1, sp___); }
            } else {
                sp___ = c.SP;
                c.A1 = c.SP + 40; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)(40)), c.A1, sp___); }
                v0t = 0;
                t1 = c.A0;
                c.A3 = v0t - t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(7, 0, 4, c.A3, v0t, t1); }
            }
        }
        sp___ = c.SP;
        c.A2 = c.SP + 42; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)(42)), c.A2, sp___); }
        v0t = c.A3;
        // The step is sign-extended from 16 bits before it is added, and the sum is masked to
        // 0..255. So 0 plus a step of -2 gives 254, and 255 plus 1 gives 0.
        c.V0 = c.A3 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 7, 16, c.V0, v0t); }
        c.A0 = mem.ReadU32(c.S1 + 148); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1 + 148, c.A0); }
        v0t = c.V0;
        c.V0 = (uint)((int)c.V0 >> 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 16, c.V0, v0t); }
        v0t = c.A0;
        t1 = c.V0;
        c.A0 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, v0t, t1); }
        v0t = c.A0;
        c.A0 = c.A0 & 0xFF; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(4, 4, unchecked((ushort)(255)), c.A0, v0t); }
        mem.WriteU32(c.S1 + 148, c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S1 + 148, c.A0); }
        c.RA = 0x801035A8; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x801035A8); }
        // func_8001468C gets the new word 148 in A0 and SP+40, SP+42 in A1, A2. The halfwords in
        // those two slots are read back right after the call.
        CastlevaniaChronicles_main.func_8001468C(c, mem);
        c.V1 = mem.ReadU16(c.SP + 40); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.SP + 40, c.V1); }
        c.A0 = mem.ReadU16(c.SP + 42); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, c.SP + 42, c.A0); }
        // Shifting left by 16 and then arithmetically right by 22 sign-extends each halfword and
        // divides it by 64, rounding down. For example, 4096 gives 64 and -100 gives -2.
        v0t = c.V1;
        c.V1 = c.V1 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, v0t); }
        v0t = c.V1;
        c.V1 = (uint)((int)c.V1 >> 22); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 22, c.V1, v0t); }
        v0t = c.A0;
        c.A0 = c.A0 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 16, c.A0, v0t); }
        mem.WriteU32(c.SP + 32, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.SP + 32, c.V1); }
        c.A1 = mem.ReadU32(c.S1 + 120); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S1 + 120, c.A1); }
        v0t = c.A0;
        c.A0 = (uint)((int)c.A0 >> 22); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 22, c.A0, v0t); }
        mem.WriteU32(c.SP + 36, c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.SP + 36, c.A0); }
        // New word 120 = (scaled SP+40 value + 3 * old word 120) >> 2, so each call moves a
        // quarter of the way toward the new value. Starting from 0 with a scaled value of 64,
        // successive calls give 16, then 28, climbing toward 64.
        v0t = c.A1;
        c.V0 = c.A1 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 1, c.V0, v0t); }
        v0t = c.V0;
        t1 = c.A1;
        c.V0 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, v0t, t1); }
        v0t = c.V1;
        t1 = c.V0;
        c.V1 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, v0t, t1); }
        c.A1 = mem.ReadU32(c.S1 + 124); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S1 + 124, c.A1); }
        v0t = c.V1;
        c.V1 = (uint)((int)c.V1 >> 2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 2, c.V1, v0t); }
        mem.WriteU32(c.S1 + 120, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 120, c.V1); }
        // Word 124 is blended the same way from the scaled SP+42 value, using its own old value.
        v0t = c.A1;
        c.V0 = c.A1 << 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 5, 1, c.V0, v0t); }
        v0t = c.V0;
        t1 = c.A1;
        c.V0 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, v0t, t1); }
        v0t = c.A0;
        t1 = c.V0;
        c.A0 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, v0t, t1); }
        v0t = c.A0;
        c.A0 = (uint)((int)c.A0 >> 2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 2, c.A0, v0t); }
        // Word 128 becomes 6 when the new word 124 is zero or positive and 3 when it is negative.
        // Move reloads word 136 from word 128 whenever that count runs out.
        if ((int)c.A0 >= 0) {
            mem.WriteU32(c.S1 + 124, c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S1 + 124, c.A0); }
            c.V0 = 6; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 6); }
        } else {
            mem.WriteU32(c.S1 + 124, c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S1 + 124, c.A0); }
            c.V0 = 3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 3); }
        }
        mem.WriteU32(c.S1 + 128, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 128, c.V0); }
        // Steer ends by running Move in the same call, so the object moves with the freshly
        // blended words 120 and 124.
        func_8010332C_Move(c, mem);
    }

    /// <summary>
    /// Applies one movement step: an optional random -1..+1 nudge on words 88 and 92, then a
    /// countdown in word 136 that cycles word 132 through 0..3 and refreshes word 116 from the
    /// bytes at SP+16. Finally it adds words 120 and 124 to words 88 and 92 and sets byte 6 from
    /// the sign of word 120. Because it reads SP+16 in the caller's frame, it relies on running
    /// inside func_8010332C.
    /// </summary>
    private static void func_8010332C_Move(CpuContext c, PSMemory mem) {
        uint sp___;
        uint v0t;
        uint t1;
        // Bit 0 of halfword 82 flips on each call, and the nudge runs only when the new value is
        // nonzero. With the field alternating between 0 and 1, the nudge runs on every second
        // call.
        c.V0 = mem.ReadU16(c.S1 + 82); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S1 + 82, c.V0); }
        v0t = c.V0;
        c.V0 = c.V0 ^ 0x1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, unchecked((ushort)(1)), c.V0, v0t); }
        if (c.V0 == 0) {
            mem.WriteU16(c.S1 + 82, (ushort)(c.V0 >> 0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 82, c.V0); }
        } else {
            mem.WriteU16(c.S1 + 82, (ushort)(c.V0 >> 0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 82, c.V0); }
            c.RA = 0x80103628; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x80103628); }
            CastlevaniaChronicles_main.func_80014754(c, mem);
            v0t = c.V0;
            // Maps a random 0..3 to a nudge of 0, -1, 0 or +1 for the values 0, 1, 2 and 3.
            c.S0 = c.V0 & 0x3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 2, unchecked((ushort)(3)), c.S0, v0t); }
            if (c.S0 != 0) {
                v0t = c.S0;
                c.S0 = c.S0 - 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)(-2)), c.S0, v0t); }
            }
            c.V0 = mem.ReadU32(c.S1 + 88); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 88, c.V0); }
            v0t = c.V0;
            t1 = c.S0;
            c.V0 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, v0t, t1); }
            mem.WriteU32(c.S1 + 88, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 88, c.V0); }
            c.RA = 0x8010364C; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, 0x8010364C); }
            CastlevaniaChronicles_main.func_80014754(c, mem);
            v0t = c.V0;
            // Word 92 gets its own random value from a second func_80014754 call, mapped the same
            // way.
            c.S0 = c.V0 & 0x3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 2, unchecked((ushort)(3)), c.S0, v0t); }
            if (c.S0 != 0) {
                v0t = c.S0;
                c.S0 = c.S0 - 2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)(-2)), c.S0, v0t); }
            }
            c.V0 = mem.ReadU32(c.S1 + 92); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 92, c.V0); }
            v0t = c.V0;
            t1 = c.S0;
            c.V0 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 16, c.V0, v0t, t1); }
            mem.WriteU32(c.S1 + 92, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 92, c.V0); }
        }
        // Word 136 counts calls until the next step of the four-byte cycle. A value of 0 wraps to
        // 0xFFFFFFFF instead of triggering.
        c.V0 = mem.ReadU32(c.S1 + 136); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 136, c.V0); }
        v0t = c.V0;
        c.V0 = c.V0 - 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(-1)), c.V0, v0t); }
        if (c.V0 != 0) {
            mem.WriteU32(c.S1 + 136, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 136, c.V0); }
        } else {
            // On expiry, word 132 advances modulo 4, so 3 wraps to 0, and word 136 is reloaded
            // from word 128. Adding the index to SP selects byte SP+16+index, one of the four
            // bytes copied at the start of func_8010332C, which then becomes word 116. The reload
            // is stored after the zero written here, so the reload value is what remains.
            mem.WriteU32(c.S1 + 136, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 136, c.V0); }
            c.V0 = mem.ReadU32(c.S1 + 132); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 132, c.V0); }
            c.V1 = mem.ReadU32(c.S1 + 128); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 128, c.V1); }
            v0t = c.V0;
            c.V0 = c.V0 + 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, v0t); }
            v0t = c.V0;
            c.V0 = c.V0 & 0x3; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(3)), c.V0, v0t); }
            mem.WriteU32(c.S1 + 132, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 132, c.V0); }
            sp___ = c.SP;
            v0t = c.V0;
            c.V0 = sp___ + v0t; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 2, c.V0, sp___, v0t); }
            mem.WriteU32(c.S1 + 136, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S1 + 136, c.V1); }
            c.V0 = mem.ReadU8(c.V0 + 16); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            mem.WriteU32(c.S1 + 116, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 116, c.V0); }
        }
        // Word 88 += word 120 and word 92 += word 124. When Move is reached from Steer, these are
        // the values Steer just blended.
        c.V0 = mem.ReadU32(c.S1 + 88); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 88, c.V0); }
        c.V1 = mem.ReadU32(c.S1 + 120); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 120, c.V1); }
        v0t = c.V0;
        t1 = c.V1;
        c.V0 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0t, t1); }
        mem.WriteU32(c.S1 + 88, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 88, c.V0); }
        c.V0 = mem.ReadU32(c.S1 + 92); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 92, c.V0); }
        c.V1 = mem.ReadU32(c.S1 + 124); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S1 + 124, c.V1); }
        c.A0 = mem.ReadU32(c.S1 + 120); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S1 + 120, c.A0); }
        v0t = c.V0;
        t1 = c.V1;
        c.V0 = v0t + t1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, v0t, t1); }
        // Byte 6 becomes 1 when word 120 is positive and 0 when it is zero or negative. Word 92 is
        // stored with the same value on both paths.
        if ((int)c.A0 <= 0) {
            mem.WriteU32(c.S1 + 92, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 92, c.V0); }
            mem.WriteU8(c.S1 + 6, default); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 6, 0); }
        } else {
            mem.WriteU32(c.S1 + 92, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S1 + 92, c.V0); }
            c.V0 = 1; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, 1); }
            mem.WriteU8(c.S1 + 6, (byte)(c.V0 >> 0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S1 + 6, c.V0); }
        }
    }
}
