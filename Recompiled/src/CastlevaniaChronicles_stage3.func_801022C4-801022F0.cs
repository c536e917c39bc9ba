/*
 * Walks 16-bit entries from A0 up to V1. Each entry is either copied from the matching source
 * halfword at A1, when A2 is zero, or lowered by 2 in place. The routine then passes a stack
 * address and a fixed address to LoadImage, advances a wrapping counter at S2+0x54 and pops a
 * 40-byte stack frame. func_801022C4 handles one entry and passes its loop test in V0 to the code
 * at 0x801022F0, which either steps A1 and re-enters func_801022C4 or finishes. All state passes
 * through CpuContext registers and memory, and each change is mirrored to PgxpCpu when CpuTracking
 * is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage3 {

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801022C4(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory; any other IMemory throws InvalidCastException.
        var memory = (PSMemory)m;
        uint t0ptrss;
        // A2 picks the mode, and nothing here changes it, so one mode holds for the whole run.
        if (c.A2 == 0u) {
                    // lhu $v0, 0x0($a1)
            c.V0 = (uint)memory.ReadU16(c.A1);
            if(CpuTracking) {
                PgxpCpu.Lh(2, c.A1, c.V0);
            }
                    // sh $v0, 0x0($a0)
            memory.WriteU16(c.A0, (ushort)(c.V0));
            if(CpuTracking) {
                PgxpCpu.Sh(2, c.A0, c.V0);
            }
    
        } else {
                    // lhu $v0, 0x0($a0)
            c.V0 = (uint)memory.ReadU16(c.A0);
            if(CpuTracking) {
                PgxpCpu.Lh(2, c.A0, c.V0);
            }
            t0ptrss = c.V0;
                    // addiu $v0, $v0, -0x2
            c.V0 = c.V0 + unchecked((uint)(-2));
            if(CpuTracking) {
                PgxpCpu.Addi(2, 2, unchecked((short)-2), c.V0, t0ptrss);
            }
                    // sh $v0, 0x0($a0)
            memory.WriteU16(c.A0, (ushort)(c.V0));
            if(CpuTracking) {
                PgxpCpu.Sh(2, c.A0, c.V0);
            }
    
        }
        uint t0ptrsss;
            // addiu $a0, $a0, 0x2
        t0ptrsss = c.A0;
        c.A0 = c.A0 + (uint)(2);
        if(CpuTracking) {
            PgxpCpu.Addi(4, 4, 2, c.A0, t0ptrsss);
        }
        uint t0ptrs;
        uint t1ptrs;
                // slt $v0, $a0, $v1
        t0ptrs = c.A0;
        t1ptrs = c.V1;
        // The addresses are compared as signed ints. Two addresses in the 0x80000000 range are
        // both negative and keep their order, so V0 is 1 while A0 is still before V1.
        c.V0 = (uint)((int)t0ptrs < (int)t1ptrs ? 1 : 0);
        if(CpuTracking) {
            PgxpCpu.Slt(2, 4, 3, c.V0, t0ptrs, t1ptrs);
        }
        // V0 carries the continue flag onward; A1 is advanced only at the target.
        Dispatcher.Call(c, m, 0x801022F0u);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801022F0_stage3(CpuContext c, IMemory m) {
        var memory = (PSMemory)m;
        uint t0ptrss;
        // A nonzero flag continues the loop. A1 moves one halfword so it stays paired with the
        // already advanced A0.
        if (c.V0 != 0u) {
                    // addiu $a1, $a1, 0x2
            t0ptrss = c.A1;
            c.A1 = c.A1 + (uint)(2);
            if(CpuTracking) {
                PgxpCpu.Addi(5, 5, 2, c.A1, t0ptrss);
            }
                    // j func_801022C4
            func_801022C4(c, m);
            return;
        }
        uint t0ptrs;
            // addiu $a1, $a1, 0x2
        t0ptrs = c.A1;
        c.A1 = c.A1 + (uint)(2);
        if(CpuTracking) {
            PgxpCpu.Addi(5, 5, 2, c.A1, t0ptrs);
        }
        uint t0ptr;
                // addiu $a0, $sp, 0x10
        t0ptr = c.SP;
        // LoadImage gets A0 = SP+16, inside this 40-byte frame, and A1 = 0x80120000 - 0x5798 =
        // 0x8011A868.
        c.A0 = c.SP + (uint)(16);
        if(CpuTracking) {
            PgxpCpu.Addi(4, 29, 16, c.A0, t0ptr);
        }
                // lui $a1, 0x8012
        c.A1 = (uint)(0x80120000);
        if(CpuTracking) {
            PgxpCpu.Lui(5, c.A1);
        }
                // addiu $a1, $a1, -0x5798
        uint t0ptr_1;
        t0ptr_1 = c.A1;
        c.A1 = c.A1 + unchecked((uint)(-22424));
        if(CpuTracking) {
            PgxpCpu.Addi(5, 5, unchecked((short)-22424), c.A1, t0ptr_1);
        }
                // jal LoadImage
        c.RA = (uint)(0x80102308);
        // cpu tracking
        if(CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        // RA already holds 0x80102308, the address just past this call.
        CastlevaniaChronicles_main.LoadImage(c, m);
        uint v0ptr;
        uint v0ptrs;
        uint v0ptrss_1;
        uint spptr;
                // lhu $v0, 0x54($s2)
        c.V0 = (uint)memory.ReadU16(c.S2 + 84u);
        if(CpuTracking) {
            PgxpCpu.Lh(2, c.S2 + 84u, c.V0);
        }
        v0ptrss_1 = c.V0;
                // addiu $v0, $v0, 0x1
        c.V0 = c.V0 + (uint)(1);
        if(CpuTracking) {
            PgxpCpu.Addi(2, 2, 1, c.V0, v0ptrss_1);
        }
                // sh $v0, 0x54($s2)
        memory.WriteU16(c.S2 + 84u, (ushort)(c.V0));
        if(CpuTracking) {
            PgxpCpu.Sh(2, c.S2 + 84u, c.V0);
        }
                // andi $v0, $v0, 0xFFFF
        v0ptrs = c.V0;
        // The mask matches the 16-bit stored value: 0xFFFF plus 1 is 0x10000 in the register but 0
        // after the mask.
        c.V0 = c.V0 & 0xFFFFu;
        if(CpuTracking) {
            PgxpCpu.Andi(2, 2, 65535, c.V0, v0ptrs);
        }
                // sltiu $v0, $v0, 0x801
        v0ptr = c.V0;
        // The counter wraps after 2048. 0x7FF becomes 0x800 and is kept, while 0x800 becomes 0x801
        // (2049), fails the test and is rewritten as 0, so stored values stay in 0..2048.
        c.V0 = (uint)(c.V0 < 2049u ? 1 : 0);
        if(CpuTracking) {
            PgxpCpu.Sltiu(2, 2, 2049, c.V0, v0ptr);
        }
                // bnez $v0, L801024C8_102F18
        if (c.V0 == 0u) {
                // sh $zero, 0x54($s2)
            memory.WriteU16(c.S2 + 84u, (ushort)(0));
            if(CpuTracking) {
                PgxpCpu.Sh(0, c.S2 + 84u, 0u);
            }
        }
        /*L801024C8_102F18*/
            // lw $ra, 0x24($sp)
        c.RA = (uint)(memory.ReadU32(c.SP + 36u));
        // RA, S2, S1 and S0 come back from SP+36, +32, +28 and +24 before the 40-byte pop. S2 is
        // reloaded only after its last use for the counter.
        if(CpuTracking) {
            PgxpCpu.Lw(31, c.SP + 36u, c.RA);
        }
            // lw $s2, 0x20($sp)
        c.S2 = (uint)(memory.ReadU32(c.SP + 32u));
        if(CpuTracking) {
            PgxpCpu.Lw(18, c.SP + 32u, c.S2);
        }
            // lw $s1, 0x1C($sp)
        c.S1 = (uint)(memory.ReadU32(c.SP + 28u));
        if(CpuTracking) {
            PgxpCpu.Lw(17, c.SP + 28u, c.S1);
        }
            // lw $s0, 0x18($sp)
        c.S0 = (uint)(memory.ReadU32(c.SP + 24u));
        if(CpuTracking) {
            PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        }
            // addiu $sp, $sp, 0x28
        spptr = c.SP;
        c.SP = c.SP + (uint)(40);
        if(CpuTracking) {
            PgxpCpu.Addi(29, 29, 40, c.SP, spptr);
        }
    }
}
}
