/*
 * Runs one step of a handler for the object whose pointer arrives in A0. A 16-bit value at a fixed
 * address, minus 8, indexes a 30-entry table of words, and the loaded word chooses which block of
 * the switch runs. Values outside the table go to a default target. Each block calls shared
 * routines, passing the object through S1, which holds it for the whole method. Three blocks
 * advance a shared step counter; when it reaches a limit they bump a byte, call func_80018720,
 * store a new byte value and clear the counter. Blocks then meet in one of two tails that restore
 * S0, S1, RA and SP from the 32-byte frame built on entry.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// Takes its only argument in A0. It hands back no result of its own; its effects are the
        /// memory writes below and whatever the called routines do with the same CpuContext and
        /// memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101F84(CpuContext c, IMemory m)
        {
            // The cast requires m to be a PSMemory at run time; a different IMemory throws
            // InvalidCastException here. The callees still receive the original m.
            PSMemory writeMemory = (PSMemory)m;
            // Each register step is followed by a PgxpCpu call, guarded by the tracking flag, that
            // repeats it with MIPS register numbers: 2 is V0, 3 is V1, 4 A0, 5 A1, 16 S0, 17 S1,
            // 29 SP and 31 RA.
            c.V0 = 2147876864u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The subtraction wraps in unsigned arithmetic, giving 2147876864 - 28034 = 2147848830
            // as the halfword's address.
            uint address = c.V0 - 28034u;
            // ReadU16 yields a zero-extended value. The shift pair below turns the result of the
            // subtraction into a signed 16-bit index.
            c.V0 = writeMemory.ReadU16(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
            // Builds a 32-byte frame with three slots. S0 goes at SP+16, S1 at SP+20 and RA at
            // SP+24, and both exits reload all three before giving the space back.
            uint var_SP_param_prolog = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -32, c.SP, var_SP_param_prolog);
            // S1 is saved before it is overwritten, so the caller gets its old value back at the
            // end.
            writeMemory.WriteU32(c.SP + 20u, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // The argument is kept in S1 because A0 is reloaded before almost every call. Each
            // block copies S1 back into A0 when a callee needs the object.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            writeMemory.WriteU32(c.SP + 24u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 24u, c.RA);
            uint var_V0 = c.V0;
            // index = sign-extended low 16 bits of (value - 8). For example, a value of 8 gives 0
            // and 37 gives 29. A value of 5 gives -3, which the shift pair keeps as 0xFFFFFFFD.
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, var_V0);
            uint var_V0_2 = c.V0;
            c.V0 = c.V0 << 16;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 16, c.V0, var_V0_2);
            uint var_V0_3 = c.V0;
            c.V1 = (uint)((int)c.V0 >> 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 2, 16, c.V1, var_V0_3);
            uint lhs = c.V1;
            // The unsigned compare rejects negative indexes as well as those of 30 or more in a
            // single test. For -3, 0xFFFFFFFD is not below 30, so the table is skipped.
            c.V0 = (lhs < 30u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 30, c.V0, lhs);
            // This target is used when the index is out of range. It matches an empty case and
            // then reaches the first tail, because it is not above 2148540668.
            uint target = 2148540668u;
            if (c.V0 == 0)
            {
                // S0 is stored in both branches, so the restore at either exit is always valid.
                writeMemory.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            }
            else
            {
                writeMemory.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                // Table base is 2148532224 + 188 = 2148532412, with 4 bytes per entry. Index 5,
                // for example, reads the word at 2148532412 + 20 = 2148532432.
                c.V0 = 2148532224u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint var_V0_4 = c.V0;
                c.V0 = c.V0 + 188u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 188, c.V0, var_V0_4);
                uint var_V1 = c.V1;
                c.V1 = c.V1 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, var_V1);
                uint var_V1_2 = c.V1;
                uint var_V0_5 = c.V0;
                c.V1 = var_V1_2 + var_V0_5;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, var_V1_2, var_V0_5);
                c.V0 = writeMemory.ReadU32(c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                // The loaded word decides the path. Any value not listed as a case reaches the
                // default below.
                target = c.V0;
            }
            // resetState marks that a counter block hit its limit and needs the shared
            // store-and-clear step. countFrame marks blocks that must run func_8001771C and the
            // frame counter update before the final call.
            bool resetState = false;
            bool countFrame = false;
            switch (target)
            {
                case 2148540372u:
                    {
                        // S0 = 2148663296 makes S0 - 30780 the step counter's address. It stays in
                        // S0 so the reset step after the switch can clear the same word.
                        c.S0 = 2148663296u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                        c.A0 = writeMemory.ReadU32(c.S0 - 30780u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 30780u, c.A0);
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                        c.RA = 2148540388u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The first call gets the current counter in A0 and the object in A1.
                        CastlevaniaChronicles_main.func_80014240(c, m);
                        // func_8001ADB0 is called with the fixed arguments 256, 32768 (built by OR
                        // with zero) and 1.
                        c.A0 = 256u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        uint var_Zero = 0u;
                        c.A1 = 32768u;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(5, 0, 32768, c.A1, var_Zero);
                        c.A2 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 2148540404u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001ADB0(c, m);
                        c.V1 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        uint var_V1_3 = c.V1;
                        c.V1 = c.V1 - 22520u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -22520, c.V1, var_V1_3);
                        // The byte at (2147876864 - 22520) + 29 is read, incremented and stored
                        // back. The 0xFF mask makes 255 wrap to 0.
                        c.V0 = writeMemory.ReadU8(c.V1 + 29u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        uint var_V0_6 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, var_V0_6);
                        writeMemory.WriteU8(c.V1 + 29u, (byte)(c.V0 & 0xFFu));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 29u, c.V0);
                        c.RA = 2148540432u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80022118(c, m);
                        // The counter is reloaded rather than reused, since the calls above may
                        // have changed it. It then advances by 4.
                        c.V0 = writeMemory.ReadU32(c.S0 - 30780u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 30780u, c.V0);
                        uint var_V0_7 = c.V0;
                        c.V0 = c.V0 + 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4, c.V0, var_V0_7);
                        writeMemory.WriteU32(c.S0 - 30780u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 30780u, c.V0);
                        uint var_V0_8 = c.V0;
                        // Signed compare against 255. A counter of 248 becomes 252 and stays below
                        // the limit. A counter of 252 becomes 256, which takes the reset path.
                        c.V0 = ((int)c.V0 < 255) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 255, c.V0, var_V0_8);
                        if (c.V0 != 0)
                        {
                            // Below the limit only V1 is loaded. resetState stays false, so the
                            // counter keeps its new value.
                            c.V1 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        }
                        else
                        {
                            c.V1 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // At the limit, the byte at base - 27952 is incremented and wraps at
                            // 256. The byte at base - 27964 is passed as A0, and the new value
                            // masked to 8 bits as A1.
                            c.V0 = writeMemory.ReadU8(c.V1 - 27952u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.A0 = writeMemory.ReadU8(c.A0 - 27964u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            uint var_V0_9 = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, var_V0_9);
                            writeMemory.WriteU8(c.V1 - 27952u, (byte)(c.V0 & 0xFFu));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                            uint var_V0_10 = c.V0;
                            c.A1 = c.V0 & 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, var_V0_10);
                            c.RA = 2148540488u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80018720(c, m);
                            c.V1 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // V0 = 15 is the value the reset step writes. V1 was reloaded after
                            // the call, so the reset step addresses the right byte.
                            c.V0 = 15u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            resetState = true;
                        }
                        break;
                    }
                // These two targets share a shape and differ in two ways. The counter passed to
                // func_80014240 is scaled by 4 or by 8, and the limit is 64 or 32. Both also call
                // func_8001CC04 on the base - 22520 address with a different A1.
                case 2148540500u:
                case 2148540560u:
                    {
                        if (target == 2148540500u)
                        {
                            c.S0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                            c.A0 = writeMemory.ReadU32(c.S0 - 30780u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 30780u, c.A0);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            uint var_A0 = c.A0;
                            // A0 is the counter times 4; a counter of 10, for example, passes 40.
                            c.A0 = c.A0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, var_A0);
                            c.RA = 2148540520u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014240(c, m);
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            uint var_A0_2 = c.A0;
                            c.A0 = c.A0 - 22520u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, var_A0_2);
                            // A1 = 16384 for this target, against 4096 for the other.
                            c.A1 = 16384u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 2148540536u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001CC04(c, m);
                            c.V0 = writeMemory.ReadU32(c.S0 - 30780u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 30780u, c.V0);
                            uint var_V0_11 = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, var_V0_11);
                            writeMemory.WriteU32(c.S0 - 30780u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 30780u, c.V0);
                            uint var_V0_12 = c.V0;
                            // The counter advances by 1 each step. From 63 it becomes 64, which
                            // fails the test and triggers the reset.
                            c.V0 = ((int)c.V0 < 64) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, var_V0_12);
                        }
                        else
                        {
                            c.S0 = 2148663296u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                            c.A0 = writeMemory.ReadU32(c.S0 - 30780u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 30780u, c.A0);
                            c.A1 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                            uint var_A0_3 = c.A0;
                            // A0 is the counter times 8; a counter of 10, for example, passes 80.
                            c.A0 = c.A0 << 3;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, var_A0_3);
                            c.RA = 2148540580u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014240(c, m);
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            uint var_A0_4 = c.A0;
                            c.A0 = c.A0 - 22520u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, var_A0_4);
                            c.A1 = 4096u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 2148540596u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001CC04(c, m);
                            c.V0 = writeMemory.ReadU32(c.S0 - 30780u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 30780u, c.V0);
                            uint var_V0_13 = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, var_V0_13);
                            writeMemory.WriteU32(c.S0 - 30780u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 30780u, c.V0);
                            uint var_V0_14 = c.V0;
                            // Limit 32: a counter of 31 becomes 32 and triggers the reset.
                            c.V0 = ((int)c.V0 < 32) ? 1u : 0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, var_V0_14);
                        }
                        // The limit check and reset below are shared by both targets. They differ
                        // from the first block only in the value stored, 18 instead of 15.
                        if (c.V0 != 0)
                        {
                            c.V1 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        }
                        else
                        {
                            c.V1 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.V0 = writeMemory.ReadU8(c.V1 - 27952u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.A0 = writeMemory.ReadU8(c.A0 - 27964u);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                            uint var_V0_15 = c.V0;
                            c.V0 = c.V0 + 1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, var_V0_15);
                            writeMemory.WriteU8(c.V1 - 27952u, (byte)(c.V0 & 0xFFu));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952u, c.V0);
                            uint var_V0_16 = c.V0;
                            c.A1 = c.V0 & 255u;
                            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, var_V0_16);
                            c.RA = 2148540652u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80018720(c, m);
                            c.V1 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            c.V0 = 18u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            resetState = true;
                        }
                        break;
                    }
                // This is the out-of-range target. It does nothing in the switch and goes straight
                // to the first tail.
                case 2148540668u:
                    break;
                case 2148540816u:
                    {
                        c.RA = 2148540824u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // func_800181D4 runs first. Then the byte at 2147876864 - 28026 decides
                        // whether the rest of the block runs.
                        CastlevaniaChronicles_main.func_800181D4(c, m);
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = writeMemory.ReadU8(c.V0 - 28026u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // When that byte equals 10, only V0 is loaded and countFrame stays false.
                        // Control then passes directly to func_80012640.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            // A1 is the word at base - 28048, and A0 is the base - 22520 address
                            // that the counter blocks also pass to func_8001CC04.
                            c.A1 = writeMemory.ReadU32(c.V0 - 28048u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048u, c.A1);
                            uint var_A0_5 = c.A0;
                            c.A0 = c.A0 - 22520u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, var_A0_5);
                            c.RA = 2148540860u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001CC04(c, m);
                            c.RA = 2148540868u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80017CE0(c, m);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            // uint.MaxValue is -1 as a 32-bit register value, the same A1 the
                            // first tail uses for func_8001E0F0.
                            c.A1 = uint.MaxValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 2148540880u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001E0F0(c, m);
                            c.RA = 2148540888u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80021E80(c, m);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.RA = 2148540896u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80022118(c, m);
                            c.RA = 2148540904u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80017CE0(c, m);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.RA = 2148540912u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // The routine at this fixed address is reached through Dispatcher.Call
                            // rather than a direct method.
                            Dispatcher.Call(c, m, 2148539408u);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            // A0 and A1 are set here for func_8001771C, which the countFrame step
                            // calls after the switch without reloading them.
                            c.A1 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            countFrame = true;
                        }
                        break;
                    }
                case 2148540924u:
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2148540932u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // This target and the next few make one call with the object in A0, then
                        // fall through to func_80012640 with no counter update.
                        CastlevaniaChronicles_main.func_8001956C(c, m);
                        break;
                    }
                case 2148540940u:
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2148540948u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        Dispatcher.Call(c, m, 2148539820u);
                        break;
                    }
                case 2148540956u:
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2148540964u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Calls this same method again with the object, running a second full step
                        // chosen by the halfword as it stands after any changes so far.
                        CastlevaniaChronicles_stage8.func_80101F84(c, m);
                        break;
                    }
                case 2148540972u:
                    {
                        c.RA = 2148540980u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_800181D4(c, m);
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = writeMemory.ReadU8(c.V0 - 28026u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Same equality test with 10 as the earlier block. On a match, nothing
                        // else here runs.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        }
                        else
                        {
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            c.A0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                            c.A1 = writeMemory.ReadU32(c.V0 - 28048u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28048u, c.A1);
                            uint var_A0_6 = c.A0;
                            c.A0 = c.A0 - 22520u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, var_A0_6);
                            c.RA = 2148541016u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001CC04(c, m);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = uint.MaxValue;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                            c.RA = 2148541028u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_8001E0F0(c, m);
                            // S0 is reused for the address base - 22456, which goes as A0 to the
                            // first dispatcher call and as A1 to the second. The caller's S0 is
                            // still in the frame at SP+16.
                            c.S0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
                            uint var_S0 = c.S0;
                            c.S0 = c.S0 - 22456u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -22456, c.S0, var_S0);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 2148541044u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Dispatcher.Call(c, m, 2148578768u);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.A1 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
                            c.RA = 2148541056u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            Dispatcher.Call(c, m, 2148579116u);
                            c.RA = 2148541064u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80017CE0(c, m);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            c.RA = 2148541072u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80019854(c, m);
                            c.V0 = 2147876864u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            // A1 for func_8001771C comes from the word at base - 28032 here,
                            // instead of the fixed 16 used by the other countFrame block.
                            c.A1 = writeMemory.ReadU32(c.V0 - 28032u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 28032u, c.A1);
                            c.A0 = c.S1;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                            countFrame = true;
                        }
                        break;
                    }
                case 2148541116u:
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2148541124u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8001947C(c, m);
                        break;
                    }
                case 2148541132u:
                    {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                        c.RA = 2148541140u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80017274(c, m);
                        break;
                    }
                // This target does nothing and reaches the final func_80012640 call directly.
                case 2148541140u:
                    break;
                default:
                    {
                        // The loaded word is handed to Dispatcher.Call as a target address, and
                        // the method returns immediately after that call.
                        Dispatcher.Call(c, m, c.V0);
                        return;
                    }
            }
            // The reset step relies on V1, V0 and S0 as the counter blocks left them: V1 =
            // 2147876864, V0 = 15 or 18, S0 = 2148663296. For example, 15 is written to the byte
            // at 2147848838, then the counter word at 2148632516 is set to 0.
            if (resetState)
            {
                writeMemory.WriteU8(c.V1 - 28026u, (byte)(c.V0 & 0xFFu));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                writeMemory.WriteU32(c.S0 - 30780u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 30780u, 0u);
            }
            // Only the three counter blocks and the out-of-range target have targets at or below
            // 2148540668. Those paths end here and skip func_80012640.
            if (target <= 2148540668u)
            {
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = uint.MaxValue;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148540680u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This tail calls func_8001E0F0 with A1 = -1, then func_80019854, then
                // func_8001771C with A1 = 16, each with the object in A0.
                CastlevaniaChronicles_main.func_8001E0F0(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.RA = 2148540688u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80019854(c, m);
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                c.A1 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                c.RA = 2148540700u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001771C(c, m);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The word at 2147876864 - 27912 is incremented by one each time a step reaches
                // either counting path.
                c.V0 = writeMemory.ReadU32(c.V1 - 27912u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
                // The saved registers are reloaded before the counter store. This is safe because
                // the store addresses through V1, not through SP or the restored registers.
                c.RA = writeMemory.ReadU32(c.SP + 24u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
                c.S1 = writeMemory.ReadU32(c.SP + 20u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
                c.S0 = writeMemory.ReadU32(c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
                uint var_V0_17 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, var_V0_17);
                writeMemory.WriteU32(c.V1 - 27912u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
                uint var_SP = c.SP;
                c.SP = c.SP + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, var_SP);
                return;
            }
            // Only the two blocks that pass the byte-equals-10 test reach here with countFrame
            // set. They skip the first tail and count the step through this block instead.
            if (countFrame)
            {
                c.RA = 2148541092u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This call uses the A0 and A1 left by the block that set countFrame: the object,
                // plus either 16 or the word read from base - 28032.
                CastlevaniaChronicles_main.func_8001771C(c, m);
                c.V1 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = writeMemory.ReadU32(c.V1 - 27912u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
                uint var_V0_18 = c.V0;
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, var_V0_18);
                writeMemory.WriteU32(c.V1 - 27912u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            }
            // Every path that did not return earlier passes the object to func_80012640 as its
            // last call.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148541148u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012640(c, m);
            // RA, S1 and S0 are reloaded from the slots written on entry, and SP is raised by 32.
            // This undoes the frame exactly as it was built.
            c.RA = writeMemory.ReadU32(c.SP + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24u, c.RA);
            c.S1 = writeMemory.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = writeMemory.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint var_SP_2 = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, var_SP_2);
        }
    }
}
