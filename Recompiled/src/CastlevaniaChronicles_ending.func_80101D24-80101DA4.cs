/*
 * Two entry points into one routine that works on a structure addressed by S0 in emulated memory.
 * The full path adds V0 and V1 into the word at S0+152 and sets the word at S0+160 from the low
 * two bits of a called routine's result. It then scans 80 records of 48 bytes at 0x80112BC0 for
 * one whose first byte is 255, stamps that byte with 80, and calls the routine at 0x80100B48 with
 * S0. Both paths then write 28 to S0+100 if the halfword at S0+86 is zero, and pop a 24-byte stack
 * frame. When Pgxp tracking is on, each step is echoed to it with MIPS register numbers.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_ending {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101D24_ending(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory.
        PSMemory e = (PSMemory) m;
        uint lhs = c.V0;
        uint rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) {
            // The numbers are destination and source registers (2 is V0, 3 is V1) followed by the
            // values, so the tracker records the same operation the code just did.
            PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        }
        e.WriteU32(c.S0 + 152, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 152, c.V0);
        }
        // RA gets the address just after the call, as a jump-and-link would set it, so the callee
        // and anything that inspects RA see a consistent return address.
        c.RA = 0x80101D30;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.func_80014754(c, m);
        uint result = c.V0;
        c.V0 = c.V0 & 3;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Andi(2, 2, 3, c.V0, result);
        }
        uint masked = c.V0;
        // The mask leaves 0 to 3, so V1 is -1, 0, 1 or 2; -1 is held as 0xFFFFFFFF.
        c.V1 = c.V0 - 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(3, 2, -1, c.V1, masked);
        }
        c.A1 = 0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 0, c.A1);
        }
        c.A2 = 255;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint upper = c.V0;
        c.A0 = c.V0 + 0x2BC0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 2, 11200, c.A0, upper);
        }
        c.V0 = e.ReadU32(c.S0 + 156);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(2, c.S0 + 156, c.V0);
        }
        uint step = c.V1;
        // Shifting by 8 turns the step into a multiple of 256; for a base of 1000 the stored value
        // is 744, 1000, 1256 or 1512, and the wrapped -1 subtracts because the addition wraps too.
        c.V1 = c.V1 << 8;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 8, c.V1, step);
        }
        uint baseValue = c.V0;
        uint delta = c.V1;
        c.V0 = baseValue + delta;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(2, 2, 3, c.V0, baseValue, delta);
        }
        e.WriteU32(c.S0 + 160, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 160, c.V0);
        }
        L_80101D58:
        RecompOne.Runtime.Interrupts.Poll(c, m);
        c.V0 = e.ReadU8(c.A0 + 0x0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(2);
        }
        // A first byte of 255 marks the record to use; A1 keeps its index and V0 is set to -1 for
        // the check after the loop.
        if (c.V0 == c.A2) {
            c.V0 = uint.MaxValue;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            goto L_80101D80;
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        uint oldIndex = c.A1;
        c.A1 = c.A1 + 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(5, 5, 1, c.A1, oldIndex);
        }
        uint index = c.A1;
        // A1 is raised before the signed compare, so records 0 to 79 are checked and the loop ends
        // once A1 reaches 80.
        c.V0 = (int)c.A1 < 80 ? 1u : 0u;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(2, 5, 80, c.V0, index);
        }
        if (c.V0 == 0) {
            goto L_80101D74;
        }
        uint oldPtr = c.A0;
        c.A0 = c.A0 + 0x30;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 48, c.A0, oldPtr);
        }
        goto L_80101D58;
        L_80101D74:
        uint lastPtr = c.A0;
        c.A0 = c.A0 + 0x30;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 4, 48, c.A0, lastPtr);
        }
        c.A1 = uint.MaxValue;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(5, c.A1);
        }
        c.V0 = uint.MaxValue;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        L_80101D80:
        if (c.A1 == c.V0) {
            c.V0 = 0x80110000;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(2, c.V0);
            }
            goto L_80101DAC;
        }
        c.V0 = 0x80110000;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(2, c.V0);
        }
        uint tableHi = c.V0;
        c.V0 = c.V0 + 0x2BC0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 2, 11200, c.V0, tableHi);
        }
        uint slot = c.A1;
        // The record address is base + A1*48, built as ((A1<<1)+A1)<<4; for A1 = 2 that is 6<<4 =
        // 96 bytes past 0x80112BC0.
        c.V1 = c.A1 << 1;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 5, 1, c.V1, slot);
        }
        uint doubled = c.V1;
        uint single = c.A1;
        c.V1 = doubled + single;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 5, c.V1, doubled, single);
        }
        uint tripled = c.V1;
        c.V1 = c.V1 << 4;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(3, 3, 4, c.V1, tripled);
        }
        uint slotOffset = c.V1;
        uint tableBase = c.V0;
        c.V1 = slotOffset + tableBase;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(3, 3, 2, c.V1, slotOffset, tableBase);
        }
        c.V0 = 80;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // Writing 80 over the 255 means a later scan no longer finds this record.
        e.WriteU8(c.V1 + 0x0, (byte) c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.V1, c.V0);
        }
        // S0 is passed in A0 as the argument of the routine at 0x80100B48, which is reached
        // through the dispatcher by its address.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.RA = 0x80101DAC;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        Dispatcher.Call(c, m, 0x80100B48);
        L_80101DAC:
        c.V0 = e.ReadU16(c.S0 + 86);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S0 + 86, c.V0);
        }
        if (c.V0 != 0) {
            c.V0 = 28;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            goto L_80101DC0;
        }
        c.V0 = 28;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU32(c.S0 + 100, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 100, c.V0);
        }
        L_80101DC0:
        c.RA = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint oldSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, oldSp);
        }
    }

    /// <summary>
    /// Entry point that starts at the call to 0x80100B48, with S0 as argument, and then runs the
    /// same tail as the routine above. It skips the table scan, so it relies on the frame at SP and
    /// on S0 already being set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101DA4_ending(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory) m;
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(4, 16, c.A0);
        }
        c.RA = 0x80101DAC;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        Dispatcher.Call(c, m, 0x80100B48);
        c.V0 = e.ReadU16(c.S0 + 86);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(2, c.S0 + 86, c.V0);
        }
        if (c.V0 != 0) {
            c.V0 = 28;
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(2, c.V0);
            }
            goto L_80101DC0;
        }
        c.V0 = 28;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU32(c.S0 + 100, c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sw(2, c.S0 + 100, c.V0);
        }
        L_80101DC0:
        c.RA = e.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 20, c.RA);
        }
        c.S0 = e.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 16, c.S0);
        }
        uint oldSp = c.SP;
        c.SP = c.SP + 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(29, 29, 24, c.SP, oldSp);
        }
    }
}
