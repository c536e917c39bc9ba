/*
 * Walks a table of 84 records spaced 180 bytes apart, starting at the address in A0. For each
 * record whose byte at offset 4 equals 1, it lowers a nonzero countdown byte at offset 7, then
 * picks one of five handlers from the type byte at offset 1 and passes it the record address in
 * A0. S0 holds the record base, S1 the base plus one and S2 the record index, so the loop depends
 * on callees keeping those registers intact. When Pgxp.CpuTracking is set, each register and
 * memory step is also reported to PgxpCpu using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D6F8_stage7(CpuContext c, IMemory memBase)
        {
            // The cast assumes the caller always supplies a PSMemory behind the IMemory interface.
            PSMemory mem = (PSMemory)memBase;
            uint sp;
            uint t0;
            uint t1;
            uint t2;
            bool isType16;
            bool isType43;

            // The 32-byte frame holds S0 at +16, S1 at +20, S2 at +24 and RA at +28, and the
            // epilogue reloads all four from the same slots.
            sp = c.SP;
            c.SP = c.SP - 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, sp);
            mem.WriteU32(c.SP + 16u, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            mem.WriteU32(c.SP + 24u, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
            c.S2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            mem.WriteU32(c.SP + 20u, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
            // S1 is the record base plus one, so the offsets +3, +6 and +0 below address record
            // bytes 4, 7 and 1.
            t1 = c.S0;
            c.S1 = c.S0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 16, unchecked((short)1), c.S1, t1);
            mem.WriteU32(c.SP + 28u, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28u, c.RA);
            // The loop runs once per record, 84 times in all, with the exit test placed after the
            // per-record work.
            while (true)
            {
                // Interrupts are polled on every iteration, so the loop never runs long without
                // servicing them.
                RecompOne.Runtime.Interrupts.Poll(c, mem);
                c.V1 = mem.ReadU8(c.S1 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0)
                {
                    // The countdown byte stays at 0 once it reaches zero. If it is 5, it is stored
                    // back as 4; if it is 0, the wrapped 0xFFFFFFFF in V0 is never written.
                    c.V0 = mem.ReadU8(c.S1 + 6u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0u)
                    {
                        t0 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, t0);
                    }
                    else
                    {
                        t0 = c.V0;
                        c.V0 = c.V0 - 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, t0);
                        mem.WriteU8(c.S1 + 6u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
                    }
                    // V0 is reused here as a scratch register, so the decremented value is no
                    // longer needed.
                    c.V1 = mem.ReadU8(c.S1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 16u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The test for 16 is captured before V0 is overwritten by the signed below-17
                    // flag that selects the next branch.
                    isType16 = c.V1 == c.V0;
                    t0 = c.V1;
                    // The type is a zero-extended byte, so this signed compare behaves like an
                    // unsigned one. For example, 14 and 15 fall below 17, while 43 and 142 do not.
                    c.V0 = ((int)c.V1 < 17 ? 1u : 0u);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, unchecked((short)17), c.V0, t0);
                    if (isType16)
                    {
                        c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        // RA is set to the address a native call would return to, which keeps the
                        // register contents the same as the original instruction flow would
                        // produce.
                        c.RA = 0x8010D7D0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80027A7C(c, memBase);
                    }
                    else if (c.V0 != 0u)
                    {
                        c.V0 = 14u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x8010D7A0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80024CA8(c, memBase);
                        }
                        else
                        {
                            c.V0 = 15u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Types below 17 other than 14, 15 and 16 reach no handler and fall
                            // through to the advance step.
                            if (c.V1 == c.V0)
                            {
                                c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.RA = 0x8010D790u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80026468(c, memBase);
                            }
                        }
                    }
                    else
                    {
                        c.V0 = 14u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 43u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        isType43 = c.V1 == c.V0;
                        // The test for 43 is saved first because V0 is reloaded with 142 for the
                        // second comparison.
                        c.V0 = 142u; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (isType43)
                        {
                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x8010D7C0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80028038(c, memBase);
                        }
                        else if (c.V1 == c.V0)
                        {
                            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            c.RA = 0x8010D7B0u; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            // This target has no direct method binding, so it is reached through
                            // the runtime dispatcher by address.
                            Dispatcher.Call(c, memBase, 0x8010CA38u);
                        }
                    }
                }
                // S1 and S2 advance before the exit test, so after the 84th record S2 equals 84.
                t2 = c.S1;
                c.S1 = c.S1 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, unchecked((short)180), c.S1, t2);
                t1 = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, t1);
                t2 = c.S2;
                c.V0 = ((int)c.S2 < 84 ? 1u : 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, unchecked((short)84), c.V0, t2);
                // Because the loop breaks here, S0 advances by 180 at the end of the loop body
                // only when another record follows.
                if (c.V0 == 0u) break;
                t2 = c.S0;
                c.S0 = c.S0 + 180u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)180), c.S0, t2);
            }
            // This final advance of S0 has no effect on the result, because S0 is reloaded from
            // the frame a few lines below.
            t2 = c.S0;
            c.S0 = c.S0 + 180u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, unchecked((short)180), c.S0, t2);
            // Callee-saved registers and RA are restored before SP is released, which returns
            // every register the caller relies on to its value at entry.
            c.RA = mem.ReadU32(c.SP + 28u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            sp = c.SP;
            c.SP = c.SP + 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)32), c.SP, sp);
        }
    }
}
