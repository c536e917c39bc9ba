/*
 * Two routines drive a MIPS-style register file (CpuContext) over PSMemory. func_8010B090_stage2
 * takes a pointer in A0 and an object in A1 and copies a 12-byte block from 0x80100818 onto its
 * stack. It then calls func_80027134 on the object and converts the object's words at 0x58/0x5C
 * with func_80028638. If the object's byte at offset 2 is nonzero, it calls func_80011E9C and may
 * queue a sprite through GsSortFastSprite. func_8010B1D8 writes fixed values into a structure at
 * A0. When Pgxp.CpuTracking is on, each step is also reported to PgxpCpu using MIPS register
 * numbers (2 = V0, 4 = A0, 16–18 = S0–S2, 29 = SP, 31 = RA).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B090_stage2(CpuContext c, IMemory m) {
        // The cast assumes the IMemory handed in is PSMemory, because the unaligned
        // ReadWordLeft/Right and WriteWordLeft/Right helpers are used below.
        PSMemory mem = (PSMemory)m;
        uint old;

        // S2 keeps the incoming A0 across the calls, because it is later passed unchanged as the
        // second argument to GsSortFastSprite.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        // RA, S1 and S0 are saved in frame slots 0x5C, 0x54 and 0x50, and the epilogue reloads
        // them from there.
        mem.WriteU32(c.SP + 0x54u, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x54u, c.S1);
        c.S1 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32(c.SP + 0x5cu, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x5cu, c.RA);
        mem.WriteU32(c.SP + 0x50u, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x50u, c.S0);
        old = c.V0;
        // T3 = 0x80100000 + 2072 = 0x80100818, the source address of the 12-byte block.
        c.T3 = c.V0 + 2072u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, (short)2072, c.T3, old);

        // Each Left/Right pair assembles one 32-bit word from an address that need not be
        // 4-aligned: the Left read uses the word's last byte (+3) and the Right read uses its
        // first byte. Three pairs cover bytes 0..11.
        c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = mem.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        // The three words are stored with the same unaligned pattern into SP+0x38..0x43, and S0
        // later points at this stack copy.
        mem.WriteWordLeft(c.SP + 0x3bu, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x3bu, c.T0);
        mem.WriteWordRight(c.SP + 0x38u, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x38u, c.T0);
        mem.WriteWordLeft(c.SP + 0x3fu, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x3fu, c.T1);
        mem.WriteWordRight(c.SP + 0x3cu, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x3cu, c.T1);
        mem.WriteWordLeft(c.SP + 0x43u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x43u, c.T2);
        mem.WriteWordRight(c.SP + 0x40u, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x40u, c.T2);

        // func_80027134 receives the object (S1) in A0, and its result comes back in V0.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 0x8010b0e4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 0xffffffffu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

        // A result of 0xFFFFFFFF (-1) skips all further work and goes straight to the epilogue. In
        // that case only S0 is set to the copy's address.
        if (c.V0 == c.V1) {
            old = c.SP;
            c.S0 = c.SP + 0x38u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)56, c.S0, old);
        } else {
            old = c.SP;
            c.S0 = c.SP + 0x38u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)56, c.S0, old);
            old = c.SP;
            c.A2 = c.SP + 0x48u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)72, c.A2, old);
            // func_80028638 gets the object's words at 0x58 and 0x5C in A0/A1, plus the addresses
            // SP+0x48 and SP+0x4C in A2/A3. The two values read back later come from those stack
            // slots.
            c.A0 = mem.ReadU32(c.S1 + 0x58u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x58u, c.A0);
            c.A1 = mem.ReadU32(c.S1 + 0x5cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 0x5cu, c.A1);
            old = c.SP;
            c.A3 = c.SP + 0x4cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)76, c.A3, old);
            c.RA = 0x8010b104u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.V0 = mem.ReadU8(c.S1 + 0x2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            // A zero byte at object offset 2 skips both func_80011E9C and the sprite.
            if (c.V0 != 0u) {
                c.A3 = 0xdu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // func_80011E9C receives the block copy (A0), the two converted values offset by
                // -48 and -40 (A1, A2), and 13 (A3). For example, outputs 200 and 100 pass 152 and
                // 60.
                c.A1 = mem.ReadU32(c.SP + 0x48u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x48u, c.A1);
                c.A2 = mem.ReadU32(c.SP + 0x4cu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 0x4cu, c.A2);
                old = c.A1;
                c.A1 = c.A1 - 0x30u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-48), c.A1, old);
                old = c.A2;
                c.A2 = c.A2 - 0x28u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(-40), c.A2, old);
                c.RA = 0x8010b12cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80011E9C(c, m);

                // A local sprite record is built at SP+0x10 and filled field by field before the
                // call. Its halfwords at +0x14/+0x16 and +0x18/+0x1A are set only inside the
                // branch below.
                c.V0 = 0x40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 0x10u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10u, c.V0);
                c.V0 = 0x1du;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 0x1cu, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1cu, c.V0);
                c.V0 = 0x80u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 0x1eu, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1eu, c.V0);
                c.V0 = 0xf0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 0x1fu, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1fu, c.V0);
                c.V0 = 0x30u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 0x20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20u, c.V0);
                c.V0 = 0x1eau;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 0x22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22u, c.V0);

                // The object's word at 0x84 is compared as a signed value. Anything below 104,
                // including negative values, skips the sprite.
                c.A0 = mem.ReadU32(c.S1 + 0x84u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 0x84u, c.A0);
                old = c.A0;
                c.V0 = ((int)c.A0 < 0x68) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)104, c.V0, old);
                old = c.A0;
                c.V0 = c.A0 - 0x68u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 4, (short)(-104), c.V0, old);
                // The comparison uses old, the value read from 0x84, because V0 has already been
                // overwritten with that value minus 104.
                if ((int)old >= 0x68) {
                    old = c.SP;
                    c.A0 = c.SP + 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, old);
                    c.A1 = c.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                    c.A2 = 0x12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    old = c.V0;
                    // The byte at +0x1E becomes ((v - 104) >> 3) * 16 - 48, using an arithmetic
                    // shift and then truncation to 8 bits. For v = 104 this gives -48 (0xD0), and
                    // for v = 120 it gives 2*16 - 48 = -16 (0xF0).
                    c.V0 = (uint)((int)c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, old);
                    old = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, old);
                    old = c.V0;
                    c.V0 = c.V0 - 0x30u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-48), c.V0, old);
                    mem.WriteU8(c.SP + 0x1eu, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1eu, c.V0);
                    c.V0 = 0xfu;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The same value 15 goes into both +0x18 and +0x1A.
                    mem.WriteU16(c.SP + 0x18u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18u, c.V0);
                    mem.WriteU16(c.SP + 0x1au, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1au, c.V0);
                    // Only the low halfword of each converted value is used. +0x14 gets the first
                    // value minus 46 and +0x16 gets the second minus 10, each truncated to 16
                    // bits.
                    c.V0 = mem.ReadU16(c.SP + 0x48u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x48u, c.V0);
                    c.V1 = mem.ReadU16(c.SP + 0x4cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x4cu, c.V1);
                    old = c.V0;
                    c.V0 = c.V0 - 0x2eu;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-46), c.V0, old);
                    old = c.V1;
                    c.V1 = c.V1 - 0xau;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-10), c.V1, old);
                    mem.WriteU16(c.SP + 0x14u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14u, c.V0);
                    mem.WriteU16(c.SP + 0x16u, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16u, c.V1);
                    c.RA = 0x8010b1c0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The three arguments are the record at SP+0x10, the saved A0 (S2) and 0x12.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
            }
        }

        // Every path reaches this point. RA and S0–S2 are reloaded from their slots, and SP is
        // raised by 96.
        c.RA = mem.ReadU32(c.SP + 0x5cu);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x5cu, c.RA);
        c.S2 = mem.ReadU32(c.SP + 0x58u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x58u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x54u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x54u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x50u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x50u, c.S0);
        old = c.SP;
        c.SP = c.SP + 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)96, c.SP, old);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B1D8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0xfffffff8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.A0 + 0x12u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x12u, c.V0);
        c.V0 = 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.A0 + 0x16u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x16u, c.V0);
        c.V0 = 0xcu;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.A0 + 0x18u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 0x18u, c.V0);
        c.V0 = 1u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The zero store is reported to PgxpCpu as register 0, the constant-zero register, instead
        // of V0.
        mem.WriteU16(c.A0 + 0x14u, (ushort)0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 0x14u, 0u);
        mem.WriteU8(c.A0 + 0x4u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x4u, c.V0);
    }
}
