/*
 * Runs one per-frame step driven by the signed halfword at (0x… base) V0-28034, but only the
 * values 13 and 14 get their own work. When it is 13, it picks a 180-byte record by the index that
 * func_8002851C returns. It may then call func_80014240 and func_8001CC04 for that record. When it
 * is 14, a frame counter at S0+9772 runs from 0 to 383; the first frame does one-time setup, and
 * counter windows pick increments, decrements and calls, and the wrap at 384 resets the counter.
 * Every path ends with the same three calls on the saved argument in S2 and a bump of the word at
 * V1-27912.
 */
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Kept out of line so each emulated routine stays a separate frame; CpuContext c holds the
    /// emulated MIPS registers and m the emulated memory, and callees read their arguments from
    /// A0-A3 and write results to V0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100E4C_stage3(CpuContext c, IMemory m) {
        unchecked {
            // The PSMemory cast throws if the runtime passes any other IMemory, so callers must
            // supply that concrete type.
            var mem = (PSMemory)m;
            uint temp_sp = c.SP;
            // Reserves a 48-byte emulated stack frame; offsets 32-44 hold saved registers and
            // 16-31 serve as two 8-byte scratch buffers on the setup path.
            c.SP = (uint)(c.SP - 48u);
            // Each PGXP call mirrors the preceding operation into the precision tracker by MIPS
            // register number (29 is SP, 31 RA, 16-18 S0-S2, 2-7 V0-A3), so the tracker stays in
            // step only if every register write is paired with one.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-48, c.SP, temp_sp);
            // S2 is callee-saved, so its old value is stored before S2 is reused to keep the
            // incoming A0 across all the calls below.
            mem.WriteU32(c.SP + 40u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40u, c.S2);
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            c.V0 = (uint)(2147876864u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // Loads the state halfword sign-extended, so a stored 0xFFFF compares as -1 and never
            // matches 13 or 14.
            c.V1 = (uint)(short)mem.ReadU16(c.V0 - 28034u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034u, c.V1);
            c.V0 = (uint)13;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // RA and S1 are saved on every path because the shared epilogue restores them
            // unconditionally.
            mem.WriteU32(c.SP + 44u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44u, c.RA);
            mem.WriteU32(c.SP + 36u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36u, c.S1);
            if (c.V1 == c.V0) {
                // S0 is saved in both branches of the state test, as the epilogue reloads it from
                // SP+32 whatever path ran.
                mem.WriteU32(c.SP + 32u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
                // The 12 passed in A0 is the only input to func_8002851C here; its V0 result is
                // used below as a record index.
                c.A0 = (uint)12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // Each RA constant is the emulated return address the callee would see, set before
                // every call as the original jump-and-link did.
                c.RA = (uint)2148536636u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8002851C(c,m);
                uint temp_v0_34 = c.V0;
                // These shifts and adds multiply the index by 180: v1 = 2i + i = 3i, a0 = 16*3i -
                // 3i = 45i, then a0 << 2 = 180i; for example index 2 gives byte offset 360.
                c.V1 = (uint)(c.V0 << 1);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0_34);
                uint temp_v1_15 = c.V1;
                uint temp_v0_35 = c.V0;
                c.V1 = (uint)(temp_v1_15 + temp_v0_35);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_15, temp_v0_35);
                uint temp_v1_16 = c.V1;
                c.A0 = (uint)(c.V1 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 3, 4, c.A0, temp_v1_16);
                uint temp_a0_11 = c.A0;
                uint temp_v1_17 = c.V1;
                c.A0 = (uint)(temp_a0_11 - temp_v1_17);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, temp_a0_11, temp_v1_17);
                uint temp_a0_12 = c.A0;
                c.A0 = (uint)(c.A0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, temp_a0_12);
                c.V0 = (uint)(2147876864u);
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint temp_v0_36 = c.V0;
                c.V0 = (uint)(c.V0 - 22456u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-22456, c.V0, temp_v0_36);
                uint temp_a0_13 = c.A0;
                uint temp_v0_37 = c.V0;
                // S0 = table base (V0-22456) + 180*index, the same 180-byte stride the two loops
                // further down walk; no bounds check is made on the index.
                c.S0 = (uint)(temp_a0_13 + temp_v0_37);
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 4, 2, c.S0, temp_a0_13, temp_v0_37);
                c.RA = (uint)2148536672u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // func_80021E80 is called with whatever argument registers are left from the
                // offset arithmetic; S0 survives the call because it is callee-saved.
                CastlevaniaChronicles_main.func_80021E80(c,m);
                c.A0 = (uint)(c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
                c.RA = (uint)2148536680u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Passes the saved incoming argument back to func_80022118 before the record's
                // byte at +5 is tested.
                CastlevaniaChronicles_main.func_80022118(c,m);
                // A record whose byte at +5 is not 2 skips both follow-up calls and goes straight
                // to the shared tail with A1 set to S2.
                c.V1 = (uint)(mem.ReadU8(c.S0 + 5u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3); 
                c.V0 = (uint)2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0) {
                    c.A1 = (uint)(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                } else {
                    c.A1 = (uint)(c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    // The signed halfword at record+86 is doubled into A0 for func_80014240, with
                    // the saved argument in A1; e.g. 37 becomes 74 and -5 becomes -10.
                    c.A0 = unchecked((uint)(int)(short)mem.ReadU16(c.S0 + 86u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0 + 86u, c.A0);
                    var temp_a0_6 = c.A0;
                    c.A0 = (uint)(c.A0 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, temp_a0_6);
                    c.RA = (uint)2148536708u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014240(c,m);
                    c.V0 = (uint)(2147876864u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Reads the signed word at base-22520 so it can be scaled by 2048 below; A0 is
                    // set to that same address on both branches for the later func_8001CC04 call.
                    c.V1 = (uint)(mem.ReadU32(c.V0 - 22520u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520u, c.V1);
                    if ((int)c.V1 >= 0) {
                        var temp_v0_11 = c.V0;
                        c.A0 = (uint)(c.V0 - 22520u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)-22520, c.A0, temp_v0_11);
                    } else {
                        var temp_v0_12 = c.V0;
                        c.A0 = (uint)(c.V0 - 22520u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)-22520, c.A0, temp_v0_12);
                        var temp_v1_5 = c.V1;
                        // Adding 2047 before the arithmetic shift makes the divide by 2048 round
                        // toward zero for negatives: -1 gives (−1+2047)>>11 = 0, where a plain
                        // shift would give -1.
                        c.V1 = (uint)(c.V1 + 2047u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)2047, c.V1, temp_v1_5);
                    }
                    var temp_v1_6 = c.V1;
                    c.V0 = (uint)((int)c.V1 >> 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 11, c.V0, temp_v1_6);
                    var temp_v0_13 = c.V0;
                    // Scaled values below 600 choose the smaller argument; e.g. a word of
                    // 1,228,800 scales to 600 and takes the 16384 path, 1,226,752 scales to 599
                    // and takes 8192.
                    c.V0 = (uint)((int)c.V0 < 600 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)600, c.V0, temp_v0_13);
                    if (c.V0 == 0u) {
                        c.A1 = (uint)16384;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    } else {
                        c.A1 = (uint)16384;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        // The 16384 load that comes first is overwritten at once, so this branch
                        // passes 8192 in A1.
                        c.A1 = (uint)(8192u);
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    }
                    c.RA = (uint)2148536760u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Called with A0 pointing at the word at base-22520 and A1 at 16384 or 8192;
                    // this ends the state-13 work before the shared tail.
                    CastlevaniaChronicles_main.func_8001CC04(c,m);
                }
            } else {
                mem.WriteU32(c.SP + 32u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32u, c.S0);
                c.V0 = (uint)14;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // State 14 drives the counter-based sequence; any other state skips straight to
                // the shared tail.
                if (c.V1 == c.V0) {
                    c.RA = (uint)2148535944u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A0 still holds the incoming argument here, as it was copied to S2 but not
                    // overwritten.
                    CastlevaniaChronicles_main.func_80022118(c,m);
                    c.V0 = (uint)(2148597760u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // This word at 0x…+9772 is the frame counter that every window test below
                    // reads; zero means the one-time setup block runs on this frame.
                    var address = c.V0 + 9772u;
                    c.V0 = (uint)(mem.ReadU32(address));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
                    if (c.V0 != 0u) {
                        c.S0 = (uint)(2148597760u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    } else {
                        c.S0 = (uint)(2148597760u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        // A0 points at the first 8-byte stack buffer at SP+16 and A1 at base+25680
                        // for the first func_80019D4C call.
                        temp_sp = c.SP;
                        c.A0 = (uint)(c.SP + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, temp_sp);
                        c.S0 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        var temp_s0 = c.S0;
                        c.S0 = (uint)(c.S0 + 25680u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)25680, c.S0, temp_s0);
                        c.A1 = (uint)(c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                        c.A3 = (uint)(0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                        c.S1 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
                        // A2 takes the word at S1-28068; S1 keeps that base so the second call can
                        // reread it after the first call.
                        c.A2 = (uint)(mem.ReadU32(c.S1 - 28068u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1 - 28068u, c.A2);
                        c.V0 = (uint)(2148532224u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var temp_v0 = c.V0;
                        c.T3 = (uint)(c.V0 + 20u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)20, c.T3, temp_v0);
                        // Each pair of left/right reads assembles one possibly unaligned 32-bit
                        // word, and the old T0/T1 is passed in because each half replaces only
                        // part of the register.
                        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8); 
                        c.T0 = mem.ReadWordRight(c.T0, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8); 
                        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9); 
                        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9); 
                        // The left/right write pairs store the two words to SP+16..23 byte for
                        // byte, so eight bytes at constant area +20 are copied to the stack
                        // regardless of alignment.
                        mem.WriteWordLeft(c.SP + 19u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19u, c.T0); 
                        mem.WriteWordRight(c.SP + 16u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16u, c.T0); 
                        mem.WriteWordLeft(c.SP + 23u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23u, c.T1); 
                        mem.WriteWordRight(c.SP + 20u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20u, c.T1); 
                        c.V0 = (uint)(2148532224u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var temp_v0_2 = c.V0;
                        // The second 8-byte block, from constant area +28, goes to SP+24..31 for
                        // the second call.
                        c.T3 = (uint)(c.V0 + 28u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)28, c.T3, temp_v0_2);
                        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8); 
                        c.T0 = mem.ReadWordRight(c.T0, c.T3);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8); 
                        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9); 
                        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9); 
                        mem.WriteWordLeft(c.SP + 27u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27u, c.T0); 
                        mem.WriteWordRight(c.SP + 24u, c.T0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24u, c.T0); 
                        mem.WriteWordLeft(c.SP + 31u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.T1); 
                        mem.WriteWordRight(c.SP + 28u, c.T1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28u, c.T1); 
                        // The first call gets the loaded word plus 16384 as its third argument and
                        // A3 = 0.
                        var temp_a2 = c.A2;
                        c.A2 = (uint)(c.A2 + 16384u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)16384, c.A2, temp_a2);
                        c.RA = (uint)2148536080u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80019D4C(c,m);
                        temp_sp = c.SP;
                        // The second call uses the SP+24 buffer, destination S0+16384, and the
                        // word reread plus 32768.
                        c.A0 = (uint)(c.SP + 24u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)24, c.A0, temp_sp);
                        temp_s0 = c.S0;
                        c.A1 = (uint)(c.S0 + 16384u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, (short)16384, c.A1, temp_s0);
                        c.A3 = (uint)(0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
                        c.V0 = (uint)(mem.ReadU32(c.S1 - 28068u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 - 28068u, c.V0);
                        uint temp_v0_3 = (uint)(0u);
                        // 32768 is built with an OR from zero because it does not fit the signed
                        // 16-bit immediate of an add.
                        c.A2 = (uint)(32768u);
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, (ushort)32768, c.A2, temp_v0_3);
                        uint temp_v0_4 = c.V0;
                        uint temp_a2_2 = c.A2;
                        c.A2 = (uint)(temp_v0_4 + temp_a2_2);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 6, c.A2, temp_v0_4, temp_a2_2);
                        c.RA = (uint)2148536108u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80019D4C(c,m);
                        c.V1 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // The halfword at V1-27876 is clamped: zero stays zero and any nonzero
                        // value becomes 1; V0 ends as 1 either way.
                        c.V0 = (uint)(mem.ReadU16(c.V1 - 27876u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 27876u, c.V0);
                        if (c.V0 == 0u) {
                            c.V0 = (uint)1;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        } else {
                            c.V0 = (uint)(1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU16(c.V1 - 27876u, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 27876u, c.V0);
                        }
                        c.A0 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        var temp_a0 = c.A0;
                        // func_8001BF80 receives the address base-7200.
                        c.A0 = (uint)(c.A0 - 7200u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-7200, c.A0, temp_a0);
                        c.RA = (uint)2148536144u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001BF80(c,m);
                        // S0 was pointed at base+25680 for the copies, so it is reset to the
                        // counter's base before func_80028744 and the window tests that read
                        // S0+9772.
                        c.S0 = (uint)(2148597760u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        c.RA = (uint)2148536152u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028744(c,m);
                        c.V0 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var temp_v0_5 = c.V0;
                        // Resets fields of the record at base-22520: halfword +24 to 1, halfwords
                        // +32 and +34 to 0, and bytes +38 and +45 to 0.
                        c.V0 = (uint)(c.V0 - 22520u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-22520, c.V0, temp_v0_5);
                        c.V1 = (uint)1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        mem.WriteU16(c.V0 + 24u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + 24u, c.V1);
                        mem.WriteU16(c.V0 + 34u, (ushort)0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 34u, 0u);
                        mem.WriteU16(c.V0 + 32u, (ushort)0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 + 32u, 0u);
                        mem.WriteU8(c.V0 + 45u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 45u, 0u); 
                        mem.WriteU8(c.V0 + 38u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 38u, 0u); 
                    }
                    // A0 keeps this counter value for the equality test against 160 below, as no
                    // call intervenes before it.
                    c.A0 = (uint)(mem.ReadU32(c.S0 + 9772u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 9772u, c.A0);
                    uint temp_a0_2 = c.A0;
                    // Subtract-then-unsigned-compare tests 32 <= counter <= 159 in one step:
                    // counter 10 gives 10-32, which wraps to about 4.29 billion and fails, while
                    // counter 100 gives 68 and passes.
                    c.V0 = (uint)(c.A0 - 32u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)-32, c.V0, temp_a0_2);
                    uint temp_v0_6 = c.V0;
                    c.V0 = (uint)(c.V0 < 128u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)128, c.V0, temp_v0_6);
                    if (c.V0 == 0u) {
                        c.V1 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    } else {
                        c.V1 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // While the counter is in 32..159, the halfword at V1-28088 grows by one
                        // each frame, wrapping at 16 bits.
                        c.V0 = (uint)(mem.ReadU16(c.V1 - 28088u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 - 28088u, c.V0);
                        var temp_v0_7 = c.V0;
                        c.V0 = (uint)(c.V0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_7);
                        mem.WriteU16(c.V1 - 28088u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 28088u, c.V0);
                    }
                    c.V0 = (uint)160;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Exactly at counter 160, func_80015C88 is called once with A0 = 8.
                    if (c.A0 == c.V0) {
                        c.A0 = (uint)8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = (uint)2148536244u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80015C88(c,m);
                    }
                    // The counter is reread from memory after the possible call rather than reused
                    // from a register.
                    c.V0 = (uint)(mem.ReadU32(c.S0 + 9772u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 9772u, c.V0);
                    uint temp_v0_16 = c.V0;
                    c.V0 = (uint)(c.V0 - 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-160, c.V0, temp_v0_16);
                    var temp_v0_17 = c.V0;
                    // Counter 160..166 (seven frames) runs the increment loop over the record
                    // table.
                    c.V0 = (uint)(c.V0 < 7u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)7, c.V0, temp_v0_17);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // A0 counts records 0..83 and V1 walks them from base-22456 in 180-byte
                        // steps.
                        c.A0 = (uint)0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.A1 = (uint)12;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        var temp_v0_18 = c.V0;
                        c.V1 = (uint)(c.V0 - 22456u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)-22456, c.V1, temp_v0_18);
                        while (true) {
                            // The runtime's interrupt poll runs on every pass, as it does in the
                            // second loop below.
                            RecompOne.Runtime.Interrupts.Poll(c,m);
                            c.V0 = (uint)(mem.ReadU8(c.V1 + 1u));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                            // Only records whose byte at +1 equals 12 (held in A1) have their
                            // halfword at +84 raised by one.
                            if (c.V0 == c.A1) {
                                c.V0 = (uint)(mem.ReadU16(c.V1 + 84u));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 84u, c.V0);
                                var temp_v0_19 = c.V0;
                                c.V0 = (uint)(c.V0 + 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_19);
                                mem.WriteU16(c.V1 + 84u, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 84u, c.V0);
                            }
                            var temp_a0_7 = c.A0;
                            c.A0 = (uint)(c.A0 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, temp_a0_7);
                            var temp_a0_8 = c.A0;
                            // The loop stops once A0 reaches 84, so exactly 84 records are
                            // visited.
                            c.V0 = (uint)((int)c.A0 < 84 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)84, c.V0, temp_a0_8);
                            if (c.V0 == 0u) { break; }
                            var temp_v1_8 = c.V1;
                            c.V1 = (uint)(c.V1 + 180u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, temp_v1_8);
                        }
                        var temp_v1_9 = c.V1;
                        c.V1 = (uint)(c.V1 + 180u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, temp_v1_9);
                    }
                    // S0 is set to the counter base again before the next window test.
                    c.S0 = (uint)(2148597760u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    c.V0 = (uint)(mem.ReadU32(c.S0 + 9772u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 9772u, c.V0);
                    uint temp_v0_20 = c.V0;
                    c.V0 = (uint)(c.V0 - 192u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-192, c.V0, temp_v0_20);
                    var temp_v0_21 = c.V0;
                    // Counter 192..239 calls func_8001ADB0(256, 8192, 0) and raises the byte at
                    // (base-22520)+29 by one each frame, wrapping at 8 bits.
                    c.V0 = (uint)(c.V0 < 48u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)48, c.V0, temp_v0_21);
                    if (c.V0 == 0u) {
                        // A0 = 256 is loaded on both branches, so only the taken branch goes on to
                        // the call.
                        c.A0 = (uint)256;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    } else {
                        c.A0 = (uint)256;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.A1 = (uint)8192;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A2 = (uint)0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                        c.RA = (uint)2148536368u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001ADB0(c,m);
                        c.V1 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        var temp_v1_10 = c.V1;
                        c.V1 = (uint)(c.V1 - 22520u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-22520, c.V1, temp_v1_10);
                        c.V0 = (uint)(mem.ReadU8(c.V1 + 29u));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                        var temp_v0_22 = c.V0;
                        c.V0 = (uint)(c.V0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_22);
                        mem.WriteU8(c.V1 + 29u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 29u, c.V0); 
                    }
                    c.V0 = (uint)(mem.ReadU32(c.S0 + 9772u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 9772u, c.V0);
                    uint temp_v0_23 = c.V0;
                    c.V0 = (uint)(c.V0 - 256u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-256, c.V0, temp_v0_23);
                    var temp_v0_24 = c.V0;
                    // Counter 256..383 clears the byte at base-22491 and raises the halfword at
                    // base-28088 by one each frame.
                    c.V0 = (uint)(c.V0 < 128u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)128, c.V0, temp_v0_24);
                    if (c.V0 == 0u) {
                        c.V0 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = (uint)(mem.ReadU16(c.V0 - 28088u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28088u, c.V1);
                        c.A0 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        mem.WriteU8(c.A0 - 22491u, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 22491u, 0u); 
                        var temp_v1_11 = c.V1;
                        c.V1 = (uint)(c.V1 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, temp_v1_11);
                        mem.WriteU16(c.V0 - 28088u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 28088u, c.V1);
                    }
                    // At exactly 256, func_80015C88 is called again with A0 = 8, as at 160.
                    c.V1 = (uint)(mem.ReadU32(c.S0 + 9772u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 9772u, c.V1);
                    c.V0 = (uint)256;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        c.A0 = (uint)8;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = (uint)2148536460u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80015C88(c,m);
                    }
                    c.V0 = (uint)(mem.ReadU32(c.S0 + 9772u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 9772u, c.V0);
                    uint temp_v0_25 = c.V0;
                    c.V0 = (uint)(c.V0 - 256u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-256, c.V0, temp_v0_25);
                    var temp_v0_26 = c.V0;
                    // Counter 256..262 undoes the earlier raises: the same type-12 records get
                    // their halfword at +84 lowered by one for seven frames.
                    c.V0 = (uint)(c.V0 < 7u ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)7, c.V0, temp_v0_26);
                    if (c.V0 == 0u) {
                        c.A1 = (uint)12;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    } else {
                        c.A1 = (uint)12;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                        c.A0 = (uint)0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                        c.V0 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var temp_v0_27 = c.V0;
                        c.V0 = (uint)(c.V0 - 22456u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-22456, c.V0, temp_v0_27);
                        var temp_v0_28 = c.V0;
                        // Here V1 points at each record's +84 field, so the type byte is read at
                        // V1-83, which is record+1.
                        c.V1 = (uint)(c.V0 + 84u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)84, c.V1, temp_v0_28);
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c,m);
                            c.V0 = (uint)(mem.ReadU8(c.V1 - 83u));
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                            if (c.V0 == c.A1) {
                                c.V0 = (uint)(mem.ReadU16(c.V1));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                                var temp_v0_29 = c.V0;
                                c.V0 = (uint)(c.V0 - 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-1, c.V0, temp_v0_29);
                                mem.WriteU16(c.V1, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                            }
                            var temp_a0_9 = c.A0;
                            c.A0 = (uint)(c.A0 + 1u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, temp_a0_9);
                            var temp_a0_10 = c.A0;
                            c.V0 = (uint)((int)c.A0 < 84 ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)84, c.V0, temp_a0_10);
                            if (c.V0 == 0u) { break; }
                            var temp_v1_12 = c.V1;
                            c.V1 = (uint)(c.V1 + 180u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, temp_v1_12);
                        }
                        var temp_v1_13 = c.V1;
                        c.V1 = (uint)(c.V1 + 180u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)180, c.V1, temp_v1_13);
                    }
                    c.S0 = (uint)(2148597760u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                    c.V0 = (uint)(mem.ReadU32(c.S0 + 9772u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 9772u, c.V0);
                    uint temp_v0_30 = c.V0;
                    // The counter is advanced and stored before the wrap test, so a stored value
                    // of 383 becomes 384 and wraps on this frame.
                    c.V0 = (uint)(c.V0 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_30);
                    mem.WriteU32(c.S0 + 9772u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 9772u, c.V0);
                    var temp_v0_31 = c.V0;
                    // The test is signed; at 384 or more the wrap block runs and resets the
                    // counter to 0.
                    c.V0 = (uint)((int)c.V0 < 384 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)384, c.V0, temp_v0_31);
                    if (c.V0 != 0u) {
                        c.V1 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    } else {
                        c.V1 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.A0 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                        // The byte at V1-27952 is raised by one; the new value masked to 8 bits
                        // goes in A1, with the byte at base-27964 in A0, for func_80018720.
                        c.V0 = (uint)(mem.ReadU8(c.V1 - 27952u));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2); 
                        c.A0 = (uint)(mem.ReadU8(c.A0 - 27964u));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4); 
                        var temp_v0_32 = c.V0;
                        c.V0 = (uint)(c.V0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_32);
                        mem.WriteU8(c.V1 - 27952u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0); 
                        var temp_v0_33 = c.V0;
                        c.A1 = (uint)(c.V0 & 255u);
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)255, c.A1, temp_v0_33);
                        c.RA = (uint)2148536608u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80018720(c,m);
                        c.V1 = (uint)(2147876864u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        c.V0 = (uint)15;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Writes 15 to the byte at base-28026, then zeroes the counter so the next
                        // state-14 frame starts the setup block again.
                        mem.WriteU8(c.V1 - 28026u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0); 
                        mem.WriteU32(c.S0 + 9772u, 0u);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 9772u, 0u);
                    }
                }
            }
            // Shared tail for every state: func_8001E0F0(S2, -1), then func_80019854(S2), then
            // func_8001771C(S2, 16), in that order.
            c.A0 = (uint)(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = (uint)-1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = (uint)2148536772u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c,m);
            c.A0 = (uint)(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.RA = (uint)2148536780u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019854(c,m);
            c.A0 = (uint)(c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = (uint)16;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = (uint)2148536792u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c,m);
            c.V1 = (uint)(2147876864u);
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Increments the word at base-27912 on every call; the restores between the load and
            // the store leave V0 holding the new value when the function returns.
            c.V0 = (uint)(mem.ReadU32(c.V1 - 27912u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
            // Reloads RA and S0-S2 from the offsets used when they were saved, so the caller sees
            // its callee-saved registers unchanged.
            c.RA = (uint)(mem.ReadU32(c.SP + 44u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44u, c.RA);
            c.S2 = (uint)(mem.ReadU32(c.SP + 40u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40u, c.S2);
            c.S1 = (uint)(mem.ReadU32(c.SP + 36u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36u, c.S1);
            c.S0 = (uint)(mem.ReadU32(c.SP + 32u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32u, c.S0);
            var temp_v0_14 = c.V0;
            c.V0 = (uint)(c.V0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_14);
            mem.WriteU32(c.V1 - 27912u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            temp_sp = c.SP;
            // Releases the 48-byte frame, balancing the reservation made on entry.
            c.SP = (uint)(c.SP + 48u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)48, c.SP, temp_sp);
        }
    }
}
