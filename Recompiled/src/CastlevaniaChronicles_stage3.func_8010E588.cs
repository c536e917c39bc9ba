/*
 * Updates the record whose address arrives in A0, using the byte at record+5 as a state machine
 * with values 0 to 5. A zero byte at +2 takes a separate path that calls func_80015C88 and
 * func_80027CFC and then clears +4; a non-zero halfword at 0x800D931C skips the update entirely.
 * Otherwise each call adds 25 times the words +0x9C and +0xA0 to the words +0x58 and +0x5C, caps
 * +0x5C at 0xB700, refreshes bytes +6 and +0xA, and then runs one step for the current state. Each
 * state ends by rewriting +5 and arming the countdowns and words that the next state reads, and
 * state 0 performs setup and falls into state 5. Every exit passes through L_8010EDBC, which
 * restores RA, S1 and S0 from the 40-byte frame, and every emulated instruction is mirrored to the
 * PGXP tracker while Pgxp.CpuTracking is on.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010E588_stage3(CpuContext c, IMemory m)
    {
        // All memory access below goes through e, the PSMemory view of m, because the unaligned
        // word helpers are called on it; a C# cast to a class type throws InvalidCastException if
        // m is some other IMemory implementation.
        var e = (RecompOne.Runtime.Memory.PSMemory)m;
        // Each of these locals holds an operand's value from just before its register is
        // overwritten, so the PGXP call after an instruction can receive both the source value and
        // the result; a local means something only right after it is assigned.
        uint t;
        uint u;
        uint v;
        uint x;
        uint y;
        uint @as;
        uint by;
        uint @do;
        uint id;
        uint @if;
        uint @in;
        uint @is;
        uint on;
        uint @or;
        uint @add;
        uint @and;
        uint cpu;
        uint dzi;
        uint dzj;
        uint dzk;
        uint dzl;
        uint dzm;
        uint dzn;
        uint dzo;
        uint dzp;
        uint dzq;
        uint dzr;
        uint dzs;
        uint dzt;
        uint dzu;
        uint dzv;
        uint dzw;
        uint dzx;
        uint dzy;
        uint dzz;
        uint eaa;
        uint eab;
        uint eac;
        uint ead;
        uint eae;
        uint eaf;
        uint eag;
        uint eah;
        uint eai;
        uint eaj;
        uint eak;
        uint eal;
        uint eam;
        uint ean;
        uint eao;
        uint eap;
        uint eaq;
        uint ear;
        uint eas;
        uint eat;
        uint eau;
        uint eav;
        uint eaw;
        uint eax;
        uint eay;
        uint eaz;
        uint eba;
        uint ebb;
        uint ebc;
        uint ebd;
        uint ebe;
        uint ebf;
        uint ebg;
        uint ebh;
        uint ebi;
        uint ebj;
        // %1 = ADDIU $sp, $sp, -0x28
        t = c.SP;
        // Opens a 40-byte frame laid out as follows: bytes sp+16..19 hold a four-byte local table,
        // S0 is at sp+24, S1 at sp+28 and RA at sp+32; the epilogue at L_8010EDBC reads back
        // exactly these slots.
        c.SP = (uint)((int)c.SP + -40);
        // Each Pgxp.CpuTracking block reports the same operation to the tracker using MIPS
        // register numbers (29 = SP, 16 = S0, 17 = S1, 4 = A0, 2 = V0, 3 = V1, 31 = RA), which
        // keeps the tracker's view in step with the value just produced.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, -40, c.SP, t);
        }
        // %2 = SW $s0, 0x18($sp)
        e.WriteU32(c.SP + 24u, c.S0);
        // S0 is saved before it is reused as the record pointer, so the caller gets it back at the
        // epilogue; this store has to come before the copy from A0 below.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        }
        // %3 = OR $s0, $a0, $zero
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // %4 = LUI $v0, (0x80100000 >> 16)
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // %5 = SW $ra, 0x20($sp)
        e.WriteU32(c.SP + 32u, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 32u, c.RA);
        }
        // %6 = SW $s1, 0x1C($sp)
        e.WriteU32(c.SP + 28u, c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(17, c.SP + 28u, c.S1);
        }
        // %7 = ADDIU $t3, $v0, 0x9A8
        uint __pin_8 = c.V0;
        // T3 = 0x80100000 + 0x9A8 = 0x801009A8, the address of the four-byte table read next.
        c.T3 = (uint)((int)c.V0 + 2472);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(11, 2, 2472, c.T3, __pin_8);
        }
        // %8 = LWL $t0, 0x3($t3)
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
        {
            if (Pgxp.CpuTracking) {
                // Partial-word loads are not tracked as values; the tracker is told through
                // Invalidate that register 8 (T0) no longer has a tracked value.
                PgxpCpu.Invalidate(8);
            }
        }
        // %9 = LWR $t0, 0x0($t3)
        c.T0 = e.ReadWordRight(c.T0, c.T3 + 0u);
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(8);
            }
        }
        // %10 = SWL $t0, 0x13($sp)
        e.WriteWordLeft(c.SP + 19u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 19u, c.T0);
        }
        // %11 = SWR $t0, 0x10($sp)
        e.WriteWordRight(c.SP + 16u, c.T0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 16u, c.T0);
        }
        // %12 = LBU $v0, 0x2($s0)
        c.V0 = e.ReadU8(c.S0 + 2u);
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
        }
        // Zero path: func_80015C88 is called with A0 = 0, then func_80027CFC with A0 = record, A1
        // = word +0x58 and A2 = word +0x5C, and then byte +4 is cleared; the state byte, the
        // movement words and the countdowns are left untouched.
        if (c.V0 == 0u) {
            // %15 = LUI $v0, (0x800E0000 >> 16)
            c.V0 = 0x800E0000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // %16 = OR $a0, $zero, $zero
            c.A0 = (uint)(0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 0, c.A0);
            }
            // %17 = JAL 0x80015C88
            // %18 = RA_SETUP $ra
            c.RA = 0x8010E5D0u;
            {
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
            }
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // %19 = LW $a1, 0x58($s0)
            c.A1 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S0 + 88u, c.A1);
            }
            // %20 = LW $a2, 0x5C($s0)
            c.A2 = e.ReadU32(c.S0 + 92u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.S0 + 92u, c.A2);
            }
            // %21 = OR $a0, $s0, $zero
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(4, 16, c.A0);
            }
            // %22 = JAL 0x80027CFC
            // %23 = RA_SETUP $ra
            c.RA = 0x8010E5E0u;
            {
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
            }
            CastlevaniaChronicles_main.func_80027CFC(c, m);
            // %24 = SB $zero, 0x4($s0)
            e.WriteU8(c.S0 + 4u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 4u, /* R0 */ 0u);
            }
            // The zero path leaves through the common epilogue so that S0, S1 and RA are restored.
            goto L_8010EDBC;
        }
        // %27 = LUI $v0, (0x800E0000 >> 16)
        c.V0 = 0x800E0000u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // %28 = LH $v0, -0x6CE4($v0)
        uint address1 = c.V0 - 27876u;
        c.V0 = e.ReadU16(address1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, address1, c.V0);
        }
        if (c.V0 != 0u) goto L_8010EDBC;
        // %31 = LBU $v0, 0x5($s0)
        c.V0 = e.ReadU8(c.S0 + 5u);
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
        }
        // %34 = ORI $v1, $zero, 0x1
        c.V1 = (uint)(1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        // State 0 setup writes the starting values, sets the state to 5 and then falls through
        // into the normal update within the same call.
        if (c.V0 == 0u) {
            // %35 = SB $v1, 0x10($s0)
            e.WriteU8(c.S0 + 16u, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 16u, c.V1);
            }
            // %36 = SB $v1, 0x2($s0)
            e.WriteU8(c.S0 + 2u, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 2u, c.V1);
            }
            // %37 = SB $v1, 0x4($s0)
            e.WriteU8(c.S0 + 4u, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 4u, c.V1);
            }
            // %38 = LW $v1, 0x68($s0)
            c.V1 = e.ReadU32(c.S0 + 104u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 104u, c.V1);
            }
            // %39 = LW $a0, 0x6C($s0)
            c.A0 = e.ReadU32(c.S0 + 108u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(4, c.S0 + 108u, c.A0);
            }
            // %40 = ORI $v0, $zero, 0x3
            c.V0 = (uint)(3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %41 = SB $v0, 0x3($s0)
            e.WriteU8(c.S0 + 3u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 3u, c.V0);
            }
            // %42 = ADDIU $v0, $zero, -0x8
            c.V0 = (uint)(4294967288);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %43 = SH $v0, 0x12($s0)
            e.WriteU16(c.S0 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
            }
            // %44 = SH $v0, 0x14($s0)
            e.WriteU16(c.S0 + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
            }
            // %45 = ORI $v0, $zero, 0x10
            c.V0 = (uint)(16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %46 = SH $v0, 0x16($s0)
            e.WriteU16(c.S0 + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
            }
            // %47 = SH $v0, 0x18($s0)
            e.WriteU16(c.S0 + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
            }
            // %48 = ORI $v0, $zero, 0x60
            c.V0 = (uint)(96);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %49 = SB $v0, 0x9($s0)
            e.WriteU8(c.S0 + 9u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0);
            }
            // %50 = ORI $v0, $zero, 0x5
            c.V0 = (uint)(5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %51 = SH $zero, 0x54($s0)
            e.WriteU16(c.S0 + 84u, (ushort)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(0, c.S0 + 84u, 0u);
            }
            // %52 = SB $zero, 0x5($s0)
            e.WriteU8(c.S0 + 5u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 5u, /* R0 */ 0u);
            }
            // %53 = SB $zero, 0x8($s0)
            e.WriteU8(c.S0 + 8u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 8u, /* R0 */ 0u);
            }
            // %54 = SB $zero, 0xA($s0)
            e.WriteU8(c.S0 + 10u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 10u, /* R0 */ 0u);
            }
            // %55 = SW $zero, 0x74($s0)
            e.WriteU32(c.S0 + 116u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 116u, 0u);
            }
            // %56 = SW $zero, 0x78($s0)
            e.WriteU32(c.S0 + 120u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 120u, 0u);
            }
            // %57 = SW $zero, 0x7C($s0)
            e.WriteU32(c.S0 + 124u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 124u, 0u);
            }
            // %58 = SW $zero, 0x80($s0)
            e.WriteU32(c.S0 + 128u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 128u, 0u);
            }
            // %59 = SW $zero, 0x9C($s0)
            e.WriteU32(c.S0 + 156u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 156u, 0u);
            }
            // %60 = SW $zero, 0xA0($s0)
            e.WriteU32(c.S0 + 160u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 160u, 0u);
            }
            // %61 = SW $zero, 0xA4($s0)
            e.WriteU32(c.S0 + 164u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 164u, 0u);
            }
            // %62 = SW $zero, 0xA8($s0)
            e.WriteU32(c.S0 + 168u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 168u, 0u);
            }
            // %63 = SW $zero, 0xAC($s0)
            e.WriteU32(c.S0 + 172u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 172u, 0u);
            }
            // %64 = SW $zero, 0xB0($s0)
            e.WriteU32(c.S0 + 176u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 176u, 0u);
            }
            // %65 = SB $v0, 0x5($s0)
            e.WriteU8(c.S0 + 5u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
            }
            // %66 = SW $v1, 0x58($s0)
            e.WriteU32(c.S0 + 88u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 88u, c.V1);
            }
            // %67 = SW $a0, 0x5C($s0)
            e.WriteU32(c.S0 + 92u, c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(4, c.S0 + 92u, c.A0);
            }
        }
        // %68 = LBU $v1, 0x5($s0)
        c.V1 = e.ReadU8(c.S0 + 5u);
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
        }
        // %69 = ORI $v0, $zero, 0x5
        c.V0 = (uint)(5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 == c.V0) {
            // %72 = LUI $v0, (0x800E0000 >> 16)
            c.V0 = 0x800E0000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        } else {
            // %72 = LUI $v0, (0x800E0000 >> 16)
            c.V0 = 0x800E0000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // %73 = LHU $v0, 0x54($s0)
            c.V0 = e.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
            }
            // %74 = LHU $v1, 0x54($s0)
            c.V1 = e.ReadU16(c.S0 + 84u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
            }
            // %75 = ANDI $v0, $v0, 0xF
            u = c.V0;
            c.V0 = c.V0 & 15u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Andi(2, 2, 15, c.V0, u);
            }
            // %76 = SRL $v0, $v0, 2
            v = c.V0;
            c.V0 = c.V0 >> 2;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Srl(2, 2, 2, c.V0, v);
            }
            // %77 = ADDIU $v0, $v0, 0x2
            x = c.V0;
            c.V0 = (uint)((int)c.V0 + 2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 2, c.V0, x);
            }
            // %78 = ADDIU $v1, $v1, 0x1
            y = c.V1;
            c.V1 = (uint)((int)c.V1 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(3, 3, 1, c.V1, y);
            }
            // %79 = SB $v0, 0xA($s0)
            e.WriteU8(c.S0 + 10u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 10u, c.V0);
            }
            // %80 = SH $v1, 0x54($s0)
            e.WriteU16(c.S0 + 84u, (ushort)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(3, c.S0 + 84u, c.V1);
            }
            // %81 = LUI $v0, (0x800E0000 >> 16)
            c.V0 = 0x800E0000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        // %83 = LW $v1, 0x58($s0)
        c.V1 = e.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
        }
        // %84 = LW $v0, -0x57F8($v0)
        uint address2 = c.V0 - 22520u;
        c.V0 = e.ReadU32(address2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, address2, c.V0);
        }
        // %85 = SUBU $v1, $v1, $v0
        @as = c.V1;
        by = c.V0;
        // SUBU wraps modulo 2^32, and the sign of the wrapped difference is then tested as a
        // signed int.
        c.V1 = (uint)((int)@as - (int)by);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(3, 3, 2, c.V1, @as, by);
        }
        // %88 = ORI $v0, $zero, 0x1
        c.V0 = (uint)(1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Byte +6 becomes 0 when +0x58 is at or above the word at 0x800DA808 and 1 when it is
        // below; state 3 setup later uses it to choose the sign of +0xAC. Both arms reload the
        // state byte into V1 for the state-2 test that follows.
        if ((int)c.V1 >= 0) {
            // %92 = LBU $v1, 0x5($s0)
            c.V1 = e.ReadU8(c.S0 + 5u);
            {
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
            }
            // %93 = ORI $v0, $zero, 0x2
            c.V0 = (uint)(2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // SB $zero, 0x6($s0)
            e.WriteU8(c.S0 + 6u, (byte)0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 6u, /* R0 */ 0u);
            }
        } else {
            // %90 = LBU $v1, 0x5($s0)
            c.V1 = e.ReadU8(c.S0 + 5u);
            {
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Invalidate(3);
                }
            }
            // %97 = SB $v0, 0x6($s0)
            e.WriteU8(c.S0 + 6u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 6u, c.V0);
            }
            // %101 = ORI $v0, $zero, 0x2
            c.V0 = (uint)(2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // State 2, and only state 2, sets word +0xB0 to 1 at this point; V0 is 1 after either arm.
        if (c.V1 != c.V0) {
            // %104 = ORI $v0, $zero, 0x1
            c.V0 = (uint)(1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        } else {
            // %104 = ORI $v0, $zero, 0x1
            c.V0 = (uint)(1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %105 = SW $v0, 0xB0($s0)
            e.WriteU32(c.S0 + 176u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
            }
        }
        // %107 = LW $v1, 0x9C($s0)
        c.V1 = e.ReadU32(c.S0 + 156u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 156u, c.V1);
        }
        // %108 = SLL $v0, $v1, 1
        @do = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 3, 1, c.V0, @do);
        }
        // %109 = ADDU $v0, $v0, $v1
        id = c.V0;
        @if = c.V1;
        c.V0 = (uint)((int)id + (int)@if);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, id, @if);
        }
        // %110 = SLL $v0, $v0, 3
        @in = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 3, c.V0, @in);
        }
        // %112 = ADDU $v0, $v0, $v1
        @is = c.V0;
        on = c.V1;
        c.V0 = (uint)((int)@is + (int)on);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, @is, on);
        }
        // %113 = LW $v1, 0x58($s0)
        c.V1 = e.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 88u, c.V1);
        }
        // %114 = LW $a0, 0xA0($s0)
        c.A0 = e.ReadU32(c.S0 + 160u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S0 + 160u, c.A0);
        }
        // %115 = ADDU $v1, $v1, $v0
        @or = c.V1;
        @add = c.V0;
        c.V1 = (uint)((int)@or + (int)@add);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, @or, @add);
        }
        // %116 = SLL $v0, $a0, 1
        @and = c.A0;
        c.V0 = c.A0 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 4, 1, c.V0, @and);
        }
        // %117 = ADDU $v0, $v0, $a0
        cpu = c.V0;
        dzi = c.A0;
        c.V0 = (uint)((int)cpu + (int)dzi);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, cpu, dzi);
        }
        // %118 = SLL $v0, $v0, 3
        dzj = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 3, c.V0, dzj);
        }
        // %119 = SW $v1, 0x58($s0)
        e.WriteU32(c.S0 + 88u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 88u, c.V1);
        }
        // %120 = LW $v1, 0x5C($s0)
        c.V1 = e.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 92u, c.V1);
        }
        // %121 = ADDU $v0, $v0, $a0
        dzk = c.V0;
        dzl = c.A0;
        c.V0 = (uint)((int)dzk + (int)dzl);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 4, c.V0, dzk, dzl);
        }
        // %122 = ADDU $v1, $v1, $v0
        dzm = c.V1;
        dzn = c.V0;
        c.V1 = (uint)((int)dzm + (int)dzn);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, dzm, dzn);
        }
        // %123 = ORI $v0, $zero, 0xB700
        dzo = 0u;
        c.V0 = (uint)(46848);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(2, 0, 46848, c.V0, dzo);
        }
        // %124 = SW $v1, 0x5C($s0)
        e.WriteU32(c.S0 + 92u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 92u, c.V1);
        }
        // %125 = SLT $v1, $v1, $v0
        dzp = c.V1;
        dzq = c.V0;
        c.V1 = (uint)((int)dzp < (int)dzq ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slt(3, 3, 2, c.V1, dzp, dzq);
        }
        if (c.V1 == 0u) {
            // %128 = SW $v0, 0x5C($s0)
            e.WriteU32(c.S0 + 92u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 92u, c.V0);
            }
        }
        // %130 = LBU $v1, 0x5($s0)
        c.V1 = e.ReadU8(c.S0 + 5u);
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(3);
            }
        }
        // %131 = ORI $s1, $zero, 0x1
        c.S1 = (uint)(1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(17, c.S1);
        }
        // %133 = ORI $v0, $zero, 0x2
        c.V0 = (uint)(2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // State 1: a positive +0xB0 skips the countdown and goes straight to L_8010E888, the
        // state-3 setup.
        if (c.V1 != c.S1) goto L_8010EC70;
        // %134 = LW $v0, 0xB0($s0)
        c.V0 = e.ReadU32(c.S0 + 176u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 176u, c.V0);
        }
        if ((int)c.V0 > 0) goto L_8010E888;
        // %137 = LBU $v0, 0x9($s0)
        c.V0 = e.ReadU8(c.S0 + 9u);
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
        }
        // %138 = ADDIU $v0, $v0, -0x1
        dzr = c.V0;
        c.V0 = (uint)((int)c.V0 + -1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -1, c.V0, dzr);
        }
        // %139 = SB $v0, 0x9($s0)
        e.WriteU8(c.S0 + 9u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0);
        }
        // %140 = ANDI $v0, $v0, 0xFF
        dzs = c.V0;
        c.V0 = c.V0 & 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 255, c.V0, dzs);
        }
        if (c.V0 != 0u) {
            // %143 = LUI $v0, (0x800E0000 >> 16)
            c.V0 = 0x800E0000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            goto L_8010EDBC;
        }
        // %143 = LUI $v0, (0x800E0000 >> 16)
        c.V0 = 0x800E0000u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        // %144 = LW $a2, -0x57F8($v0)
        c.A2 = e.ReadU32(c.V0 - 22520u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(6, c.V0 - 22520u, c.A2);
        }
        // %145 = ADDIU $v0, $v0, -0x57F8
        dzt = c.V0;
        c.V0 = (uint)((int)c.V0 + -22520);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -22520, c.V0, dzt);
        }
        // %146 = LW $a0, 0x58($s0)
        c.A0 = e.ReadU32(c.S0 + 88u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
        }
        // %147 = LW $a1, 0x5C($s0)
        c.A1 = e.ReadU32(c.S0 + 92u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        }
        // %148 = LW $a3, 0x4($v0)
        c.A3 = e.ReadU32(c.V0 + 4u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(7, c.V0 + 4u, c.A3);
        }
        // %149 = JAL 0x80012B8C
        // %151 = RA_SETUP $ra
        c.RA = 0x8010E7B0u;
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
        }
        CastlevaniaChronicles_main.func_80012B8C(c, m);
        // %152 = SLL $v0, $v0, 24
        dzu = c.V0;
        c.V0 = c.V0 << 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(2, 2, 24, c.V0, dzu);
        }
        // %153 = SRA $v0, $v0, 24
        dzv = c.V0;
        c.V0 = (uint)((int)c.V0 >> 24);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(2, 2, 24, c.V0, dzv);
        }
        // %154 = SW $v0, 0x74($s0)
        e.WriteU32(c.S0 + 116u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
        }
        if ((int)c.V0 < 0) {
            // %157 = NEGU $v0, $v0
            dzw = 0u;
            dzx = c.V0;
            c.V0 = (uint)((int)dzw - (int)dzx);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 0, 2, c.V0, dzw, dzx);
            }
        }
        // %159 = SW $v0, 0x78($s0)
        e.WriteU32(c.S0 + 120u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
        }
        // %160 = LW $v0, 0x74($s0)
        c.V0 = e.ReadU32(c.S0 + 116u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
        }
        // %161 = LW $v1, 0x78($s0)
        c.V1 = e.ReadU32(c.S0 + 120u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 120u, c.V1);
        }
        // %162 = LW $a0, 0xB0($s0)
        c.A0 = e.ReadU32(c.S0 + 176u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(4, c.S0 + 176u, c.A0);
        }
        // %163 = SW $v0, 0x80($s0)
        e.WriteU32(c.S0 + 128u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 128u, c.V0);
        }
        // %165 = SW $v1, 0x7C($s0)
        e.WriteU32(c.S0 + 124u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 124u, c.V1);
        }
        // At this point +0xB0 is 0 or negative, since positive values branched away earlier; a
        // negative value is cleared and sends the call to L_8010E808 without the distance test.
        if ((int)c.A0 < 0) {
            // SW $zero, 0xB0($s0)
            e.WriteU32(c.S0 + 176u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 176u, 0u);
            }
            goto L_8010E808;
        }
        // %166 = LW $v0, 0x78($s0)
        c.V0 = e.ReadU32(c.S0 + 120u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 120u, c.V0);
        }
        // %168 = ADDIU $v0, $v0, -0x30
        dzy = c.V0;
        c.V0 = (uint)((int)c.V0 + -48);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -48, c.V0, dzy);
        }
        // %169 = SW $v0, 0x78($s0)
        e.WriteU32(c.S0 + 120u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
        }
        // %170 = SLTI $v0, $v0, 0x20
        dzz = c.V0;
        c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 2, 32, c.V0, dzz);
        }
        if (c.V0 != 0u) goto L_8010E888;
        // L_8010E808 sets up state 2: the result of func_80014754, masked to 0..3, is stored in
        // +0x74 and picks one byte of the stack copy of the table at sp+16.
        L_8010E808:
        // %173 = JAL 0x80014754
        // %175 = RA_SETUP $ra
        c.RA = 0x8010E810u;
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
        }
        CastlevaniaChronicles_main.func_80014754(c, m);
        // %176 = ANDI $v0, $v0, 0x3
        eaa = c.V0;
        c.V0 = c.V0 & 3u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 3, c.V0, eaa);
        }
        // %177 = SW $v0, 0x74($s0)
        e.WriteU32(c.S0 + 116u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
        }
        // %178 = ADDU $v0, $sp, $v0
        eab = c.SP;
        eac = c.V0;
        c.V0 = (uint)((int)eab + (int)eac);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 29, 2, c.V0, eab, eac);
        }
        // %179 = LBU $a0, 0x10($v0)
        c.A0 = e.ReadU8(c.V0 + 16u);
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(4);
            }
        }
        // %180 = LW $v1, 0x80($s0)
        c.V1 = e.ReadU32(c.S0 + 128u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 128u, c.V1);
        }
        // %181 = ADDIU $v0, $zero, -0x1
        c.V0 = 0xFFFFFFFFu;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // %182 = SW $v0, 0xA4($s0)
        e.WriteU32(c.S0 + 164u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 164u, c.V0);
        }
        // %183 = ORI $v0, $zero, 0x10
        c.V0 = (uint)(16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // %184 = SW $v0, 0x9C($s0)
        e.WriteU32(c.S0 + 156u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
        }
        // %186 = SW $a0, 0xA0($s0)
        e.WriteU32(c.S0 + 160u, c.A0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(4, c.S0 + 160u, c.A0);
        }
        if ((int)c.V1 < 0) {
            // %187 = ADDIU $v0, $zero, -0x10
            c.V0 = (uint)(4294967280);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %188 = SW $v0, 0x9C($s0)
            e.WriteU32(c.S0 + 156u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 156u, c.V0);
            }
        }
        // %190 = LW $v0, 0x7C($s0)
        c.V0 = e.ReadU32(c.S0 + 124u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 124u, c.V0);
        }
        // %191 = SLTI $v0, $v0, 0x41
        ead = c.V0;
        c.V0 = (uint)((int)c.V0 < 65 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 2, 65, c.V0, ead);
        }
        if (c.V0 == 0u) {
            // %194 = ORI $v0, $zero, 0x2
            c.V0 = (uint)(2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        } else {
            // %194 = ORI $v0, $zero, 0x2
            c.V0 = (uint)(2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %195 = LW $v0, 0xA0($s0)
            c.V0 = e.ReadU32(c.S0 + 160u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 160u, c.V0);
            }
            // %196 = LW $v1, 0xA4($s0)
            c.V1 = e.ReadU32(c.S0 + 164u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 164u, c.V1);
            }
            // %197 = NEGU $v0, $v0
            eae = 0u;
            eaf = c.V0;
            c.V0 = (uint)((int)eae - (int)eaf);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 0, 2, c.V0, eae, eaf);
            }
            // %198 = NEGU $v1, $v1
            eag = 0u;
            eah = c.V1;
            c.V1 = (uint)((int)eag - (int)eah);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(3, 0, 3, c.V1, eag, eah);
            }
            // %199 = SW $v0, 0xA0($s0)
            e.WriteU32(c.S0 + 160u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 160u, c.V0);
            }
            // %200 = SW $v1, 0xA4($s0)
            e.WriteU32(c.S0 + 164u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 164u, c.V1);
            }
            // %201 = ORI $v0, $zero, 0x2
            c.V0 = (uint)(2);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        }
        // %202 = SB $v0, 0x5($s0)
        e.WriteU8(c.S0 + 5u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
        }
        // ORI $a0, $zero, 0xD
        c.A0 = (uint)(13);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(4, c.A0);
        }
        // %203 = JAL 0x80015C88
        // %205 = RA_SETUP $ra
        c.RA = 0x8010E880u;
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
        }
        CastlevaniaChronicles_main.func_80015C88(c, m);
        goto L_8010EDBC;
        // L_8010E888 sets up state 3 with limit +0xA8 = 48 and step +0xAC = 1; a non-zero +0xB0,
        // read before it is cleared, raises the limit to 49.
        L_8010E888:
        // %214 = LW $v1, 0xB0($s0)
        c.V1 = e.ReadU32(c.S0 + 176u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 176u, c.V1);
        }
        // %215 = ORI $v0, $zero, 0x3
        c.V0 = (uint)(3);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // %216 = SB $v0, 0x5($s0)
        e.WriteU8(c.S0 + 5u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 5u, c.V0);
        }
        // %217 = ORI $v0, $zero, 0x30
        c.V0 = (uint)(48);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // %218 = SW $v0, 0xA8($s0)
        e.WriteU32(c.S0 + 168u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 168u, c.V0);
        }
        // %219 = ORI $v0, $zero, 0x1
        c.V0 = (uint)(1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // %221 = SW $v0, 0xAC($s0)
        e.WriteU32(c.S0 + 172u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 172u, c.V0);
        }
        if (c.V1 != 0u) {
            // %222 = LW $v0, 0xA8($s0)
            c.V0 = e.ReadU32(c.S0 + 168u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 168u, c.V0);
            }
            // %223 = SW $zero, 0xB0($s0)
            e.WriteU32(c.S0 + 176u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 176u, 0u);
            }
            // %224 = ADDIU $v0, $v0, 0x1
            eai = c.V0;
            c.V0 = (uint)((int)c.V0 + 1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, 1, c.V0, eai);
            }
            // %225 = SW $v0, 0xA8($s0)
            e.WriteU32(c.S0 + 168u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 168u, c.V0);
            }
        }
        // %227 = LBU $v0, 0x6($s0)
        c.V0 = e.ReadU8(c.S0 + 6u);
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
        }
        if (c.V0 == 0u) {
            // %230 = LW $v0, 0xAC($s0)
            c.V0 = e.ReadU32(c.S0 + 172u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
            }
            // %231 = SUBU $v0, $zero, $v0
            eaj = 0u;
            eak = c.V0;
            c.V0 = (uint)((int)eaj - (int)eak);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 0, 2, c.V0, eaj, eak);
            }
            // %232 = SW $v0, 0xAC($s0)
            e.WriteU32(c.S0 + 172u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 172u, c.V0);
            }
        }
        // %234 = SW $zero, 0x9C($s0)
        e.WriteU32(c.S0 + 156u, 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.S0 + 156u, 0u);
        }
        goto L_8010EDBC;
        // L_8010EC70 handles states 2 and 4 together. For other states it loads A0 = 4 and V0 = 3
        // for the checks at L_8010EC38; A0 = 4 stays live into state 5, where it becomes the value
        // stored in +8.
        L_8010EC70:
        if (c.V1 != c.V0) {
            // %239 = ORI $a0, $zero, 0x4
            c.A0 = (uint)(4);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            // %243 = ORI $v0, $zero, 0x3
            c.V0 = (uint)(3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != c.A0) goto L_8010EC38;
        }
        // LW $v0, 0xA4($s0)
        c.V0 = e.ReadU32(c.S0 + 164u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 164u, c.V0);
        }
        // LW $v1, 0xA0($s0)
        c.V1 = e.ReadU32(c.S0 + 160u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 160u, c.V1);
        }
        // %253 = ADDU $v1, $v1, $v0
        eal = c.V1;
        eam = c.V0;
        c.V1 = (uint)((int)eal + (int)eam);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, eal, eam);
        }
        // %254 = SW $v0, 0x74($s0)
        e.WriteU32(c.S0 + 116u, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
        }
        // SW $v1, 0xA0($s0)
        e.WriteU32(c.S0 + 160u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 160u, c.V1);
        }
        // While the new +0xA0 is non-zero and has the opposite sign to the step (a negative XOR),
        // the state goes on; on reaching 0, or on a sum with the same sign as the step, the record
        // falls through to state 1. For example, +0xA0 = 0 with step -1 gives -1, and -1 XOR -1 =
        // 0 ends the state at once.
        if (c.V1 != 0u) {
            // %256 = XOR $v0, $v1, $v0
            ean = c.V1;
            eao = c.V0;
            c.V0 = ean ^ eao;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Bitwise(2, 3, 2, c.V0, ean, eao);
            }
            // %259 = SW $v1, 0x78($s0)
            e.WriteU32(c.S0 + 120u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 120u, c.V1);
            }
            // %260 = SW $v0, 0x78($s0)
            e.WriteU32(c.S0 + 120u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 120u, c.V0);
            }
            if ((int)c.V0 < 0) goto L_8010EDBC;
        }
        // %262 = SW $zero, 0x74($s0)
        e.WriteU32(c.S0 + 116u, 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.S0 + 116u, 0u);
        }
        // %263 = LW $v1, 0x74($s0)
        c.V1 = e.ReadU32(c.S0 + 116u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
        }
        // %264 = ORI $v0, $zero, 0x30
        c.V0 = (uint)(48);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // %265 = SW $zero, 0x9C($s0)
        e.WriteU32(c.S0 + 156u, 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.S0 + 156u, 0u);
        }
        // %266 = SB $s1, 0x5($s0)
        e.WriteU8(c.S0 + 5u, (byte)c.S1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 5u, c.S1);
        }
        // %267 = SB $v0, 0x9($s0)
        e.WriteU8(c.S0 + 9u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 9u, c.V0);
        }
        // %268 = SW $zero, 0xB0($s0)
        e.WriteU32(c.S0 + 176u, 0u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(0, c.S0 + 176u, 0u);
        }
        // %269 = SW $v1, 0xA0($s0)
        e.WriteU32(c.S0 + 160u, c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(3, c.S0 + 160u, c.V1);
        }
        goto L_8010EDBC;
        // L_8010EC38, state 3: +0xAC is added to +0x9C on each call, so +0x9C ramps by one unit
        // per call in the chosen direction; since +0x9C feeds +0x58 at 25 times its value, the
        // per-call change in +0x58 grows by 25 each call.
        L_8010EC38:
        if (c.V1 == c.V0) {
            // %276 = ORI $v0, $zero, 0x5
            c.V0 = (uint)(5);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %279 = LW $v0, 0xAC($s0)
            c.V0 = e.ReadU32(c.S0 + 172u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 172u, c.V0);
            }
            // %280 = LW $v1, 0x9C($s0)
            c.V1 = e.ReadU32(c.S0 + 156u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 156u, c.V1);
            }
            // %281 = ADDU $v1, $v1, $v0
            eap = c.V1;
            eaq = c.V0;
            c.V1 = (uint)((int)eap + (int)eaq);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(3, 3, 2, c.V1, eap, eaq);
            }
            // %282 = SW $v0, 0x74($s0)
            e.WriteU32(c.S0 + 116u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
            }
            // %283 = LW $v0, 0xA8($s0)
            c.V0 = e.ReadU32(c.S0 + 168u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 168u, c.V0);
            }
            // %284 = SW $v1, 0x9C($s0)
            e.WriteU32(c.S0 + 156u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 156u, c.V1);
            }
            // |+0x9C| is stored in +0x74, and the call ends while it is below the limit +0xA8. For
            // example, with limit 48 and step -1, +0x9C reaches -48 on the 48th call and the state
            // ends there.
            if ((int)c.V1 < 0) {
                // %287 = NEGU $v1, $v1
                ear = 0u;
                eas = c.V1;
                c.V1 = (uint)((int)ear - (int)eas);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(3, 0, 3, c.V1, ear, eas);
                }
            }
            // %289 = SW $v1, 0x74($s0)
            e.WriteU32(c.S0 + 116u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 116u, c.V1);
            }
            // %292 = SLT $v1, $v1, $v0
            eat = c.V1;
            eau = c.V0;
            c.V1 = (uint)((int)eat < (int)eau ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slt(3, 3, 2, c.V1, eat, eau);
            }
            // %294 = ADDIU $v0, $zero, -0x1
            c.V0 = 0xFFFFFFFFu;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            if (c.V1 != 0u) goto L_8010EDBC;
            // %299 = SW $zero, 0x74($s0)
            e.WriteU32(c.S0 + 116u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 116u, 0u);
            }
            // %300 = LW $v1, 0x74($s0)
            c.V1 = e.ReadU32(c.S0 + 116u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(3, c.S0 + 116u, c.V1);
            }
            // %301 = SW $zero, 0x9C($s0)
            e.WriteU32(c.S0 + 156u, 0u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(0, c.S0 + 156u, 0u);
            }
            // %302 = SB $s1, 0x5($s0)
            e.WriteU8(c.S0 + 5u, (byte)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 5u, c.S1);
            }
            // %303 = SB $s1, 0x9($s0)
            e.WriteU8(c.S0 + 9u, (byte)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 9u, c.S1);
            }
            // %304 = SW $v0, 0xB0($s0)
            e.WriteU32(c.S0 + 176u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 176u, c.V0);
            }
            // %305 = SW $v1, 0xA0($s0)
            e.WriteU32(c.S0 + 160u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 160u, c.V1);
            }
            goto L_8010EDBC;
        }
        // %276 = ORI $v0, $zero, 0x5
        c.V0 = (uint)(5);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // State values above 5 get no state step, only the movement and the +6 and +0xA updates
        // done earlier in the call.
        if (c.V1 != c.V0) goto L_8010EDBC;
        // %313 = LBU $v0, 0x8($s0)
        c.V0 = e.ReadU8(c.S0 + 8u);
        {
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(2);
            }
        }
        if (c.V0 == 0u) {
            // %319 = ADDIU $v0, $v0, -0x1
            eaw = c.V0;
            c.V0 = (uint)((int)c.V0 + -1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(2, 2, -1, c.V0, eaw);
            }
            // %320 = LW $v0, 0x58($s0)
            c.V0 = e.ReadU32(c.S0 + 88u);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, c.S0 + 88u, c.V0);
            }
            // +0x58 is divided by 256 with rounding toward zero: a negative value gets +255 before
            // the arithmetic shift, so -300 gives (-300 + 255) >> 8 = -1 rather than -2.
            if ((int)c.V0 >= 0) {
                // %322 = SRA $v1, $v0, 8
                eax = c.V0;
                c.V1 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 2, 8, c.V1, eax);
                }
            } else {
                // %322 = SRA $v1, $v0, 8
                eay = c.V0;
                c.V1 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 2, 8, c.V1, eay);
                }
                // %323 = ADDIU $v0, $v0, 0xFF
                eaz = c.V0;
                c.V0 = (uint)((int)c.V0 + 255);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 255, c.V0, eaz);
                }
                // %324 = SRA $v1, $v0, 8
                eba = c.V0;
                c.V1 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sra(3, 2, 8, c.V1, eba);
                }
            }
            // %326 = LUI $v0, (0x800E0000 >> 16)
            c.V0 = 0x800E0000u;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            // %327 = SW $v1, 0x74($s0)
            e.WriteU32(c.S0 + 116u, c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(3, c.S0 + 116u, c.V1);
            }
            // %328 = LW $v0, -0x57F8($v0)
            uint address3 = c.V0 - 22520u;
            c.V0 = e.ReadU32(address3);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, address3, c.V0);
            }
            // The global word at 0x800DA808 is divided by 256 the same way before the two results
            // are subtracted.
            if ((int)c.V0 < 0) {
                // %331 = ADDIU $v0, $v0, 0xFF
                ebb = c.V0;
                c.V0 = (uint)((int)c.V0 + 255);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, 255, c.V0, ebb);
                }
            }
            // %333 = SRA $v0, $v0, 8
            ebc = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sra(2, 2, 8, c.V0, ebc);
            }
            // %334 = SUBU $v0, $v1, $v0
            ebd = c.V1;
            ebe = c.V0;
            c.V0 = (uint)((int)ebd - (int)ebe);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(2, 3, 2, c.V0, ebd, ebe);
            }
            // The absolute difference goes to +0x74. Below 89, the code calls func_80015C88 with
            // A0 = 13, arms +8 = 16 and sets +0xA = 1; otherwise the call just ends. For example,
            // 0x5800 against 0x5000 gives 88 - 80 = 8, which triggers.
            if ((int)c.V0 < 0) {
                // %337 = NEGU $v0, $v0
                ebf = 0u;
                ebg = c.V0;
                c.V0 = (uint)((int)ebf - (int)ebg);
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Sub(2, 0, 2, c.V0, ebf, ebg);
                }
            }
            // %339 = SW $v0, 0x74($s0)
            e.WriteU32(c.S0 + 116u, c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
            }
            // %340 = SLTI $v0, $v0, 0x59
            ebh = c.V0;
            c.V0 = (uint)((int)c.V0 < 89 ? 1 : 0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(2, 2, 89, c.V0, ebh);
            }
            if (c.V0 == 0u) goto L_8010EDBC;
            // %343 = ORI $a0, $zero, 0xD
            c.A0 = (uint)(13);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            // %344 = JAL 0x80015C88
            // %346 = RA_SETUP $ra
            c.RA = 0x8010EA1Cu;
            {
                if (Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, c.RA);
                }
            }
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // %347 = ORI $v0, $zero, 0x10
            c.V0 = (uint)(16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %348 = SB $v0, 0x8($s0)
            e.WriteU8(c.S0 + 8u, (byte)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 8u, c.V0);
            }
            // %349 = SB $s1, 0xA($s0)
            e.WriteU8(c.S0 + 10u, (byte)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 10u, c.S1);
            }
            goto L_8010EDBC;
        }
        // %317 = ADDIU $v0, $v0, -0x1
        eav = c.V0;
        c.V0 = c.V0 - 1u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, -1, c.V0, eav);
        }
        // SB $v0, 0x8($s0)
        e.WriteU8(c.S0 + 8u, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 8u, c.V0);
        }
        // %354 = ANDI $v0, $v0, 0xFF
        ebi = c.V0;
        c.V0 = c.V0 & 255u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 255, c.V0, ebi);
        }
        // At 0 the record returns to state 1. Byte +8 becomes 4 (A0 from L_8010EC70), the
        // halfwords +0x12 and +0x14 become 0xFFF8, and +0x16 and +0x18 become 16; +9 is not
        // rewritten, so state 1 counts down from whatever value +9 holds.
        if (c.V0 != 0u) {
            // %357 = ADDIU $v0, $zero, -0x8
            c.V0 = (uint)(4294967288);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
        } else {
            // %357 = ADDIU $v0, $zero, -0x8
            c.V0 = (uint)(4294967288);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %358 = SH $v0, 0x12($s0)
            e.WriteU16(c.S0 + 18u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 18u, c.V0);
            }
            // %359 = SH $v0, 0x14($s0)
            e.WriteU16(c.S0 + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 20u, c.V0);
            }
            // %360 = ORI $v0, $zero, 0x10
            c.V0 = (uint)(16);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            // %361 = SB $a0, 0x8($s0)
            e.WriteU8(c.S0 + 8u, (byte)c.A0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 8u, c.A0);
            }
            // %362 = SB $s1, 0x5($s0)
            e.WriteU8(c.S0 + 5u, (byte)c.S1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 5u, c.S1);
            }
            // %363 = SH $v0, 0x16($s0)
            e.WriteU16(c.S0 + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 22u, c.V0);
            }
            // %364 = SH $v0, 0x18($s0)
            e.WriteU16(c.S0 + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sh(2, c.S0 + 24u, c.V0);
            }
        }
        // Single exit: RA, S1 and S0 are restored from the slots written in the prologue, and the
        // 40-byte frame is released. Every path, including the early exits, passes through here,
        // so the caller always gets its S0 and S1 back.
        L_8010EDBC:
        // %365 = LW $ra, 0x20($sp)
        c.RA = e.ReadU32(c.SP + 32u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 32u, c.RA);
        }
        // %366 = LW $s1, 0x1C($sp)
        c.S1 = e.ReadU32(c.SP + 28u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        }
        // %367 = LW $s0, 0x18($sp)
        c.S0 = e.ReadU32(c.SP + 24u);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        }
        // %368 = ADDIU $sp, $sp, 0x28
        ebj = c.SP;
        c.SP = (uint)((int)c.SP + 40);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 40, c.SP, ebj);
        }
        // %369 = RETURN ""
        return;
    }
}
