/*
 * Runs the closing part of a per-frame handler for the object record that S0 points to, driven by
 * two global halfwords: one at 0x8011B3C2 and a signed one at 0x8011B3F6. When B3C2 is 0x1c, it
 * calls three main-module routines in order. When B3F6 is 0x16 and B3C2 is 1, it calls
 * func_80015C88 with 9. When B3F6 is 0x18 and B3C2 is 1, it bumps a record counter, resets B3F6
 * and reloads B3B4 and B3C2 from a byte table at 0x8010E540. Register writes are paired with
 * PgxpCpu calls when Pgxp.CpuTracking is on, and the code ends by popping a 24-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106BE8_stage5(CpuContext c, IMemory m) {
            // The cast assumes the IMemory passed in is a PSMemory, so another implementation
            // throws InvalidCastException here.
            var mem = (PSMemory)m;
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The address wraps in 32-bit arithmetic: 0x80120000 + 0xffffb3c2 gives 0x8011B3C2.
            // The same base-plus-negative-offset pattern reaches all the 0x8011B3xx globals below.
            c.V1 = mem.ReadU16((uint)((c.V0) + 0xffffb3c2u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0) + 0xffffb3c2u), c.V1);
            c.V0 = 0x1cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V0 is set to 0x80120000 on both paths, so the B3F6 read after the branch has its
            // base whichever way this test goes.
            if (c.V1 != c.V0) {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 0x7au;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // S0 is never set here, so on entry it must already hold the record pointer. The
                // words at offsets 0x58 and 0x5c go to func_80029658 as its second and third
                // arguments.
                c.A1 = mem.ReadU32((uint)((c.S0) + 0x58u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ((c.S0) + 0x58u), c.A1);
                c.A2 = mem.ReadU32((uint)((c.S0) + 0x5cu));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(6, ((c.S0) + 0x5cu), c.A2);
                c.A3 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                // RA is loaded with the address just past the emulated call, so the callee sees
                // the same return address it would on hardware.
                c.RA = 0x80106C14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029658(c, m);
                c.A0 = 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x80106C1Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The order func_80029658, then func_80015C88(4), then func_80014C2C follows the
                // call order in the emulated code.
                CastlevaniaChronicles_main.func_80015C88(c, m);
                c.RA = 0x80106C24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014C2C(c, m);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // This halfword is sign-extended, unlike the B3C2 reads, which are zero-extended.
            c.V1 = (uint)(short)mem.ReadU16((uint)((c.V0) + 0xffffb3f6u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0) + 0xffffb3f6u), c.V1);
            c.V0 = 0x16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                c.A1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
            } else {
                c.A1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = mem.ReadU16((uint)((c.V0) + 0xffffb3c2u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.V0) + 0xffffb3c2u), c.V1);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // A value of 1 in B3C2 is also the gate for the 0x18 branch below.
                if (c.V1 == c.V0) {
                    c.A0 = 9u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = 0x80106C54u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    c.A1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                }
            }
            // A1 holds 0x80120000 on every path that reaches here, so it serves as the base for
            // B3F6 in the stores that follow.
            c.V1 = (uint)(short)mem.ReadU16((uint)((c.A1) + 0xffffb3f6u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ((c.A1) + 0xffffb3f6u), c.V1);
            c.V0 = 0x18u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            uint t0, t1, t2, t3, t4, t5, t6;
            if (c.V1 != c.V0) {
                c.A3 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
            } else {
                c.A3 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                c.A0 = mem.ReadU16((uint)((c.A3) + 0xffffb3c2u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, ((c.A3) + 0xffffb3c2u), c.A0);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 != c.V0) {
                    c.V1 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                } else {
                    c.V1 = 0x80110000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    // Byte 5 of the record is incremented and stored back as a byte, so 255 wraps
                    // to 0.
                    c.V0 = mem.ReadU8((uint)((c.S0) + 0x00000005u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.A2 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    t0 = c.V0;
                    c.V0 = c.V0 + 0x00000001u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t0);
                    mem.WriteU8((uint)((c.S0) + 0x00000005u), (byte)((uint)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.S0) + 0x00000005u), c.V0);
                    t1 = c.V1;
                    c.V0 = ((c.V1 + 0xffffe540u));
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, (short)(-6848), c.V0, t1);
                    mem.WriteU32((uint)((c.A2) + 0xffffb3bcu), (uint)((uint)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, ((c.A2) + 0xffffb3bcu), c.V0);
                    c.V0 = mem.ReadU8((uint)((c.V1) + 0xffffe540u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    mem.WriteU16((uint)((c.A1) + 0xffffb3f6u), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.A1) + 0xffffb3f6u), 0u);
                    t2 = c.V0;
                    c.V0 = c.V0 & 0x00000080u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)128, c.V0, t2);
                    if (c.V0 == 0u) {
                        // A0 still holds the 1 read from B3C2, so B3C4 gets 1 on both branches.
                        mem.WriteU16((uint)((c.V1) + 0xffffb3c4u), (ushort)((uint)c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, ((c.V1) + 0xffffb3c4u), c.A0);
                    } else {
                        mem.WriteU16((uint)((c.V1) + 0xffffb3c4u), (ushort)((uint)c.A0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, ((c.V1) + 0xffffb3c4u), c.A0);
                        c.V0 = mem.ReadU8((uint)((c.S0) + 0x00000006u));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        t3 = c.V0;
                        // The unsigned compare against 1 turns byte 6 into a logical NOT: 0
                        // becomes 1, and any nonzero value becomes 0. It happens only when bit
                        // 0x80 of the table's first byte is set.
                        c.V0 = (uint)((c.V0 < 1u) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)1, c.V0, t3);
                        mem.WriteU8((uint)((c.S0) + 0x00000006u), (byte)((uint)c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.S0) + 0x00000006u), c.V0);
                    }
                    c.V0 = ((uint)((short)(mem.ReadU16((uint)((c.A1) + 0xffffb3f6u)))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ((c.A1) + 0xffffb3f6u), c.V0);
                    c.V1 = mem.ReadU32((uint)((c.A2) + 0xffffb3bcu));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, ((c.A2) + 0xffffb3bcu), c.V1);
                    t4 = c.V0;
                    // Entries are two bytes wide, so the index is doubled. With B3F6 at 0, the
                    // address is 0x8010E540 + 0.
                    c.V0 = (uint)c.V0 << (int)(0x00000001u & 31);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, t4);
                    t5 = c.V0;
                    t6 = c.V1;
                    c.V0 = t5 + t6;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t5, t6);
                    // Loading bytes invalidates PGXP tracking instead of recording a value. The
                    // first byte of the entry goes to the halfword at 0x8011B3B4.
                    c.A0 = mem.ReadU8((uint)((c.V0) + 0x00000000u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.V1 = 0x80120000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    mem.WriteU16((uint)((c.V1) + 0xffffb3b4u), (ushort)((uint)c.A0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, ((c.V1) + 0xffffb3b4u), c.A0);
                    // The second byte of the entry becomes the new B3C2 value, which replaces the
                    // 1 that selected this branch.
                    c.V0 = mem.ReadU8((uint)((c.V0) + 0x00000001u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // The record's halfword at 0x56 is cleared, and its byte 3 is set to 3.
                    mem.WriteU16((uint)((c.S0) + 0x00000056u), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, ((c.S0) + 0x00000056u), 0u);
                    mem.WriteU16((uint)((c.A3) + 0xffffb3c2u), (ushort)((uint)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ((c.A3) + 0xffffb3c2u), c.V0);
                    c.V0 = 3u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8((uint)((c.S0) + 0x00000003u), (byte)((uint)c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((c.S0) + 0x00000003u), c.V0);
                }
            }
            // RA and S0 are restored from SP+0x14 and SP+0x10 before SP moves. After this, S0 no
            // longer points at the record.
            c.RA = mem.ReadU32((uint)((c.SP) + 0x00000014u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ((c.SP) + 0x00000014u), c.RA);
            c.S0 = mem.ReadU32((uint)((c.SP) + 0x00000010u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ((c.SP) + 0x00000010u), c.S0);
            uint t7 = c.SP;
            // Adding 24 releases the frame that holds those saved registers.
            c.SP = c.SP + 0x00000018u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t7);
        }
    }
}
