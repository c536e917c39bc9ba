/*
 * Updates one object whose address arrives in A0, by running a MIPS routine against a CpuContext
 * and PSMemory. func_8010BE04 builds a 24-byte stack frame holding S0 and RA, lowers the word at
 * 0x64 by 0x2000, and calls func_8010C7FC. It then scales the word at 0x5C down by 256 and uses
 * the result to choose one of two paths. One path calls func_80029720 on the object. The other
 * ticks a 16-bit counter at 0x56, which drives a byte toggle at 0x9 and a call to func_8001478C
 * whose result is stored at 0x74 and, divided by 128, added to the word at 0x58.
 * func_8010BEC0_stage8 repeats that final addition, store and frame teardown using registers and
 * stack slots already set up, and each step is mirrored into PgxpCpu when Pgxp.CpuTracking is on.
 */
using System.Runtime.CompilerServices;
using System.Collections.Frozen;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using Recompiled;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        /// <summary>
        /// The object pointer must be in A0. On return S0, RA and SP hold their entry values, but
        /// V0, V1 and A0 may differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010BE04(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // These locals keep a register's value from before an operation so the tracking call
            // can receive both the old and new values.
            uint p;
            uint u;
            uint v;
            uint @as;
            uint x;
            uint by;
            uint id;
            uint @if;
            uint y;
            uint @in;
            uint @or;
            uint @do;
            uint on;
            uint add;
            uint and;
            uint s;
            // addiu        $sp, $sp, -0x18
            p = c.SP;
            // The frame's 24 bytes hold S0 at SP+16 and RA at SP+20; the epilogue reads them back
            // from the same offsets.
            c.SP = c.SP - 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, -24, c.SP, p);
            // sw           $s0, 0x10($sp)
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(16, c.SP + 16, c.S0);
            // move         $s0, $a0
            c.S0 = c.A0;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(16, 4, c.S0);
            // sw           $ra, 0x14($sp)
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 20, c.RA);
            // lw           $v0, 0x64($s0)
            c.V0 = mem.ReadU32(c.S0 + 100);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 + 100, c.V0);
            // addiu        $v0, $v0, -0x2000
            u = c.V0;
            c.V0 = c.V0 - 8192u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, -8192, c.V0, u);
            // sw           $v0, 0x64($s0)
            mem.WriteU32(c.S0 + 100, c.V0);
            // The lowered value is written back before func_8010C7FC is called, and A0 still
            // equals S0 at that call.
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 100, c.V0);
            // jal          0x8010C7FC
            c.RA = 0x8010BE28u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            func_8010C7FC(c, m);
            // lw           $v0, 0x5C($s0)
            c.V0 = mem.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, c.S0 + 92, c.V0);
            // bgez         $v0
            if ((int)(c.V0) < 0)
            {
                // addiu        $v0, $v0, 0xFF
                v = c.V0;
                c.V0 = c.V0 + 255u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 255, c.V0, v);
            }
            // sra          $v0, $v0, 8
            @as = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sra(2, 2, 8, c.V0, @as);
            // slti         $v0, $v0, 0x28
            x = c.V0;
            // 10239 scales to 39 and takes the func_80029720 path; 10240 scales to 40 and takes
            // the counter path; every negative value takes the first path.
            c.V0 = (uint)(((int)c.V0 < 40) ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 2, 40, c.V0, x);
            // bnez         $v0
            if (c.V0 != 0u)
            {
                // move         $a0, $s0
                c.A0 = c.S0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(4, 16, c.A0);
                // jal          0x80029720
                c.RA = 0x8010BE54u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
            else
            {
                // lhu          $v0, 0x56($s0)
                c.V0 = mem.ReadU16(c.S0 + 86);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(2, c.S0 + 86, c.V0);
                // addiu        $v0, $v0, 1
                y = c.V0;
                // The counter is read as 16 bits and stored masked, so 0xFFFF wraps to 0.
                c.V0 = c.V0 + 1u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(2, 2, 1, c.V0, y);
                // sh           $v0, 0x56($s0)
                mem.WriteU16(c.S0 + 86, (ushort)(c.V0 & 0xFFFFu));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.S0 + 86, c.V0);
                // andi         $v0, $v0, 3
                @as = c.V0;
                // Only every fourth increment (new value a multiple of 4) reaches the byte
                // adjustment below.
                c.V0 = c.V0 & 3u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(2, 2, 3, c.V0, @as);
                // bnez         $v0
                if (c.V0 == 0u)
                {
                    // lbu          $v1, 0x9($s0)
                    c.V1 = mem.ReadU8(c.S0 + 9);
                    // Byte loads and stores drop tracking for the register or address instead of
                    // recording a value.
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Invalidate(3);
                    // andi         $v0, $v1, 1
                    by = c.V1;
                    c.V0 = c.V1 & 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Andi(2, 3, 1, c.V0, by);
                    // beqz         $v0
                    if (c.V0 != 0u)
                    {
                        // addiu        $v0, $v1, -1
                        @do = c.V1;
                        c.V0 = c.V1 - 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 3, -1, c.V0, @do);
                    }
                    else
                    {
                        // addiu        $v0, $v1, -1
                        id = c.V1;
                        c.V0 = c.V1 - 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 3, -1, c.V0, id);
                        // addiu        $v0, $v1, 1
                        @if = c.V1;
                        // This overwrites the V1-1 result just computed, so the even case stores
                        // V1+1.
                        c.V0 = c.V1 + 1u;
                        if (Pgxp.CpuTracking)
                            PgxpCpu.Addi(2, 3, 1, c.V0, @if);
                    }
                    // sb           $v0, 0x9($s0)
                    mem.WriteU8(c.S0 + 9, (byte)(c.V0 & 0xFFu));
                    if (Pgxp.CpuTracking)
                        PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                }
                // lhu          $a0, 0x56($s0)
                c.A0 = mem.ReadU16(c.S0 + 86);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(4, c.S0 + 86, c.A0);
                // sll          $a0, $a0, 2
                y = c.A0;
                // The argument is the counter times 4, kept to its low byte: counter 0x41 gives
                // 0x104, masked to 0x04, so the values run 0 to 252 in steps of 4.
                c.A0 = c.A0 << 2;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sll(4, 4, 2, c.A0, y);
                // andi         $a0, $a0, 0xFC
                @in = c.A0;
                c.A0 = c.A0 & 252u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Andi(4, 4, 252, c.A0, @in);
                // jal          0x8001478C
                c.RA = 0x8010BEA8u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001478C(c, m);
                // or           $v1, $v0, $zero
                c.V1 = c.V0;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Move(3, 2, c.V1);
                // bgez         $v1
                if ((int)(c.V1) >= 0)
                {
                    // sw           $v1, 0x74($s0)
                    mem.WriteU32(c.S0 + 116, c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(3, c.S0 + 116, c.V1);
                }
                else
                {
                    // sw           $v1, 0x74($s0)
                    mem.WriteU32(c.S0 + 116, c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(3, c.S0 + 116, c.V1);
                    // addiu        $v1, $v1, 0x7F
                    on = c.V1;
                    c.V1 = c.V1 + 127u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Addi(3, 3, 127, c.V1, on);
                }
                // lw           $v0, 0x58($s0)
                c.V0 = mem.ReadU32(c.S0 + 88);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lw(2, c.S0 + 88, c.V0);
                // sra          $v1, $v1, 7
                @or = c.V1;
                c.V1 = (uint)((int)c.V1 >> 7);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sra(3, 3, 7, c.V1, @or);
                // addu         $v0, $v0, $v1
                add = c.V0;
                and = c.V1;
                // The 32-bit addition wraps on overflow before being stored back at 0x58.
                c.V0 = add + and;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Add(2, 2, 3, c.V0, add, and);
                // sw           $v0, 0x58($s0)
                mem.WriteU32(c.S0 + 88, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0 + 88, c.V0);
            }
            // lw           $ra, 0x14($sp)
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            // lw           $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // addiu        $sp, $sp, 0x18
            s = c.SP;
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, c.SP, s);
            return;
        }

        /// <summary>
        /// This needs V0 holding the word from 0x58, V1 the amount to add, S0 the object, and SP
        /// pointing at a frame whose +16 and +20 slots hold the S0 and RA to restore. It allocates
        /// no frame itself, so the SP adjustment below only balances when such a frame is already
        /// in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010BEC0_stage8(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            uint p;
            uint s;
            uint u;
            // addu         $v0, $v0, $v1
            p = c.V0;
            s = c.V1;
            // The 32-bit addition wraps on overflow, like the matching step in func_8010BE04.
            c.V0 = p + s;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 3, c.V0, p, s);
            // sw           $v0, 0x58($s0)
            mem.WriteU32(c.S0 + 88, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.S0 + 88, c.V0);
            // lw           $ra, 0x14($sp)
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 20, c.RA);
            // lw           $s0, 0x10($sp)
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 16, c.S0);
            // addiu        $sp, $sp, 0x18
            u = c.SP;
            // SP is raised by the 24 bytes a caller's prologue reserved, with no explicit return
            // target taken from RA here.
            c.SP = c.SP + 24u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, 24, c.SP, u);
        }
    }
}
