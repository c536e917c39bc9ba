/*
 * Runs one update step for a record whose base address arrives in A0, inside a MIPS-style frame
 * that saves S0 and RA on the emulated stack and restores them at the end. A call into the main
 * module decides the branch. When that call leaves V0 as 0xFFFFFFFF, the record is either set up
 * from its +0x68/+0x6C words or, if its +0x02 byte is already nonzero, has its +0x60/+0x64 step
 * words cleared. Otherwise an active record adds those steps into +0x58/+0x5C, runs a small state
 * machine kept in byte +0x05, and is switched off once +0x5C passes a threshold measured against a
 * global halfword. When Pgxp.CpuTracking is on, each register or memory step is followed by a
 * matching PgxpCpu call.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        // func_8010EBCC: MIPS $8010EBCC → PSX $0010EBCC
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010EBCC(CpuContext c, IMemory memory)
        {
            // The cast throws InvalidCastException for any IMemory that is not a PSMemory; the
            // uncast memory is what gets passed on to the called routines.
            PSMemory mem = (PSMemory)memory;
            // The entry SP is kept only so the tracker can be given the before and after values of
            // the 24-byte frame allocation.
            uint _sp_save = c.SP;
            c.SP -= (0x18);
            // Each guarded block like this replays the step just performed into PgxpCpu, naming
            // registers by their MIPS numbers: 29 is SP, 16 is S0, 31 is RA, 2 and 3 are V0 and
            // V1, 4 is A0 and 0 is the zero register.
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, -24, c.SP, _sp_save);
            }
            // S0 and RA are saved at SP+0x10 and SP+0x14 because S0 is overwritten next and RA is
            // reloaded before each call; the epilogue reads both back from the same slots, so the
            // offsets here and there must stay in step.
            mem.WriteU32(c.SP + (0x10), c.S0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(16, c.SP + (0x10), c.S0);
            }
            mem.WriteU32(c.SP + (0x14), c.RA);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sw(31, c.SP + (0x14), c.RA);
            }
            // S0 holds the record base for the rest of the function, across both calls, so every
            // field access below is an offset from it; A0 is reused later as scratch.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Move(16, 4, c.S0);
            }
            // RA is loaded with the address just past the call site, as a MIPS jal would set it,
            // before each call into the main module.
            c.RA = 0x8010EBE0;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(31, c.RA);
            }
            // Only the V0 this call leaves is examined afterwards; everything else needed later
            // comes from S0 or fresh memory loads.
            CastlevaniaChronicles_main.func_80027134(c, memory);
            c.V1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(3, c.V1);
            }
            // The all-ones result selects the setup branch; any other value selects the per-step
            // update branch below.
            if (c.V0 == c.V1)
            {
                // block_2
                c.V0 = mem.ReadU8(c.S0 + (0x2));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // Whichever way the +0x02 test goes, both step words +0x60 and +0x64 are zero when
                // this branch ends.
                mem.WriteU32(c.S0 + (0x60), 0x0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(0, c.S0 + (0x60), 0x0);
                }
                // A nonzero +0x02 byte skips the setup: only +0x64 is also cleared, and every
                // other field keeps its value. A zero byte runs the full setup.
                if (c.V0 != 0x0)
                {
                    // block_4
                    mem.WriteU32(c.S0 + (0x64), 0x0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + (0x64), 0x0);
                    }
                }
                else
                {
                    // block_3
                    mem.WriteU32(c.S0 + (0x64), 0x0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + (0x64), 0x0);
                    }
                    // The +0x68 and +0x6C words are loaded into V1 and A0 here but only stored
                    // into +0x58 and +0x5C at the end of setup, after the other fields are
                    // written.
                    c.V1 = mem.ReadU32(c.S0 + (0x68));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S0 + (0x68), c.V1);
                    }
                    c.A0 = mem.ReadU32(c.S0 + (0x6C));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0 + (0x6C), c.A0);
                    }
                    // 0xFFFFFFD0 is -48; the halfword store keeps its low 16 bits, so +0x12 holds
                    // 0xFFD0, which reads back as -48 when taken as signed.
                    c.V0 = 0xFFFFFFD0;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.S0 + (0x12), (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + (0x12), c.V0);
                    }
                    // The same value 0x18 (24) goes into the three halfwords +0x14, +0x16 and
                    // +0x18; the state 2 path later overwrites them with 16, 20 and 16.
                    c.V0 = 0x18;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.S0 + (0x14), (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + (0x14), c.V0);
                    }
                    mem.WriteU16(c.S0 + (0x16), (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + (0x16), c.V0);
                    }
                    mem.WriteU16(c.S0 + (0x18), (ushort)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(2, c.S0 + (0x18), c.V0);
                    }
                    // Byte +0x04 is set to 1 here; no other code in this function reads or writes
                    // it.
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.S0 + (0x4), (byte)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + (0x4), c.V0);
                    }
                    // Writing 0xDE makes byte +0x02 nonzero, the condition the update branch
                    // checks before doing any work, so later calls that do not get the all-ones
                    // result run the update until +0x02 is cleared.
                    c.V0 = 0xDE;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU8(c.S0 + (0x2), (byte)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + (0x2), c.V0);
                    }
                    // V0 is loaded with 2 ahead of the stores that follow, and that 2 is what
                    // lands in byte +0x03; the +0x54 halfword and the +0x05 byte are written from
                    // zero instead.
                    c.V0 = 0x2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU16(c.S0 + (0x54), 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sh(0, c.S0 + (0x54), 0);
                    }
                    // Byte +0x05 starts at 0, the first state of the machine in the update branch,
                    // which later moves it to 2 and then to 3.
                    mem.WriteU8(c.S0 + (0x5), (byte)(0x0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + (0x5), 0x0);
                    }
                    mem.WriteU8(c.S0 + (0x3), (byte)(c.V0));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.S0 + (0x3), c.V0);
                    }
                    // The step words are cleared again at the end of setup, so +0x60 and +0x64 are
                    // both zero when the first update step runs.
                    mem.WriteU32(c.S0 + (0x60), 0x0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + (0x60), 0x0);
                    }
                    mem.WriteU32(c.S0 + (0x64), 0x0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(0, c.S0 + (0x64), 0x0);
                    }
                    // +0x58 and +0x5C are copied from the +0x68 and +0x6C values loaded earlier,
                    // so every setup restarts the two accumulated words from those stored values.
                    mem.WriteU32(c.S0 + (0x58), c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(3, c.S0 + (0x58), c.V1);
                    }
                    mem.WriteU32(c.S0 + (0x5C), c.A0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(4, c.S0 + (0x5C), c.A0);
                    }
                }
            }
            else 
            {
                // block_1
                c.V0 = mem.ReadU8(c.S0 + (0x2));
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                // A zero +0x02 byte marks the record inactive, so the whole update is skipped and
                // control goes straight to the epilogue.
                if (c.V0 != 0x0)
                {
                    // block_5
                    c.V0 = mem.ReadU32(c.S0 + (0x60));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + (0x60), c.V0);
                    }
                    c.V1 = mem.ReadU32(c.S0 + (0x58));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S0 + (0x58), c.V1);
                    }
                    // The +0x60 step is shifted right arithmetically by 8 before it is added, so
                    // it acts as a value with 8 fractional bits: a step of 0x180 (384) adds 1 to
                    // +0x58, while 0xFFFFFE80 (-384) adds -2, because the shift rounds toward
                    // negative infinity.
                    uint _t58 = c.V0;
                    c.V0 = (uint)((int)((int)c.V0) >> (int)(8));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 8, c.V0, _t58);
                    }
                    uint _t59 = c.V1;
                    uint _t60 = c.V0;
                    // The sum wraps modulo 2^32 like the MIPS add it mirrors; no overflow check is
                    // made.
                    c.V1 = (uint)(_t59 + _t60);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 2, c.V1, _t59, _t60);
                    }
                    // +0x5C is advanced from +0x64 in the same way. Both accumulations use the
                    // step values from before the state logic below, so a +0x64 change made in
                    // states 2 and 3 only takes effect on the next call.
                    c.V0 = mem.ReadU32(c.S0 + (0x64));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S0 + (0x64), c.V0);
                    }
                    mem.WriteU32(c.S0 + (0x58), c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(3, c.S0 + (0x58), c.V1);
                    }
                    c.V1 = mem.ReadU32(c.S0 + (0x5C));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.S0 + (0x5C), c.V1);
                    }
                    uint _t61 = c.V0;
                    c.V0 = (uint)((int)((int)c.V0) >> (int)(8));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 8, c.V0, _t61);
                    }
                    uint _t62 = c.V1;
                    uint _t63 = c.V0;
                    c.V1 = (uint)(_t62 + _t63);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 2, c.V1, _t62, _t63);
                    }
                    mem.WriteU32(c.S0 + (0x5C), c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(3, c.S0 + (0x5C), c.V1);
                    }
                    // Byte +0x05 holds the state. The cases below are 0, 1, 2, 3, and any value of
                    // 4 or more, which does no state-specific work.
                    c.V1 = mem.ReadU8(c.S0 + (0x5));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Invalidate(3);
                    }
                    c.V0 = 0x1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    // In state 1 only a compare into V0 runs and nothing is stored, so the record
                    // goes directly to the shared +0x5C threshold check.
                    if (c.V1 == c.V0)
                    {
                        // block_10
                        uint _t64 = c.V1;
                        c.V0 = (int)c.V1 < (int)(0x2) ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, 2, c.V0, _t64);
                        }
                    }
                    else 
                    {
                        // block_11
                        uint _t65 = c.V1;
                        c.V0 = (int)c.V1 < (int)(0x2) ? 1u : 0u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Slti(2, 3, 2, c.V0, _t65);
                        }
                        // The state byte is read unsigned, so a value below 2 that is not 1 can
                        // only be 0, and the equality test that follows always succeeds.
                        if (c.V0 != 0x0)
                        {
                            // State 0 compares the whole-number part of +0x58 with a signed
                            // halfword read from 0x80059248 (0x80060000 minus 0x6DB8).
                            if (c.V1 == 0x0)
                            {
                                // block_13
                                c.A0 = mem.ReadU32(c.S0 + (0x58));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(4, c.S0 + (0x58), c.A0);
                                }
                                // Adding 255 to a negative value before the arithmetic shift by 8
                                // makes the shift round toward zero, like signed division by 256.
                                // For example, -300 becomes -45 and shifts to -1, where shifting
                                // -300 directly would give -2. Non-negative values shift
                                // unchanged.
                                if ((int)(c.A0) >= (int)(0x0))
                                {
                                    c.V0 = 0x80060000;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                }
                                else
                                {
                                    c.V0 = 0x80060000;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lui(2, c.V0);
                                    }
                                    uint _t67 = c.A0;
                                    c.A0 = c.A0 + 255;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Addi(4, 4, 255, c.A0, _t67);
                                    }
                                }
                                // The halfword is sign-extended, so stored values of 0x8000 and
                                // above take part in the subtraction as negative numbers.
                                c.V1 = (uint)(short)mem.ReadU16(c.V0 - (0x6DB8));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lh(3, c.V0 - (0x6DB8), c.V1);
                                }
                                uint _t68 = c.A0;
                                c.V0 = (uint)((int)((int)c.A0) >> (int)(8));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sra(2, 4, 8, c.V0, _t68);
                                }
                                uint _t69 = c.V0;
                                uint _t70 = c.V1;
                                // The difference wraps to 32 bits before the signed compare
                                // against 0x80.
                                c.V0 = (uint)(_t69 - _t70);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sub(2, 2, 3, c.V0, _t69, _t70);
                                }
                                uint _t71 = c.V0;
                                c.V0 = (int)c.V0 < (int)(0x80) ? 1u : 0u;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Slti(2, 2, 128, c.V0, _t71);
                                }
                                // While the difference stays below 0x80 (128), the state remains
                                // 0; once it reaches 128, byte +0x05 becomes 2. For example, a
                                // whole-number part of 300 against a halfword of 200 gives 100 and
                                // no change, while against 150 it gives 150 and moves the state to
                                // 2.
                                if (c.V0 != 0x0)
                                {
                                    // delay_1
                                    c.V0 = 0x2;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                }
                                else
                                {
                                    // block_17
                                    c.V0 = 0x2;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Const(2, c.V0);
                                    }
                                    mem.WriteU8(c.S0 + (0x5), (byte)(c.V0));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.InvalidateMem(c.S0 + (0x5), c.V0);
                                    }
                                }
                            }
                        }
                        else 
                        {
                            // block_12
                            uint _t66 = c.V1;
                            // States 2 and 3 pass this test; states 4 and above skip straight to
                            // the shared check.
                            c.V0 = (int)c.V1 < (int)(0x4) ? 1u : 0u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Slti(2, 3, 4, c.V0, _t66);
                            }
                            if (c.V0 != 0x0)
                            {
                                // block_14
                                c.V0 = mem.ReadU32(c.S0 + (0x64));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Lw(2, c.S0 + (0x64), c.V0);
                                }
                                // The state byte is read again into V1; nothing has stored to
                                // +0x05 since the earlier read, so it holds the same state value.
                                c.V1 = mem.ReadU8(c.S0 + (0x5));
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Invalidate(3);
                                }
                                uint _t72 = c.V0;
                                // In states 2 and 3, the +0x64 step grows by 16384 (0x4000) on
                                // each call. That adds 64 per call to what the next call's
                                // shift-by-8 adds to +0x5C: a step of 0 becomes 16384 and then
                                // adds 64, and after another call it is 32768 and adds 128.
                                c.V0 = c.V0 + 16384;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Addi(2, 2, 16384, c.V0, _t72);
                                }
                                mem.WriteU32(c.S0 + (0x64), c.V0);
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Sw(2, c.S0 + (0x64), c.V0);
                                }
                                c.V0 = 0x2;
                                if (Pgxp.CpuTracking)
                                {
                                    PgxpCpu.Const(2, c.V0);
                                }
                                // Only state 2 runs the threshold test on +0x5C; state 3 keeps
                                // adding to +0x64 with no further checks here.
                                if (c.V1 == c.V0)
                                {
                                    // block_19
                                    c.A0 = mem.ReadU32(c.S0 + (0x5C));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lw(4, c.S0 + (0x5C), c.A0);
                                    }
                                    // This is the same round-toward-zero division by 256 as in
                                    // state 0, applied to +0x5C.
                                    if ((int)(c.A0) >= (int)(0x0))
                                    {
                                        c.V0 = 0x80060000;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        c.V0 = 0x80060000;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lui(2, c.V0);
                                        }
                                        uint _t73 = c.A0;
                                        c.A0 = c.A0 + 255;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(4, 4, 255, c.A0, _t73);
                                        }
                                    }
                                    // This halfword at 0x8005924A sits just after the one state 0
                                    // uses, and it is also the reference for the final switch-off
                                    // check.
                                    c.V1 = (uint)(short)mem.ReadU16(c.V0 - (0x6DB6));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Lh(3, c.V0 - (0x6DB6), c.V1);
                                    }
                                    uint _t74 = c.A0;
                                    c.V0 = (uint)((int)((int)c.A0) >> (int)(8));
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sra(2, 4, 8, c.V0, _t74);
                                    }
                                    uint _t75 = c.V0;
                                    uint _t76 = c.V1;
                                    c.V0 = (uint)(_t75 - _t76);
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Sub(2, 2, 3, c.V0, _t75, _t76);
                                    }
                                    uint _t77 = c.V0;
                                    // While the whole-number part of +0x5C is less than 0xC0 (192)
                                    // above that halfword, the state stays 2 and +0x64 keeps
                                    // growing; at 192 or more, the block below runs and moves the
                                    // state to 3.
                                    c.V0 = (int)c.V0 < (int)(0xC0) ? 1u : 0u;
                                    if (Pgxp.CpuTracking)
                                    {
                                        PgxpCpu.Slti(2, 2, 192, c.V0, _t77);
                                    }
                                    if (c.V0 != 0x0)
                                    {
                                        // block_21
                                        c.V0 = 0xFFFFFFD0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                    }
                                    else
                                    {
                                        // delay_2
                                        c.V0 = 0xFFFFFFD0;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(2, c.V0);
                                        }
                                        // The halfwords +0x12, +0x14, +0x16 and +0x18 are
                                        // rewritten as -48, 16, 20 and 16, replacing the values
                                        // written during setup.
                                        c.A0 = 0x10;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(4, c.A0);
                                        }
                                        mem.WriteU16(c.S0 + (0x12), (ushort)(c.V0));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sh(2, c.S0 + (0x12), c.V0);
                                        }
                                        // +0x64 is read back after this call's 16384 increment, so
                                        // the reversal below works on the updated step.
                                        c.V0 = mem.ReadU32(c.S0 + (0x64));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + (0x64), c.V0);
                                        }
                                        c.V1 = 0x14;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(3, c.V1);
                                        }
                                        mem.WriteU16(c.S0 + (0x14), (ushort)(c.A0));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sh(4, c.S0 + (0x14), c.A0);
                                        }
                                        mem.WriteU16(c.S0 + (0x16), (ushort)(c.V1));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sh(3, c.S0 + (0x16), c.V1);
                                        }
                                        mem.WriteU16(c.S0 + (0x18), (ushort)(c.A0));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sh(4, c.S0 + (0x18), c.A0);
                                        }
                                        // An arithmetic shift right by 1, then bitwise NOT, then
                                        // adding 1 gives the negated half of the step. For
                                        // example, 0x00014000 (81920) halves to 0x0000A000 (40960)
                                        // and becomes 0xFFFF6000 (-40960). Because the shift
                                        // rounds toward negative infinity, an odd step such as 3
                                        // gives -1.
                                        uint _t78 = c.V0;
                                        c.V0 = (uint)((int)((int)c.V0) >> (int)(1));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sra(2, 2, 1, c.V0, _t78);
                                        }
                                        uint _t79 = 0x0;
                                        uint _t80 = c.V0;
                                        // The OR with zero leaves the value unchanged, so this
                                        // step is just a bitwise NOT, written in the form of the
                                        // MIPS nor instruction.
                                        c.V0 = ~(_t79 | _t80);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Bitwise(2, 0, 2, c.V0, _t79, _t80);
                                        }
                                        uint _t81 = c.V0;
                                        c.V0 = c.V0 + 1;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Addi(2, 2, 1, c.V0, _t81);
                                        }
                                        // Storing the result flips the sign of the +0x5C step and
                                        // halves its size, so from the next call onward +0x5C
                                        // moves the other way, and each state 3 call then adds
                                        // 16384 to the step again.
                                        mem.WriteU32(c.S0 + (0x64), c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + (0x64), c.V0);
                                        }
                                        c.RA = 0x8010ED70;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(31, c.RA);
                                        }
                                        // Only the low 16 bits of the V0 this call leaves are
                                        // used; they are sign-extended into +0x60 and then
                                        // multiplied by 4.
                                        CastlevaniaChronicles_main.func_80014754(c, memory);
                                        uint _t82 = c.V0;
                                        c.V1 = c.V0 & 0xFFFF;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(3, 2, 65535, c.V1, _t82);
                                        }
                                        uint _t83 = c.V0;
                                        // Bit 15 decides the sign extension: a result whose low
                                        // halfword is 0xFFF0 becomes 0xFFFFFFF0 (-16), while
                                        // 0x0120 stays 0x120 (288).
                                        c.V0 = c.V0 & 0x8000;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Andi(2, 2, 32768, c.V0, _t83);
                                        }
                                        // Without bit 15, the zero-extended halfword stored here
                                        // is final. With bit 15 set, this first store is
                                        // overwritten by the value ORed with 0xFFFF0000.
                                        if (c.V0 == 0x0)
                                        {
                                            // delay_3
                                            mem.WriteU32(c.S0 + (0x60), c.V1);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(3, c.S0 + (0x60), c.V1);
                                            }
                                        }
                                        else
                                        {
                                            // block_23
                                            mem.WriteU32(c.S0 + (0x60), c.V1);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(3, c.S0 + (0x60), c.V1);
                                            }
                                            c.V0 = 0xFFFF0000;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Lui(2, c.V0);
                                            }
                                            uint _t84 = c.V1;
                                            uint _t85 = c.V0;
                                            c.V0 = _t84 | _t85;
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Bitwise(2, 3, 2, c.V0, _t84, _t85);
                                            }
                                            mem.WriteU32(c.S0 + (0x60), c.V0);
                                            if (Pgxp.CpuTracking)
                                            {
                                                PgxpCpu.Sw(2, c.S0 + (0x60), c.V0);
                                            }
                                        }
                                        // The word is read back from +0x60 because the two paths
                                        // above leave the sign-extended value there rather than in
                                        // one shared register.
                                        c.V0 = mem.ReadU32(c.S0 + (0x60));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Lw(2, c.S0 + (0x60), c.V0);
                                        }
                                        c.V1 = 0x3;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Const(3, c.V1);
                                        }
                                        // Setting state 3 here means this block runs at most once
                                        // each time the machine passes through state 2.
                                        mem.WriteU8(c.S0 + (0x5), (byte)(c.V1));
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.InvalidateMem(c.S0 + (0x5), c.V1);
                                        }
                                        uint _t86 = c.V0;
                                        // Shifting left by 2 multiplies by 4 with wraparound. For
                                        // example, -16 becomes -64 (0xFFFFFFC0) and 288 becomes
                                        // 1152 (0x480), which the next call's shift by 8 turns
                                        // into -1 and 4 added to +0x58.
                                        c.V0 = c.V0 << 2;
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sll(2, 2, 2, c.V0, _t86);
                                        }
                                        mem.WriteU32(c.S0 + (0x60), c.V0);
                                        if (Pgxp.CpuTracking)
                                        {
                                            PgxpCpu.Sw(2, c.S0 + (0x60), c.V0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // block_8
                    c.A0 = mem.ReadU32(c.S0 + (0x5C));
                    // This check runs for every active record, whatever its state, after the state
                    // logic, so it sees any change made above; it uses the same rounding and the
                    // same halfword at 0x8005924A as state 2.
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(4, c.S0 + (0x5C), c.A0);
                    }
                    if ((int)(c.A0) >= (int)(0x0))
                    {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                    }
                    else
                    {
                        c.V0 = 0x80060000;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Lui(2, c.V0);
                        }
                        uint _t87 = c.A0;
                        c.A0 = c.A0 + 255;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 4, 255, c.A0, _t87);
                        }
                    }
                    c.V1 = (uint)(short)mem.ReadU16(c.V0 - (0x6DB6));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(3, c.V0 - (0x6DB6), c.V1);
                    }
                    uint _t88 = c.A0;
                    c.V0 = (uint)((int)((int)c.A0) >> (int)(8));
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 4, 8, c.V0, _t88);
                    }
                    uint _t89 = c.V0;
                    uint _t90 = c.V1;
                    c.V0 = (uint)(_t89 - _t90);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, c.V0, _t89, _t90);
                    }
                    uint _t91 = c.V0;
                    // 0x111 is 273. The record is switched off once the whole-number part of +0x5C
                    // is 273 or more above the halfword: 500 against 200 gives 300 and clears
                    // +0x02, while 400 against 200 gives 200 and leaves it set.
                    c.V0 = (int)c.V0 < (int)(0x111) ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 2, 273, c.V0, _t91);
                    }
                    // Clearing +0x02 makes later calls skip the update branch. In the all-ones
                    // branch, it makes the next call run the full setup again.
                    if (c.V0 == 0x0)
                    {
                        // block_22
                        mem.WriteU8(c.S0 + (0x2), (byte)(0x0));
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.InvalidateMem(c.S0 + (0x2), 0x0);
                        }
                    }
                }
            }
            // block_20
            c.RA = mem.ReadU32(c.SP + (0x14));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(31, c.SP + (0x14), c.RA);
            }
            // S0 and RA are restored from the same frame slots the prologue used, before the frame
            // is released.
            c.S0 = mem.ReadU32(c.SP + (0x10));
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lw(16, c.SP + (0x10), c.S0);
            }
            // Every path falls through to this epilogue, so SP always returns to its entry value
            // when the 24-byte frame is released.
            uint _sp_restore = c.SP;
            c.SP += (0x18);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Addi(29, 29, 24, c.SP, _sp_restore);
            }
        }
    }
}
