/*
 * Copies a 117-byte table from a fixed address into a stack buffer, then steps a small state
 * machine kept in the byte at offset 5 of the record whose address arrives in A0. State 0 calls
 * helpers and checks two positions against windows around a global record. When both checks pass,
 * it calls further helpers, resets fields, divides two record words by 2048 and stamps a 12-row by
 * 9-column block from the buffer into a byte grid; then it advances to state 1. States 1 and 2
 * count calls in halfword counters at offsets 84 and 86 and advance the state when those counters
 * reach 144 and 127. Each line mirrors its step into the PgxpCpu tracker, but only while
 * Pgxp.CpuTracking is set.
 */
#pragma warning disable CS8081
#pragma warning disable CS0649
#pragma warning disable CS0169
#pragma warning disable CS8600
#pragma warning disable CS8601
#pragma warning disable CS8602
#pragma warning disable CS8603
#pragma warning disable CS8604
#pragma warning disable CS8605
#pragma warning disable CS8618
#pragma warning disable CS8625

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
            /// <summary>
            /// Takes the record address in A0 and keeps it in S0 for the whole call. On return SP,
            /// RA, S0, S1 and S2 hold their entry values again, while the argument, temporary and V
            /// registers are left changed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void func_80102DFC_stage3(CpuContext c, IMemory m)
            {
                // The cast throws InvalidCastException if m is any other IMemory implementation;
                // every load and store below goes through e.
                PSMemory e = (PSMemory)m;
                // Reserves a 152-byte frame. The scratch copy lives at SP+16 up to SP+132, and S0,
                // S1, S2 and RA are saved at SP+136, +140, +144 and +148.
                uint before = c.SP; c.SP = c.SP - 152; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-152)), c.SP, before);
                e.WriteU32(c.SP + 136, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 136, c.S0);
                // A0 is reused as the copy destination and as a call argument, so the record
                // address must survive in S0.
                c.S0 = c.A0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
                uint before_1 = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)(16), c.A0, before_1);
                c.V0 = 2148532224; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint before_2 = c.V0; c.V1 = c.V0 + 616; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(616), c.V1, before_2);
                uint before_3 = c.V1; c.V0 = c.V1 & 3U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, (ushort)(3), c.V0, before_3);
                e.WriteU32(c.SP + 148, c.RA);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 148, c.RA);
                e.WriteU32(c.SP + 144, c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 144, c.S2);
                // A zero result means the source is word aligned, so plain 32-bit reads and writes
                // are used.
                if (c.V0 == 0)
                {
                    // S1 is saved in both branches before anything below overwrites it.
                    e.WriteU32(c.SP + 140, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 140, c.S1);
                    // V0 marks the source position 112 bytes ahead, so the loop runs 7 times at 16
                    // bytes each.
                    uint before_50 = c.V1; c.V0 = c.V1 + 112; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(112), c.V0, before_50);
                    while (true)
                    {
                        // Polls interrupts on every pass, as all the loops in this method do.
                        Interrupts.Poll(c, m);
                        // All four words are loaded before any is stored, so each 16-byte chunk
                        // moves as one unit.
                        c.T4 = e.ReadU32(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V1, c.T4);
                        c.T5 = e.ReadU32(c.V1 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1 + 4, c.T5);
                        c.T6 = e.ReadU32(c.V1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V1 + 8, c.T6);
                        c.T7 = e.ReadU32(c.V1 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(15, c.V1 + 12, c.T7);
                        e.WriteU32(c.A0, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.A0, c.T4);
                        e.WriteU32(c.A0 + 4, c.T5);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A0 + 4, c.T5);
                        e.WriteU32(c.A0 + 8, c.T6);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A0 + 8, c.T6);
                        e.WriteU32(c.A0 + 12, c.T7);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A0 + 12, c.T7);
                        uint before_51 = c.V1; c.V1 = c.V1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(16), c.V1, before_51);
                        if (c.V1 == c.V0) break;
                        uint before_52 = c.A0; c.A0 = c.A0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(16), c.A0, before_52);
                    }
                    // A0 is now SP+128 and V1 is the source plus 112, which is where the 5-byte
                    // tail copy starts.
                    uint before_53 = c.A0; c.A0 = c.A0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(16), c.A0, before_53);
                }
                else
                {
                    // Unaligned source: each word is put together from a left and right partial
                    // read instead of a single 32-bit load.
                    e.WriteU32(c.SP + 140, c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 140, c.S1);
                    // Same 112-byte end marker as the aligned path, giving 7 chunks of 16 bytes.
                    uint before_112 = c.V1; c.V0 = c.V1 + 112; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(112), c.V0, before_112);
                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // ReadWordLeft at offset+3 and ReadWordRight at offset+0 each merge part
                        // of a word into the register's previous value, so the pair yields the
                        // full word at any alignment. The tracker is told the register is unknown.
                        c.T4 = e.ReadWordLeft(c.T4, c.V1 + 3);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                        c.T4 = e.ReadWordRight(c.T4, c.V1 + 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                        c.T5 = e.ReadWordLeft(c.T5, c.V1 + 7);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
                        c.T5 = e.ReadWordRight(c.T5, c.V1 + 4);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
                        c.T6 = e.ReadWordLeft(c.T6, c.V1 + 11);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
                        c.T6 = e.ReadWordRight(c.T6, c.V1 + 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(14);
                        c.T7 = e.ReadWordLeft(c.T7, c.V1 + 15);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
                        c.T7 = e.ReadWordRight(c.T7, c.V1 + 12);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(15);
                        // The matching WriteWordLeft/WriteWordRight pair stores the word at A0
                        // whatever its alignment, mirroring the reads.
                        e.WriteWordLeft(c.A0 + 3, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.T4);
                        e.WriteWordRight(c.A0 + 0, c.T4);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0, c.T4);
                        e.WriteWordLeft(c.A0 + 7, c.T5);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7, c.T5);
                        e.WriteWordRight(c.A0 + 4, c.T5);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.T5);
                        e.WriteWordLeft(c.A0 + 11, c.T6);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11, c.T6);
                        e.WriteWordRight(c.A0 + 8, c.T6);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8, c.T6);
                        e.WriteWordLeft(c.A0 + 15, c.T7);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15, c.T7);
                        e.WriteWordRight(c.A0 + 12, c.T7);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12, c.T7);
                        uint before_4 = c.V1; c.V1 = c.V1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(16), c.V1, before_4);
                        if (c.V1 == c.V0) break;
                        uint before_5 = c.A0; c.A0 = c.A0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(16), c.A0, before_5);
                    }
                    uint before_6 = c.A0; c.A0 = c.A0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(16), c.A0, before_6);
                }
                // Tail: one more word through the partial-read pair and a single byte at +4. The
                // total is 112+4+1 = 117 bytes, filling SP+16 through SP+132.
                c.T4 = e.ReadWordLeft(c.T4, c.V1 + 3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                c.T4 = e.ReadWordRight(c.T4, c.V1 + 0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
                c.T5 = (uint)(sbyte)e.ReadU8(c.V1 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(13);
                e.WriteWordLeft(c.A0 + 3, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.T4);
                e.WriteWordRight(c.A0 + 0, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0, c.T4);
                e.WriteU8(c.A0 + 4, (byte)c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.T5);
                // The state byte at S0+5 decides which branch runs. S2 is set to 1 for the
                // comparison and for a later store.
                c.V1 = e.ReadU8(c.S0 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.S2 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                // State 1: counts calls in the halfword at S0+84.
                if (c.V1 == c.S2)
                {
                    uint before_34 = c.V1; c.V0 = unchecked((uint)(((int)(c.V1) < 2) ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(2), c.V0, before_34);
                    c.A0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // The counter is read twice: V0 gives the display bit and V1 gives the
                    // incremented count.
                    c.V0 = e.ReadU16(c.S0 + 84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84, c.V0);
                    c.V1 = e.ReadU16(c.S0 + 84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84, c.V1);
                    // Takes bit 2 of the old count, so the bit flips every 4 calls. Counts 0–3
                    // give 0, counts 4–7 give 1, 8–11 give 0, and so on.
                    uint before_40 = c.V0; c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, before_40);
                    uint before_41 = c.V0; c.V0 = c.V0 & 1U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(1), c.V0, before_41);
                    uint before_42 = c.V1; c.V1 = c.V1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(1), c.V1, before_42);
                    e.WriteU16(c.S0 + 84, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 84, c.V1);
                    // Masking keeps the comparison within 16 bits. A stored 65535 plus one is
                    // compared as 0, matching the halfword just written.
                    uint before_43 = c.V1; c.V1 = c.V1 & 65535U; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)(65535), c.V1, before_43);
                    // Publishes the toggling bit in a global byte, which is cleared again when the
                    // state ends.
                    e.WriteU8(c.A0 - 28094, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 28094, c.V0);
                    c.V0 = 144; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // When the new count equals 144, the state moves to 2 and the global bit is
                    // cleared. Starting from 0, that happens on the 144th call.
                    if (c.V1 == c.V0)
                    {
                        c.V0 = e.ReadU8(c.S0 + 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint before_44 = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, before_44);
                        e.WriteU8(c.S0 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                        e.WriteU8(c.A0 - 28094, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 28094, 0);
                    }
                }
                else
                {
                    // V1 is a zero-extended byte (0..255), so the signed less-than-2 test here
                    // sends only state 0 into the inner branch. States 2 and up take the else
                    // branch.
                    uint before_7 = c.V1; c.V0 = unchecked((uint)(((int)(c.V1) < 2) ? 1 : 0)); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)(2), c.V0, before_7);
                    if (c.V0 != 0)
                    {
                        if (c.V1 == 0)
                        {
                            c.A0 = e.ReadU32(c.S0 + 92);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 92, c.A0);
                            // RA is loaded with the return address before each call, so the callee
                            // sees it there.
                            c.RA = 2148544272; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_800286E8(c, m);
                            c.A1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 2, c.A1);
                            c.V0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            uint before_8 = c.V0; c.S1 = c.V0 - 22520; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 2, (short)(-22520), c.S1, before_8);
                            c.V1 = e.ReadU32(c.V0 - 22520);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0 - 22520, c.V1);
                            c.A0 = e.ReadU32(c.S0 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                            // First half of a horizontal window: it needs X-2048 < word at S0+88
                            // (signed), with X the word at S1+0.
                            uint before_9 = c.V1; c.V0 = c.V1 - 2048; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-2048), c.V0, before_9);
                            uint _reg_0 = c.V0;
                            uint _reg_1 = c.A0;
                            c.V0 = unchecked((uint)(((int)(_reg_0) < (int)(_reg_1)) ? 1 : 0));
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, _reg_0, _reg_1);
                            // If any of the window tests fails, the state stays 0 and the method
                            // returns, so the whole check is repeated on the next call.
                            if (c.V0 == 0)
                            {
                                uint before_35 = c.V1; c.V0 = c.V1 + 2048; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(2048), c.V0, before_35);
                            }
                            else
                            {
                                // Second half: word at S0+88 < X+2048. With X = 10000, values 7953
                                // through 12047 pass.
                                uint before_10 = c.V1; c.V0 = c.V1 + 2048; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(2048), c.V0, before_10);
                                uint _reg_2 = c.A0;
                                uint _reg_3 = c.V0;
                                c.V0 = unchecked((uint)(((int)(_reg_2) < (int)(_reg_3)) ? 1 : 0));
                                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, _reg_2, _reg_3);
                                if (c.V0 != 0)
                                {
                                    // Vertical test on the call result: it needs Y-8192 < A1 < Y,
                                    // with Y the word at S1+4. With Y = 9000, A1 from 809 through
                                    // 8999 passes.
                                    c.V1 = e.ReadU32(c.S1 + 4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 4, c.V1);
                                    uint before_11 = c.V1; c.V0 = c.V1 - 8192; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-8192), c.V0, before_11);
                                    uint _reg_4 = c.V0;
                                    uint _reg_5 = c.A1;
                                    c.V0 = unchecked((uint)(((int)(_reg_4) < (int)(_reg_5)) ? 1 : 0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 5, c.V0, _reg_4, _reg_5);
                                    if (c.V0 == 0)
                                    {
                                        uint _reg_6 = c.A1;
                                        uint _reg_7 = c.V1;
                                        c.V0 = unchecked((uint)(((int)(_reg_6) < (int)(_reg_7)) ? 1 : 0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, _reg_6, _reg_7);
                                    }
                                    else
                                    {
                                        uint _reg_8 = c.A1;
                                        uint _reg_9 = c.V1;
                                        c.V0 = unchecked((uint)(((int)(_reg_8) < (int)(_reg_9)) ? 1 : 0));
                                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 3, c.V0, _reg_8, _reg_9);
                                        if (c.V0 != 0)
                                        {
                                            c.A0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                                            c.RA = 2148544360; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            CastlevaniaChronicles_main.func_80015C88(c, m);
                                            c.V0 = e.ReadU8(c.S0 + 5);
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                            uint before_12 = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, before_12);
                                            e.WriteU8(c.S0 + 5, (byte)c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                                            c.RA = 2148544380; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                            // A second helper runs before the global record fields
                                            // are reset.
                                            CastlevaniaChronicles_main.func_80028744(c, m);
                                            c.V1 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                            // Resets the global record: the halfword at +24
                                            // becomes 1 (from S2), the halfwords at +32 and +34
                                            // and the bytes at +38 and +45 become 0.
                                            e.WriteU16(c.S1 + 24, (ushort)c.S2);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.S1 + 24, c.S2);
                                            e.WriteU16(c.S1 + 34, (ushort)0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 34, 0);
                                            e.WriteU16(c.S1 + 32, (ushort)0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 32, 0);
                                            e.WriteU8(c.S1 + 45, (byte)0);
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 45, 0);
                                            e.WriteU8(c.S1 + 38, (byte)0);
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 38, 0);
                                            c.A0 = e.ReadU32(c.S0 + 88);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                                            // Writes 19 into a global byte. State 2 later writes
                                            // 18 into the same address (V1-28026 with the same V1
                                            // constant).
                                            c.V0 = 19; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                            e.WriteU8(c.V1 - 28026, (byte)c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                                            c.V1 = e.ReadU8(c.S0 + 9);
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                            c.V0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            // Clears the counter at S0+86, so state 2 starts
                                            // counting from 0 and ends after 127 calls.
                                            e.WriteU16(c.S0 + 86, (ushort)0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0 + 86, 0);
                                            e.WriteU8(c.V0 - 27916, (byte)c.V1);
                                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 27916, c.V1);
                                            c.V1 = e.ReadU8(c.S0 + 9);
                                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                            c.V0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            if ((int)c.A0 >= 0)
                                            {
                                                e.WriteU16(c.V0 - 28034, (ushort)c.V1);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 28034, c.V1);
                                            }
                                            else
                                            {
                                                e.WriteU16(c.V0 - 28034, (ushort)c.V1);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 28034, c.V1);
                                                uint before_13 = c.A0; c.A0 = c.A0 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(2047), c.A0, before_13);
                                            }
                                            c.V0 = e.ReadU32(c.S0 + 92);
                                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 92, c.V0);
                                            // The word at S0+92 gets the same signed
                                            // divide-by-2048 into T3. T0 and T3 are the column and
                                            // row origin of the block written below.
                                            if ((int)c.V0 >= 0)
                                            {
                                                uint before_14 = c.A0; c.T0 = (uint)((int)c.A0 >> (int)11); if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 11, c.T0, before_14);
                                            }
                                            else
                                            {
                                                uint before_15 = c.A0; c.T0 = (uint)((int)c.A0 >> (int)11); if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 4, 11, c.T0, before_15);
                                                uint before_16 = c.V0; c.V0 = c.V0 + 2047; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(2047), c.V0, before_16);
                                            }
                                            uint before_17 = c.V0; c.T3 = (uint)((int)c.V0 >> (int)11); if (Pgxp.CpuTracking) PgxpCpu.Sra(11, 2, 11, c.T3, before_17);
                                            // A1 walks the scratch copy one byte at a time, A2
                                            // counts rows 0..11, and T2 is the fixed base of the
                                            // destination grid. T1 is used to address the
                                            // row-stride halfword.
                                            uint before_18 = c.SP; c.A1 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, (short)(16), c.A1, before_18);
                                            c.A2 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                                            c.V0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                            uint before_19 = c.V0; c.T2 = c.V0 - 7088; if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, (short)(-7088), c.T2, before_19);
                                            c.T1 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(9, c.T1);
                                            // A0 counts columns 0..8 within a row.
                                            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                            while (true)
                                            {
                                                Interrupts.Poll(c, m);
                                                uint before_20 = c.T3;
                                                uint _reg_10 = c.A2;
                                                c.V0 = before_20 + _reg_10;
                                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 11, 6, c.V0, before_20, _reg_10);
                                                // The grid row is T3 + row - 2, so the block starts
                                                // two rows above T3.
                                                uint before_21 = c.V0; c.A3 = c.V0 - 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, (short)(-2), c.A3, before_21);
                                                while (true)
                                                {
                                                    Interrupts.Poll(c, m);
                                                    // The row stride is re-read from a fixed halfword on
                                                    // every byte and zero-extended. The signed 64-bit
                                                    // product fills LO and HI, but only LO is used.
                                                    c.V0 = e.ReadU16(c.T1 - 27884);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1 - 27884, c.V0);
                                                    long _reg_11 = (long)((int)c.A3) * (long)((int)c.V0);
                                                    c.LO = (uint)(_reg_11);
                                                    c.HI = (uint)(_reg_11 >> 32);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Mult(7, 2, c.HI, c.LO, c.A3, c.V0, true);
                                                    c.V1 = e.ReadU8(c.A1);
                                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                                    c.T4 = c.LO;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(12, c.T4, c.LO);
                                                    uint _reg_12 = c.T4;
                                                    uint _reg_13 = c.T0;
                                                    // Destination = row*stride + T0 + column + T2, and
                                                    // the byte goes to the next address. Example: T3 =
                                                    // 5, T0 = 3, stride 64, row 0, column 0 gives 3*64 +
                                                    // 3 = 195, so the byte lands at T2+196.
                                                    c.V0 = _reg_12 + _reg_13;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 12, 8, c.V0, _reg_12, _reg_13);
                                                    uint _reg_14 = c.V0;
                                                    uint _reg_15 = c.A0;
                                                    c.V0 = _reg_14 + _reg_15;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _reg_14, _reg_15);
                                                    // The column is bumped before the less-than-9 test,
                                                    // so each row writes columns 0 through 8.
                                                    uint before_22 = c.A0; c.A0 = c.A0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(1), c.A0, before_22);
                                                    uint _reg_16 = c.V0;
                                                    uint _reg_17 = c.T2;
                                                    c.V0 = _reg_16 + _reg_17;
                                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 10, c.V0, _reg_16, _reg_17);
                                                    e.WriteU8(c.V0 + 1, (byte)c.V1);
                                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 + 1, c.V1);
                                                    uint before_23 = c.A0;
                                                    c.V0 = unchecked((uint)(((int)(before_23) < 9) ? 1 : 0));
                                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)(9), c.V0, before_23);
                                                    if (c.V0 == 0) break;
                                                    uint before_24 = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(1), c.A1, before_24);
                                                }
                                                uint before_25 = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(1), c.A1, before_25);
                                                uint before_26 = c.A2; c.A2 = c.A2 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(1), c.A2, before_26);
                                                uint before_27 = c.A2;
                                                c.V0 = unchecked((uint)(((int)(before_27) < 12) ? 1 : 0));
                                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 6, (short)(12), c.V0, before_27);
                                                // Stops after row 11; A0 is reset for each new row.
                                                if (c.V0 == 0) break;
                                                c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                            }
                                            // Stores 65536 in four words spaced 16 bytes apart in
                                            // the record.
                                            c.A0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
                                            c.A1 = 65536; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                            c.V1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                            while (true)
                                            {
                                                Interrupts.Poll(c, m);
                                                uint before_28 = c.S0;
                                                uint _reg_18 = c.V1;
                                                c.V0 = before_28 + _reg_18;
                                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 3, c.V0, before_28, _reg_18);
                                                // With V1 starting at 4, the targets are S0+120,
                                                // +136, +152 and +168.
                                                e.WriteU32(c.V0 + 116, c.A1);
                                                if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.V0 + 116, c.A1);
                                                uint before_29 = c.A0; c.A0 = c.A0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(1), c.A0, before_29);
                                                uint before_30 = c.A0;
                                                c.V0 = unchecked((uint)(((int)(before_30) < 4) ? 1 : 0));
                                                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)(4), c.V0, before_30);
                                                if (c.V0 == 0) break;
                                                uint before_31 = c.V1; c.V1 = c.V1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(16), c.V1, before_31);
                                            }
                                            uint before_32 = c.V1; c.V1 = c.V1 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(16), c.V1, before_32);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // States 2 and above: only state 2 does anything.
                        c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            // V1 is the limit 127 for the counter at S0+86.
                            c.V1 = 127; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            c.V0 = e.ReadU16(c.S0 + 86);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                            // Increments the halfword counter and compares its 16-bit value with
                            // 127. Because state 0 zeroed it, the 127th call in state 2 matches.
                            uint before_45 = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, before_45);
                            e.WriteU16(c.S0 + 86, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                            uint before_46 = c.V0; c.V0 = c.V0 & 65535U; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)(65535), c.V0, before_46);
                            if (c.V0 != c.V1)
                            {
                                // Below the limit, nothing further happens on this call.
                                c.V1 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            }
                            else
                            {
                                c.V1 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                // Limit reached: advances the state to 3.
                                c.V0 = e.ReadU8(c.S0 + 5);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.A0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                                uint before_47 = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, before_47);
                                e.WriteU8(c.S0 + 5, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                                // Increments a global byte, stored back as a byte so 255 wraps to
                                // 0. A1 receives the new value masked to 0..255 to match what was
                                // stored, and A0 receives another global byte. Both go to
                                // func_80018720.
                                c.V0 = e.ReadU8(c.V1 - 27952);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.A0 = e.ReadU8(c.A0 - 27964);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                uint before_48 = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(1), c.V0, before_48);
                                e.WriteU8(c.V1 - 27952, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0);
                                uint before_49 = c.V0; c.A1 = c.V0 & 255U; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, (ushort)(255), c.A1, before_49);
                                c.RA = 2148544756; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80018720(c, m);
                                c.V1 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                                // After the call, writes 18 into the global byte that state 0 set
                                // to 19.
                                c.V0 = 18; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                e.WriteU8(c.V1 - 28026, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                            }
                        }
                        else
                        {
                            // States 3 and above fall through with no effect on memory.
                            c.V1 = 127; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                        }
                    }
                }
                // Restores the saved registers from the frame before SP is released, since these
                // loads address the frame through SP.
                c.RA = e.ReadU32(c.SP + 148);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 148, c.RA);
                c.S2 = e.ReadU32(c.SP + 144);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 144, c.S2);
                c.S1 = e.ReadU32(c.SP + 140);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 140, c.S1);
                c.S0 = e.ReadU32(c.SP + 136);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 136, c.S0);
                uint before_33 = c.SP; c.SP = c.SP + 152; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(152), c.SP, before_33);
            }
    }
}
