/*
 * Sets up a record whose address arrives in A0: two halfword pairs at offsets 18–24 and flag bytes
 * at offsets 2, 3 and 0 are written. When the byte at offset 8 is 2 or more, func_80111E2C also
 * calls func_80029658 with arguments drawn from that same record. The caller's S0 and RA are kept
 * in a 24-byte stack frame for the whole body and restored just before returning.
 */
namespace Recompiled;

using System.Buffers.Binary;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80111E2C(CpuContext c, IMemory m) {
        // Every read and write below goes through ram; the cast throws InvalidCastException if m
        // is not a PSMemory.
        var ram = (PSMemory)m;

        // Slot +16 holds the caller's S0 and slot +20 holds RA; both are reloaded before SP is
        // raised back by 24.
        c.SP = c.SP - 24;
        // Each PGXP block runs only while tracking is on and copies the step just done into
        // PgxpCpu by MIPS register number (29 is SP, 16 is S0); it changes neither ram nor c.
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, unchecked((short)(-24)), c.SP, c.SP + 24);
        }
        ram.WriteU32(c.SP + 16, c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(16, c.SP + 16, c.S0);
        }
        c.S0 = c.A0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(16, 4, c.S0);
        }
        // Written as a halfword, 0xFFFFFFF8 becomes 0xFFF8, which is -8 if read as signed; offsets
        // 18 and 20 both get it.
        c.V0 = 0xFFFFFFF8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        ram.WriteU32(c.SP + 20, c.RA);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(31, c.SP + 20, c.RA);
        }
        ram.WriteU16(c.S0 + 18, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 18, c.V0);
        }
        ram.WriteU16(c.S0 + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 20, c.V0);
        }
        c.V0 = 0x00000010;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        ram.WriteU16(c.S0 + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 22, c.V0);
        }
        ram.WriteU16(c.S0 + 24, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.S0 + 24, c.V0);
        }
        c.V0 = ram.ReadU8(c.S0 + 8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        c.V1 = 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(3, c.V1);
        }
        ram.WriteU8(c.S0 + 2, (byte)c.V1);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0 + 2, c.V1);
        }
        uint tmp_0 = c.V0;
        // Unsigned compare, so only bytes 0 and 1 skip the call.
        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(2, 2, 2, c.V0, tmp_0);
        }
        if (c.V0 != 0) {
            ram.WriteU8(c.S0 + 3, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 3, c.V1);
            }
        } else {
            // Both branches store 1 at offset 3; only this one adds the call.
            ram.WriteU8(c.S0 + 3, (byte)c.V1);
            if (Pgxp.CpuTracking) {
                PgxpCpu.InvalidateMem(c.S0 + 3, c.V1);
            }
            c.A0 = 0x00000068;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(4, c.A0);
            }
            // Arguments: A1 is the word at +88, A2 is the word at +92 plus 4096, A3 is the byte at
            // +8 minus 1. For example, a byte of 3 gives A3 = 2.
            c.A2 = ram.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(6, c.S0 + 92, c.A2);
            }
            c.A3 = ram.ReadU8(c.S0 + 8);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Invalidate(7);
            }
            c.A1 = ram.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(5, c.S0 + 88, c.A1);
            }
            uint tmp_1 = c.A2;
            c.A2 = c.A2 + 4096;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(6, 6, 4096, c.A2, tmp_1);
            }
            uint tmp_2 = c.A3;
            c.A3 = c.A3 - 1;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(7, 7, -1, c.A3, tmp_2);
            }
            // Loading RA here overwrites the caller's return address, which is why it was saved on
            // the stack.
            c.RA = 0x80111E88;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(31, c.RA);
            }
            func_80029658(c, ram);
        }
        c.V0 = 0x00000002;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Byte 0 becomes 2 on both paths, and only after any call has returned.
        ram.WriteU8(c.S0, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.S0, c.V0);
        }
        c.RA = ram.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = ram.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        tmp_0 = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, tmp_0);
        }
        return;
    }
}
