/*
 * Draws two rows of sprites whose positions come from running sums. The first loop always emits
 * eight sprites through GsSortFlipSprite. The second loop emits six through GsSortFastSprite, and
 * runs only when the halfword at the second constant base plus 3836 lies in 240..254; afterwards
 * it may call func_8002921C and set one word of a 180-byte record. Each loop steps a byte-sized
 * value by half of a loaded halfword and passes it to func_8001468C with pointers to two stack
 * halfwords. It scales what those halfwords hold afterwards by about 3/16 and adds the results
 * into S4 and S3, which become the x and y offsets after a right shift by 8. One sprite record at
 * SP+16..43 is reused for every draw, with fixed fields set once and per-sprite fields rewritten
 * in each pass.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Works through the register file c and memory m rather than C# parameters. The single input
    /// is c.A0. On return SP, RA and S0–S6 hold their entry values, while V0, V1, A0–A3 and T0–T6
    /// keep whatever the last steps or callees left in them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010D164(CpuContext c, IMemory m) {
        // Every memory access below goes through mem, so m must be a PSMemory or this cast throws
        // InvalidCastException. Callees still receive m itself.
        PSMemory mem = (PSMemory)m;
        // All register arithmetic wraps modulo 2^32 instead of throwing, as 32-bit registers do.
        // For example, subtracting 48 from a byte value below 48 yields a large unsigned number
        // rather than an exception, and the later & 255 masks keep only the low byte.
        unchecked {
            // prev, lhs and rhs capture operand values before an instruction overwrites its
            // destination. This lets the tracker receive both the old inputs and the new result,
            // even when source and destination are the same register.
            uint prev;
            uint lhs;
            uint rhs;
            // Frame of 144 bytes. SP+16..43 is the sprite record handed to both draw routines, and
            // SP+56..71 is a 16-byte table copy. SP+72..79 is the argument block for
            // func_8002921C, and SP+88..101 holds two 6-byte tables. SP+104 and SP+106 are the
            // halfwords shared with func_8001468C, and SP+112..143 holds the saved S0–S6 and RA.
            prev = c.SP;
            c.SP = unchecked(c.SP - 144);
            // Repeated after nearly every step: when Pgxp.CpuTracking is on, the same operation is
            // reported to PgxpCpu with register numbers and the values involved. The numbers are
            // 29 for SP, 31 for RA, 16–22 for S0–S6, 2–7 for V0–A3 and 8–14 for T0–T6. When
            // tracking is off, only the emulated effect happens.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-144), c.SP, prev);
            }
            // S6 is saved before it is overwritten because the caller gets it back in the
            // epilogue. From here on it carries the entry A0 for the whole call, since A0 itself
            // is reused as the first argument of every callee.
            mem.WriteU32(unchecked(c.SP + 136), c.S6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(22, unchecked(c.SP + 136), c.S6);
            }
            c.S6 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(22, 4, c.S6);
            }
            mem.WriteU32(unchecked(c.SP + 128), c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, unchecked(c.SP + 128), c.S4);
            }
            // S4 and S3 are the running sums that become sprite x and y. S1 counts sprites drawn.
            // All three start at zero, S3 and S1 by copying S4.
            c.S4 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 0, c.S4);
            }
            mem.WriteU32(unchecked(c.SP + 124), c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, unchecked(c.SP + 124), c.S3);
            }
            c.S3 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 20, c.S3);
            }
            mem.WriteU32(unchecked(c.SP + 116), c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, unchecked(c.SP + 116), c.S1);
            }
            c.S1 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 20, c.S1);
            }
            // V0 takes the upper-half constant that, plus a small offset, addresses the tables
            // copied into the frame. The same constant is loaded again before the second row's
            // tables.
            c.V0 = 2148532224;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // RA must be saved because every call below overwrites c.RA. The copy at SP+140 is
            // what the epilogue restores, so those overwrites never reach the caller.
            mem.WriteU32(unchecked(c.SP + 140), c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 140), c.RA);
            }
            // S5, S2 and S0 are saved here even though their new values are set later. Each slot
            // is restored in the epilogue whichever path the method takes.
            mem.WriteU32(unchecked(c.SP + 132), c.S5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, unchecked(c.SP + 132), c.S5);
            }
            mem.WriteU32(unchecked(c.SP + 120), c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, unchecked(c.SP + 120), c.S2);
            }
            mem.WriteU32(unchecked(c.SP + 112), c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 112), c.S0);
            }
            prev = c.V0;
            // T6 points at a 16-byte table at the first base plus 3160. It is copied into
            // SP+56..71 so the first loop can fetch entry S0 with one byte load from SP+56+S0.
            c.T6 = unchecked(c.V0 + 3160);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 2, unchecked((short)3160), c.T6, prev);
            }
            // Each ReadWordLeft/ReadWordRight pair assembles one 32-bit word from an address that
            // need not be 4-aligned. The left half is given the address of the word's last byte
            // (+3) and the right half its first byte. The register's current value is passed in
            // because each half replaces only some of its bytes.
            c.T3 = mem.ReadWordLeft(c.T3, unchecked(c.T6 + 3));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                // For these partial loads the tracker is only told to Invalidate the destination
                // register (11 is T3), not given a value.
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            c.T3 = mem.ReadWordRight(c.T3, c.T6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            // T4 and T5 take bytes 4–7 and 8–11 in the same way, so three words are in registers
            // before any are stored.
            c.T4 = mem.ReadWordLeft(c.T4, unchecked(c.T6 + 7));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            }
            c.T4 = mem.ReadWordRight(c.T4, unchecked(c.T6 + 4));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
            }
            c.T5 = mem.ReadWordLeft(c.T5, unchecked(c.T6 + 11));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(13);
            }
            c.T5 = mem.ReadWordRight(c.T5, unchecked(c.T6 + 8));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(13);
            }
            // WriteWordLeft/Right store each word back with the same +3 and +0 pairing. The bytes
            // therefore land at SP+56..67 in source order, whatever the alignment of either side.
            mem.WriteWordLeft(unchecked(c.SP + 59), c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 59), c.T3);
            }
            mem.WriteWordRight(unchecked(c.SP + 56), c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 56), c.T3);
            }
            mem.WriteWordLeft(unchecked(c.SP + 63), c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 63), c.T4);
            }
            mem.WriteWordRight(unchecked(c.SP + 60), c.T4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 60), c.T4);
            }
            mem.WriteWordLeft(unchecked(c.SP + 67), c.T5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 67), c.T5);
            }
            mem.WriteWordRight(unchecked(c.SP + 64), c.T5);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 64), c.T5);
            }
            // The fourth word, bytes 12–15, reuses T3, which is free once the first word has been
            // stored. It completes the 16-byte copy at SP+68..71.
            c.T3 = mem.ReadWordLeft(c.T3, unchecked(c.T6 + 15));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            c.T3 = mem.ReadWordRight(c.T3, unchecked(c.T6 + 12));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
            }
            mem.WriteWordLeft(unchecked(c.SP + 71), c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 71), c.T3);
            }
            mem.WriteWordRight(unchecked(c.SP + 68), c.T3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 68), c.T3);
            }
            // Fixed fields of the sprite record, set once and never written by either loop. They
            // are halfword 20 at SP+28, 256 at SP+32 and 448 at SP+34, bytes of 128 at SP+36, 37
            // and 38, and zero halfwords at SP+40 and SP+42. Every draw call sees these same
            // values.
            c.V0 = 20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(unchecked(c.SP + 28), unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 28), c.V0);
            }
            c.V0 = 256;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(unchecked(c.SP + 32), unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 32), c.V0);
            }
            c.V0 = 448;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(unchecked(c.SP + 34), unchecked((ushort)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 34), c.V0);
            }
            // V1 gets the halfword at the second base plus 3792, which sets both the start value
            // and the per-sprite step of the first loop. The same address is read again before the
            // second loop.
            c.V0 = 2148663296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V1 = mem.ReadU16(unchecked(c.V0 + 3792));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.V0 + 3792), c.V1);
            }
            // V0 = 128 is loaded before the two zero halfwords but stored only after them. The
            // stores in between write zero directly and leave V0 alone.
            c.V0 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(unchecked(c.SP + 42), unchecked((ushort)0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.SP + 42), 0);
            }
            mem.WriteU16(unchecked(c.SP + 40), unchecked((ushort)0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, unchecked(c.SP + 40), 0);
            }
            mem.WriteU8(unchecked(c.SP + 36), unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 36), c.V0);
            }
            mem.WriteU8(unchecked(c.SP + 37), unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 37), c.V0);
            }
            mem.WriteU8(unchecked(c.SP + 38), unchecked((byte)c.V0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 38), c.V0);
            }
            // Shifting left 16 and then arithmetic right 16 sign-extends the low 16 bits. The
            // halfword therefore acts as a signed value from -32768 to 32767, whatever upper bits
            // the read returned.
            prev = c.V1;
            c.V1 = unchecked(c.V1 << 16);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, prev);
            }
            prev = c.V1;
            c.V0 = unchecked((uint)((int)c.V1 >> 16));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 3, 16, c.V0, prev);
            }
            // Start and step: S5 = h >> 1 (arithmetic, taken from h << 16 shifted right 17) and S2
            // = S5 + ((h + 208) >> 1, a logical shift). For h = 100: V0 = 308, then S2 = 154, S5 =
            // 50, and S2 = 204. The sprites then use 204, 254, 304 & 255 = 48, and so on.
            prev = c.V0;
            c.V0 = unchecked(c.V0 + 208);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)208), c.V0, prev);
            }
            prev = c.V0;
            c.S2 = c.V0 >> 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Srl(18, 2, 1, c.S2, prev);
            }
            prev = c.V1;
            c.S5 = unchecked((uint)((int)c.V1 >> 17));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(21, 3, 17, c.S5, prev);
            }
            lhs = c.S5;
            rhs = c.S2;
            c.S2 = unchecked(lhs + rhs);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 21, 18, c.S2, lhs, rhs);
            }
            // First loop, eight passes. S1 goes 1..8 and the test after each draw stops at 8, and
            // each pass draws one sprite with GsSortFlipSprite. Interrupts.Poll is called at the
            // top of every pass, before any of that pass's work.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                prev = c.S2;
                // Only the low byte of S2 is passed on, so S2 may grow past 255 while the value
                // handed to func_8001468C stays within 0..255.
                c.S0 = unchecked(c.S2 & 255);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 18, 255, c.S0, prev);
                }
                // func_8001468C receives the byte in A0 and the addresses SP+104 and SP+106 in A1
                // and A2. Whatever those two halfwords hold after the call drives this sprite's
                // position.
                c.A0 = c.S0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                }
                prev = c.SP;
                c.A1 = unchecked(c.SP + 104);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)104), c.A1, prev);
                }
                prev = c.SP;
                c.A2 = unchecked(c.SP + 106);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)106), c.A2, prev);
                }
                // c.RA is given a fixed constant before each call. Because the entry value sits at
                // SP+140, these overwrites are harmless to the caller.
                c.RA = 2148586056;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                Recompiled.CastlevaniaChronicles_main.func_8001468C(c, m);
                // Pick one of 16 table entries: ((S0 + 64) >> 3) & 15. S0 is at most 255 here, so
                // the arithmetic shift only sees non-negative values. For S0 = 204: 268 >> 3 = 33,
                // and 33 & 15 = 1. For S0 = 0: 64 >> 3 = 8.
                prev = c.S0;
                c.S0 = unchecked(c.S0 + 64);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)64), c.S0, prev);
                }
                prev = c.S0;
                c.S0 = unchecked((uint)((int)c.S0 >> 3));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 3, c.S0, prev);
                }
                prev = c.S0;
                c.S0 = unchecked(c.S0 & 15);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 16, 15, c.S0, prev);
                }
                prev = c.SP;
                // Draw arguments are staged early: A0 = SP+16 (the record), A1 = the entry A0 kept
                // in S6, A2 = 14. Nothing between here and the draw call writes A0, A1 or A2.
                c.A0 = unchecked(c.SP + 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                }
                c.A1 = c.S6;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
                }
                c.A2 = 14;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                }
                prev = c.S1;
                // S1 is incremented before the draw. After the eighth pass it is 8, and the Slti
                // test ends the loop.
                c.S1 = unchecked(c.S1 + 1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev);
                }
                prev = c.S0;
                // The record's first word is 8388608 (bit 23) when the index S0 is 8 or more, and
                // 0 otherwise, because S0 >> 3 is 0 or 1 before the shift left by 23. With S0 = 1
                // the word is 0. With S0 = 9 it is 8388608.
                c.V0 = unchecked((uint)((int)c.S0 >> 3));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 16, 3, c.V0, prev);
                }
                // The halfword at SP+104 is read as func_8001468C left it. Further down, the
                // scaled value is written over it.
                c.V1 = mem.ReadU16(unchecked(c.SP + 104));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.SP + 104), c.V1);
                }
                prev = c.V0;
                c.V0 = unchecked(c.V0 << 23);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 23, c.V0, prev);
                }
                mem.WriteU32(unchecked(c.SP + 16), c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 16), c.V0);
                }
                c.V0 = mem.ReadU16(unchecked(c.SP + 106));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 106), c.V0);
                }
                // Scale the halfword h from SP+104 by about 3/16: (h << 16) >> 19 is h >> 3, and
                // (h << 16) >> 20 is h >> 4, both sign-extended. For h = 4096: 512 + 256 = 768.
                // For h = -4096: -512 + -256 = -768.
                prev = c.V1;
                c.V1 = unchecked(c.V1 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 16, c.V1, prev);
                }
                prev = c.V1;
                c.A3 = unchecked((uint)((int)c.V1 >> 19));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 3, 19, c.A3, prev);
                }
                prev = c.V1;
                c.V1 = unchecked((uint)((int)c.V1 >> 20));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 20, c.V1, prev);
                }
                lhs = c.A3;
                rhs = c.V1;
                c.A3 = unchecked(lhs + rhs);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 3, c.A3, lhs, rhs);
                }
                lhs = c.S4;
                rhs = c.A3;
                // S4 accumulates across passes, so each sprite's x depends on every earlier
                // sprite's scaled value, not just its own.
                c.S4 = unchecked(lhs + rhs);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(20, 20, 7, c.S4, lhs, rhs);
                }
                prev = c.V0;
                // Same 3/16 scaling for the halfword read from SP+106. The sum goes to V1 and then
                // into the running total S3, which drives y.
                c.V0 = unchecked(c.V0 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                }
                prev = c.V0;
                c.V1 = unchecked((uint)((int)c.V0 >> 19));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 19, c.V1, prev);
                }
                prev = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 20));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 20, c.V0, prev);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = unchecked(lhs + rhs);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                }
                lhs = c.S3;
                rhs = c.V1;
                c.S3 = unchecked(lhs + rhs);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 19, 3, c.S3, lhs, rhs);
                }
                prev = c.S4;
                // T2 drops the low 8 bits of the running x sum. For S4 = 768 after one pass T2 =
                // 3, and after a second equal pass (1536) it is 6.
                c.T2 = unchecked((uint)((int)c.S4 >> 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(10, 20, 8, c.T2, prev);
                }
                lhs = c.SP;
                rhs = c.S0;
                // V0 = SP + S0 addresses entry S0 of the copied table, read below at offset 56.
                c.V0 = unchecked(lhs + rhs);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 29, 16, c.V0, lhs, rhs);
                }
                // The scaled values replace the halfwords at SP+106 and SP+104. Those slots
                // therefore hold the scaled numbers when the next pass hands their addresses to
                // func_8001468C again.
                mem.WriteU16(unchecked(c.SP + 106), unchecked((ushort)c.V1));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.SP + 106), c.V1);
                }
                prev = c.S3;
                c.V1 = unchecked((uint)((int)c.S3 >> 8));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 19, 8, c.V1, prev);
                }
                mem.WriteU16(unchecked(c.SP + 104), unchecked((ushort)c.A3));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, unchecked(c.SP + 104), c.A3);
                }
                // A3 = table byte S0 (0..15) from the copy at SP+56. It goes into the record's
                // byte at SP+30.
                c.A3 = mem.ReadU8(unchecked(c.V0 + 56));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7);
                }
                prev = c.T2;
                // The x field at SP+20 is 220 + (S4 >> 8). With S4 = 1536 it is 226. Only the low
                // 16 bits are stored.
                c.V0 = unchecked(c.T2 + 220);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 10, unchecked((short)220), c.V0, prev);
                }
                mem.WriteU16(unchecked(c.SP + 20), unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 20), c.V0);
                }
                // The y field at SP+22 is the halfword at the second base plus 3796, plus (S3 >>
                // 8) + 156. For a loaded 0 and S3 = 512 that is 158. The 16-bit store drops any
                // upper bits from the read, so no sign extension is needed here.
                c.V0 = 2148663296;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                uint address1 = unchecked(c.V0 + 3796);
                c.V0 = mem.ReadU16(address1);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address1, c.V0);
                }
                prev = c.V1;
                c.V1 = unchecked(c.V1 + 156);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)156), c.V1, prev);
                }
                // Byte SP+31 is zeroed in every pass of this loop. The second loop stores a table
                // byte there instead.
                mem.WriteU8(unchecked(c.SP + 31), unchecked((byte)0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 31), 0);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = unchecked(lhs + rhs);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                }
                mem.WriteU16(unchecked(c.SP + 22), unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 22), c.V0);
                }
                // Both halfwords SP+24 and SP+26 are 16 for every sprite, in both loops.
                c.V0 = 16;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                mem.WriteU16(unchecked(c.SP + 24), unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 24), c.V0);
                }
                mem.WriteU16(unchecked(c.SP + 26), unchecked((ushort)c.V0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 26), c.V0);
                }
                mem.WriteU8(unchecked(c.SP + 30), unchecked((byte)c.A3));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 30), c.A3);
                }
                // A0 still points at the record built above. Because the one record is shared by
                // all sprites, every per-sprite field must be written before this call in each
                // pass.
                c.RA = 2148586220;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                }
                Recompiled.CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                prev = c.S1;
                // Slti compares S1 as signed. S1 counts 1..8, so the eighth draw ends the loop,
                // and the 8 here sets how many sprites this row gets.
                c.V0 = unchecked((uint)((int)c.S1 < 8 ? 1 : 0));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 17, unchecked((short)8), c.V0, prev);
                }
                if (c.V0 == 0) {
                    break;
                }
                // When the loop continues, S2 steps by S5 for the next sprite. The step follows
                // the draw, so the first sprite uses the unstepped start value.
                lhs = c.S5;
                rhs = c.S2;
                c.S2 = unchecked(lhs + rhs);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 21, 18, c.S2, lhs, rhs);
                }
            }
            lhs = c.S5;
            rhs = c.S2;
            c.S2 = unchecked(lhs + rhs);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 21, 18, c.S2, lhs, rhs);
            }
            // S4 is cleared so the second row's x sum restarts from zero. S3 is cleared in both
            // branches below.
            c.S4 = 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 0, c.S4);
            }
            // Gate for the second row: the halfword at the second base plus 3836, minus 240,
            // compared unsigned below 15, passes only for 240 through 254. For 248 the difference
            // is 8 and the row is drawn. For 239 it wraps to 4294967295, and everything up to the
            // epilogue is skipped.
            c.V0 = 2148663296;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            uint address2 = unchecked(c.V0 + 3836);
            c.V0 = mem.ReadU16(address2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address2, c.V0);
            }
            prev = c.V0;
            c.V0 = unchecked(c.V0 - 240);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-240), c.V0, prev);
            }
            prev = c.V0;
            c.V0 = unchecked((uint)(c.V0 < 15 ? 1 : 0));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, 15, c.V0, prev);
            }
            if (c.V0 == 0) {
                c.S3 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 20, c.S3);
                }
            } else {
                // S1 is reset so the second loop indexes its tables from 0.
                c.S3 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 20, c.S3);
                }
                c.S1 = c.S4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 20, c.S1);
                }
                // Two 6-byte tables are copied into the frame, each as one unaligned word plus two
                // single bytes. The one at the first base plus 3176 goes to SP+88..93 and the one
                // at plus 3184 goes to SP+96..101.
                c.V0 = 2148532224;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                prev = c.V0;
                c.T6 = unchecked(c.V0 + 3176);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 2, unchecked((short)3176), c.T6, prev);
                }
                c.T3 = mem.ReadWordLeft(c.T3, unchecked(c.T6 + 3));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
                }
                c.T3 = mem.ReadWordRight(c.T3, c.T6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
                }
                // The bytes are read sign-extended but stored back as single bytes, so the sign
                // has no effect on what lands in the frame.
                c.T4 = unchecked((uint)(sbyte)mem.ReadU8(unchecked(c.T6 + 4)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
                }
                c.T5 = unchecked((uint)(sbyte)mem.ReadU8(unchecked(c.T6 + 5)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(13);
                }
                mem.WriteWordLeft(unchecked(c.SP + 91), c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 91), c.T3);
                }
                mem.WriteWordRight(unchecked(c.SP + 88), c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 88), c.T3);
                }
                mem.WriteU8(unchecked(c.SP + 92), unchecked((byte)c.T4));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 92), c.T4);
                }
                mem.WriteU8(unchecked(c.SP + 93), unchecked((byte)c.T5));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 93), c.T5);
                }
                c.V0 = 2148532224;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                prev = c.V0;
                c.T6 = unchecked(c.V0 + 3184);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(14, 2, unchecked((short)3184), c.T6, prev);
                }
                c.T3 = mem.ReadWordLeft(c.T3, unchecked(c.T6 + 3));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
                }
                c.T3 = mem.ReadWordRight(c.T3, c.T6);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(11);
                }
                c.T4 = unchecked((uint)(sbyte)mem.ReadU8(unchecked(c.T6 + 4)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(12);
                }
                c.T5 = unchecked((uint)(sbyte)mem.ReadU8(unchecked(c.T6 + 5)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(13);
                }
                mem.WriteWordLeft(unchecked(c.SP + 99), c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 99), c.T3);
                }
                mem.WriteWordRight(unchecked(c.SP + 96), c.T3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 96), c.T3);
                }
                mem.WriteU8(unchecked(c.SP + 100), unchecked((byte)c.T4));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 100), c.T4);
                }
                mem.WriteU8(unchecked(c.SP + 101), unchecked((byte)c.T5));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 101), c.T5);
                }
                // Start value for the second loop: S2 = (byte at the second base plus 3792) - 48,
                // and S5 = the sign-extended halfword at the same address, shifted right 1. If
                // byte and halfword both read 100, then S2 = 52 and S5 = 50.
                c.V0 = 2148663296;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = mem.ReadU8(unchecked(c.V0 + 3792));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                }
                uint address3 = unchecked(c.V0 + 3792);
                c.V0 = mem.ReadU16(address3);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address3, c.V0);
                }
                prev = c.V1;
                c.S2 = unchecked(c.V1 - 48);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 3, unchecked((short)-48), c.S2, prev);
                }
                prev = c.V0;
                c.V0 = unchecked(c.V0 << 16);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                }
                prev = c.V0;
                c.S5 = unchecked((uint)((int)c.V0 >> 17));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(21, 2, 17, c.S5, prev);
                }
                // Second loop, six passes. S1 is the table index 0..5 before its increment, and
                // each pass draws one sprite with GsSortFastSprite. Interrupts.Poll again runs
                // first in each pass.
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // Unlike the first loop, S2 is stepped at the top, before use. With S2 = 52
                    // and S5 = 50, the first sprite already uses 102.
                    lhs = c.S5;
                    rhs = c.S2;
                    c.S2 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(18, 21, 18, c.S2, lhs, rhs);
                    }
                    prev = c.S2;
                    c.S0 = unchecked(c.S2 & 255);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 18, 255, c.S0, prev);
                    }
                    c.A0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                    }
                    prev = c.SP;
                    c.A1 = unchecked(c.SP + 104);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, unchecked((short)104), c.A1, prev);
                    }
                    prev = c.SP;
                    c.A2 = unchecked(c.SP + 106);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)106), c.A2, prev);
                    }
                    c.RA = 2148586396;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // Same call as in the first loop, with the byte in A0 and the addresses of the
                    // stack halfwords SP+104 and SP+106 in A1 and A2.
                    Recompiled.CastlevaniaChronicles_main.func_8001468C(c, m);
                    prev = c.SP;
                    c.A0 = unchecked(c.SP + 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, prev);
                    }
                    c.A1 = c.S6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 22, c.A1);
                    }
                    c.A2 = 14;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
                    }
                    lhs = c.SP;
                    rhs = c.S1;
                    // T0 and T1 both get SP + S1, using the index from before the increment. They
                    // address byte S1 of the tables at SP+88 and SP+96, read further down.
                    c.T0 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(8, 29, 17, c.T0, lhs, rhs);
                    }
                    c.T1 = c.T0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(9, 8, c.T1);
                    }
                    prev = c.S1;
                    c.S1 = unchecked(c.S1 + 1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)1), c.S1, prev);
                    }
                    prev = c.S0;
                    // Pick one of four offsets, 0, 16, 32 or 48: ((S0 - 208) >> 3) arithmetic,
                    // bitwise NOT (the NOR with zero), & 3, then << 4. For S0 = 102: -106 >> 3 =
                    // -14, ~(-14) = 13, and 13 & 3 = 1, giving 16. For S0 = 250: 42 >> 3 = 5, and
                    // ~5 & 3 = 2, giving 32.
                    c.S0 = unchecked(c.S0 - 208);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)-208), c.S0, prev);
                    }
                    prev = c.S0;
                    c.S0 = unchecked((uint)((int)c.S0 >> 3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(16, 16, 3, c.S0, prev);
                    }
                    lhs = 0;
                    rhs = c.S0;
                    c.S0 = unchecked(~(lhs | rhs));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(16, 0, 16, c.S0, lhs, rhs);
                    }
                    prev = c.S0;
                    c.S0 = unchecked(c.S0 & 3);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16, 16, 3, c.S0, prev);
                    }
                    // The halfword at SP+104 is scaled by about 3/16 and summed into S4 exactly as
                    // in the first loop, and the scaled value replaces the stored halfword.
                    c.V0 = mem.ReadU16(unchecked(c.SP + 104));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 104), c.V0);
                    }
                    prev = c.S0;
                    c.S0 = unchecked(c.S0 << 4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16, 16, 4, c.S0, prev);
                    }
                    prev = c.V0;
                    c.V0 = unchecked(c.V0 << 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                    }
                    prev = c.V0;
                    c.A3 = unchecked((uint)((int)c.V0 >> 19));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(7, 2, 19, c.A3, prev);
                    }
                    prev = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 20));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 20, c.V0, prev);
                    }
                    lhs = c.A3;
                    rhs = c.V0;
                    c.A3 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(7, 7, 2, c.A3, lhs, rhs);
                    }
                    lhs = c.S4;
                    rhs = c.A3;
                    c.S4 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(20, 20, 7, c.S4, lhs, rhs);
                    }
                    // The same scaling for the halfword at SP+106 feeds S3. The scaled value is
                    // written back to SP+106 before S3 >> 8 is taken for y.
                    c.V0 = mem.ReadU16(unchecked(c.SP + 106));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 106), c.V0);
                    }
                    prev = c.S4;
                    c.T2 = unchecked((uint)((int)c.S4 >> 8));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(10, 20, 8, c.T2, prev);
                    }
                    mem.WriteU16(unchecked(c.SP + 104), unchecked((ushort)c.A3));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(7, unchecked(c.SP + 104), c.A3);
                    }
                    prev = c.V0;
                    c.V0 = unchecked(c.V0 << 16);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 16, c.V0, prev);
                    }
                    prev = c.V0;
                    c.V1 = unchecked((uint)((int)c.V0 >> 19));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 19, c.V1, prev);
                    }
                    prev = c.V0;
                    c.V0 = unchecked((uint)((int)c.V0 >> 20));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 20, c.V0, prev);
                    }
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    }
                    lhs = c.S3;
                    rhs = c.V1;
                    c.S3 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(19, 19, 3, c.S3, lhs, rhs);
                    }
                    mem.WriteU16(unchecked(c.SP + 106), unchecked((ushort)c.V1));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.SP + 106), c.V1);
                    }
                    prev = c.S3;
                    c.V1 = unchecked((uint)((int)c.S3 >> 8));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 19, 8, c.V1, prev);
                    }
                    // A3 and T0 take byte S1 (0..5) of the two tables at SP+88 and SP+96. A3 is
                    // then offset by the 0/16/32/48 value.
                    c.A3 = mem.ReadU8(unchecked(c.T0 + 88));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(7);
                    }
                    c.T0 = mem.ReadU8(unchecked(c.T1 + 96));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8);
                    }
                    prev = c.T2;
                    // The x field for this row is 112 + (S4 >> 8), compared with 220 in the first
                    // row.
                    c.V0 = unchecked(c.T2 + 112);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 10, unchecked((short)112), c.V0, prev);
                    }
                    mem.WriteU16(unchecked(c.SP + 20), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 20), c.V0);
                    }
                    c.V0 = 2148663296;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                    uint address4 = unchecked(c.V0 + 3796);
                    c.V0 = mem.ReadU16(address4);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address4, c.V0);
                    }
                    prev = c.V1;
                    // The y field is the halfword at the second base plus 3796, plus (S3 >> 8) +
                    // 256. With the same loaded value and S3, it is 100 larger than in the first
                    // row, whose offset is 156.
                    c.V1 = unchecked(c.V1 + 256);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)256), c.V1, prev);
                    }
                    // The record's first word is 0 for every sprite of this row, in place of the 0
                    // or 8388608 chosen in the first loop.
                    mem.WriteU32(unchecked(c.SP + 16), 0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, unchecked(c.SP + 16), 0);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    }
                    mem.WriteU16(unchecked(c.SP + 22), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 22), c.V0);
                    }
                    c.V0 = 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    lhs = c.A3;
                    rhs = c.S0;
                    // The record byte SP+30 is the table byte plus the offset. For example, table
                    // byte 5 with an offset of 16 stores 21. Only the low 8 bits are written if
                    // the sum passes 255.
                    c.S0 = unchecked(lhs + rhs);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 7, 16, c.S0, lhs, rhs);
                    }
                    mem.WriteU16(unchecked(c.SP + 24), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 24), c.V0);
                    }
                    mem.WriteU16(unchecked(c.SP + 26), unchecked((ushort)c.V0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 26), c.V0);
                    }
                    mem.WriteU8(unchecked(c.SP + 30), unchecked((byte)c.S0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 30), c.S0);
                    }
                    // Byte SP+31 takes the second table's byte, where the first loop stored 0.
                    mem.WriteU8(unchecked(c.SP + 31), unchecked((byte)c.T0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 31), c.T0);
                    }
                    c.RA = 2148586572;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // A0, A1 and A2 were staged at the top of the pass (SP+16, the entry A0, and
                    // 14) and are unchanged since.
                    Recompiled.CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    prev = c.S1;
                    // The loop ends after the sixth draw, when S1 reaches 6.
                    c.V0 = unchecked((uint)((int)c.S1 < 6 ? 1 : 0));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 17, unchecked((short)6), c.V0, prev);
                    }
                    if (c.V0 == 0) {
                        break;
                    }
                    c.V0 = 2148663296;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    }
                }
                // After the row, the halfword at the second base plus 3836 is read again, this
                // time explicitly sign-extended. Only the exact value 248 leads to the call below.
                // Any other value, including the rest of 240..254 that passed the earlier gate,
                // goes straight to the epilogue.
                c.V0 = 2148663296;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                }
                c.V1 = unchecked((uint)(short)mem.ReadU16(unchecked(c.V0 + 3836)));
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.V0 + 3836), c.V1);
                }
                c.V0 = 248;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 != c.V0) {
                    prev = c.SP;
                    c.A0 = unchecked(c.SP + 72);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, prev);
                    }
                } else {
                    prev = c.SP;
                    c.A0 = unchecked(c.SP + 72);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)72), c.A0, prev);
                    }
                    // Two-word argument block passed by address in A0: 3950 at SP+72 and 56 at
                    // SP+76.
                    c.V0 = 56;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(unchecked(c.SP + 76), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 76), c.V0);
                    }
                    c.V0 = 3950;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32(unchecked(c.SP + 72), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 72), c.V0);
                    }
                    c.RA = 2148586620;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    }
                    // The result comes back in V0 and is kept in A2 as the record index r. A value
                    // of -1 (4294967295 as a register value) skips the record update, leaving only
                    // A1 set to 262144.
                    Recompiled.CastlevaniaChronicles_main.func_8002921C(c, m);
                    c.A2 = c.V0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 2, c.A2);
                    }
                    c.V0 = unchecked((uint)-1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                        RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    }
                    if (c.A2 == c.V0) {
                        c.A1 = 262144;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                        }
                    } else {
                        c.A1 = 262144;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(5, c.A1);
                        }
                        prev = c.A1;
                        // A1 = 262144 | 57344 = 319488. This is the value stored into the record.
                        c.A1 = unchecked(c.A1 | 57344);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(5, 5, 57344, c.A1, prev);
                        }
                        // The record table base is an upper-half constant plus -22456. The 16-bit
                        // immediate is sign-extended, so the add subtracts.
                        c.A0 = 2147876864;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                        }
                        prev = c.A0;
                        c.A0 = unchecked(c.A0 - 22456);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, unchecked((short)-22456), c.A0, prev);
                        }
                        prev = c.A2;
                        // Record offset by shifts and adds: V1 = 2r + r = 3r, V0 = 16*3r - 3r =
                        // 45r, then << 2 gives 180r. For r = 2 the offset is 360.
                        c.V1 = unchecked(c.A2 << 1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 6, 1, c.V1, prev);
                        }
                        lhs = c.V1;
                        rhs = c.A2;
                        c.V1 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 6, c.V1, lhs, rhs);
                        }
                        prev = c.V1;
                        c.V0 = unchecked(c.V1 << 4);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.V1;
                        c.V0 = unchecked(lhs - rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                        }
                        prev = c.V0;
                        c.V0 = unchecked(c.V0 << 2);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                        }
                        lhs = c.V0;
                        rhs = c.A0;
                        c.V0 = unchecked(lhs + rhs);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, lhs, rhs);
                        }
                        // Only the word at offset 92 of record r is written, and the rest of the
                        // 180-byte record is left as it was. The -1 result is the only index
                        // filtered out; any other r is used as it stands.
                        mem.WriteU32(unchecked(c.V0 + 92), c.A1);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, unchecked(c.V0 + 92), c.A1);
                        }
                    }
                }
            }
            // Epilogue, reached from every path. RA and S6..S0 come back from the slots filled in
            // the prologue, which undoes every overwrite above. These reads address the frame
            // through SP, so they must stay before SP is raised.
            c.RA = mem.ReadU32(unchecked(c.SP + 140));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 140), c.RA);
            }
            c.S6 = mem.ReadU32(unchecked(c.SP + 136));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(22, unchecked(c.SP + 136), c.S6);
            }
            c.S5 = mem.ReadU32(unchecked(c.SP + 132));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, unchecked(c.SP + 132), c.S5);
            }
            c.S4 = mem.ReadU32(unchecked(c.SP + 128));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, unchecked(c.SP + 128), c.S4);
            }
            c.S3 = mem.ReadU32(unchecked(c.SP + 124));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, unchecked(c.SP + 124), c.S3);
            }
            c.S2 = mem.ReadU32(unchecked(c.SP + 120));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, unchecked(c.SP + 120), c.S2);
            }
            c.S1 = mem.ReadU32(unchecked(c.SP + 116));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, unchecked(c.SP + 116), c.S1);
            }
            c.S0 = mem.ReadU32(unchecked(c.SP + 112));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + 112), c.S0);
            }
            prev = c.SP;
            // SP returns to its entry value by adding back the same 144. The frame bytes stay in
            // memory but belong to whatever uses that stack space next.
            c.SP = unchecked(c.SP + 144);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) {
                RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)144), c.SP, prev);
            }
        }
    }
}
