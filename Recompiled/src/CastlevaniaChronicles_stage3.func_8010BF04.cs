using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3 {
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010BF04(CpuContext c, IMemory m) {
    var memory = (PSMemory)m;
            var funcStart = c.SP;
            // The 0x48-byte frame is laid out as follows. 0x10..0x27 hold the copied table. 0x28
            // onward holds the block passed to func_8002959C. 0x38, 0x3C and 0x40 hold the saved
            // $s0, $s1 and $ra. funcStart keeps the pre-adjust SP only for the tracking call.
            c.SP -= 0x48;
            if (Pgxp.CpuTracking) Addi(0x1D, 0x1D, -0x48, c.SP, funcStart);
    uint prev, prev2;
    // SW         $s0, 0x0038($sp)
    memory.WriteU32(c.SP + 0x0038, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x10, c.SP + 0x0038, c.S0);
    // ADDU       $s0, $a0, $zero
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) Move(0x10, 0x4, c.S0);
    // LUI        $v0, 0x8010
    c.V0 = 0x80100000;
    if (Pgxp.CpuTracking) Lui(0x2, c.V0);
    // SW         $ra, 0x0040($sp)
    memory.WriteU32(c.SP + 0x0040, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x1F, c.SP + 0x0040, c.RA);
    // SW         $s1, 0x003C($sp)
    memory.WriteU32(c.SP + 0x003C, c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0x11, c.SP + 0x003C, c.S1);
    // ADDIU      $t3, $v0, 0x0930
    c.T3 = c.V0 + 2352;
    if (Pgxp.CpuTracking) Addi(0xB, 0x2, 0x930, c.T3, c.V0);
    // LWL        $t0, 0x0003($t3)
    c.T0 = memory.ReadWordLeft(c.T0, c.T3 + 3);
    // Partial-word loads produce no tracked value, so the register's tracking state is invalidated
    // rather than carried over.
    if (Pgxp.CpuTracking) Invalidate(0x8);
    // LWR        $t0, 0x0000($t3)
    c.T0 = memory.ReadWordRight(c.T0, c.T3 + 0);
    if (Pgxp.CpuTracking) Invalidate(0x8);
    // LWL        $t1, 0x0007($t3)
    c.T1 = memory.ReadWordLeft(c.T1, c.T3 + 7);
    if (Pgxp.CpuTracking) Invalidate(0x9);
    // LWR        $t1, 0x0004($t3)
    c.T1 = memory.ReadWordRight(c.T1, c.T3 + 4);
    if (Pgxp.CpuTracking) Invalidate(0x9);
    // LWL        $t2, 0x000B($t3)
    c.T2 = memory.ReadWordLeft(c.T2, c.T3 + 11);
    if (Pgxp.CpuTracking) Invalidate(0xA);
    // LWR        $t2, 0x0008($t3)
    c.T2 = memory.ReadWordRight(c.T2, c.T3 + 8);
    if (Pgxp.CpuTracking) Invalidate(0xA);
    // SWL        $t0, 0x0013($sp)
    memory.WriteWordLeft(c.SP + 0x0013, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0013, c.T0);
    // SWR        $t0, 0x0010($sp)
    memory.WriteWordRight(c.SP + 0x0010, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0010, c.T0);
    // SWL        $t1, 0x0017($sp)
    memory.WriteWordLeft(c.SP + 0x0017, c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0017, c.T1);
    // SWR        $t1, 0x0014($sp)
    memory.WriteWordRight(c.SP + 0x0014, c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0014, c.T1);
    // SWL        $t2, 0x001B($sp)
    memory.WriteWordLeft(c.SP + 0x001B, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x001B, c.T2);
    // SWR        $t2, 0x0018($sp)
    memory.WriteWordRight(c.SP + 0x0018, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0018, c.T2);
    // LWL        $t0, 0x000F($t3)
    c.T0 = memory.ReadWordLeft(c.T0, c.T3 + 15);
    if (Pgxp.CpuTracking) Invalidate(0x8);
    // LWR        $t0, 0x000C($t3)
    c.T0 = memory.ReadWordRight(c.T0, c.T3 + 12);
    if (Pgxp.CpuTracking) Invalidate(0x8);
    // LWL        $t1, 0x0013($t3)
    c.T1 = memory.ReadWordLeft(c.T1, c.T3 + 19);
    if (Pgxp.CpuTracking) Invalidate(0x9);
    // LWR        $t1, 0x0010($t3)
    c.T1 = memory.ReadWordRight(c.T1, c.T3 + 16);
    if (Pgxp.CpuTracking) Invalidate(0x9);
    // LWL        $t2, 0x0017($t3)
    c.T2 = memory.ReadWordLeft(c.T2, c.T3 + 23);
    if (Pgxp.CpuTracking) Invalidate(0xA);
    // LWR        $t2, 0x0014($t3)
    c.T2 = memory.ReadWordRight(c.T2, c.T3 + 20);
    if (Pgxp.CpuTracking) Invalidate(0xA);
    // SWL        $t0, 0x001F($sp)
    memory.WriteWordLeft(c.SP + 0x001F, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x001F, c.T0);
    // SWR        $t0, 0x001C($sp)
    memory.WriteWordRight(c.SP + 0x001C, c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x001C, c.T0);
    // SWL        $t1, 0x0023($sp)
    memory.WriteWordLeft(c.SP + 0x0023, c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0023, c.T1);
    // SWR        $t1, 0x0020($sp)
    memory.WriteWordRight(c.SP + 0x0020, c.T1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0020, c.T1);
    // SWL        $t2, 0x0027($sp)
    memory.WriteWordLeft(c.SP + 0x0027, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0027, c.T2);
    // SWR        $t2, 0x0024($sp)
    memory.WriteWordRight(c.SP + 0x0024, c.T2);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x0024, c.T2);
    // LBU        $v0, 0x0002($s0)
    c.V0 = memory.ReadU8(c.S0 + 0x00000002);
    if (Pgxp.CpuTracking) Invalidate(0x2);
    // BEQZ       $v0
    if (c.V0 == 0x00000000) {
        // ADDIU      $s1, $sp, 0x0010
        c.S1 = c.SP + 16;
        if (Pgxp.CpuTracking) Addi(0x11, 0x1D, 0x10, c.S1, c.SP);
        // LBU        $v0, 0x000B($s0)
        c.V0 = memory.ReadU8(c.S0 + 0x0000000B);
        if (Pgxp.CpuTracking) Invalidate(0x2);
        // BEQZ       $v0
        if (c.V0 != 0x00000000) {
            // ADDIU      $a0, $zero, 0x0004
            c.A0 = 0x00000004;
            if (Pgxp.CpuTracking) Const(0x4, c.A0);
            // JAL        func_80015C88
            c.RA = 0x8010C11C;
            if (Pgxp.CpuTracking) Const(0x1F, c.RA);
            CastlevaniaChronicles_main.func_80015C88(c, m);
            // ADDIU      $v0, $zero, 0x000F
            c.V0 = 0x0000000F;
            if (Pgxp.CpuTracking) Const(0x2, c.V0);
            // ADDIU      $v1, $zero, 0x001F
            c.V1 = 0x0000001F;
            if (Pgxp.CpuTracking) Const(0x3, c.V1);
            // SB         $zero, 0x000B($s0)
            memory.WriteU8(c.S0 + 0x0000000B, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xB, 0x00000000);
            // SB         $zero, 0x0004($s0)
            memory.WriteU8(c.S0 + 0x00000004, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x4, 0x00000000);
            // SB         $zero, 0x0003($s0)
            memory.WriteU8(c.S0 + 0x00000003, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3, 0x00000000);
            // SW         $v0, 0x002C($sp)
            memory.WriteU32(c.SP + 0x0000002C, c.V0);
            if (Pgxp.CpuTracking) Sw(0x2, c.SP + 0x2C, c.V0);
            // SB         $v1, 0x0032($sp)
            memory.WriteU8(c.SP + 0x00000032, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x32, c.V1);
            // SB         $v0, 0x0033($sp)
            memory.WriteU8(c.SP + 0x00000033, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x33, c.V0);
            // LB         $v0, 0x0008($s0)
            c.V0 = (uint)(sbyte)memory.ReadU8(c.S0 + 0x00000008);
            if (Pgxp.CpuTracking) Invalidate(0x2);
            // BLTZ       $v0
            if ((int)c.V0 >= 0) {
                // ADDIU      $a0, $sp, 0x0028
                c.A0 = c.SP + 40;
                if (Pgxp.CpuTracking) Addi(0x4, 0x1D, 0x28, c.A0, c.SP);
                // ADDIU      $a3, $zero, 0x0002
                c.A3 = 0x00000002;
                if (Pgxp.CpuTracking) Const(0x7, c.A3);
                // LW         $a1, 0x0058($s0)
                c.A1 = memory.ReadU32(c.S0 + 0x00000058);
                if (Pgxp.CpuTracking) Lw(0x5, c.S0 + 0x58, c.A1);
                // LW         $a2, 0x005C($s0)
                c.A2 = memory.ReadU32(c.S0 + 0x0000005C);
                if (Pgxp.CpuTracking) Lw(0x6, c.S0 + 0x5C, c.A2);
                // ADDIU      $a1, $a1, 0xF000
                prev = c.A1;
                // ADDIU sign-extends its immediate, so 0xF000 means -0x1000. The int add keeps
                // that meaning.
                c.A1 = (uint)((int)c.A1 + 0xFFFFF000);
                if (Pgxp.CpuTracking) Addi(0x5, 0x5, -0x1000, c.A1, prev);
            } else {
                // ADDIU      $a0, $sp, 0x0028
                c.A0 = c.SP + 40;
                if (Pgxp.CpuTracking) Addi(0x4, 0x1D, 0x28, c.A0, c.SP);
                // ADDIU      $a3, $zero, 0x0002
                c.A3 = 0x00000002;
                if (Pgxp.CpuTracking) Const(0x7, c.A3);
                // LW         $a1, 0x0058($s0)
                c.A1 = memory.ReadU32(c.S0 + 0x00000058);
                if (Pgxp.CpuTracking) Lw(0x5, c.S0 + 0x58, c.A1);
                // LW         $a2, 0x005C($s0)
                c.A2 = memory.ReadU32(c.S0 + 0x0000005C);
                if (Pgxp.CpuTracking) Lw(0x6, c.S0 + 0x5C, c.A2);
                // ADDIU      $a1, $a1, 0x1000
                prev = c.A1;
                c.A1 = (uint)((int)c.A1 + 0x00001000);
                if (Pgxp.CpuTracking) Addi(0x5, 0x5, 0x1000, c.A1, prev);
            }
            // JAL        func_8002959C
            c.RA = 0x8010C178;
            if (Pgxp.CpuTracking) Const(0x1F, c.RA);
            CastlevaniaChronicles_main.func_8002959C(c, m);
        }
    } else {
        // ADDIU      $s1, $sp, 0x0010
        c.S1 = c.SP + 16;
        if (Pgxp.CpuTracking) Addi(0x11, 0x1D, 0x10, c.S1, c.SP);
        // LW         $v0, 0x0074($s0)
        c.V0 = memory.ReadU32(c.S0 + 0x00000074);
        if (Pgxp.CpuTracking) Lw(0x2, c.S0 + 0x74, c.V0);
        // BEQZ       $v0
        if (c.V0 != 0x00000000) {
            // ADDIU      $v0, $v0, 0xFFFF
            prev = c.V0;
            c.V0 += 0xFFFFFFFF;
            if (Pgxp.CpuTracking) Addi(0x2, 0x2, -1, c.V0, prev);
            // BNEZ       $v0
            if (c.V0 != 0x00000000) {
                // SW         $v0, 0x0074($s0)
                memory.WriteU32(c.S0 + 0x00000074, c.V0);
                if (Pgxp.CpuTracking) Sw(0x2, c.S0 + 0x74, c.V0);
            } else {
                // SW         $v0, 0x0074($s0)
                memory.WriteU32(c.S0 + 0x00000074, c.V0);
                if (Pgxp.CpuTracking) Sw(0x2, c.S0 + 0x74, c.V0);
                // ADDIU      $v0, $zero, 0x0003
                c.V0 = 0x00000003;
                if (Pgxp.CpuTracking) Const(0x2, c.V0);
                // SB         $v0, 0x0003($s0)
                memory.WriteU8(c.S0 + 0x00000003, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3, c.V0);
            }
        } else {
            // ADDIU      $v0, $v0, 0xFFFF
            prev = c.V0;
            c.V0 += 0xFFFFFFFF;
            if (Pgxp.CpuTracking) Addi(0x2, 0x2, -1, c.V0, prev);
            // LBU        $v0, 0x000B($s0)
            c.V0 = memory.ReadU8(c.S0 + 0x0000000B);
            if (Pgxp.CpuTracking) Invalidate(0x2);
            // BEQZ       $v0
            if (c.V0 == 0x00000000) {
                // LUI        $v0, 0x8006
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) Lui(0x2, c.V0);
            } else {
                // LUI        $v0, 0x8006
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) Lui(0x2, c.V0);
                // ADDIU      $a0, $zero, 0x0012
                c.A0 = 0x00000012;
                if (Pgxp.CpuTracking) Const(0x4, c.A0);
                // JAL        func_80016348
                c.RA = 0x8010BFCC;
                if (Pgxp.CpuTracking) Const(0x1F, c.RA);
                CastlevaniaChronicles_main.func_80016348(c, m);
                // ADDIU      $v0, $zero, 0x0010
                c.V0 = 0x00000010;
                if (Pgxp.CpuTracking) Const(0x2, c.V0);
                // SB         $v0, 0x0007($s0)
                memory.WriteU8(c.S0 + 0x00000007, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x7, c.V0);
                // ADDIU      $v0, $zero, 0x0010
                c.V0 = 0x00000010;
                if (Pgxp.CpuTracking) Const(0x2, c.V0);
                // SB         $zero, 0x000B($s0)
                memory.WriteU8(c.S0 + 0x0000000B, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0xB, 0x00000000);
                // SB         $zero, 0x0003($s0)
                memory.WriteU8(c.S0 + 0x00000003, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3, 0x00000000);
                // SW         $v0, 0x0074($s0)
                memory.WriteU32(c.S0 + 0x00000074, c.V0);
                if (Pgxp.CpuTracking) Sw(0x2, c.S0 + 0x74, c.V0);
                // LUI        $v0, 0x8006
                c.V0 = 0x80060000;
                if (Pgxp.CpuTracking) Lui(0x2, c.V0);
            }
            // LHU        $v0, -0x6CE4($v0)
            var address1 = c.V0 + 0xFFFF931C;
            c.V0 = memory.ReadU16(address1);
            if (Pgxp.CpuTracking) Lh(0x2, address1, c.V0);
            // BNEZ       $v0
            if (c.V0 == 0x00000000) {
                // LBU        $v1, 0x0005($s0)
                c.V1 = memory.ReadU8(c.S0 + 0x00000005);
                if (Pgxp.CpuTracking) Invalidate(0x3);
                // BNEZ       $v1
                if (c.V1 == 0x00000000) {
                    // ADDIU      $v0, $zero, 0x0001
                    c.V0 = 0x00000001;
                    if (Pgxp.CpuTracking) Const(0x2, c.V0);
                    // LW         $v1, 0x0058($s0)
                    c.V1 = memory.ReadU32(c.S0 + 0x00000058);
                    if (Pgxp.CpuTracking) Lw(0x3, c.S0 + 0x58, c.V1);
                    // LUI        $v0, 0x8006
                    c.V0 = 0x80060000;
                    if (Pgxp.CpuTracking) Lui(0x2, c.V0);
                    // SB         $zero, 0x0003($s0)
                    memory.WriteU8(c.S0 + 0x00000003, (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3, 0x00000000);
                    // LW         $v0, -0x57F8($v0)
                    var address2 = c.V0 + 0xFFFFA808;
                    c.V0 = memory.ReadU32(address2);
                    if (Pgxp.CpuTracking) Lw(0x2, address2, c.V0);
                    // SUBU       $v1, $v1, $v0
                    prev = c.V1;
                    prev2 = c.V0;
                    c.V1 = prev - prev2;
                    if (Pgxp.CpuTracking) Sub(0x3, 0x3, 0x2, c.V1, prev, prev2);
                    // LB         $v0, 0x0008($s0)
                    c.V0 = (uint)(sbyte)memory.ReadU8(c.S0 + 0x00000008);
                    if (Pgxp.CpuTracking) Invalidate(0x2);
                    // ADDIU      $v1, $v1, 0x0400
                    prev = c.V1;
                    c.V1 = (uint)((int)c.V1 + 0x00000400);
                    if (Pgxp.CpuTracking) Addi(0x3, 0x3, 0x400, c.V1, prev);
                    // SLL        $v0, $v0, 8
                    prev = c.V0;
                    c.V0 <<= 8;
                    if (Pgxp.CpuTracking) Sll(0x2, 0x2, 8, c.V0, prev);
                    // BNE        $v1, $v0
                    if (c.V1 == c.V0) {
                        // ADDIU      $a0, $zero, 0x0009
                        c.A0 = 0x00000009;
                        if (Pgxp.CpuTracking) Const(0x4, c.A0);
                        // JAL        func_80015C88
                        c.RA = 0x8010C03C;
                        if (Pgxp.CpuTracking) Const(0x1F, c.RA);
                        CastlevaniaChronicles_main.func_80015C88(c, m);
                        // ADDIU      $v0, $zero, 0x0001
                        c.V0 = 0x00000001;
                        if (Pgxp.CpuTracking) Const(0x2, c.V0);
                        // SB         $v0, 0x0005($s0)
                        memory.WriteU8(c.S0 + 0x00000005, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                        // ADDIU      $v0, $zero, 0x0003
                        c.V0 = 0x00000003;
                        if (Pgxp.CpuTracking) Const(0x2, c.V0);
                        // SB         $v0, 0x0003($s0)
                        memory.WriteU8(c.S0 + 0x00000003, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3, c.V0);
                        // SH         $zero, 0x0052($s0)
                        memory.WriteU16(c.S0 + 0x00000052, (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0x0, c.S0 + 0x52, 0x00000000);
                        // SB         $zero, 0x0006($s0)
                        memory.WriteU8(c.S0 + 0x00000006, (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6, 0x00000000);
                        // SH         $zero, 0x0054($s0)
                        memory.WriteU16(c.S0 + 0x00000054, (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0x0, c.S0 + 0x54, 0x00000000);
                    }
                } else {
                    // ADDIU      $v0, $zero, 0x0001
                    c.V0 = 0x00000001;
                    if (Pgxp.CpuTracking) Const(0x2, c.V0);
                    // BNE        $v1, $v0
                    if (c.V1 == c.V0) {
                        // ADDIU      $v0, $zero, 0x0002
                        c.V0 = 0x00000002;
                        if (Pgxp.CpuTracking) Const(0x2, c.V0);
                        // LHU        $v0, 0x0054($s0)
                        c.V0 = memory.ReadU16(c.S0 + 0x00000054);
                        if (Pgxp.CpuTracking) Lh(0x2, c.S0 + 0x54, c.V0);
                        // ADDIU      $v1, $zero, 0x0005
                        c.V1 = 0x00000005;
                        if (Pgxp.CpuTracking) Const(0x3, c.V1);
                        // ADDIU      $v0, $v0, 0x0001
                        prev = c.V0;
                        c.V0 += 0x00000001;
                        if (Pgxp.CpuTracking) Addi(0x2, 0x2, 0x1, c.V0, prev);
                        // SH         $v0, 0x0054($s0)
                        memory.WriteU16(c.S0 + 0x00000054, (ushort)c.V0);
                        if (Pgxp.CpuTracking) Sh(0x2, c.S0 + 0x54, c.V0);
                        // ANDI       $v0, $v0, 0xFFFF
                        prev = c.V0;
                        c.V0 &= 0x0000FFFF;
                        if (Pgxp.CpuTracking) Andi(0x2, 0x2, 0xFFFF, c.V0, prev);
                        // BNE        $v0, $v1
                        if (c.V0 != c.V1) {
                            // ADDIU      $v1, $zero, 0x00FF
                            c.V1 = 0x000000FF;
                            if (Pgxp.CpuTracking) Const(0x3, c.V1);
                        } else {
                            // ADDIU      $v1, $zero, 0x00FF
                            c.V1 = 0x000000FF;
                            if (Pgxp.CpuTracking) Const(0x3, c.V1);
                            // LHU        $v0, 0x0052($s0)
                            c.V0 = memory.ReadU16(c.S0 + 0x00000052);
                            if (Pgxp.CpuTracking) Lh(0x2, c.S0 + 0x52, c.V0);
                            // SH         $zero, 0x0054($s0)
                            memory.WriteU16(c.S0 + 0x00000054, (ushort)0);
                            if (Pgxp.CpuTracking) Sh(0x0, c.S0 + 0x54, 0x00000000);
                            // ADDIU      $v0, $v0, 0x0001
                            prev = c.V0;
                            c.V0 += 0x00000001;
                            if (Pgxp.CpuTracking) Addi(0x2, 0x2, 0x1, c.V0, prev);
                            // SH         $v0, 0x0052($s0)
                            memory.WriteU16(c.S0 + 0x00000052, (ushort)c.V0);
                            if (Pgxp.CpuTracking) Sh(0x2, c.S0 + 0x52, c.V0);
                            // SLL        $v0, $v0, 16
                            prev = c.V0;
                            // The index is sign-extended from 16 bits and added to $s1 (sp+0x10).
                            // Only 24 bytes were copied there, and the walk stops only on a 0xFF
                            // entry.
                            c.V0 <<= 16;
                            if (Pgxp.CpuTracking) Sll(0x2, 0x2, 16, c.V0, prev);
                            // SRA        $v0, $v0, 16
                            prev = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 16);
                            if (Pgxp.CpuTracking) Sra(0x2, 0x2, 16, c.V0, prev);
                            // ADDU       $v0, $s1, $v0
                            prev = c.S1;
                            prev2 = c.V0;
                            c.V0 = c.S1 + c.V0;
                            if (Pgxp.CpuTracking) Add(0x2, 0x11, 0x2, c.V0, prev, prev2);
                            // LBU        $v0, 0x0000($v0)
                            c.V0 = memory.ReadU8(c.V0 + 0x00000000);
                            if (Pgxp.CpuTracking) Invalidate(0x2);
                            // SB         $v0, 0x0006($s0)
                            memory.WriteU8(c.S0 + 0x00000006, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6, c.V0);
                            // ANDI       $v0, $v0, 0x00FF
                            prev = c.V0;
                            c.V0 &= 0x000000FF;
                            if (Pgxp.CpuTracking) Andi(0x2, 0x2, 0xFF, c.V0, prev);
                            // BNE        $v0, $v1
                            if (c.V0 != c.V1) {
                                // ADDIU      $v0, $zero, 0x0002
                                c.V0 = 0x00000002;
                                if (Pgxp.CpuTracking) Const(0x2, c.V0);
                            } else {
                                // ADDIU      $v0, $zero, 0x0002
                                c.V0 = 0x00000002;
                                if (Pgxp.CpuTracking) Const(0x2, c.V0);
                                // SB         $v0, 0x0005($s0)
                                memory.WriteU8(c.S0 + 0x00000005, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, c.V0);
                                // ADDIU      $v0, $zero, 0x0020
                                c.V0 = 0x00000020;
                                if (Pgxp.CpuTracking) Const(0x2, c.V0);
                                // SB         $zero, 0x0003($s0)
                                memory.WriteU8(c.S0 + 0x00000003, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x3, 0x00000000);
                                // SH         $v0, 0x0052($s0)
                                memory.WriteU16(c.S0 + 0x00000052, (ushort)c.V0);
                                if (Pgxp.CpuTracking) Sh(0x2, c.S0 + 0x52, c.V0);
                                // SB         $zero, 0x0006($s0)
                                memory.WriteU8(c.S0 + 0x00000006, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x6, 0x00000000);
                            }
                        }
                    } else {
                        // ADDIU      $v0, $zero, 0x0002
                        c.V0 = 0x00000002;
                        if (Pgxp.CpuTracking) Const(0x2, c.V0);
                        // BNE        $v1, $v0
                        if (c.V1 == c.V0) {
                            // LHU        $v0, 0x0052($s0)
                            c.V0 = memory.ReadU16(c.S0 + 0x00000052);
                            if (Pgxp.CpuTracking) Lh(0x2, c.S0 + 0x52, c.V0);
                            // ADDIU      $v0, $v0, 0xFFFF
                            prev = c.V0;
                            c.V0 += 0xFFFFFFFF;
                            if (Pgxp.CpuTracking) Addi(0x2, 0x2, -1, c.V0, prev);
                            // SH         $v0, 0x0052($s0)
                            memory.WriteU16(c.S0 + 0x00000052, (ushort)c.V0);
                            if (Pgxp.CpuTracking) Sh(0x2, c.S0 + 0x52, c.V0);
                            // SLL        $v0, $v0, 16
                            prev = c.V0;
                            c.V0 <<= 16;
                            if (Pgxp.CpuTracking) Sll(0x2, 0x2, 16, c.V0, prev);
                            // BNEZ       $v0
                            if (c.V0 == 0x00000000) {
                                // SB         $zero, 0x0005($s0)
                                memory.WriteU8(c.S0 + 0x00000005, (byte)0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 0x5, 0x00000000);
                            }
                        }
                    }
                }
            }
            // JAL        func_8010BDA0
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) Move(0x4, 0x10, c.A0);
            c.RA = 0x8010C0FC;
            if (Pgxp.CpuTracking) Const(0x1F, c.RA);
            func_8010BDA0(c, m);
        }
    }
    // LW         $ra, 0x0040($sp)
    c.RA = memory.ReadU32(c.SP + 0x0040);
    if (Pgxp.CpuTracking) Lw(0x1F, c.SP + 0x0040, c.RA);
    // LW         $s1, 0x003C($sp)
    c.S1 = memory.ReadU32(c.SP + 0x003C);
    if (Pgxp.CpuTracking) Lw(0x11, c.SP + 0x003C, c.S1);
    // LW         $s0, 0x0038($sp)
    c.S0 = memory.ReadU32(c.SP + 0x0038);
    if (Pgxp.CpuTracking) Lw(0x10, c.SP + 0x0038, c.S0);
    funcStart = c.SP;
    c.SP += 0x48;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1D, 0x1D, 0x48, c.SP, funcStart);
    // JR         $ra
    return;
}

}
