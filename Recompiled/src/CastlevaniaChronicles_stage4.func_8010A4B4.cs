/*
 * Advances a per-object state machine held in emulated memory. The object's address arrives in A0
 * and stays in S0 for the whole call. The byte at offset 5 selects the phase. Phase 0 counts down
 * a halfword timer at offset 86; once the word at offset 176 reaches 3, it sets starting values at
 * offsets 88, 92, 96, 116 and 132 and moves to phase 1. Phase 1 runs its own timer, flips offset
 * 176 between 3 and 4, and adds the step values at 116 and 96 into 132 and 88. Register and memory
 * updates are mirrored to PgxpCpu while Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A4B4(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)m;
        // Reserves a 24-byte frame, with S0 saved at SP+16 and RA at SP+20. The epilogue restores
        // those slots, and func_8010A5A8_stage4 reads the same slots.
        uint _sp = c.SP;
        c.SP -= 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, _sp);
        e.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16, c.S0);
        e.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // S0 keeps the object address across the calls below, since A0 is reused for arguments.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
        // RA is loaded with a fixed value before each call. The RA saved on the stack is what the
        // epilogue restores.
        c.RA = 2148574408u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        // A result of 0xFFFFFFFF (-1 as signed) from func_80027134 triggers func_80029498 on the
        // object. Either way, execution then continues into the phase checks.
        c.V1 = 4294967295u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (c.V0 == c.V1)
        {
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148574428u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80029498(c, m);
        }
        // Phase byte at offset 5: values 0 and 1 have handlers, and any other value falls straight
        // to the epilogue.
        c.V1 = e.ReadU8(c.S0 + 5);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        if (c.V1 == 0)
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Reads a global word. When it is nonzero, phase 0 only calls func_80029498 on the
            // object and leaves its timer untouched.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _address = c.V0 - 19248;
            c.V0 = e.ReadU32(_address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0);
            if (c.V0 != 0)
            {
                uint _v1 = 0;
                c.V1 = 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 65535, c.V1, _v1);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148574680u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            else
            {
                uint _a1 = 0;
                c.V1 = 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 65535, c.V1, _a1);
                // Decrements the halfword timer at offset 86 and writes it back. Masking to 16
                // bits makes a timer of 0 wrap to 0xFFFF, the only value that equals V1 and starts
                // the reload. Example: 0 minus 1 is 0xFFFFFFFF, masked to 0xFFFF = 65535.
                c.V0 = e.ReadU16(c.S0 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                uint _v0 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _v0);
                e.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                uint _v0_2 = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _v0_2);
                if (c.V0 != c.V1)
                {
                    c.V1 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                }
                else
                {
                    // On wrap, the timer reloads to 10 and the counter at offset 176 is
                    // incremented. Only when the counter reaches exactly 3 does the object leave
                    // phase 0; otherwise the new count is just stored. Example: 2 becomes 3 and
                    // takes the else branch.
                    c.V1 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    c.V0 = e.ReadU32(c.S0 + 176);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 176, c.V0);
                    e.WriteU16(c.S0 + 86, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                    uint _v0_3 = c.V0;
                    c.V1 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1, c.V1, _v0_3);
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        e.WriteU32(c.S0 + 176, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 176, c.V1);
                    }
                    else
                    {
                        e.WriteU32(c.S0 + 176, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 176, c.V1);
                        // Also stores 3 into the timer, replacing the 10 written just above.
                        e.WriteU16(c.S0 + 86, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 86, c.V1);
                        // Subtracts 2048 from the word at offset 92 and bumps the phase byte from
                        // 0 to 1, so the next call runs the phase 1 handler.
                        c.V1 = e.ReadU32(c.S0 + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 92, c.V1);
                        c.V0 = e.ReadU8(c.S0 + 5);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint _v1_2 = c.V1;
                        c.V1 = c.V1 - 2048;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -2048, c.V1, _v1_2);
                        e.WriteU32(c.S0 + 92, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 92, c.V1);
                        // The byte at offset 6 picks the direction: when it is 1, the word at
                        // offset 88 gains 6144, otherwise it loses 6144.
                        c.V1 = e.ReadU8(c.S0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        uint _v0_4 = c.V0;
                        c.V0 = c.V0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, _v0_4);
                        e.WriteU8(c.S0 + 5, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.V1 == c.V0)
                        {
                            c.V0 = e.ReadU32(c.S0 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                            uint _v0_5 = c.V0;
                            c.V0 = c.V0 + 6144;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 6144, c.V0, _v0_5);
                        }
                        else
                        {
                            c.V0 = e.ReadU32(c.S0 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                            uint _v0_6 = c.V0;
                            c.V0 = c.V0 - 6144;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -6144, c.V0, _v0_6);
                        }
                        e.WriteU32(c.S0 + 88, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 88, c.V0);
                        // Calls func_80015C88 with argument 9. Offset 6 is read again after the
                        // call instead of reusing V1, which the call may change.
                        c.A0 = 9u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        c.RA = 2148574612u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                        c.V1 = e.ReadU8(c.S0 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        // Sets offset 132 to 0xFFFFFF40, which is -192 as a signed word.
                        c.V0 = 4294967104u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU32(c.S0 + 132, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                        c.V0 = 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // When offset 6 is not 1, offset 116 becomes 96 and offset 96 becomes
                        // 0xFFFFFA80 (-1408). When it is 1, the signs swap: -96 and 1408. Phase 1
                        // adds these step values on each call.
                        if (c.V1 != c.V0)
                        {
                            c.V0 = 96u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU32(c.S0 + 116, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                            c.V0 = 4294965888u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU32(c.S0 + 96, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                        }
                        else
                        {
                            c.V0 = 96u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.V0 = 4294967200u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU32(c.S0 + 116, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116, c.V0);
                            c.V0 = 1408u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            e.WriteU32(c.S0 + 96, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 96, c.V0);
                        }
                    }
                }
            }
        }
        else
        {
            c.V0 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Phase 1 calls func_8001D7EC on the object. If that returns nonzero, it calls
            // func_8001EDDC with whatever A0 holds after the first call.
            if (c.V1 == c.V0)
            {
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                c.RA = 2148574696u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001D7EC(c, m);
                if (c.V0 != 0)
                {
                    c.RA = 2148574712u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_8001EDDC(c, m);
                }
                // Same wrap test as the phase 0 timer: only a timer of 0 before the decrement
                // triggers a reload, here to 3.
                c.V0 = e.ReadU16(c.S0 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                uint _v1_3 = 0;
                c.V1 = 65535u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 0, 65535, c.V1, _v1_3);
                uint _v0_7 = c.V0;
                c.V0 = c.V0 - 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, _v0_7);
                e.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                uint _v0_8 = c.V0;
                c.V0 = c.V0 & 65535;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, _v0_8);
                if (c.V0 != c.V1)
                {
                    c.A0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    c.A0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    // Offset 176 toggles on each reload: 3 becomes 4, and any other value becomes
                    // 3. Example: 4 goes to 3, then the next reload takes 3 to 4.
                    c.V1 = e.ReadU32(c.S0 + 176);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 176, c.V1);
                    c.V0 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                    e.WriteU16(c.S0 + 86, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                    if (c.V1 == c.A0)
                    {
                        c.A0 = 4u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    }
                    e.WriteU32(c.S0 + 176, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 176, c.A0);
                }
                // Runs on every phase 1 call regardless of the timer: offset 132 += offset 116 and
                // offset 88 += offset 96, with 32-bit wraparound. Example right after setup with
                // offset 6 equal to 1: offset 132 goes from -192 to -192 + -96 = -288, and offset
                // 88 gains 1408.
                c.V0 = e.ReadU32(c.S0 + 132);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 132, c.V0);
                c.A0 = e.ReadU32(c.S0 + 116);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 116, c.A0);
                c.V1 = e.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 88, c.V1);
                c.A1 = e.ReadU32(c.S0 + 96);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 96, c.A1);
                uint _v0_9 = c.V0;
                uint _a0 = c.A0;
                c.V0 = _v0_9 + _a0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, _v0_9, _a0);
                uint _v1_5 = c.V1;
                uint _a1_2 = c.A1;
                c.V1 = _v1_5 + _a1_2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, _v1_5, _a1_2);
                e.WriteU32(c.S0 + 132, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 132, c.V0);
                e.WriteU32(c.S0 + 88, c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 88, c.V1);
            }
        }
        // Restores RA and S0 from the frame and releases the 24 bytes; every path through the
        // method ends here.
        c.RA = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint _sp_2 = c.SP;
        c.SP += 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _sp_2);
    }
}
