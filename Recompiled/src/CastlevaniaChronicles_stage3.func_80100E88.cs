/*
 * Runs one step of a sequencer kept in the word at 0x8011262C, which counts 0 to 383 and then
 * restarts, doing different memory updates and calls depending on which range the count is in.
 * When the count is zero, it first copies two 8-byte records from 0x80100014 and 0x8010001C onto
 * the stack and passes them to func_80019D4C with buffers at 0x80066450 and 0x8006A450. It then
 * resets fields of the block at 0x8005A808. Each later range test reads the count again through
 * S0, so S0 must equal 0x80110000 on every path that reaches them. Every call, whatever the count,
 * ends with three calls that take the S2 value held on entry, increments the word at 0x800592F8
 * and releases the 0x30-byte stack frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80100E88_stage3(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass the
        // PlayStation memory implementation.
        var mem = (PSMemory)m;
        c.V0 = 0x80110000u;
        // When CpuTracking is on, each PgxpCpu call repeats the step before it in the shadow
        // tracker, using MIPS register numbers (2 = V0, 4 = A0, 16 = S0, 29 = SP, 31 = RA). Byte
        // and unaligned accesses only invalidate the shadow entry.
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x80110000 + 0x262C = 0x8011262C, the sequencer count that every later test reads.
        var address = c.V0+0x262cu;
        c.V0 = mem.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
        // A nonzero count skips set-up and only sets S0 to the count's base. Zero means a fresh
        // cycle, either the first call or the call after the reset at the end.
        if (c.V0 != 0u) {
            c.S0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        } else {
            c.S0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            {
                var tmp0 = c.SP;
                // A0 points to the first stack record (SP+0x10..0x17). The 8 bytes copied below
                // land there before the call reads them.
                c.A0 = c.SP+0x10u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x10, c.A0, tmp0);
            }
            c.S0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            {
                var tmp2 = c.S0;
                c.S0 = c.S0+0x6450u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x6450, c.S0, tmp2);
            }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.S1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
            // 0x80060000 - 0x6DA4 = 0x8005925C. This word is the base that both calls below offset
            // by 0x4000 and 0x8000.
            c.A2 = mem.ReadU32(c.S1-0x6da4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S1-0x6da4u, c.A2);
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var tmp3 = c.V0;
                c.T3 = c.V0+0x14u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 0x14, c.T3, tmp3);
            }
            // Each ReadWordLeft/ReadWordRight pair builds one 32-bit word from a source that may
            // be unaligned. The pair merges into the register's earlier bytes, so T0 and T1 are
            // passed in and both halves must run before the value is used.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3+3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, c.T3+7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T3+4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            // The matching left/right stores write T0 and T1 to SP+0x10..0x17 without needing
            // SP+0x10 to be word-aligned in source terms. This completes the first 8-byte copy.
            mem.WriteWordLeft(c.SP+0x13u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+0x13u, c.T0);
            mem.WriteWordRight(c.SP+0x10u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+0x10u, c.T0);
            mem.WriteWordLeft(c.SP+0x17u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+0x17u, c.T1);
            mem.WriteWordRight(c.SP+0x14u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+0x14u, c.T1);
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var tmp4 = c.V0;
                // The second source record starts right after the first, at 0x8010001C. It is
                // copied to SP+0x18..0x1F for the second call.
                c.T3 = c.V0+0x1cu;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 0x1c, c.T3, tmp4);
            }
            c.T0 = mem.ReadWordLeft(c.T0, c.T3+3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, c.T3+7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T3+4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            mem.WriteWordLeft(c.SP+0x1bu, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+0x1bu, c.T0);
            mem.WriteWordRight(c.SP+0x18u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+0x18u, c.T0);
            mem.WriteWordLeft(c.SP+0x1fu, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+0x1fu, c.T1);
            mem.WriteWordRight(c.SP+0x1cu, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+0x1cu, c.T1);
            {
                var tmp5 = c.A2;
                c.A2 = c.A2+0x4000u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 0x4000, c.A2, tmp5);
            }
            c.RA = 0x80100F10u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The first call gets A0 = SP+0x10, A1 = 0x80066450, A2 = word at 0x8005925C plus
            // 0x4000, and A3 = 0.
            CastlevaniaChronicles_main.func_80019D4C(c, m);
            {
                var tmp6 = c.SP;
                // The second call gets A0 = SP+0x18 and A1 = 0x80066450 + 0x4000 = 0x8006A450. It
                // depends on S0 still holding 0x80066450 after the first call, which is a MIPS
                // callee-saved register.
                c.A0 = c.SP+0x18u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 0x18, c.A0, tmp6);
            }
            {
                var tmp7 = c.S0;
                c.A1 = c.S0+0x4000u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 16, 0x4000, c.A1, tmp7);
            }
            c.A3 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            // A2 is an argument register and is not carried across the call, so the base word is
            // loaded again through S1 and this time offset by 0x8000.
            c.V0 = mem.ReadU32(c.S1-0x6da4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1-0x6da4u, c.V0);
            {
                var tmp9 = 0u;
                c.A2 = 0x8000u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 0x8000, c.A2, tmp9);
            }
            {
                var tmp10 = c.V0;
                var tmp11 = c.A2;
                c.A2 = c.V0+c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 2, 6, c.A2, tmp10, tmp11);
            }
            c.RA = 0x80100F2Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80019D4C(c, m);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // The halfword at 0x8005931C becomes a 0/1 flag. Zero stays zero, and any nonzero
            // value such as 5 is rewritten as 1.
            c.V0 = mem.ReadU16(c.V1-0x6ce4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1-0x6ce4u, c.V0);
            if (c.V0 == 0u) {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.V1-0x6ce4u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1-0x6ce4u, c.V0);
            }
            c.A0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            {
                var tmp14 = c.A0;
                // 0x80060000 - 0x1C20 = 0x8005E3E0, the only argument set up for func_8001BF80.
                c.A0 = c.A0-0x1c20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -7200, c.A0, tmp14);
            }
            c.RA = 0x80100F50u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001BF80(c, m);
            // S0 is set back to 0x80110000 here because it held 0x80066450. The range tests after
            // the branch read the count as S0 + 0x262C.
            c.S0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.RA = 0x80100F58u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028744(c, m);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var tmp16 = c.V0;
                // 0x80060000 - 0x57F8 = 0x8005A808. This block gets a halfword 1 at +0x18, and
                // zeros in the halfwords at +0x20 and +0x22 and the bytes at +0x26 and +0x2D.
                c.V0 = c.V0-0x57f8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22520, c.V0, tmp16);
            }
            c.V1 = 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            mem.WriteU16(c.V0+0x18u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0+0x18u, c.V1);
            mem.WriteU16(c.V0+0x22u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0+0x22u, 0u);
            mem.WriteU16(c.V0+0x20u, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0+0x20u, 0u);
            mem.WriteU8(c.V0+0x2du, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0+0x2du, 0u);
            mem.WriteU8(c.V0+0x26u, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0+0x26u, 0u);
        }
        // A0 keeps this copy of the count until the 0xA0 compare below, because the branch in
        // between only changes V0 and V1.
        c.A0 = mem.ReadU32(c.S0+0x262cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0+0x262cu, c.A0);
        {
            var tmp17 = c.A0;
            c.V0 = c.A0-0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, -32, c.V0, tmp17);
        }
        {
            var tmp18 = c.V0;
            // Subtracting 0x20 and then doing an unsigned compare against 0x80 picks counts
            // 32..159. For example, 31 becomes 0xFFFFFFFF and fails, while 159 becomes 127 and
            // passes.
            c.V0 = (uint)(c.V0 < 0x80u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x80, c.V0, tmp18);
        }
        if (c.V0 == 0u) {
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // 0x80060000 - 0x6DB8 = 0x80059248. This halfword gains 1 on each of the 128 calls in
            // this range, and again in the 256..383 range below.
            c.V0 = mem.ReadU16(c.V1-0x6db8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1-0x6db8u, c.V0);
            {
                var tmp21 = c.V0;
                c.V0 = c.V0+1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1, c.V0, tmp21);
            }
            mem.WriteU16(c.V1-0x6db8u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1-0x6db8u, c.V0);
        }
        c.V0 = 0xa0u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // At count 160 only, func_80015C88 is called with A0 = 8. The same call happens again at
        // count 256.
        if (c.A0 == c.V0) {
            c.A0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x80100FB4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }
        c.V0 = mem.ReadU32(c.S0+0x262cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+0x262cu, c.V0);
        {
            var tmp28 = c.V0;
            c.V0 = c.V0-0xa0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -160, c.V0, tmp28);
        }
        {
            var tmp29 = c.V0;
            // After subtracting 0xA0, the compare against 7 picks counts 160..166, which is seven
            // consecutive calls.
            c.V0 = (uint)(c.V0 < 0x7u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x7, c.V0, tmp29);
        }
        if (c.V0 == 0u) {
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            {
                var tmp33 = c.V0;
                // V1 starts at 0x80060000 - 0x57B8 = 0x8005A848, the first of 84 (0x54) records of
                // 0xB4 = 180 bytes each.
                c.V1 = c.V0-0x57b8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -22456, c.V1, tmp33);
            }
            do {
                // The runtime's interrupt state is polled on every pass, so a pending interrupt
                // can be handled during this 84-step loop.
                Poll(c, m);
                c.V0 = mem.ReadU8(c.V1+0x1u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Only records whose byte at +1 equals 12 (held in A1) get their halfword at +0x54
                // incremented.
                if (c.V0 == c.A1) {
                    c.V0 = mem.ReadU16(c.V1+0x54u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1+0x54u, c.V0);
                    {
                        var tmp36 = c.V0;
                        c.V0 = c.V0+1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1, c.V0, tmp36);
                    }
                    mem.WriteU16(c.V1+0x54u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1+0x54u, c.V0);
                }
                {
                    var tmp38 = c.A0;
                    c.A0 = c.A0+1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1, c.A0, tmp38);
                }
                {
                    var tmp39 = c.A0;
                    // The signed compare keeps the loop going for A0 = 0..83. The break happens
                    // before V1 advances, so record 83 is the last one touched.
                    c.V0 = (uint)((int)c.A0 < 0x54 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 0x54, c.V0, tmp39);
                }
                if (c.V0 == 0u) {break;}
                {
                    var tmp40 = c.V1;
                    c.V1 = c.V1+0xb4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0xb4, c.V1, tmp40);
                }
            } while(true);
            {
                var tmp41 = c.V1;
                // After the loop, V1 moves one more stride and ends at 0x8005A848 + 84*0xB4 =
                // 0x8005E358. The code after this point does not read it.
                c.V1 = c.V1+0xb4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0xb4, c.V1, tmp41);
            }
        }
        c.S0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.V0 = mem.ReadU32(c.S0+0x262cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+0x262cu, c.V0);
        {
            var tmp44 = c.V0;
            c.V0 = c.V0-0xc0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -192, c.V0, tmp44);
        }
        {
            var tmp45 = c.V0;
            // Subtracting 0xC0 and comparing against 0x30 picks counts 192..239, so this branch
            // runs on 48 consecutive calls.
            c.V0 = (uint)(c.V0 < 0x30u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x30, c.V0, tmp45);
        }
        if (c.V0 == 0u) {
            c.A0 = 0x100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        } else {
            c.A0 = 0x100u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.A1 = 0x2000u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
            c.RA = 0x80101030u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_8001ADB0 receives A0 = 0x100, A1 = 0x2000 and A2 = 0 on every call in this
            // range.
            CastlevaniaChronicles_main.func_8001ADB0(c, m);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            {
                var tmp48 = c.V1;
                c.V1 = c.V1-0x57f8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -22520, c.V1, tmp48);
            }
            // 0x8005A808 + 0x1D = 0x8005A825. The byte is stored back as a byte, so 255 plus 1
            // wraps to 0.
            c.V0 = mem.ReadU8(c.V1+0x1du);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            {
                var tmp49 = c.V0;
                c.V0 = c.V0+1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1, c.V0, tmp49);
            }
            mem.WriteU8(c.V1+0x1du, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1+0x1du, c.V0);
        }
        c.V0 = mem.ReadU32(c.S0+0x262cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+0x262cu, c.V0);
        {
            var tmp50 = c.V0;
            c.V0 = c.V0-0x100u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, tmp50);
        }
        {
            var tmp51 = c.V0;
            // Subtracting 0x100 and comparing against 0x80 picks counts 256..383, the last 128
            // calls of the cycle.
            c.V0 = (uint)(c.V0 < 0x80u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x80, c.V0, tmp51);
        }
        if (c.V0 == 0u) {
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU16(c.V0-0x6db8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0-0x6db8u, c.V1);
            c.A0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // 0x80060000 - 0x57DB = 0x8005A825 is the same byte that counts 192..239 increment. It
            // is cleared on each call here.
            mem.WriteU8(c.A0-0x57dbu, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0-0x57dbu, 0u);
            {
                var tmp55 = c.V1;
                c.V1 = c.V1+1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x1, c.V1, tmp55);
            }
            mem.WriteU16(c.V0-0x6db8u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0-0x6db8u, c.V1);
        }
        c.V1 = mem.ReadU32(c.S0+0x262cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0+0x262cu, c.V1);
        c.V0 = 0x100u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // At count 256 func_80015C88 is called with A0 = 8, the same call made at count 160.
        if (c.V1 == c.V0) {
            c.A0 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x8010108Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }
        c.V0 = mem.ReadU32(c.S0+0x262cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+0x262cu, c.V0);
        {
            var tmp63 = c.V0;
            c.V0 = c.V0-0x100u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -256, c.V0, tmp63);
        }
        {
            var tmp64 = c.V0;
            // This picks counts 256..262. Over these seven calls the loop subtracts from the same
            // fields that counts 160..166 added to, so a record whose byte at +1 stayed 12 ends
            // with a net change of zero.
            c.V0 = (uint)(c.V0 < 0x7u ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 0x7, c.V0, tmp64);
        }
        if (c.V0 == 0u) {
            c.A1 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        } else {
            c.A1 = 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                var tmp68 = c.V0;
                c.V0 = c.V0-0x57b8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, tmp68);
            }
            {
                var tmp69 = c.V0;
                // Here V1 points straight at the halfword at +0x54 of each record, so the type
                // byte is read at V1 - 0x53, which is record offset +1.
                c.V1 = c.V0+0x54u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 0x54, c.V1, tmp69);
            }
            do {
                Poll(c, m);
                c.V0 = mem.ReadU8(c.V1-0x53u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == c.A1) {
                    c.V0 = mem.ReadU16(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                    {
                        var tmp71 = c.V0;
                        c.V0 = c.V0-0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, tmp71);
                    }
                    mem.WriteU16(c.V1, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                }
                {
                    var tmp73 = c.A0;
                    c.A0 = c.A0+1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x1, c.A0, tmp73);
                }
                {
                    var tmp74 = c.A0;
                    c.V0 = (uint)((int)c.A0 < 0x54 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 0x54, c.V0, tmp74);
                }
                if (c.V0 == 0u) {break;}
                {
                    var tmp75 = c.V1;
                    c.V1 = c.V1+0xb4u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0xb4, c.V1, tmp75);
                }
            } while(true);
            {
                var tmp76 = c.V1;
                c.V1 = c.V1+0xb4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0xb4, c.V1, tmp76);
            }
        }
        c.S0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.V0 = mem.ReadU32(c.S0+0x262cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0+0x262cu, c.V0);
        {
            var tmp79 = c.V0;
            c.V0 = c.V0+1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1, c.V0, tmp79);
        }
        // The incremented count is stored before it is tested, so a count of 383 is saved as 384
        // and then checked.
        mem.WriteU32(c.S0+0x262cu, (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0+0x262cu, c.V0);
        {
            var tmp81 = c.V0;
            // The signed compare against 0x180 (384) lets every count from 1 to 383 through
            // unchanged. Only the step from 383 to 384 reaches the wrap-up branch.
            c.V0 = (uint)((int)c.V0 < 0x180 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 0x180, c.V0, tmp81);
        }
        if (c.V0 != 0u) {
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // The byte at 0x800592D0 is incremented, and the byte at 0x800592C4 becomes A0 for
            // func_80018720.
            c.V0 = mem.ReadU8(c.V1-0x6d30u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = mem.ReadU8(c.A0-0x6d3cu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            {
                var tmp85 = c.V0;
                c.V0 = c.V0+0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1, c.V0, tmp85);
            }
            mem.WriteU8(c.V1-0x6d30u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1-0x6d30u, c.V0);
            // Masking keeps A1 equal to the stored byte even when it wraps. For example, 255 + 1 =
            // 256 is stored as 0, and 256 & 0xFF also gives 0.
            c.A1 = c.V0&0xffu;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 0xff, c.A1, c.V0);
            c.RA = 0x80101120u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80018720(c, m);
            c.V1 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 0xfu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // The byte at 0x80059286 is set to 15 and the count is reset to 0, so the next call
            // takes the set-up branch again and starts a new 384-call cycle.
            mem.WriteU8(c.V1-0x6d7au, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1-0x6d7au, c.V0);
            mem.WriteU32(c.S0+0x262cu, (uint)0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0+0x262cu, 0u);
        }
        // The three closing calls all receive the S2 value held on entry as A0. The first also
        // gets A1 = 0xFFFFFFFF, and the last gets A1 = 0x10.
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = 0xffffffffu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x801011C4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.RA = 0x801011CCu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80019854(c, m);
        c.A0 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        c.A1 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 0x801011D8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001771C(c, m);
        c.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The word at 0x800592F8 is loaded before the saved registers are restored and stored
        // afterwards. V1 holds its base and is not one of the restored registers, so this order
        // does not change the increment.
        c.V0 = mem.ReadU32(c.V1-0x6d08u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1-0x6d08u, c.V0);
        // RA, S2, S1 and S0 are reloaded from frame slots 0x2C, 0x28, 0x24 and 0x20. The code that
        // returns to the caller therefore sees the values those registers had before the frame was
        // built.
        c.RA = mem.ReadU32(c.SP+0x2cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP+0x2cu, c.RA);
        c.S2 = mem.ReadU32(c.SP+0x28u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP+0x28u, c.S2);
        c.S1 = mem.ReadU32(c.SP+0x24u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP+0x24u, c.S1);
        c.S0 = mem.ReadU32(c.SP+0x20u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP+0x20u, c.S0);
        {
            var tmp105 = c.V0;
            c.V0 = c.V0+0x1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 0x1, c.V0, tmp105);
        }
        mem.WriteU32(c.V1-0x6d08u, (uint)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1-0x6d08u, c.V0);
        {
            var tmp107 = c.SP;
            // Adding 0x30 releases the frame whose slots at 0x10..0x2F held the two copied records
            // and the saved registers.
            c.SP = c.SP+0x30u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x30, c.SP, tmp107);
        }
    }

}
