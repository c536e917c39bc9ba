/*
 * Runs one update of the record whose address arrives in A0, and dispatches on its byte at offset
 * 5: a 5 goes to HandleStateFive, a 10 to HandleStateTen, and any other value to
 * HandleActiveState. func_801058F8 first reserves 0x88 bytes at SP, saves RA and S0–S5, and copies
 * the 60 bytes at 0x8010076C–0x801007A7 into that block, where the helpers index them. The helpers
 * never move SP, so they share that block and the registers the caller set: S3 keeps the record
 * address, S4 holds 5 and S5 holds 10. Other records are 180-byte slots starting at 0x8005A848,
 * reached by index through link bytes at offsets 8 and 9.
 */
namespace Recompiled;

using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

public static partial class CastlevaniaChronicles_stage2
{
    /// <summary>
    /// Keeps the frame setup, the table copy and the restore here and leaves all state-specific
    /// work to private helpers. Everything the helpers read at SP offsets 0x10–0x4F is written
    /// before the dispatch, so the copy must stay ahead of it. The helpers also write their own
    /// scratch values at SP+0x50..0x63, below the saved registers at +0x68, so any new scratch use
    /// must stay below +0x68.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801058F8(CpuContext c, IMemory m){
        // The unaligned ReadWordLeft/Right and WriteWordLeft/Right calls below go through
        // PSMemory. An IMemory of any other runtime type makes this cast throw
        // InvalidCastException before anything is written.
        PSMemory memory = (PSMemory)m;
        // src keeps the value a register had before an instruction overwrote it. The Pgxp calls
        // run after the assignment and need both the old and the new value.
        uint src;

        // Lowers SP by 0x88 and keeps the old value in src for the tracker. The restore at the end
        // adds the same 0x88, so the frame size must change in both places together.
        src = c.SP;
        c.SP = c.SP - 0x88U;
        // Every step in this class is followed by the same pattern: when Pgxp.CpuTracking is set,
        // a PgxpCpu call replays the operation with numeric register indices, such as 29 beside SP
        // and 19 beside S3, as the paired arguments show. Loads the tracker cannot follow call
        // Invalidate or InvalidateMem instead. These calls never change the computed register or
        // memory values, but a wrong index feeds the tracker wrong data.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29,29,-0x88,c.SP,src);
        }
        // S3 is stored before the next step overwrites it with A0. The same slot is reloaded at
        // the end, so the caller's S3 survives this call.
        memory.WriteU32(c.SP + 0x74U,c.S3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(19,c.SP + 0x74U,c.S3);
        }
        // From here on S3 holds the record address for this method and every helper, and every S3
        // + offset access in the class is relative to it.
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(19,4,c.S3);
        }
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2,c.V0);
        }
        src = c.V0;
        // V1 = 0x80100780 is the source of the 40-byte copy further down. The 4- and 8-byte copies
        // between here and there use only V0, T1, T2 and T4, so V1 must stay untouched until the
        // copy loop.
        c.V1 = c.V0 + 0x780U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3,2,0x780,c.V1,src);
        }
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2,c.V0);
        }
        // RA and S0–S5 are saved because the helpers reassign S0–S5 and load RA before each call
        // they make. Each register is reloaded from the same offset before SP is restored.
        memory.WriteU32(c.SP + 0x80U,c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31,c.SP + 0x80U,c.RA);
        }
        memory.WriteU32(c.SP + 0x7cU,c.S5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(21,c.SP + 0x7cU,c.S5);
        }
        memory.WriteU32(c.SP + 0x78U,c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20,c.SP + 0x78U,c.S4);
        }
        memory.WriteU32(c.SP + 0x70U,c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(18,c.SP + 0x70U,c.S2);
        }
        memory.WriteU32(c.SP + 0x6cU,c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17,c.SP + 0x6cU,c.S1);
        }
        memory.WriteU32(c.SP + 0x68U,c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16,c.SP + 0x68U,c.S0);
        }
        src = c.V0;
        // Copies the four bytes 0x8010076C–0x8010076F to SP+0x10..0x13. State 0 of
        // HandleActiveState later reads one of the first three as the byte at SP+0x10+index. In
        // each Left/Right pair the Left access is addressed at the word's last byte (+3) and the
        // Right access at its first, so together they move one 32-bit word with no alignment
        // needed at either end.
        c.T4 = c.V0 + 0x76cU;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12,2,0x76c,c.T4,src);
        }
        c.T1 = memory.ReadWordLeft(c.T1,c.T4 + 3U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1,c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        memory.WriteWordLeft(c.SP + 0x13U,c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x13U,c.T1);
        }
        memory.WriteWordRight(c.SP + 0x10U,c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x10U,c.T1);
        }
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2,c.V0);
        }
        src = c.V0;
        // Copies the eight bytes 0x80100770–0x80100777 to SP+0x18..0x1F as two words.
        // HandleActiveState reads signed halfwords at SP+0x18+2×index, with index 0–2, so it uses
        // the ones at +0x18, +0x1A and +0x1C.
        c.T4 = c.V0 + 0x770U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12,2,0x770,c.T4,src);
        }
        c.T1 = memory.ReadWordLeft(c.T1,c.T4 + 3U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1,c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2,c.T4 + 7U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2,c.T4 + 4U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        memory.WriteWordLeft(c.SP + 0x1bU,c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x1bU,c.T1);
        }
        memory.WriteWordRight(c.SP + 0x18U,c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x18U,c.T1);
        }
        memory.WriteWordLeft(c.SP + 0x1fU,c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x1fU,c.T2);
        }
        memory.WriteWordRight(c.SP + 0x1cU,c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x1cU,c.T2);
        }
        c.V0 = 0x80100000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2,c.V0);
        }
        src = c.V0;
        // Copies 0x80100778–0x8010777F to SP+0x20..0x27, the second halfword table. State 0 reads
        // it at SP+0x20+2×index, in step with the one at +0x18.
        c.T4 = c.V0 + 0x778U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(12,2,0x778,c.T4,src);
        }
        c.T1 = memory.ReadWordLeft(c.T1,c.T4 + 3U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1,c.T4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2,c.T4 + 7U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2,c.T4 + 4U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        memory.WriteWordLeft(c.SP + 0x23U,c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x23U,c.T1);
        }
        memory.WriteWordRight(c.SP + 0x20U,c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x20U,c.T1);
        }
        memory.WriteWordLeft(c.SP + 0x27U,c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x27U,c.T2);
        }
        memory.WriteWordRight(c.SP + 0x24U,c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x24U,c.T2);
        }
        src = c.V1;
        // Tests the 40-byte source for word alignment. With V1 = 0x80100780, V1 & 3 = 0, so the
        // plain 32-bit copy applies. The other branch copies the same bytes with Left/Right pairs.
        c.V0 = c.V1 & 3U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2,3,3,c.V0,src);
        }
        if (c.V0 == 0) {
            src = c.SP;
            // A0 walks the destination from SP+0x28, and V0 marks the source end at V1 + 0x20. The
            // loop therefore moves 32 of the 40 bytes, and the last 8 are copied after the branch.
            c.A0 = c.SP + 0x28U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4,29,0x28,c.A0,src);
            }
            src = c.V1;
            c.V0 = c.V1 + 0x20U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2,3,0x20,c.V0,src);
            }
            // Runs two passes: 0x80100780 to SP+0x28, then 0x80100790 to SP+0x38. After the second
            // pass V1 reaches 0x801007A0 and the loop exits before advancing A0, which leaves A0
            // at SP+0x38. Interrupts.Poll gives pending interrupts a chance to run on every pass,
            // here and in every loop below.
            while (true) {
                Interrupts.Poll(c, m);
                c.T1 = memory.ReadU32(c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(9,c.V1,c.T1);
                }
                c.T2 = memory.ReadU32(c.V1 + 4U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(10,c.V1 + 4U,c.T2);
                }
                c.T3 = memory.ReadU32(c.V1 + 8U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(11,c.V1 + 8U,c.T3);
                }
                c.T4 = memory.ReadU32(c.V1 + 0xcU);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(12,c.V1 + 0xcU,c.T4);
                }
                memory.WriteU32(c.A0,c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(9,c.A0,c.T1);
                }
                memory.WriteU32(c.A0 + 4U,c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(10,c.A0 + 4U,c.T2);
                }
                memory.WriteU32(c.A0 + 8U,c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(11,c.A0 + 8U,c.T3);
                }
                memory.WriteU32(c.A0 + 0xcU,c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(12,c.A0 + 0xcU,c.T4);
                }
                src = c.V1;
                c.V1 = c.V1 + 0x10U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3,3,0x10,c.V1,src);
                }
                // The end test sits between the source and destination increments, so on exit A0
                // lags one block behind V1. The extra 0x10 added after the branch depends on that.
                if (c.V1 == c.V0) {
                    break;
                }
                src = c.A0;
                c.A0 = c.A0 + 0x10U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4,4,0x10,c.A0,src);
                }
            }
        }
        else {
            src = c.SP;
            c.A0 = c.SP + 0x28U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4,29,0x28,c.A0,src);
            }
            src = c.V1;
            c.V0 = c.V1 + 0x20U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2,3,0x20,c.V0,src);
            }
            // Performs the same 32-byte copy as the aligned branch, but each of the four words
            // goes through a Left/Right pair, so neither address needs 4-byte alignment. It leaves
            // V1 and A0 in the same state as the aligned loop, so the shared tail below works for
            // both.
            while (true) {
                Interrupts.Poll(c, m);
                c.T1 = memory.ReadWordLeft(c.T1,c.V1 + 3U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T1 = memory.ReadWordRight(c.T1,c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(9);
                }
                c.T2 = memory.ReadWordLeft(c.T2,c.V1 + 7U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T2 = memory.ReadWordRight(c.T2,c.V1 + 4U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(10);
                }
                c.T3 = memory.ReadWordLeft(c.T3,c.V1 + 0xbU);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T3 = memory.ReadWordRight(c.T3,c.V1 + 8U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(11);
                }
                c.T4 = memory.ReadWordLeft(c.T4,c.V1 + 0xfU);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                c.T4 = memory.ReadWordRight(c.T4,c.V1 + 0xcU);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(12);
                }
                memory.WriteWordLeft(c.A0 + 3U,c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 3U,c.T1);
                }
                memory.WriteWordRight(c.A0,c.T1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0,c.T1);
                }
                memory.WriteWordLeft(c.A0 + 7U,c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 7U,c.T2);
                }
                memory.WriteWordRight(c.A0 + 4U,c.T2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 4U,c.T2);
                }
                memory.WriteWordLeft(c.A0 + 0xbU,c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 0xbU,c.T3);
                }
                memory.WriteWordRight(c.A0 + 8U,c.T3);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 8U,c.T3);
                }
                memory.WriteWordLeft(c.A0 + 0xfU,c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 0xfU,c.T4);
                }
                memory.WriteWordRight(c.A0 + 0xcU,c.T4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.A0 + 0xcU,c.T4);
                }
                src = c.V1;
                c.V1 = c.V1 + 0x10U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3,3,0x10,c.V1,src);
                }
                if (c.V1 == c.V0) {
                    break;
                }
                src = c.A0;
                c.A0 = c.A0 + 0x10U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4,4,0x10,c.A0,src);
                }
            }
        }
        src = c.A0;
        // Adds the block the loop skipped, giving A0 = SP+0x48, and copies the final 8 bytes,
        // 0x801007A0–0x801007A7, there. The local table then spans SP+0x28..0x4F (40 bytes).
        // HandleActiveState indexes it with the record's +0x80 counter and the +0x7C counter of
        // each linked slot.
        c.A0 = c.A0 + 0x10U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4,4,0x10,c.A0,src);
        }
        c.T1 = memory.ReadWordLeft(c.T1,c.V1 + 3U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T1 = memory.ReadWordRight(c.T1,c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(9);
        }
        c.T2 = memory.ReadWordLeft(c.T2,c.V1 + 7U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        c.T2 = memory.ReadWordRight(c.T2,c.V1 + 4U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(10);
        }
        memory.WriteWordLeft(c.A0 + 3U,c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 3U,c.T1);
        }
        memory.WriteWordRight(c.A0,c.T1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0,c.T1);
        }
        memory.WriteWordLeft(c.A0 + 7U,c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 7U,c.T2);
        }
        memory.WriteWordRight(c.A0 + 4U,c.T2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.A0 + 4U,c.T2);
        }
        // The record's byte at +5 selects the handler. S4 = 5 and S5 = 10 are loaded before the
        // tests because the helpers reuse them as data. SpawnFragments writes S4 into +0x7C, the
        // end of state 1 writes S4 as the next state and S5 into a new slot's state byte, and
        // HandleStateFive overwrites both.
        c.V0 = memory.ReadU8(c.S3 + 0x05U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        c.S4 = 5U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(20,c.S4);
        }
        if (c.V0 == c.S4) {
            c.S5 = 10U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(21,c.S5);
            }
            HandleStateFive(c, m);
        }
        else {
            c.S5 = 10U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(21,c.S5);
            }
            // A0 = S3 is set before the test, so HandleStateTen's call to func_80027134 receives
            // the record address. HandleActiveState sets A0 again itself.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4,19,c.A0);
            }
            if (c.V0 == c.S5) {
                HandleStateTen(c, m);
            }
            else {
                HandleActiveState(c, m);
            }
        }
        // Reloads RA and S0–S5 from the offsets written at entry and releases the 0x88 bytes.
        // Every helper returns here rather than leaving the method directly, so this restore runs
        // on each path.
        c.RA = memory.ReadU32(c.SP + 0x80U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31,c.SP + 0x80U,c.RA);
        }
        c.S5 = memory.ReadU32(c.SP + 0x7cU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(21,c.SP + 0x7cU,c.S5);
        }
        c.S4 = memory.ReadU32(c.SP + 0x78U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(20,c.SP + 0x78U,c.S4);
        }
        c.S3 = memory.ReadU32(c.SP + 0x74U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(19,c.SP + 0x74U,c.S3);
        }
        c.S2 = memory.ReadU32(c.SP + 0x70U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(18,c.SP + 0x70U,c.S2);
        }
        c.S1 = memory.ReadU32(c.SP + 0x6cU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17,c.SP + 0x6cU,c.S1);
        }
        c.S0 = memory.ReadU32(c.SP + 0x68U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16,c.SP + 0x68U,c.S0);
        }
        src = c.SP;
        c.SP = c.SP + 0x88U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29,29,0x88,c.SP,src);
        }
    }

    /// <summary>
    /// Handles a record in state 10, the state the end of state 1 gives to the slot it sets up.
    /// Each call adds +0x7C into +0x78, runs the +0x56 countdown, advances the +0x5C/+0x64 pair,
    /// and writes +0x80 as +0x78 with a sign chosen by the countdown's parity. It expects A0 = S3
    /// on entry, which func_801058F8 provides.
    /// </summary>
    private static void HandleStateTen(CpuContext c, IMemory m){
        PSMemory memory = (PSMemory)m;
        uint src;
        uint lhs;
        uint rhs;

        c.V0 = memory.ReadU32(c.S3 + 0x78U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2,c.S3 + 0x78U,c.V0);
        }
        c.V1 = memory.ReadU32(c.S3 + 0x7cU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3,c.S3 + 0x7cU,c.V1);
        }
        lhs = c.V0;
        rhs = c.V1;
        // +0x78 gains +0x7C once per call. The setup at the end of state 1 seeds both with the
        // same value, so after n calls +0x78 holds (n+1) times that seed; for example, seed 3
        // gives 6, 9, 12.
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
        }
        memory.WriteU32(c.S3 + 0x78U,c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2,c.S3 + 0x78U,c.V0);
        }
        // RA is loaded with this call site's fixed return address before the call. Every call to a
        // routine outside this method follows the same pattern.
        c.RA = 0x80105a74;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31,c.RA);
        }
        CastlevaniaChronicles_main.func_80027134(c,m);
        c.V1 = uint.MaxValue;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3,c.V1);
        }
        bool counting = false;
        // A result of 0xFFFFFFFF from func_80027134 skips the countdown entirely, and counting
        // stays false. The record then takes the same clearing branch as when the countdown
        // reaches zero.
        if (c.V0 != c.V1) {
            c.V0 = memory.ReadU16(c.S3 + 0x56U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2,c.S3 + 0x56U,c.V0);
            }
            lhs = c.V0;
            rhs = c.V1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3,2,3,c.V1,lhs,rhs);
            }
            src = c.V1;
            c.V0 = c.V1 & 0xffffU;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2,3,0xffff,c.V0,src);
            }
            memory.WriteU16(c.S3 + 0x56U,(ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3,c.S3 + 0x56U,c.V1);
            }
            // The +0x56 halfword is read zero-extended, decremented by adding 0xFFFFFFFF, and
            // stored back as 16 bits. counting is true unless the new value is 0: a 1 becomes 0
            // and ends counting, while a 0 wraps to 0xFFFF and keeps counting. The setup in state
            // 1 starts this counter at 0x20, which gives 32 steps.
            counting = c.V0 != 0;
        }
        if (counting) {
            src = c.V1;
            c.V0 = c.V1 & 3U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2,3,3,c.V0,src);
            }
            // The XOR flips bit 0 of byte +6 whenever the new count is a multiple of 4. Starting
            // from 0x20, the flips happen at 0x1C, 0x18, down to 0x04; a count of 0 never reaches
            // this test because counting is false then.
            if (c.V0 == 0) {
                c.V0 = memory.ReadU8(c.S3 + 0x06U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                src = c.V0;
                c.V0 = c.V0 ^ 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Ori(2,2,1,c.V0,src);
                }
                memory.WriteU8(c.S3 + 0x06U,(byte)c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S3 + 0x06U,c.V0);
                }
            }
        }
        else {
            // On the terminating step bytes +1, +4 and +3 are zeroed. The motion arithmetic below
            // still runs on this same call.
            memory.WriteU8(c.S3 + 0x01U,0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S3 + 0x01U,0U);
            }
            memory.WriteU8(c.S3 + 0x04U,0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S3 + 0x04U,0U);
            }
            memory.WriteU8(c.S3 + 0x03U,0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S3 + 0x03U,0U);
            }
        }
        c.V0 = memory.ReadU32(c.S3 + 0x5cU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2,c.S3 + 0x5cU,c.V0);
        }
        c.V1 = memory.ReadU32(c.S3 + 0x64U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3,c.S3 + 0x64U,c.V1);
        }
        c.A0 = memory.ReadU32(c.S3 + 0x78U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4,c.S3 + 0x78U,c.A0);
        }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
        }
        // +0x5C accumulates +0x64, and +0x64 then grows by 0x20, which gives a second-order
        // sequence. Starting from +0x64 = v, successive calls add v, v+0x20, v+0x40 to +0x5C. A0
        // keeps the +0x78 value already updated at the top of the method for the sign step below.
        memory.WriteU32(c.S3 + 0x5cU,c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2,c.S3 + 0x5cU,c.V0);
        }
        c.V0 = c.V1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(2,3,c.V0);
        }
        // +0x56 is read again after its store, so the parity comes from the new count. When
        // func_80027134 returned 0xFFFFFFFF, it comes from the unchanged count instead.
        c.V1 = memory.ReadU16(c.S3 + 0x56U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(3,c.S3 + 0x56U,c.V1);
        }
        src = c.V0;
        c.V0 = c.V0 + 0x20U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2,2,0x20,c.V0,src);
        }
        src = c.V1;
        c.V1 = c.V1 & 1U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(3,3,1,c.V1,src);
        }
        memory.WriteU32(c.S3 + 0x64U,c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2,c.S3 + 0x64U,c.V0);
        }
        // An even count negates A0 with 0 − A0, so +0x80 alternates sign on successive calls. With
        // +0x78 = 9, a count of 7 stores 9 and a count of 6 stores −9 (0xFFFFFFF7).
        if (c.V1 == 0) {
            lhs = 0U;
            rhs = c.A0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(4,0,4,c.A0,lhs,rhs);
            }
        }
        memory.WriteU32(c.S3 + 0x80U,c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4,c.S3 + 0x80U,c.A0);
        }
    }

    /// <summary>
    /// Handles every state byte other than 5 and 10. func_80027134 and the word at 0x8005A80C
    /// decide whether the main path runs. If it does not, the method clears flags and, when byte
    /// +0xA is 1, walks the linked slots. On the main path, a nonzero halfword at 0x8005931C skips
    /// the work; otherwise state 0 runs a timer and a threshold test, state 1 runs a 38-call
    /// sequence, and other states do nothing. Every exit except the final state-1 call passes
    /// through FinishActiveState or ClearUpdateFlag.
    /// </summary>
    private static void HandleActiveState(CpuContext c, IMemory m){
        PSMemory memory = (PSMemory)m;
        uint src;
        uint lhs;
        uint rhs;
        // product holds the full signed 64-bit result of a multiply. LO and HI receive its low and
        // high 32 bits so later code can read either half.
        long product;

        c.A0 = c.S3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4,19,c.A0);
        }
        c.RA = 0x80105b04;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31,c.RA);
        }
        CastlevaniaChronicles_main.func_80027134(c,m);
        c.V1 = uint.MaxValue;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3,c.V1);
        }
        bool overLimit = false;
        if (c.V0 == c.V1) {
            c.V0 = 0x30000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2,c.V0);
            }
        }
        else {
            c.V0 = 0x30000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2,c.V0);
            }
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3,c.V1);
            }
            uint address1 = c.V1 - 0x57f4U;
            c.V1 = memory.ReadU32(address1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3,address1,c.V1);
            }
            src = c.V0;
            c.V0 = c.V0 | 0x7fffU;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2,2,0x7fff,c.V0,src);
            }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = (int)lhs < (int)rhs ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(2,2,3,c.V0,lhs,rhs);
            }
            // overLimit is true only when func_80027134 did not return 0xFFFFFFFF and the signed
            // word at 0x8005A80C exceeds 0x37FFF (229375). For example, 0x38000 sets it and
            // 0x37FFF does not. Both arms load V0 with 0x30000 because the else arm builds 0x37FFF
            // from it. V0 is then set to 0x80060000 for the address arithmetic that follows.
            overLimit = c.V0 != 0;
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2,c.V0);
            }
        }
        if (!overLimit) {
            c.V1 = memory.ReadU8(c.S3 + 0x0aU);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.V0 = 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2,c.V0);
            }
            // Off the main path, bytes +2, +4 and +0xB are cleared first. If byte +0xA, read just
            // before, is not 1, only byte +0x10 is cleared after that and the method ends.
            memory.WriteU8(c.S3 + 0x02U,0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S3 + 0x02U,0U);
            }
            memory.WriteU8(c.S3 + 0x04U,0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S3 + 0x04U,0U);
            }
            memory.WriteU8(c.S3 + 0x0bU,0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S3 + 0x0bU,0U);
            }
            if (c.V1 != c.V0) {
                ClearUpdateFlag(c, memory);
                return;
            }
            c.V1 = memory.ReadU8(c.S3 + 0x08U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.A0 = 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4,0,c.A0);
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2,c.V0);
            }
            // With byte +0xA equal to 1, ClearLinkedSlots walks 12 slots starting at the index in
            // byte +8 (V1). It counts from A0 = 0 and takes V0 = 0x80060000 as the high half of
            // its base. It zeroes byte +0xA, so the FinishActiveState after it always reaches
            // ClearUpdateFlag.
            ClearLinkedSlots(c, m);
            FinishActiveState(c, m);
            return;
        }
        uint address2 = c.V0 - 0x6ce4U;
        c.V0 = memory.ReadU16(address2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2,address2,c.V0);
        }
        // A nonzero halfword at 0x8005931C suspends the state logic for this call, and only
        // FinishActiveState runs.
        if (c.V0 != 0) {
            FinishActiveState(c, m);
            return;
        }
        // Byte +9 indexes a second slot: S1 = 0x8005A848 + index × 180, built as ((i×3)×16 −
        // i×3)×4 without a multiply. For example, index 2 gives 0x8005A848 + 360 = 0x8005A9B0. S0
        // keeps the base 0x8005A848 and S2 the state byte for the branches below. The same ×180
        // sequence addresses slots everywhere in this class.
        c.S0 = memory.ReadU8(c.S3 + 0x09U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(16);
        }
        c.S2 = memory.ReadU8(c.S3 + 0x05U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(18);
        }
        src = c.S0;
        c.V0 = c.S0 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2,16,1,c.V0,src);
        }
        lhs = c.V0;
        rhs = c.S0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2,2,16,c.V0,lhs,rhs);
        }
        src = c.V0;
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3,2,4,c.V1,src);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3,3,2,c.V1,lhs,rhs);
        }
        src = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3,3,2,c.V1,src);
        }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2,c.V0);
        }
        src = c.V0;
        c.S0 = c.V0 - 0x57b8U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(16,2,-0x57b8,c.S0,src);
        }
        lhs = c.V1;
        rhs = c.S0;
        c.S1 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(17,3,16,c.S1,lhs,rhs);
        }
        // In state 0 the signed halfword at 0x80059248 is compared twice. A value of 1953 (0x7A1)
        // or more calls SpawnFragments; 1920 (0x780) or less does only FinishActiveState; a value
        // from 1921 to 1952 runs the timer step below.
        if (c.S2 == 0) {
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2,c.V0);
            }
            c.V1 = (uint)(short)memory.ReadU16(c.V0 - 0x6db8U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3,c.V0 - 0x6db8U,c.V1);
            }
            src = c.V1;
            c.V0 = (int)c.V1 < 0x7a1 ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2,3,0x7a1,c.V0,src);
            }
            bool breakApart = c.V0 == 0;
            src = c.V1;
            c.V0 = (int)c.V1 < 0x781 ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2,3,0x781,c.V0,src);
            }
            if (breakApart) {
                SpawnFragments(c, m);
                FinishActiveState(c, m);
                return;
            }
            if (c.V0 != 0) {
                FinishActiveState(c, m);
                return;
            }
            c.V0 = memory.ReadU32(c.S3 + 0x78U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.S3 + 0x78U,c.V0);
            }
            // +0x78 is a countdown: while nonzero it is decremented and the call ends. At zero it
            // is reset to 4 below, so the step runs on every fifth call (4, 3, 2, 1, 0).
            if (c.V0 != 0) {
                src = c.V0;
                c.V0 = c.V0 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2,2,-1,c.V0,src);
                }
                memory.WriteU32(c.S3 + 0x78U,c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2,c.S3 + 0x78U,c.V0);
                }
                FinishActiveState(c, m);
                return;
            }
            src = c.V0;
            c.V0 = c.V0 - 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2,2,-1,c.V0,src);
            }
            c.V0 = 0x55550000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2,c.V0);
            }
            c.A0 = memory.ReadU32(c.S3 + 0x7cU);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4,c.S3 + 0x7cU,c.A0);
            }
            src = c.V0;
            c.V0 = c.V0 | 0x5556U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Ori(2,2,0x5556,c.V0,src);
            }
            src = c.A0;
            c.A0 = c.A0 + 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4,4,1,c.A0,src);
            }
            lhs = c.A0;
            rhs = c.V0;
            // Advances +0x7C to (old + 1) mod 3 without a divide: HI of (old+1) × 0x55555556,
            // minus the sign word in V1, is the quotient by 3, and subtracting three times that
            // quotient leaves the remainder. With old = 1, 2 × 0x55555556 = 0xAAAAAAAC, so HI = 0
            // and the result is 2. With old = 2, 3 × 0x55555556 = 0x1_00000002, so HI = 1 and the
            // result is 0.
            product = (long)(int)lhs * (int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(4,2,c.HI,c.LO,lhs,rhs,true);
            }
            c.V0 = 4U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2,c.V0);
            }
            src = c.A0;
            c.V1 = (uint)((int)c.A0 >> 0x1f);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(3,4,0x1f,c.V1,src);
            }
            memory.WriteU32(c.S3 + 0x78U,c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.S3 + 0x78U,c.V0);
            }
            c.T1 = c.HI;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mfhi(9,c.T1,c.HI);
            }
            lhs = c.T1;
            rhs = c.V1;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3,9,3,c.V1,lhs,rhs);
            }
            src = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2,3,1,c.V0,src);
            }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
            }
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(4,4,2,c.A0,lhs,rhs);
            }
            memory.WriteU32(c.S3 + 0x7cU,c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4,c.S3 + 0x7cU,c.A0);
            }
            // When the index wraps to 0, func_80015C88 is called with A0 = 9. The other two index
            // values skip the call.
            if (c.A0 == 0) {
                c.A0 = 9U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4,c.A0);
                }
                c.RA = 0x8010601c;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31,c.RA);
                }
                CastlevaniaChronicles_main.func_80015C88(c,m);
            }
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3,c.V1);
            }
            // The index in +0x7C, read as a signed halfword and now 0–2, selects entries of the
            // local table. The byte at SP+0x10+index goes to +0x74 of both the record and the slot
            // S1. A2 = SP + 2×index addresses the halfwords at SP+0x18+2×index and
            // SP+0x20+2×index.
            c.A0 = (uint)(short)memory.ReadU16(c.S3 + 0x7cU);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4,c.S3 + 0x7cU,c.A0);
            }
            uint address3 = c.V1 - 0x6d18U;
            c.V1 = memory.ReadU32(address3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3,address3,c.V1);
            }
            lhs = c.SP;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2,29,4,c.V0,lhs,rhs);
            }
            src = c.A0;
            c.A0 = c.A0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(4,4,1,c.A0,src);
            }
            c.V0 = memory.ReadU8(c.V0 + 0x10U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            lhs = c.SP;
            rhs = c.A0;
            c.A2 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(6,29,4,c.A2,lhs,rhs);
            }
            memory.WriteU32(c.S1 + 0x74U,c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.S1 + 0x74U,c.V0);
            }
            memory.WriteU32(c.S3 + 0x74U,c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.S3 + 0x74U,c.V0);
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2,c.V0);
            }
            c.A1 = (uint)(short)memory.ReadU16(c.V0 - 0x6db6U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(5,c.V0 - 0x6db6U,c.A1);
            }
            c.V0 = (uint)(short)memory.ReadU16(c.A2 + 0x18U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2,c.A2 + 0x18U,c.V0);
            }
            lhs = c.V1;
            rhs = c.A1;
            // V1 becomes the word at 0x800592E8 minus the signed halfword at 0x8005924A. Each
            // result is (table halfword − V1 − 0x18) shifted left by 8. For example, a table value
            // of 100 and a difference of 40 give (100 − 40 − 24) × 256 = 9216. The value from
            // SP+0x18 goes to the record's +0x5C and the one from SP+0x20 to S1's +0x5C.
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3,3,5,c.V1,lhs,rhs);
            }
            lhs = c.V0;
            rhs = c.V1;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(16,2,3,c.S0,lhs,rhs);
            }
            src = c.S0;
            c.V0 = c.S0 - 0x18U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2,16,-0x18,c.V0,src);
            }
            src = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2,2,8,c.V0,src);
            }
            memory.WriteU32(c.S3 + 0x5cU,c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.S3 + 0x5cU,c.V0);
            }
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(2,6,c.V0);
            }
            uint address4 = c.V0 + 0x20U;
            c.V0 = (uint)(short)memory.ReadU16(address4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2,address4,c.V0);
            }
            lhs = c.V0;
            rhs = c.V1;
            c.S0 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(16,2,3,c.S0,lhs,rhs);
            }
            src = c.S0;
            c.V0 = c.S0 - 0x18U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2,16,-0x18,c.V0,src);
            }
            src = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2,2,8,c.V0,src);
            }
            memory.WriteU32(c.S1 + 0x5cU,c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2,c.S1 + 0x5cU,c.V0);
            }
            FinishActiveState(c, m);
            return;
        }
        c.V0 = 1U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2,c.V0);
        }
        // State 1 is a fixed 38-call sequence counted in the halfword at +0x54. On the first call
        // (count 0), +0x68 is copied into +0x58. The count is then incremented, and reaching 0x26
        // (38) ends the sequence.
        if (c.S2 == c.V0) {
            c.V0 = memory.ReadU16(c.S3 + 0x54U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2,c.S3 + 0x54U,c.V0);
            }
            if (c.V0 == 0) {
                c.V0 = memory.ReadU32(c.S3 + 0x68U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2,c.S3 + 0x68U,c.V0);
                }
                memory.WriteU32(c.S3 + 0x58U,c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2,c.S3 + 0x58U,c.V0);
                }
            }
            c.V0 = memory.ReadU16(c.S3 + 0x54U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2,c.S3 + 0x54U,c.V0);
            }
            c.V1 = 0x26U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3,c.V1);
            }
            src = c.V0;
            c.V0 = c.V0 + 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2,2,1,c.V0,src);
            }
            memory.WriteU16(c.S3 + 0x54U,(ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2,c.S3 + 0x54U,c.V0);
            }
            src = c.V0;
            c.V0 = c.V0 & 0xffffU;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2,2,0xffff,c.V0,src);
            }
            bool finished = c.V0 == c.V1;
            // V1 = 4 serves both as the value compared with +0x74 and as the value +0x78 is reset
            // to in the non-final path below.
            c.V1 = 4U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(3,c.V1);
            }
            if (finished) {
                // On the final call, byte +2 is cleared, +0xB is set to 1 (S2), and the state byte
                // is set to 5 from S4, so the next call of func_801058F8 runs HandleStateFive.
                memory.WriteU8(c.S3 + 0x02U,0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S3 + 0x02U,0U);
                }
                memory.WriteU8(c.S3 + 0x0bU,(byte)c.S2);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S3 + 0x0bU,c.S2);
                }
                memory.WriteU8(c.S3 + 0x05U,(byte)c.S4);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S3 + 0x05U,c.S4);
                }
                c.RA = 0x801060dc;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31,c.RA);
                }
                // func_80029768 returns an index. Only a non-negative one sets up the slot at
                // 0x8005A848 + 180×index, since S0 still holds the base here. A negative result
                // skips the setup, but the two calls after the block still run.
                CastlevaniaChronicles_main.func_80029768(c,m);
                src = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3,2,1,c.V1,src);
                }
                if ((int)c.V0 >= 0) {
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(3,3,2,c.V1,lhs,rhs);
                    }
                    src = c.V1;
                    c.V0 = c.V1 << 4;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2,3,4,c.V0,src);
                    }
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2,2,3,c.V0,lhs,rhs);
                    }
                    src = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2,2,2,c.V0,src);
                    }
                    lhs = c.V0;
                    rhs = c.S0;
                    c.S0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(16,2,16,c.S0,lhs,rhs);
                    }
                    c.V0 = 0x94U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(2,c.V0);
                    }
                    // The new slot gets 0x94 in byte +1, 1 in +2 and state 10 from S5 in +5, so
                    // HandleStateTen handles it from then on. Its +0x58 and +0x5C start from this
                    // record's values.
                    memory.WriteU8(c.S0 + 0x01U,(byte)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x01U,c.V0);
                    }
                    memory.WriteU8(c.S0 + 0x02U,(byte)c.S2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x02U,c.S2);
                    }
                    memory.WriteU8(c.S0 + 0x05U,(byte)c.S5);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x05U,c.S5);
                    }
                    c.V0 = memory.ReadU32(c.S3 + 0x58U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2,c.S3 + 0x58U,c.V0);
                    }
                    memory.WriteU32(c.S0 + 0x58U,c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2,c.S0 + 0x58U,c.V0);
                    }
                    c.V0 = memory.ReadU32(c.S3 + 0x5cU);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2,c.S3 + 0x5cU,c.V0);
                    }
                    memory.WriteU32(c.S0 + 0x5cU,c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2,c.S0 + 0x5cU,c.V0);
                    }
                    c.RA = 0x80106120;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31,c.RA);
                    }
                    CastlevaniaChronicles_main.func_80014754(c,m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Move(4,2,c.A0);
                    }
                    if ((int)c.V0 < 0) {
                        src = c.V0;
                        c.A0 = c.V0 + 7U;
                        if (Pgxp.CpuTracking) {
                            PgxpCpu.Addi(4,2,7,c.A0,src);
                        }
                    }
                    src = c.A0;
                    // A0 = r − trunc(r/8)×8 + 8, where r is the func_80014754 result. The +7
                    // before the arithmetic shift makes negative r round toward zero, so A0 lies
                    // in 1–15. For example, r = 21 gives 21 − 16 + 8 = 13, and r = −3 gives −3 − 0
                    // + 8 = 5.
                    c.A0 = (uint)((int)c.A0 >> 3);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(4,4,3,c.A0,src);
                    }
                    src = c.A0;
                    c.A0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4,4,3,c.A0,src);
                    }
                    lhs = c.V0;
                    rhs = c.A0;
                    c.A0 = lhs - rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(4,2,4,c.A0,lhs,rhs);
                    }
                    src = c.A0;
                    c.A0 = c.A0 + 8U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(4,4,8,c.A0,src);
                    }
                    src = c.SP;
                    c.A1 = c.SP + 0x60U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(5,29,0x60,c.A1,src);
                    }
                    src = c.SP;
                    c.A2 = c.SP + 0x62U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(6,29,0x62,c.A2,src);
                    }
                    c.RA = 0x80106148;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(31,c.RA);
                    }
                    // func_8001468C gets A0 and the addresses SP+0x60 and SP+0x62 in A1 and A2.
                    // The halfwords read from those two addresses right after the call supply the
                    // new slot's +0x64, +0x78 and +0x7C.
                    CastlevaniaChronicles_main.func_8001468C(c,m);
                    memory.WriteU32(c.S0 + 0x60U,0U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(0,c.S0 + 0x60U,0U);
                    }
                    c.V0 = memory.ReadU16(c.SP + 0x62U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2,c.SP + 0x62U,c.V0);
                    }
                    c.V1 = 0x20U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Const(3,c.V1);
                    }
                    // +0x60 is zeroed, and the +0x56 countdown that HandleStateTen runs is started
                    // at 0x20. That gives 32 steps before bytes +1, +4 and +3 are cleared, unless
                    // func_80027134 returns 0xFFFFFFFF first.
                    memory.WriteU16(c.S0 + 0x56U,(ushort)c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(3,c.S0 + 0x56U,c.V1);
                    }
                    c.V1 = memory.ReadU16(c.SP + 0x60U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(3,c.SP + 0x60U,c.V1);
                    }
                    src = c.V0;
                    c.V0 = c.V0 << 0x10;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2,2,0x10,c.V0,src);
                    }
                    src = c.V0;
                    // Each halfword is sign-extended by shifting left 16 and then right
                    // arithmetically: by 20 for SP+0x62, a net divide by 16 rounding down, and by
                    // 21 for SP+0x60, a divide by 32. For example, SP+0x62 = 0xFFC0 (−64) gives −4
                    // in +0x64, and SP+0x60 = 0x0140 (320) gives 10 in both +0x78 and +0x7C.
                    c.V0 = (uint)((int)c.V0 >> 0x14);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(2,2,0x14,c.V0,src);
                    }
                    src = c.V1;
                    c.V1 = c.V1 << 0x10;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(3,3,0x10,c.V1,src);
                    }
                    memory.WriteU32(c.S0 + 0x64U,c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2,c.S0 + 0x64U,c.V0);
                    }
                    c.V0 = memory.ReadU16(c.S0 + 0x64U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lh(2,c.S0 + 0x64U,c.V0);
                    }
                    src = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 0x15);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3,3,0x15,c.V1,src);
                    }
                    memory.WriteU32(c.S0 + 0x78U,c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3,c.S0 + 0x78U,c.V1);
                    }
                    memory.WriteU32(c.S0 + 0x7cU,c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3,c.S0 + 0x7cU,c.V1);
                    }
                    memory.WriteU16(c.SP + 0x62U,(ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2,c.SP + 0x62U,c.V0);
                    }
                    // Byte +4 = 1 and byte +3 = 0 complete the new slot's setup.
                    memory.WriteU8(c.S0 + 0x04U,(byte)c.S2);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x04U,c.S2);
                    }
                    memory.WriteU8(c.S0 + 0x03U,0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 0x03U,0U);
                    }
                }
                // Whether or not a slot was set up, the final call ends by calling func_80015C88
                // with 0xF and func_800193B8 with 0x64. It then returns without FinishActiveState,
                // so byte +0x10 keeps its value.
                c.A0 = 0xfU;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4,c.A0);
                }
                c.RA = 0x80106190;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31,c.RA);
                }
                CastlevaniaChronicles_main.func_80015C88(c,m);
                c.A0 = 0x64U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(4,c.A0);
                }
                c.RA = 0x80106198;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31,c.RA);
                }
                CastlevaniaChronicles_main.func_800193B8(c,m);
                return;
            }
            c.V0 = memory.ReadU32(c.S3 + 0x74U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.S3 + 0x74U,c.V0);
            }
            // Until the final call, while +0x74 differs from 4, +0x78 counts down. When it reaches
            // 0, +0x74 of both the record and slot S1 is incremented and +0x78 is reloaded with 4.
            // Starting from the values SpawnFragments writes (+0x74 = 0, +0x78 = 4), +0x74 reaches
            // 4 after 16 calls and then stays there.
            if (c.V0 != c.V1) {
                c.V0 = memory.ReadU32(c.S3 + 0x78U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2,c.S3 + 0x78U,c.V0);
                }
                src = c.V0;
                c.V0 = c.V0 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2,2,-1,c.V0,src);
                }
                memory.WriteU32(c.S3 + 0x78U,c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2,c.S3 + 0x78U,c.V0);
                }
                if (c.V0 == 0) {
                    c.V0 = memory.ReadU32(c.S3 + 0x74U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2,c.S3 + 0x74U,c.V0);
                    }
                    src = c.V0;
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2,2,1,c.V0,src);
                    }
                    memory.WriteU32(c.S3 + 0x74U,c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2,c.S3 + 0x74U,c.V0);
                    }
                    c.V0 = memory.ReadU32(c.S1 + 0x74U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2,c.S1 + 0x74U,c.V0);
                    }
                    src = c.V0;
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2,2,1,c.V0,src);
                    }
                    memory.WriteU32(c.S1 + 0x74U,c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2,c.S1 + 0x74U,c.V0);
                    }
                    memory.WriteU32(c.S3 + 0x78U,c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3,c.S3 + 0x78U,c.V1);
                    }
                }
            }
            c.V0 = memory.ReadU32(c.S3 + 0x7cU);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.S3 + 0x7cU,c.V0);
            }
            // +0x7C is a delay before the table walk: it counts down to 0 and is not reset here,
            // so once it is 0 the walk runs on every later call. Starting from SpawnFragments'
            // value of 5, calls 1–5 count down and calls 6–37 take 32 steps, using table bytes
            // SP+0x28..SP+0x47.
            if (c.V0 != 0) {
                src = c.V0;
                c.V0 = c.V0 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2,2,-1,c.V0,src);
                }
                memory.WriteU32(c.S3 + 0x7cU,c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2,c.S3 + 0x7cU,c.V0);
                }
            }
            else {
                src = c.V0;
                c.V0 = c.V0 - 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2,2,-1,c.V0,src);
                }
                src = c.SP;
                c.A0 = c.SP + 0x28U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(4,29,0x28,c.A0,src);
                }
                // +0x80 is a running index into the 40-byte local table at SP+0x28 and is
                // post-incremented here. On each step the record's +0x58 moves up by 0x280 and
                // S1's +0x58 moves down by 0x280.
                c.S0 = memory.ReadU32(c.S3 + 0x80U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(16,c.S3 + 0x80U,c.S0);
                }
                c.V0 = memory.ReadU32(c.S3 + 0x58U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2,c.S3 + 0x58U,c.V0);
                }
                src = c.S0;
                c.V1 = c.S0 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(3,16,1,c.V1,src);
                }
                src = c.V0;
                c.V0 = c.V0 + 0x280U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2,2,0x280,c.V0,src);
                }
                lhs = c.A0;
                rhs = c.S0;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4,4,16,c.A0,lhs,rhs);
                }
                memory.WriteU32(c.S3 + 0x80U,c.V1);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(3,c.S3 + 0x80U,c.V1);
                }
                c.V1 = 0x80060000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(3,c.V1);
                }
                memory.WriteU32(c.S3 + 0x58U,c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2,c.S3 + 0x58U,c.V0);
                }
                c.V0 = memory.ReadU32(c.S1 + 0x58U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2,c.S1 + 0x58U,c.V0);
                }
                uint address5 = c.V1 - 0x6d18U;
                c.V1 = memory.ReadU32(address5);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lw(3,address5,c.V1);
                }
                src = c.V0;
                c.V0 = c.V0 - 0x280U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2,2,-0x280,c.V0,src);
                }
                memory.WriteU32(c.S1 + 0x58U,c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2,c.S1 + 0x58U,c.V0);
                }
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lui(2,c.V0);
                }
                c.A1 = (uint)(short)memory.ReadU16(c.V0 - 0x6db6U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(5,c.V0 - 0x6db6U,c.A1);
                }
                c.V0 = memory.ReadU8(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                // Both +0x5C fields are set from the same table byte: (byte − (word at 0x800592E8
                // − halfword at 0x8005924A)) << 8. For example, byte 50, word 30 and halfword 10
                // give (50 − 20) × 256 = 7680.
                lhs = c.V1;
                rhs = c.A1;
                c.V1 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3,3,5,c.V1,lhs,rhs);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2,2,3,c.V0,lhs,rhs);
                }
                src = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2,2,8,c.V0,src);
                }
                memory.WriteU32(c.S3 + 0x5cU,c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2,c.S3 + 0x5cU,c.V0);
                }
                c.V0 = memory.ReadU8(c.A0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(2);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2,2,3,c.V0,lhs,rhs);
                }
                src = c.V0;
                c.V0 = c.V0 << 8;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2,2,8,c.V0,src);
                }
                memory.WriteU32(c.S1 + 0x5cU,c.V0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2,c.S1 + 0x5cU,c.V0);
                }
            }
            // Prepares a five-pass walk along two chains of slots at once. S0 starts from this
            // record's link byte +8, and A1 from S1's link byte +8. A3 is the same
            // word-minus-halfword difference used above, and T0 addresses the local table at
            // SP+0x28.
            c.S2 = 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(18,0,c.S2);
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2,c.V0);
            }
            src = c.V0;
            c.A2 = c.V0 - 0x57b8U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6,2,-0x57b8,c.A2,src);
            }
            src = c.SP;
            c.T0 = c.SP + 0x28U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(8,29,0x28,c.T0,src);
            }
            c.V1 = 0x80060000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(3,c.V1);
            }
            c.V0 = 0x80060000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2,c.V0);
            }
            c.A1 = memory.ReadU8(c.S1 + 0x08U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(5);
            }
            c.A0 = (uint)(short)memory.ReadU16(c.V0 - 0x6db6U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(4,c.V0 - 0x6db6U,c.A0);
            }
            c.V0 = memory.ReadU32(c.V1 - 0x6d18U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2,c.V1 - 0x6d18U,c.V0);
            }
            c.S0 = memory.ReadU8(c.S3 + 0x08U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(16);
            }
            lhs = c.V0;
            rhs = c.A0;
            c.A3 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(7,2,4,c.A3,lhs,rhs);
            }
            src = c.S0;
            c.V1 = c.S0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3,16,1,c.V1,src);
            }
            // Each pass maps both indices to slot addresses, base + 180×index: S1 for the first
            // chain and A0 for the second. A1 is sign-extended from 16 bits first, which leaves a
            // link byte's value of 0–255 unchanged.
            while (true) {
                Interrupts.Poll(c, m);
                lhs = c.V1;
                rhs = c.S0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3,3,16,c.V1,lhs,rhs);
                }
                src = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2,3,4,c.V0,src);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2,2,3,c.V0,lhs,rhs);
                }
                src = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2,2,2,c.V0,src);
                }
                lhs = c.V0;
                rhs = c.A2;
                c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(17,2,6,c.S1,lhs,rhs);
                }
                src = c.A1;
                c.V0 = c.A1 << 0x10;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2,5,0x10,c.V0,src);
                }
                src = c.V0;
                c.V0 = (uint)((int)c.V0 >> 0x10);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(2,2,0x10,c.V0,src);
                }
                src = c.V0;
                c.V1 = c.V0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3,2,1,c.V1,src);
                }
                lhs = c.V1;
                rhs = c.V0;
                c.V1 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(3,3,2,c.V1,lhs,rhs);
                }
                src = c.V1;
                c.V0 = c.V1 << 4;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2,3,4,c.V0,src);
                }
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2,2,3,c.V0,lhs,rhs);
                }
                src = c.V0;
                c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(2,2,2,c.V0,src);
                }
                c.V1 = memory.ReadU16(c.S1 + 0x54U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Lh(3,c.S1 + 0x54U,c.V1);
                }
                lhs = c.V0;
                rhs = c.A2;
                c.A0 = lhs + rhs;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Add(4,2,6,c.A0,lhs,rhs);
                }
                // A first-chain slot whose +0x54 halfword is nonzero only has it decremented. It
                // steps on a later call, once that halfword is 0.
                if (c.V1 != 0) {
                    src = c.V1;
                    c.V0 = c.V1 - 1U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2,3,-1,c.V0,src);
                    }
                    memory.WriteU16(c.S1 + 0x54U,(ushort)c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sh(2,c.S1 + 0x54U,c.V0);
                    }
                }
                else {
                    c.V0 = memory.ReadU32(c.S1 + 0x7cU);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2,c.S1 + 0x7cU,c.V0);
                    }
                    // Otherwise the first-chain slot steps through the local table, using its own
                    // +0x7C as the index. (table byte − A3 − 6) << 8 is written to +0x5C of both
                    // slots, the first slot's +0x58 rises by 0x280, the second's falls by 0x280,
                    // and +0x7C is incremented. For example, byte 40 and A3 = 10 give (40 − 10 −
                    // 6) × 256 = 6144.
                    lhs = c.T0;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Add(2,8,2,c.V0,lhs,rhs);
                    }
                    c.V0 = memory.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(2);
                    }
                    lhs = c.V0;
                    rhs = c.A3;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sub(2,2,7,c.V0,lhs,rhs);
                    }
                    src = c.V0;
                    c.V0 = c.V0 - 6U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2,2,-6,c.V0,src);
                    }
                    src = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sll(2,2,8,c.V0,src);
                    }
                    memory.WriteU32(c.A0 + 0x5cU,c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2,c.A0 + 0x5cU,c.V0);
                    }
                    c.V1 = memory.ReadU32(c.S1 + 0x58U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(3,c.S1 + 0x58U,c.V1);
                    }
                    memory.WriteU32(c.S1 + 0x5cU,c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2,c.S1 + 0x5cU,c.V0);
                    }
                    src = c.V1;
                    c.V1 = c.V1 + 0x280U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(3,3,0x280,c.V1,src);
                    }
                    memory.WriteU32(c.S1 + 0x58U,c.V1);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3,c.S1 + 0x58U,c.V1);
                    }
                    c.V0 = memory.ReadU32(c.A0 + 0x58U);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2,c.A0 + 0x58U,c.V0);
                    }
                    src = c.V0;
                    c.V0 = c.V0 - 0x280U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2,2,-0x280,c.V0,src);
                    }
                    memory.WriteU32(c.A0 + 0x58U,c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2,c.A0 + 0x58U,c.V0);
                    }
                    c.V0 = memory.ReadU32(c.S1 + 0x7cU);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Lw(2,c.S1 + 0x7cU,c.V0);
                    }
                    src = c.V0;
                    c.V0 = c.V0 + 1U;
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2,2,1,c.V0,src);
                    }
                    memory.WriteU32(c.S1 + 0x7cU,c.V0);
                    if (Pgxp.CpuTracking) {
                        PgxpCpu.Sw(2,c.S1 + 0x7cU,c.V0);
                    }
                }
                // S2 counts the passes, and the loop ends after the fifth. The next link bytes are
                // loaded before the exit test, so each pass moves one slot further along both
                // chains.
                src = c.S2;
                c.S2 = c.S2 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18,18,1,c.S2,src);
                }
                src = c.S2;
                c.V0 = (int)c.S2 < 5 ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2,18,5,c.V0,src);
                }
                c.S0 = memory.ReadU8(c.S1 + 0x08U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(16);
                }
                c.A1 = memory.ReadU8(c.A0 + 0x08U);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(5);
                }
                if (c.V0 == 0) {
                    break;
                }
                src = c.S0;
                c.V1 = c.S0 << 1;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sll(3,16,1,c.V1,src);
                }
            }
            src = c.S0;
            c.V1 = c.S0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3,16,1,c.V1,src);
            }
        }
        // States other than 0 and 1 come here directly, as does every state-1 call except the
        // final one.
        FinishActiveState(c, m);
    }

    /// <summary>
    /// Called from state 0 once the halfword at 0x80059248 reaches 1953. It sets the record and
    /// slot S1 to state 1 with the counters that state counts from, sets up as many as four slots
    /// returned by func_80029768 through InitFragment, and calls func_80016348 and func_80028890.
    /// It then zeroes eight bytes of the area at 0x8005E450. It expects S0 = 0x8005A848 and S4 = 5,
    /// both set by its callers.
    /// </summary>
    private static void SpawnFragments(CpuContext c, IMemory m){
        PSMemory memory = (PSMemory)m;
        uint src;
        uint lhs;
        uint rhs;
        long product;

        c.S2 = 1U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(18,c.S2);
        }
        c.V0 = 4U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2,c.V0);
        }
        // Sets the record's state byte to 1 with +0x54 = 0, +0x74 = 0, +0x78 = 4, +0x7C = 5 (from
        // S4) and +0x80 = 0. These are the starting values that the state-1 counters in
        // HandleActiveState count from.
        memory.WriteU8(c.S3 + 0x05U,(byte)c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S3 + 0x05U,c.S2);
        }
        memory.WriteU16(c.S3 + 0x54U,0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(0,c.S3 + 0x54U,0U);
        }
        memory.WriteU32(c.S3 + 0x74U,0U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0,c.S3 + 0x74U,0U);
        }
        memory.WriteU32(c.S3 + 0x78U,c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2,c.S3 + 0x78U,c.V0);
        }
        memory.WriteU32(c.S3 + 0x7cU,c.S4);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(20,c.S3 + 0x7cU,c.S4);
        }
        memory.WriteU32(c.S3 + 0x80U,0U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0,c.S3 + 0x80U,0U);
        }
        // Slot S1 gets state 1 as well, with +0x74 = 0 and +0x78 = 4. HandleActiveState increments
        // its +0x74 together with the record's.
        memory.WriteU8(c.S1 + 0x05U,(byte)c.S2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S1 + 0x05U,c.S2);
        }
        memory.WriteU32(c.S1 + 0x74U,0U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0,c.S1 + 0x74U,0U);
        }
        memory.WriteU32(c.S1 + 0x78U,c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2,c.S1 + 0x78U,c.V0);
        }
        c.RA = 0x80105c20;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31,c.RA);
        }
        CastlevaniaChronicles_main.func_80029768(c,m);
        src = c.V0;
        c.V1 = c.V0 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3,2,1,c.V1,src);
        }
        // The first slot is addressed from S0, which still holds the base 0x8005A848. InitFragment
        // receives useOwnFlag false, so it writes S2, which is 1, as the flag. A negative index
        // skips only this slot.
        if ((int)c.V0 >= 0) {
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3,3,2,c.V1,lhs,rhs);
            }
            src = c.V1;
            c.V0 = c.V1 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2,3,4,c.V0,src);
            }
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2,2,3,c.V0,lhs,rhs);
            }
            src = c.V0;
            c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2,2,2,c.V0,src);
            }
            lhs = c.V0;
            rhs = c.S0;
            c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(16,2,16,c.S0,lhs,rhs);
            }
            InitFragment(c, m, 0x80105c50, 0x80105c88, 0x80105cc0, false);
        }
        // The other three slots go through SpawnFragment, which computes each address from the
        // constant base, so changes to S0 by the previous slot do not matter. Each call site
        // passes its own return addresses for RA. After any of them sets up a slot, S1 holds 1
        // instead of a slot address.
        SpawnFragment(c, m, 0x80105ce0, 0x80105d1c, 0x80105d54, 0x80105d90);
        SpawnFragment(c, m, 0x80105db0, 0x80105dec, 0x80105e24, 0x80105e60);
        SpawnFragment(c, m, 0x80105e80, 0x80105ebc, 0x80105ef4, 0x80105f30);
        c.A0 = 0x17U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4,c.A0);
        }
        c.RA = 0x80105f50;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31,c.RA);
        }
        // func_80016348 receives 0x17. func_80028890 then receives 0x8011286C, 4, 0x3C0 and 0x374
        // in A0–A3.
        CastlevaniaChronicles_main.func_80016348(c,m);
        c.A0 = 0x80110000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(4,c.A0);
        }
        src = c.A0;
        c.A0 = c.A0 + 0x286cU;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4,4,0x286c,c.A0,src);
        }
        c.A1 = 4U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5,c.A1);
        }
        c.A2 = 0x3c0U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6,c.A2);
        }
        c.A3 = 0x374U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(7,c.A3);
        }
        c.RA = 0x80105f68;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31,c.RA);
        }
        CastlevaniaChronicles_main.func_80028890(c,m);
        c.S2 = 0x3cU;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(18,c.S2);
        }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2,c.V0);
        }
        src = c.V0;
        c.A0 = c.V0 - 0x1bb0U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4,2,-0x1bb0,c.A0,src);
        }
        c.V1 = 0x80060000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(3,c.V1);
        }
        c.S0 = 0xf9U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(16,c.S0);
        }
        // Zeroes the bytes at 0x8005E450 + row × stride + col for rows 60–61 and columns 249–252,
        // eight bytes in all. stride is the halfword at 0x80059314, read again on every pass and
        // multiplied as signed. For example, with a stride of 256, row 60 covers 0x8005E450 +
        // 0x3CF9 = 0x80062149 through 0x8006214C.
        while (true) {
            Interrupts.Poll(c, m);
            c.V0 = memory.ReadU16(c.V1 - 0x6cecU);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2,c.V1 - 0x6cecU,c.V0);
            }
            lhs = c.S2;
            rhs = c.V0;
            product = (long)(int)lhs * (int)rhs;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mult(18,2,c.HI,c.LO,lhs,rhs,true);
            }
            c.T1 = c.LO;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Mflo(9,c.T1,c.LO);
            }
            lhs = c.T1;
            rhs = c.S0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2,9,16,c.V0,lhs,rhs);
            }
            src = c.S0;
            c.S0 = c.S0 + 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(16,16,1,c.S0,src);
            }
            lhs = c.V0;
            rhs = c.A0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2,2,4,c.V0,lhs,rhs);
            }
            memory.WriteU8(c.V0,0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.V0,0U);
            }
            src = c.S0;
            c.V0 = (int)c.S0 < 0xfd ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2,16,0xfd,c.V0,src);
            }
            // The column is tested after it has been used and incremented, so the row advances
            // only when the column reaches 253 (0xFD). The loop exits once the row reaches 62
            // (0x3E).
            if (c.V0 == 0) {
                src = c.S2;
                c.S2 = c.S2 + 1U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(18,18,1,c.S2,src);
                }
                src = c.S2;
                c.V0 = (int)c.S2 < 0x3e ? 1U : 0U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Slti(2,18,0x3e,c.V0,src);
                }
                if (c.V0 == 0) {
                    break;
                }
                c.S0 = 0xf9U;
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(16,c.S0);
                }
            }
        }
        c.S0 = 0xf9U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(16,c.S0);
        }
    }

    /// <summary>
    /// Sets up one slot returned by func_80029768. If the index is not negative, it points S0 at
    /// base + 180×index and runs InitFragment with useOwnFlag true. allocReturn and the three later
    /// addresses are placed in RA before the respective calls.
    /// </summary>
    private static void SpawnFragment(CpuContext c, IMemory m, uint allocReturn, uint firstReturn, uint secondReturn, uint thirdReturn){
        uint src;
        uint lhs;
        uint rhs;

        c.RA = allocReturn;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31,c.RA);
        }
        CastlevaniaChronicles_main.func_80029768(c,m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(3,2,c.V1);
        }
        src = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2,3,1,c.V0,src);
        }
        // A negative index means no slot is set up. The method returns before touching S0, so S0
        // keeps its previous value.
        if ((int)c.V1 < 0) {
            return;
        }
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
        }
        src = c.V0;
        c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3,2,4,c.V1,src);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3,3,2,c.V1,lhs,rhs);
        }
        src = c.V1;
        c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3,3,2,c.V1,src);
        }
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2,c.V0);
        }
        src = c.V0;
        c.V0 = c.V0 - 0x57b8U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2,2,-0x57b8,c.V0,src);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.S0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(16,3,2,c.S0,lhs,rhs);
        }
        InitFragment(c, m, firstReturn, secondReturn, thirdReturn, true);
    }

    /// <summary>
    /// Fills the slot at S0 from the record at S3: byte +1 gets 0x29, and +0x58 and +0x5C start
    /// from the record's values. It uses three results of func_80014754. The first offsets +0x58
    /// and is kept in +0x60, the second gives +0x64, and the low bit of the third decides what goes
    /// into the record's byte +6.
    /// </summary>
    private static void InitFragment(CpuContext c, IMemory m, uint firstReturn, uint secondReturn, uint thirdReturn, bool useOwnFlag){
        PSMemory memory = (PSMemory)m;
        uint src;
        uint lhs;
        uint rhs;

        c.V0 = 0x29U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2,c.V0);
        }
        memory.WriteU8(c.S0 + 0x01U,(byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 0x01U,c.V0);
        }
        c.V0 = memory.ReadU32(c.S3 + 0x58U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2,c.S3 + 0x58U,c.V0);
        }
        memory.WriteU32(c.S0 + 0x58U,c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2,c.S0 + 0x58U,c.V0);
        }
        c.RA = firstReturn;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31,c.RA);
        }
        CastlevaniaChronicles_main.func_80014754(c,m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(3,2,c.V1);
        }
        src = c.V0;
        c.V0 = (uint)((int)c.V0 >> 9);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2,2,9,c.V0,src);
        }
        if ((int)c.V1 < 0) {
            src = c.V1;
            c.V0 = c.V1 + 0x1ffU;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2,3,0x1ff,c.V0,src);
            }
            src = c.V0;
            c.V0 = (uint)((int)c.V0 >> 9);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2,2,9,c.V0,src);
            }
        }
        src = c.V0;
        c.V0 = c.V0 << 9;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2,2,9,c.V0,src);
        }
        lhs = c.V1;
        rhs = c.V0;
        // r − trunc(r/512)×512 is the remainder of r by 512, rounded toward zero; the +0x1FF
        // applies only to negative r. 0x100 minus that remainder is stored in +0x60 and added to
        // +0x58. For example, r = 1000 leaves 488, giving 256 − 488 = −232, and r = 100 gives 156.
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2,3,2,c.V0,lhs,rhs);
        }
        c.V1 = 0x100U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3,c.V1);
        }
        c.A0 = memory.ReadU32(c.S0 + 0x58U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4,c.S0 + 0x58U,c.A0);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3,3,2,c.V1,lhs,rhs);
        }
        memory.WriteU32(c.S0 + 0x60U,c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3,c.S0 + 0x60U,c.V1);
        }
        lhs = c.A0;
        rhs = c.V1;
        c.A0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4,4,3,c.A0,lhs,rhs);
        }
        memory.WriteU32(c.S0 + 0x58U,c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4,c.S0 + 0x58U,c.A0);
        }
        c.RA = secondReturn;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31,c.RA);
        }
        CastlevaniaChronicles_main.func_80014754(c,m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(3,2,c.V1);
        }
        src = c.V0;
        c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2,2,8,c.V0,src);
        }
        if ((int)c.V1 < 0) {
            src = c.V1;
            c.V0 = c.V1 + 0xffU;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2,3,0xff,c.V0,src);
            }
            src = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2,2,8,c.V0,src);
            }
        }
        src = c.V0;
        c.V0 = c.V0 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2,2,8,c.V0,src);
        }
        lhs = c.V1;
        rhs = c.V0;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(2,3,2,c.V0,lhs,rhs);
        }
        src = c.V0;
        // Follows the same pattern with 256: the remainder rounded toward zero, minus 0x800, goes
        // to +0x64. For example, r = 300 leaves 44, and 44 − 2048 = −2004; any non-negative r
        // gives −2048 through −1793.
        c.V0 = c.V0 - 0x800U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2,2,-0x800,c.V0,src);
        }
        memory.WriteU32(c.S0 + 0x64U,c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2,c.S0 + 0x64U,c.V0);
        }
        c.V0 = memory.ReadU32(c.S3 + 0x5cU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2,c.S3 + 0x5cU,c.V0);
        }
        if (useOwnFlag) {
            c.S1 = 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(17,c.S1);
            }
        }
        // With useOwnFlag the flag comes from S1, set to 1 just above; otherwise it comes from S2,
        // which SpawnFragments sets to 1. This assignment leaves S1 equal to 1 after each
        // SpawnFragment call that sets up a slot.
        uint flag = useOwnFlag ? c.S1 : c.S2;
        memory.WriteU8(c.S0 + 0x04U,(byte)flag);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 0x04U,flag);
        }
        memory.WriteU8(c.S0 + 0x03U,0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 0x03U,0U);
        }
        // +0x5C copies the record's +0x5C, which was read before the flag bytes were written.
        memory.WriteU32(c.S0 + 0x5cU,c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2,c.S0 + 0x5cU,c.V0);
        }
        c.RA = thirdReturn;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31,c.RA);
        }
        CastlevaniaChronicles_main.func_80014754(c,m);
        src = c.V0;
        c.V0 = c.V0 & 1U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2,2,1,c.V0,src);
        }
        // An even third result writes the flag, 1 in both callers, to the record's byte +6, and an
        // odd result writes 0. Because up to four slots are set up in turn, the last one decides
        // the final value.
        if (c.V0 == 0) {
            memory.WriteU8(c.S3 + 0x06U,(byte)flag);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S3 + 0x06U,flag);
            }
        }
        else {
            memory.WriteU8(c.S3 + 0x06U,0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S3 + 0x06U,0U);
            }
        }
    }

    /// <summary>
    /// Handles state 5, which the end of state 1 sets. It calls func_8002959C twelve times with the
    /// parameter block at SP+0x50 and A3 = 2: once with the record's +0x58/+0x5C, then for eleven
    /// slots reached by following link bytes +8 from the record. Along the way it clears byte +1 of
    /// any slot holding 0xFF. It then runs ClearLinkedSlots when byte +0xA is 1 and finally zeroes
    /// the record's bytes +1, +4, +3 and +0xB.
    /// </summary>
    private static void HandleStateFive(CpuContext c, IMemory m){
        PSMemory memory = (PSMemory)m;
        uint src;
        uint lhs;
        uint rhs;

        src = c.SP;
        c.A0 = c.SP + 0x50U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4,29,0x50,c.A0,src);
        }
        c.A3 = 2U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(7,c.A3);
        }
        c.S2 = 1U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(18,c.S2);
        }
        c.V0 = 0xfU;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2,c.V0);
        }
        // Fills the block at SP+0x50 before the first call: word 0xF at +0x54, byte 0xF at +0x5A
        // and byte 0x1F at +0x5B. The loop does not rewrite the block; it only sets A0 and A3
        // again before each call.
        memory.WriteU32(c.SP + 0x54U,c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2,c.SP + 0x54U,c.V0);
        }
        memory.WriteU8(c.SP + 0x5aU,(byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x5aU,c.V0);
        }
        c.V0 = 0x1fU;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2,c.V0);
        }
        memory.WriteU8(c.SP + 0x5bU,(byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 0x5bU,c.V0);
        }
        c.A1 = memory.ReadU32(c.S3 + 0x58U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5,c.S3 + 0x58U,c.A1);
        }
        c.A2 = memory.ReadU32(c.S3 + 0x5cU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(6,c.S3 + 0x5cU,c.A2);
        }
        // S5 = 0xFF is the marker compared with byte +1 of each slot. It replaces the 10 that
        // func_801058F8 put in S5; nothing on this path reads that 10.
        c.S5 = 0xffU;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(21,c.S5);
        }
        c.RA = 0x801063a4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31,c.RA);
        }
        CastlevaniaChronicles_main.func_8002959C(c,m);
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2,c.V0);
        }
        src = c.V0;
        // S4 now holds the slot base 0x8005A848, replacing 5. Each pass computes S1 = base +
        // 180×S0 and reads the next link from +8 into S0 before the call, so the walk continues
        // from that link.
        c.S4 = c.V0 - 0x57b8U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(20,2,-0x57b8,c.S4,src);
        }
        c.S0 = memory.ReadU8(c.S3 + 0x08U);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(16);
        }
        src = c.S0;
        c.V0 = c.S0 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2,16,1,c.V0,src);
        }
        while (true) {
            Interrupts.Poll(c, m);
            lhs = c.V0;
            rhs = c.S0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2,2,16,c.V0,lhs,rhs);
            }
            src = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3,2,4,c.V1,src);
            }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3,3,2,c.V1,lhs,rhs);
            }
            src = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3,3,2,c.V1,src);
            }
            lhs = c.V1;
            rhs = c.S4;
            c.S1 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(17,3,20,c.S1,lhs,rhs);
            }
            c.V0 = memory.ReadU8(c.S1 + 1U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            c.S0 = memory.ReadU8(c.S1 + 8U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(16);
            }
            src = c.SP;
            c.A0 = c.SP + 0x50U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4,29,0x50,c.A0,src);
            }
            if (c.V0 == c.S5) {
                memory.WriteU8(c.S1 + 1U,0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.S1 + 1U,0U);
                }
            }
            c.A3 = 2U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(7,c.A3);
            }
            c.A1 = memory.ReadU32(c.S1 + 0x58U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5,c.S1 + 0x58U,c.A1);
            }
            c.A2 = memory.ReadU32(c.S1 + 0x5cU);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6,c.S1 + 0x5cU,c.A2);
            }
            // S2 starts at 1 for the record's own call and is incremented before each slot call.
            // The loop stops when it reaches 12, giving 11 slot calls.
            src = c.S2;
            c.S2 = c.S2 + 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(18,18,1,c.S2,src);
            }
            c.RA = 0x801063f4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31,c.RA);
            }
            CastlevaniaChronicles_main.func_8002959C(c,m);
            src = c.S2;
            c.V0 = (int)c.S2 < 0xc ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2,18,0xc,c.V0,src);
            }
            if (c.V0 == 0) {
                break;
            }
            src = c.S0;
            c.V0 = c.S0 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2,16,1,c.V0,src);
            }
        }
        src = c.S0;
        c.V0 = c.S0 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2,16,1,c.V0,src);
        }
        c.V1 = memory.ReadU8(c.S3 + 0x0aU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 1U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2,c.V0);
        }
        // ClearLinkedSlots needs V0 = 0x80060000, V1 = the first index and A0 = 0. V0 is loaded
        // before the test, so both paths leave it the same.
        bool linked = c.V1 == c.V0;
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2,c.V0);
        }
        if (linked) {
            c.V1 = memory.ReadU8(c.S3 + 0x08U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            c.A0 = 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4,0,c.A0);
            }
            ClearLinkedSlots(c, m);
        }
        // Zeroes the record's bytes +1, +4, +3 and +0xB after any linked slots have been walked.
        memory.WriteU8(c.S3 + 0x01U,0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S3 + 0x01U,0U);
        }
        memory.WriteU8(c.S3 + 0x04U,0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S3 + 0x04U,0U);
        }
        memory.WriteU8(c.S3 + 0x03U,0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S3 + 0x03U,0U);
        }
        memory.WriteU8(c.S3 + 0x0bU,0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S3 + 0x0bU,0U);
        }
    }

    /// <summary>
    /// Walks twelve slots along the +8 links starting at index V1, clears byte +1 wherever it holds
    /// 0xFF, and then zeroes the record's byte +0xA. Callers must set V0 = 0x80060000, which makes
    /// the base V0 − 0x57B8 = 0x8005A848, put the first index in V1, and set A0 to 0, since A0
    /// counts the passes up to 12.
    /// </summary>
    private static void ClearLinkedSlots(CpuContext c, IMemory m){
        PSMemory memory = (PSMemory)m;
        uint src;
        uint lhs;
        uint rhs;

        src = c.V0;
        c.A2 = c.V0 - 0x57b8U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(6,2,-0x57b8,c.A2,src);
        }
        c.A1 = 0xffU;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5,c.A1);
        }
        src = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2,3,1,c.V0,src);
        }
        while (true) {
            Interrupts.Poll(c, m);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(2,2,3,c.V0,lhs,rhs);
            }
            src = c.V0;
            c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3,2,4,c.V1,src);
            }
            lhs = c.V1;
            rhs = c.V0;
            c.V1 = lhs - rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3,3,2,c.V1,lhs,rhs);
            }
            src = c.V1;
            c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(3,3,2,c.V1,src);
            }
            lhs = c.V1;
            rhs = c.A2;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3,3,6,c.V1,lhs,rhs);
            }
            c.V0 = memory.ReadU8(c.V1 + 1U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
            if (c.V0 == c.A1) {
                memory.WriteU8(c.V1 + 1U,0);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.InvalidateMem(c.V1 + 1U,0U);
                }
            }
            // The next index comes from byte +8 of the slot just visited, so the walk follows the
            // chain. A chain that loops back still gets exactly 12 visits, because the count ends
            // the walk, not the links.
            c.V1 = memory.ReadU8(c.V1 + 8U);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
            src = c.A0;
            c.A0 = c.A0 + 1U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(4,4,1,c.A0,src);
            }
            src = c.A0;
            c.V0 = (int)c.A0 < 0xc ? 1U : 0U;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2,4,0xc,c.V0,src);
            }
            if (c.V0 == 0) {
                break;
            }
            src = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(2,3,1,c.V0,src);
            }
        }
        src = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2,3,1,c.V0,src);
        }
        // Zeroing +0xA means the FinishActiveState that HandleActiveState runs right after this
        // takes the ClearUpdateFlag path.
        memory.WriteU8(c.S3 + 0x0aU,0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S3 + 0x0aU,0U);
        }
    }

    /// <summary>
    /// Serves as the common exit for HandleActiveState. When byte +0xA is 1 it calls func_801055D4
    /// with A0 = the record; otherwise it clears byte +0x10 through ClearUpdateFlag, so exactly one
    /// of the two runs.
    /// </summary>
    private static void FinishActiveState(CpuContext c, IMemory m){
        PSMemory memory = (PSMemory)m;

        c.V1 = memory.ReadU8(c.S3 + 0x0aU);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 1U;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2,c.V0);
        }
        if (c.V1 == c.V0) {
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4,19,c.A0);
            }
            c.RA = 0x80106364;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31,c.RA);
            }
            func_801055D4(c,m);
            return;
        }
        ClearUpdateFlag(c, memory);
    }

    /// <summary>
    /// Writes 0 to the record's byte +0x10. It takes the already-cast PSMemory, so callers that
    /// hold one need no second cast.
    /// </summary>
    private static void ClearUpdateFlag(CpuContext c, PSMemory memory){
        memory.WriteU8(c.S3 + 0x10U,0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S3 + 0x10U,0U);
        }
    }
}
