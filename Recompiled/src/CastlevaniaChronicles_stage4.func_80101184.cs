/*
 * Runs one per-call step of a timer-driven sequence, on the CPU registers in `c` and the console
 * memory behind `m`. A timer word at S0 - 4108 is advanced each call. Inside the timer window
 * 192..319 it also decrements a halfword, and at 192..194 it adjusts 84 records. A signed halfword
 * mode at 0x80060000 - 28034 then selects one of three timed blocks (modes 8, 12, 11); each block
 * feeds the timer or a scaled copy to func_80014240 and, once past its limit, runs a shared
 * "advance" step and zeroes the timer. Every path then hands S1 to three main routines, bumps a
 * word at 0x80060000 - 27912 and pops a 32-byte frame. Each register result is also reported to
 * PgxpCpu under its MIPS register number (2 = V0, 4 = A0, 16 = S0, 17 = S1, 29 = SP, 31 = RA)
 * while CpuTracking is set.
 */
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101184_stage4(RecompOne.Runtime.Context.CpuContext c, IMemory m) {
        // The cast needs `m` to be a PSMemory; any other IMemory throws InvalidCastException here,
        // before any state is touched.
        PSMemory mem = (PSMemory)m;
        uint prev;
        // V0 and V1 arrive from the caller; the low 8 bits of V0+1 go into the byte at V1+29.
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
        mem.WriteU8(c.V1 + 29, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 29, c.V0);
        // Until S0 is reloaded with 0x80110000 further down, the timer is addressed through
        // whatever S0 held on entry, so this read and the two below hit the same word as the later
        // ones only if the caller left that base in S0.
        c.V1 = mem.ReadU32(c.S0 - 4108); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 - 4108, c.V1);
        c.V0 = 192;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Fires only when the timer is exactly 192, calling func_80015C88 with A0 = 7. RA is set
        // to the address a MIPS jal would leave, so callees that read or save RA see it.
        if (c.V1 == c.V0) { c.A0 = 7; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 2148536740;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }
        c.V0 = mem.ReadU32(c.S0 - 4108); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108, c.V0);
        // Subtracting 192 and then comparing unsigned against 128 tests 192 <= timer <= 319 in one
        // step: a timer of 100 wraps to 4294967204 and fails.
        c.V0 = c.V0 - 192; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -192, c.V0, c.V0 + 192);
        prev = c.V0;
        c.V0 = (uint)(c.V0 < 128 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 128, c.V0, prev);
        if (c.V0 != 0) { c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // The halfword is read zero-extended. After the decrement, the ushort cast on the
            // store turns 0 into 65535.
            c.V1 = mem.ReadU16(c.V0 - 28088); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28088, c.V1);
            c.A0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Clears the byte at 0x80060000 - 22491 on every call inside the window.
            mem.WriteU8(c.A0 - 22491, (byte)0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 22491, 0);
            c.V1 = c.V1 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, (uint)c.V1 + 1);
            mem.WriteU16(c.V0 - 28088, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 28088, c.V1);
        } else {
            c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        c.V0 = mem.ReadU32(c.S0 - 4108); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108, c.V0);
        c.V0 = c.V0 - 192; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -192, c.V0, c.V0 + 192);
        prev = c.V0;
        // The same wrap trick narrows the window to 192..194, so the record loop runs on three
        // consecutive calls at most.
        c.V0 = (uint)(c.V0 < 3 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, prev);
        if (c.V0 == 0) { c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = 0; 
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.A1 = 12; 
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            // V0 becomes the first record at 0x80060000 - 22456. V1 points 84 bytes into it, so V1
            // - 83 is the record's byte at offset 1.
            c.V0 = c.V0 - 22456; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -22456, c.V0, c.V0 + 22456);
            c.V1 = c.V0 + 84; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 84, c.V1, c.V0);
            while (true) { RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.V1 - 83); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // Only records whose offset-1 byte equals 12 have their halfword at offset 84
                // decremented, wrapping 0 to 65535 on the store.
                if (c.V0 == c.A1) {
                    c.V0 = mem.ReadU16(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1, c.V0);
                    c.V0 = c.V0 - 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, c.V0 + 1);
                    mem.WriteU16(c.V1, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1, c.V0);
                }
                c.A0 = c.A0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, (uint)c.A0 - 1);
                // A0 counts 0..83 and the exit test comes before the 180-byte step, so each of the
                // 84 records is visited exactly once.
                c.V0 = (uint)((int)c.A0 < 84 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 84, c.V0, c.A0);
                if (c.V0 == 0) break;
                c.V1 = c.V1 + 180; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 180, c.V1, c.V1 - 180);
            }
            c.V1 = c.V1 + 180; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 180, c.V1, c.V1 - 180);
        }
        // From here S0 is the fixed base 0x80110000, which puts the timer word at 0x80110000 -
        // 4108.
        c.S0 = 2148597760; 
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        c.V0 = mem.ReadU32(c.S0 - 4108); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108, c.V0);
        // The increment is stored before the signed limit test: a timer of 319 becomes 320 and
        // enters the reset block.
        c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
        mem.WriteU32(c.S0 - 4108, (uint)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 4108, c.V0);
        prev = c.V0;
        c.V0 = (uint)((int)c.V0 < 320 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 320, c.V0, prev);
        if (c.V0 != 0) { c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.A0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // Advance step, repeated in each mode block: it reads the byte at -27952 and the byte
            // at -27964 into A0, stores the first byte plus 1, and passes the masked new value in
            // A1 to func_80018720. A stored 255 becomes 0 and A1 = 0.
            c.V0 = mem.ReadU8(c.V1 - 27952); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = mem.ReadU8(c.A0 - 27964); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
            mem.WriteU8(c.V1 - 27952, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0);
            c.A1 = c.V0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, c.V0);
            c.RA = 2148536936;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80018720(c, m);
            c.V1 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 15; 
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Writes 15 to the byte at 0x80060000 - 28026, then zeroes the timer, so the mode
            // checks that follow see a timer of 0.
            mem.WriteU8(c.V1 - 28026, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
            mem.WriteU32(c.S0 - 4108, (uint)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108, 0);
            c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        }
        // The mode halfword is sign-extended before it is compared with 8.
        c.V1 = (uint)(short)(mem.ReadU16(c.V0 - 28034)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034, c.V1);
        c.V0 = 8; 
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) { c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S0 = 2148597760; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // Mode 8 passes the raw timer in A0 and S1 in A1 to func_80014240, then S1 to
            // func_80022118.
            c.A0 = mem.ReadU32(c.S0 - 4108); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 4108, c.A0);
            c.A1 = c.S1; 
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.RA = 2148536988;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = c.S1; 
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.RA = 2148536996;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80022118(c, m);
            c.V0 = mem.ReadU32(c.S0 - 4108); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108, c.V0);
            // Mode 8 steps the timer by 8, so starting from 0 the values run 8, 16, ... 248, and
            // the 32nd call reaches 256, which is 255 or more and triggers the advance step with
            // 15.
            c.V0 = c.V0 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, c.V0 - 8);
            mem.WriteU32(c.S0 - 4108, (uint)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 4108, c.V0);
            prev = c.V0;
            c.V0 = (uint)((int)c.V0 < 255 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 255, c.V0, prev);
            if (c.V0 != 0) { c.V0 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = mem.ReadU8(c.V1 - 27952); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = mem.ReadU8(c.A0 - 27964); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
                mem.WriteU8(c.V1 - 27952, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0);
                c.A1 = c.V0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, c.V0);
                c.RA = 2148537056;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 15; 
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.V1 - 28026, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                mem.WriteU32(c.S0 - 4108, (uint)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108, 0);
                c.V0 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        c.V1 = (uint)(short)(mem.ReadU16(c.V0 - 28034)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034, c.V1);
        c.V0 = 12; 
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) { c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        } else {
            c.V0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S0 = 2148597760; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.A0 = mem.ReadU32(c.S0 - 4108); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 4108, c.A0);
            c.A1 = c.S1; 
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            prev = c.A0;
            // Mode 12 passes timer * 4; with the limit of 64 below, A0 spans 0..252.
            c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, prev);
            c.RA = 2148537112;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // A0 = 0x80060000 - 22520 and A1 = 16384 go to func_8001CC04; mode 11 uses the same
            // address with 4096.
            c.A0 = c.A0 - 22520; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, c.A0 + 22520);
            c.A1 = 16384; 
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148537128;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.V0 = mem.ReadU32(c.S0 - 4108); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108, c.V0);
            c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
            mem.WriteU32(c.S0 - 4108, (uint)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 4108, c.V0);
            prev = c.V0;
            // After 64 calls in mode 12 the advance step runs with 18 in place of 15.
            c.V0 = (uint)((int)c.V0 < 64 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 64, c.V0, prev);
            if (c.V0 != 0) { c.V0 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = mem.ReadU8(c.V1 - 27952); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = mem.ReadU8(c.A0 - 27964); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
                mem.WriteU8(c.V1 - 27952, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0);
                c.A1 = c.V0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, c.V0);
                c.RA = 2148537188;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 18; 
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.V1 - 28026, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                mem.WriteU32(c.S0 - 4108, (uint)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108, 0);
                c.V0 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        c.V1 = (uint)(short)(mem.ReadU16(c.V0 - 28034)); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 28034, c.V1);
        c.V0 = 11; 
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) { c.S0 = 2148597760; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        } else {
            c.S0 = 2148597760; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            c.A0 = mem.ReadU32(c.S0 - 4108); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 - 4108, c.A0);
            c.A1 = c.S1; 
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            prev = c.A0;
            // Mode 11 passes timer * 8; with the limit of 32 below, A0 spans 0..248.
            c.A0 = c.A0 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 3, c.A0, prev);
            c.RA = 2148537240;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = 2147876864; 
            if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            c.A0 = c.A0 - 22520; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, c.A0 + 22520);
            c.A1 = 4096; 
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 2148537256;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.V0 = mem.ReadU32(c.S0 - 4108); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 - 4108, c.V0);
            c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
            mem.WriteU32(c.S0 - 4108, (uint)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 - 4108, c.V0);
            prev = c.V0;
            // After 32 calls in mode 11 the advance step runs with 18 and the timer resets.
            c.V0 = (uint)((int)c.V0 < 32 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 32, c.V0, prev);
            if (c.V0 != 0) { c.V1 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                c.V0 = mem.ReadU8(c.V1 - 27952); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A0 = mem.ReadU8(c.A0 - 27964); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
                mem.WriteU8(c.V1 - 27952, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0);
                c.A1 = c.V0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 2, 255, c.A1, c.V0);
                c.RA = 2148537312;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864; 
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 18; 
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.V1 - 28026, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0);
                mem.WriteU32(c.S0 - 4108, (uint)(0)); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 - 4108, 0);
            }
        }
        c.A0 = c.S1; 
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        // A1 = 4294967295, which is -1 when read as a signed 32-bit value.
        c.A1 = 4294967295; 
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2148537340;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Whatever the mode, S1 is passed to func_8001E0F0 (with A1 = -1), then func_80019854,
        // then func_8001771C (with A1 = 16), in that order.
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        c.A0 = c.S1; 
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.RA = 2148537348;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80019854(c, m);
        c.A0 = c.S1; 
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = 16; 
        if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.RA = 2148537360;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8001771C(c, m);
        c.V1 = 2147876864; 
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // The word at 0x80060000 - 27912 is loaded before the saved registers are restored and
        // stored after, wrapping past 4294967295 because it is a uint. V1 keeps its base
        // throughout.
        c.V0 = mem.ReadU32(c.V1 - 27912); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912, c.V0);
        // Restores RA, S1 and S0 from the frame. The SP + 32 below then releases it, as the
        // caller's layout expects.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 24, c.RA);
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
        c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, c.V0 - 1);
        mem.WriteU32(c.V1 - 27912, (uint)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912, c.V0);
        c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, c.SP - 32);
    }
}
