/*
 * Steps a state machine for the object at S0, with its state in the byte at S0+5 and a 16-bit
 * counter at S0+84, after storing A1 to a global word and calling func_80017CE0. State 0 waits
 * until the word at S0+88 is within 6144 of a global word, then enters state 1. State 1 adds 384
 * to the counter per call and switches to 2 once the counter reaches 24577. State 2 subtracts 96
 * per call and returns to 0 at zero. Each PGXP call mirrors the change just made, using MIPS
 * register numbers (2 V0, 3 V1, 4 A0, 5 A1, 6 A2, 7 A3, 16 S0, 29 SP, 31 RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801028F0_stage3(CpuContext c, IMemory m)
        {
            PSMemory psmem = (PSMemory)m;
            psmem.WriteU32(c.A2-22520u, c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.A2-22520u, c.A1);
            // RA is loaded with the return address before each call, as a jump-and-link would, so
            // callees that save or read RA see a consistent value.
            c.RA = 2148542716u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80017CE0(c, m);
            c.V1 = psmem.ReadU8(c.S0+5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // A1 becomes 1 here and keeps that value into state 0, where it is the byte written to
            // enter state 1.
            c.A1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            if (c.V1 == c.A1)
            {
                uint _lhs_0 = c.V1;
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, _lhs_0);
                c.V0 = psmem.ReadU16(c.S0+84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0+84u, c.V0);
                uint _sltiu_lhs_7 = c.V0;
                // The test sees the counter before this call's increment: from 0 the calls see 0,
                // 384, up to 24576 (64 steps), all below 24577; the 65th sees 24960 and sets state
                // 2, and the increment still runs, leaving 25344.
                c.V0 = (_sltiu_lhs_7 < 24577u) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 24577, c.V0, _sltiu_lhs_7);
                if (c.V0 != 0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    psmem.WriteU8(c.S0+5u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+5u, c.V0);
                }
                // S0+92 gets the word at S0+108 minus the old counter (50000 and 1000 give 49000),
                // and the counter is stored as old plus 384, truncated to 16 bits.
                c.A0 = psmem.ReadU16(c.S0+84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0+84u, c.A0);
                c.V0 = psmem.ReadU32(c.S0+108u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+108u, c.V0);
                c.V1 = psmem.ReadU16(c.S0+84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0+84u, c.V1);
                uint _sub_lhs_12 = c.V0;
                uint _sub_rhs_12 = c.A0;
                c.V0 = _sub_lhs_12 - _sub_rhs_12;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, _sub_lhs_12, _sub_rhs_12);
                uint _add_rhs_13 = c.V1;
                c.V1 = c.V1 + 384u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 384, c.V1, _add_rhs_13);
                psmem.WriteU32(c.S0+92u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+92u, c.V0);
                psmem.WriteU16(c.S0+84u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0+84u, c.V1);
                c.RA = 2148542888u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_800297A4(c, m);
                c.V1 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // A -1 result from func_800297A4 skips func_80029658; the unsigned 4294967295 is
                // -1.
                if (c.V0 == c.V1)
                {
                    c.A0 = 112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    c.A0 = 112u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.A3 = 128u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                    // func_80029658 gets A0 112, A1 the word at S0+88 minus 6144, A2 the word at
                    // S0+108 plus 8192, and A3 128.
                    c.A1 = psmem.ReadU32(c.S0+88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0+88u, c.A1);
                    c.A2 = psmem.ReadU32(c.S0+108u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S0+108u, c.A2);
                    uint _add_rhs_19 = c.A1;
                    c.A1 = c.A1 - 6144u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, -6144, c.A1, _add_rhs_19);
                    uint _add_rhs_20 = c.A2;
                    c.A2 = c.A2 + 8192u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 8192, c.A2, _add_rhs_20);
                    c.RA = 2148542924u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029658(c, m);
                }
            }
            else
            {
                uint _mx1_val = c.V1;
                // The state byte is 0 to 255, so this signed test splits state 0 from states 2 and
                // up; states 3 and up change nothing.
                c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, _mx1_val);
                if (c.V0 == 0)
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0)
                    {
                        c.V0 = psmem.ReadU16(c.S0+84u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0+84u, c.V0);
                        // A zero counter sets state 0, but the same pass still subtracts 96, so
                        // S0+84 is left at 65440 (0 minus 96 in 16 bits) until state 0 zeroes it
                        // again. From the 25344 peak, 264 steps of 96 reach zero.
                        if (c.V0 == 0)
                        {
                            psmem.WriteU8(c.S0+5u, (byte)0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+5u, 0u);
                            c.V0 = psmem.ReadU16(c.S0+84u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0+84u, c.V0);
                        }
                        c.V1 = psmem.ReadU32(c.S0+108u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0+108u, c.V1);
                        c.A0 = psmem.ReadU16(c.S0+84u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S0+84u, c.A0);
                        uint _sub_lhs_26 = c.V1;
                        uint _sub_rhs_26 = c.V0;
                        c.V1 = _sub_lhs_26 - _sub_rhs_26;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _sub_lhs_26, _sub_rhs_26);
                        uint _add_rhs_27 = c.A0;
                        c.A0 = c.A0 - 96u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -96, c.A0, _add_rhs_27);
                        psmem.WriteU32(c.S0+92u, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0+92u, c.V1);
                        psmem.WriteU16(c.S0+84u, (ushort)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.S0+84u, c.A0);
                    }
                }
                else
                {
                    c.V0 = 2u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == 0)
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V1 = psmem.ReadU32(c.S0+88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0+88u, c.V1);
                        uint _address = c.V0-22520u;
                        c.V0 = psmem.ReadU32(_address);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, _address, c.V0);
                        uint _sub_lhs_2 = c.V1;
                        uint _sub_rhs_2 = c.V0;
                        c.V1 = _sub_lhs_2 - _sub_rhs_2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _sub_lhs_2, _sub_rhs_2);
                        // The difference is made absolute so the trigger works from either side:
                        // 10000 at S0+88 against 14000 gives -4000, then 4000, which is below
                        // 6144.
                        if ((int)c.V1 < 0)
                        {
                            uint _sub_lhs_4 = 0u;
                            uint _sub_rhs_4 = c.V1;
                            c.V1 = _sub_lhs_4 - _sub_rhs_4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, _sub_lhs_4, _sub_rhs_4);
                        }
                        uint _mx5_val = c.V1;
                        c.V1 = ((int)c.V1 < 6144) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, 6144, c.V1, _mx5_val);
                        if (c.V1 == 0)
                        {
                            c.A0 = 17u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                        }
                        else
                        {
                            c.A0 = 17u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                            // Entering state 1 with the counter at zero starts the 384-step ramp
                            // from its beginning.
                            psmem.WriteU8(c.S0+5u, (byte)c.A1);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0+5u, c.A1);
                            psmem.WriteU16(c.S0+84u, 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S0+84u, 0u);
                            c.RA = 2148542824u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80015C88(c, m);
                        }
                    }
                    else
                    {
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                }
            }
            // All paths share this exit, which restores RA and S0 from their frame slots and
            // releases the 24 bytes.
            c.RA = psmem.ReadU32(c.SP+20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+20u, c.RA);
            c.S0 = psmem.ReadU32(c.SP+16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+16u, c.S0);
            uint _add_rhs_29 = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _add_rhs_29);
        }
    }
}
