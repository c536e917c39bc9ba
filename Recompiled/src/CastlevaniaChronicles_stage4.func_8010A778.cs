using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A778(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any other IMemory implementation.
        PSMemory mem = (PSMemory)m;
        uint ctxPrev;
        uint gg, nh, v, x, y, at;
        uint du, dw;
        uint id, @if, @in, @is, on, @or, @add, @and, cpu;
        uint dzi, dzj, dzk, dzl, dzm, dzn, dzo, dzp, dzq, dzr, dzs, dzt, dzu;
        uint dzv, dzw, dzx, dzy, dzz;
        uint eaa, eab, eac, ead, eae, eaf, eag, eah, eai, eaj, eak, eal, eam, ean;
        uint eap, eaq, ear, eas, eav, eau;
        // The frame is 288 bytes. sp+16 and sp+20 hold the outgoing fifth and sixth arguments,
        // sp+24 the sprite record, and sp+64 the parameter copy. sp+248 and sp+252 receive call
        // results, and sp+256 to sp+287 hold the saved s0 to s6 and ra.
        ctxPrev = c.SP; c.SP = c.SP - 288; if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -288, c.SP, ctxPrev);
        // sw	$s3, $010C($sp)
        mem.WriteU32(c.SP + 268, c.S3); if(Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 268, c.S3);
        // daddu	$s3, $a0, $zero
        c.S3 = c.A0; if(Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        // daddiu	$a0, $sp, $40
        gg = c.SP; c.A0 = c.SP + 64; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 64, c.A0, gg);
        // daddu	$v1, $a1, $zero
        c.V1 = c.A1; if(Pgxp.CpuTracking) PgxpCpu.Move(3, 5, c.V1);
        // daddiu	$v0, $a1, $000B0
        nh = c.A1; c.V0 = c.A1 + 176; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 176, c.V0, nh);
        // sw	$ra, $011C($sp)
        mem.WriteU32(c.SP + 284, c.RA); if(Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 284, c.RA);
        // sw	$s6, $0118($sp)
        mem.WriteU32(c.SP + 280, c.S6); if(Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 280, c.S6);
        // sw	$s5, $0114($sp)
        mem.WriteU32(c.SP + 276, c.S5); if(Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 276, c.S5);
        // sw	$s4, $0110($sp)
        mem.WriteU32(c.SP + 272, c.S4); if(Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 272, c.S4);
        // sw	$s2, $0108($sp)
        mem.WriteU32(c.SP + 264, c.S2); if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 264, c.S2);
        // sw	$s1, $0104($sp)
        mem.WriteU32(c.SP + 260, c.S1); if(Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 260, c.S1);
        // sw	$s0, $0100($sp)
        mem.WriteU32(c.SP + 256, c.S0); if(Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 256, c.S0);
        // Copies the caller's block into the frame at sp+64, 16 bytes per pass. The end pointer is
        // a1 + 176, a multiple of 16, so the equality test always stops after 11 passes. Together
        // with the single word copied after the loop, the copy is 180 bytes, from sp+64 to sp+243.
        while (true) {
            // Interrupts are polled on every pass, so handlers can run while the copy is only
            // partly done.
            Interrupts.Poll(c, mem);
            // lw	$t5, $0000($v1)
            c.T5 = mem.ReadU32(c.V1); if(Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1, c.T5);
            // lw	$t6, $0004($v1)
            c.T6 = mem.ReadU32(c.V1 + 4); if(Pgxp.CpuTracking) PgxpCpu.Lw(14, c.V1 + 4, c.T6);
            // lw	$t7, $0008($v1)
            c.T7 = mem.ReadU32(c.V1 + 8); if(Pgxp.CpuTracking) PgxpCpu.Lw(15, c.V1 + 8, c.T7);
            // lw	$t8, $000C($v1)
            c.T8 = mem.ReadU32(c.V1 + 12); if(Pgxp.CpuTracking) PgxpCpu.Lw(24, c.V1 + 12, c.T8);
            // sw	$t5, $0000($a0)
            mem.WriteU32(c.A0, c.T5); if(Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A0, c.T5);
            // sw	$t6, $0004($a0)
            mem.WriteU32(c.A0 + 4, c.T6); if(Pgxp.CpuTracking) PgxpCpu.Sw(14, c.A0 + 4, c.T6);
            // sw	$t7, $0008($a0)
            mem.WriteU32(c.A0 + 8, c.T7); if(Pgxp.CpuTracking) PgxpCpu.Sw(15, c.A0 + 8, c.T7);
            // sw	$t8, $000C($a0)
            mem.WriteU32(c.A0 + 12, c.T8); if(Pgxp.CpuTracking) PgxpCpu.Sw(24, c.A0 + 12, c.T8);
            // daddiu	$v1, $v1, $00000010
            v = c.V1; c.V1 = c.V1 + 16; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, v);
            // beq	$v1, $v0
            if (c.V1 == c.V0) {
                // Leaves before advancing a0, so the add that follows points a0 at sp+240 for the
                // trailing word.
                break;
            }
            // daddiu	$a0, $a0, $00000010
            x = c.A0; c.A0 = c.A0 + 16; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, x);
        }
        // daddiu	$a0, $a0, $00000010
        y = c.A0; c.A0 = c.A0 + 16; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, y);
        // daddu	$s1, $zero, $zero
        c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // addiu	$a2, $v0, $B188
        at = c.V0; c.A2 = c.V0 - 20088; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 2, -20088, c.A2, at);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // sb	$zero, $B5BF($v0)
        mem.WriteU8(c.V0 - 19009, 0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19009, 0);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // sb	$zero, $B5BE($v0)
        mem.WriteU8(c.V0 - 19010, 0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19010, 0);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // sb	$zero, $B5C0($v0)
        mem.WriteU8(c.V0 - 19008, 0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19008, 0);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // sb	$zero, $B5BD($v0)
        mem.WriteU8(c.V0 - 19011, 0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19011, 0);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // sh	$zero, $B548($v0)
        mem.WriteU16(c.V0 - 19128, 0); if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19128, 0);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lw	$t5, $0000($v1)
        c.T5 = mem.ReadU32(c.V1); if(Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V1, c.T5);
        // sw	$t5, $0000($a0)
        mem.WriteU32(c.A0, c.T5); if(Pgxp.CpuTracking) PgxpCpu.Sw(13, c.A0, c.T5);
        // daddiu	$v1, $zero, $0100
        c.V1 = 256; if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // sh	$v1, $B544($v0)
        mem.WriteU16(c.V0 - 19132, (ushort)c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19132, c.V1);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // sh	$v1, $B546($v0)
        mem.WriteU16(c.V0 - 19130, (ushort)c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19130, c.V1);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // sh	$zero, $B574($v0)
        mem.WriteU16(c.V0 - 19084, 0); if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19084, 0);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // daddiu	$v1, $zero, $0600
        c.V1 = 1536; if(Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // sh	$v1, $B4CC($v0)
        mem.WriteU16(c.V0 - 19252, (ushort)c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19252, c.V1);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // sh	$v1, $B4CE($v0)
        mem.WriteU16(c.V0 - 19250, (ushort)c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19250, c.V1);
        // daddiu	$v0, $zero, $2800
        c.V0 = 10240; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw	$v0, $0098($sp)
        mem.WriteU32(c.SP + 152, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 152, c.V0);
        // ori	$v0, $zero, $C800
        du = 0; c.V0 = 51200; if(Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 51200, c.V0, du);
        // sw	$v0, $009C($sp)
        mem.WriteU32(c.SP + 156, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 156, c.V0);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // lui	$v1, $0028
        c.V1 = 2621440; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // sw	$v1, $B780($v0)
        mem.WriteU32(c.V0 - 18560, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 - 18560, c.V1);
        // daddiu	$v0, $v0, $B780
        dw = c.V0; c.V0 = c.V0 - 18560; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -18560, c.V0, dw);
        // lui	$v1, $00C8
        c.V1 = 13107200; if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // sw	$zero, $0008($v0)
        mem.WriteU32(c.V0 + 8, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 8, 0);
        // sw	$v1, $0004($v0)
        mem.WriteU32(c.V0 + 4, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.V0 + 4, c.V1);
        // sw	$zero, $000C($v0)
        mem.WriteU32(c.V0 + 12, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 12, 0);
        // daddiu	$v0, $zero, $0001
        c.V0 = 1; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sb	$v0, $0046($sp)
        mem.WriteU8(c.SP + 70, (byte)c.V0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 70, c.V0);
        // daddiu	$v0, $zero, $0010
        c.V0 = 16; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw	$v0, $00D4($sp)
        mem.WriteU32(c.SP + 212, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 212, c.V0);
        // daddiu	$v0, $zero, $00EF
        c.V0 = 239; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw	$v0, $00D8($sp)
        mem.WriteU32(c.SP + 216, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 216, c.V0);
        // daddiu	$v0, $zero, $0018
        c.V0 = 24; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sw	$v0, $00E0($sp)
        mem.WriteU32(c.SP + 224, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 224, c.V0);
        // daddiu	$v0, $zero, $00E7
        c.V0 = 231; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sb	$zero, $0045($sp)
        mem.WriteU8(c.SP + 69, 0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 69, 0);
        // sw	$zero, $00B8($sp)
        mem.WriteU32(c.SP + 184, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 184, 0);
        // sb	$zero, $0043($sp)
        mem.WriteU8(c.SP + 67, 0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67, 0);
        // sw	$zero, $00DC($sp)
        mem.WriteU32(c.SP + 220, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 220, 0);
        // sw	$v0, $00E4($sp)
        mem.WriteU32(c.SP + 228, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 228, c.V0);
        // sw	$zero, $00E8($sp)
        mem.WriteU32(c.SP + 232, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 232, 0);
        // sw	$zero, $00EC($sp)
        mem.WriteU32(c.SP + 236, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 236, 0);
        // sw	$zero, $00F0($sp)
        mem.WriteU32(c.SP + 240, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 240, 0);
        // Clears 208 four-byte entries from 0x801FB188, which is 832 bytes ending at 0x801FB4C8.
        // The halfwords just set at 0x801FB4CC and 0x801FB4CE therefore survive; more than 209
        // passes would overwrite them. The count test is a signed compare against 208.
        while (true) {
            Interrupts.Poll(c, mem);
            // sh	$zero, $0000($a2)
            mem.WriteU16(c.A2, 0); if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2, 0);
            // sh	$zero, $0002($a2)
            mem.WriteU16(c.A2 + 2, 0); if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 + 2, 0);
            // addiu	$s1, $s1, $0001
            id = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, id);
            // slti	$v0, $s1, $00D0
            @if = c.S1; c.V0 = (uint)((int)c.S1 < 208 ? 1 : 0); if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 208, c.V0, @if);
            // bnez	$v0
            if (c.V0 != 0) {
                // daddiu	$a2, $a2, $0004
                @in = c.A2; c.A2 = c.A2 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, @in);
                continue;
            }
            break;
        }
        // daddiu	$a2, $a2, $0004
        @is = c.A2; c.A2 = c.A2 + 4; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 4, c.A2, @is);
        // ori	$a2, $zero, $B000
        on = 0; c.A2 = 45056; if(Pgxp.CpuTracking) PgxpCpu.Ori(6, 0, 45056, c.A2, on);
        // daddiu	$a0, $zero, $0040
        c.A0 = 64; if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // daddu	$s1, $zero, $zero
        c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // lui	$a3, $8020
        c.A3 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        // daddiu	$t4, $a3, $B780
        @or = c.A3; c.T4 = c.A3 - 18560; if(Pgxp.CpuTracking) PgxpCpu.Addi(12, 7, -18560, c.T4, @or);
        // daddiu	$t3, $zero, $0010
        c.T3 = 16; if(Pgxp.CpuTracking) PgxpCpu.Const(11, c.T3);
        // daddiu	$t2, $zero, $00EF
        c.T2 = 239; if(Pgxp.CpuTracking) PgxpCpu.Const(10, c.T2);
        // daddiu	$t1, $zero, $0018
        c.T1 = 24; if(Pgxp.CpuTracking) PgxpCpu.Const(9, c.T1);
        // daddiu	$t0, $zero, $00E7
        c.T0 = 231; if(Pgxp.CpuTracking) PgxpCpu.Const(8, c.T0);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // daddiu	$v1, $v0, $B5D0
        @add = c.V0; c.V1 = c.V0 - 18992; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -18992, c.V1, @add);
        // Builds 12 layer entries of 36 bytes starting at 0x801FB5D0. 12 * 36 = 432, so the table
        // ends exactly at 0x801FB780. That is the block whose first two words every entry copies,
        // so that block must be written before this loop, and the count cannot grow without
        // overwriting it. Entry i gets 45056 + 512i at +18 and 64 + 3072i at +22; for the last
        // entry these are 50688 and 33856, both within 16 bits. The bytes at +24 to +28 repeat 16,
        // 239, 0, 24, 231, the same values stored at sp+212 to sp+228.
        while (true) {
            Interrupts.Poll(c, mem);
            // lw	$v0, $B780($a3)
            c.V0 = mem.ReadU32(c.A3 - 18560); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A3 - 18560, c.V0);
            // sw	$v0, $0000($v1)
            mem.WriteU32(c.V1, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1, c.V0);
            // lw	$v0, $0004($t4)
            c.V0 = mem.ReadU32(c.T4 + 4); if(Pgxp.CpuTracking) PgxpCpu.Lw(2, c.T4 + 4, c.V0);
            // addiu	$s1, $s1, $0001
            @and = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, @and);
            // sh	$a2, $0012($v1)
            mem.WriteU16(c.V1 + 18, (ushort)c.A2); if(Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 18, c.A2);
            // daddiu	$a2, $a2, $0200
            cpu = c.A2; c.A2 = c.A2 + 512; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, 512, c.A2, cpu);
            // sh	$a0, $0016($v1)
            mem.WriteU16(c.V1 + 22, (ushort)c.A0); if(Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 + 22, c.A0);
            // daddiu	$a0, $a0, $0C00
            dzi = c.A0; c.A0 = c.A0 + 3072; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 3072, c.A0, dzi);
            // sw	$zero, $0008($v1)
            mem.WriteU32(c.V1 + 8, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 8, 0);
            // sw	$zero, $000C($v1)
            mem.WriteU32(c.V1 + 12, 0); if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 12, 0);
            // sh	$zero, $0010($v1)
            mem.WriteU16(c.V1 + 16, 0); if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 16, 0);
            // sh	$zero, $0014($v1)
            mem.WriteU16(c.V1 + 20, 0); if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 20, 0);
            // sb	$t3, $0018($v1)
            mem.WriteU8(c.V1 + 24, (byte)c.T3); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 24, c.T3);
            // sb	$t2, $0019($v1)
            mem.WriteU8(c.V1 + 25, (byte)c.T2); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 25, c.T2);
            // sb	$zero, $001A($v1)
            mem.WriteU8(c.V1 + 26, 0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 26, 0);
            // sb	$t1, $001B($v1)
            mem.WriteU8(c.V1 + 27, (byte)c.T1); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 27, c.T1);
            // sb	$t0, $001C($v1)
            mem.WriteU8(c.V1 + 28, (byte)c.T0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 28, c.T0);
            // sb	$zero, $001D($v1)
            mem.WriteU8(c.V1 + 29, 0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 29, 0);
            // sb	$zero, $001E($v1)
            mem.WriteU8(c.V1 + 30, 0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 30, 0);
            // sb	$zero, $001F($v1)
            mem.WriteU8(c.V1 + 31, 0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 31, 0);
            // sw	$v0, $0004($v1)
            mem.WriteU32(c.V1 + 4, c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 4, c.V0);
            // slti	$v0, $s1, $000C
            dzj = c.S1; c.V0 = (uint)((int)c.S1 < 12 ? 1 : 0); if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 12, c.V0, dzj);
            // bnez	$v0
            if (c.V0 == 0) {
                // The twelfth entry is complete here, including its word at +4.
                break;
            }
            // daddiu	$v1, $v1, $0024
            dzk = c.V1; c.V1 = c.V1 + 36; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 36, c.V1, dzk);
        }
        // daddiu	$v1, $v1, $0024
        dzl = c.V1; c.V1 = c.V1 + 36; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 36, c.V1, dzl);
        // daddiu	$s2, $zero, $01FD
        c.S2 = 509; if(Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        // daddu	$s6, $s2, $zero
        c.S6 = c.S2; if(Pgxp.CpuTracking) PgxpCpu.Move(22, 18, c.S6);
        // lh	$v0, $54($a1)
        c.V0 = mem.ReadU16(c.A1 + 84); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A1 + 84, c.V0);
        // daddu	$s1, $zero, $zero
        c.S1 = 0; if(Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // addiu	$v0, $v0, $0001
        dzm = c.V0; c.V0 = c.V0 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, dzm);
        // sh	$v0, $54($a1)
        mem.WriteU16(c.A1 + 84, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 84, c.V0);
        // sh	$v0, $0094($sp)
        mem.WriteU16(c.SP + 148, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 148, c.V0);
        // jal	$801056EC
        c.RA = 2148575620; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Just before this call, the halfword at offset 84 of the caller's block was incremented.
        // The new value was also written to sp+148, offset 84 of the copy, because the copy was
        // taken before the increment. The counter wraps at 16 bits.
        func_801056EC(c, mem);
        // daddiu	$s0, $sp, $40
        dzn = c.SP; c.S0 = c.SP + 64; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 64, c.S0, dzn);
        // daddu	$a0, $s0, $zero
        c.A0 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // jal	$80105574
        c.RA = 2148575632; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Reached through the dispatcher by guest address. a0 is the copy at sp+64, as it is for
        // the next two calls.
        Dispatcher.Call(c, mem, 2148554100);
        // daddu	$a0, $s0, $zero
        c.A0 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // jal	$801050D0
        c.RA = 2148575640; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_801050D0(c, mem);
        // daddu	$a0, $s0, $zero
        c.A0 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        // jal	$80108468
        c.RA = 2148575648; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80108468(c, mem);
        // daddiu	$a2, $sp, $F8
        dzo = c.SP; c.A2 = c.SP + 248; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 248, c.A2, dzo);
        // lw	$a0, $0098($sp)
        c.A0 = mem.ReadU32(c.SP + 152); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 152, c.A0);
        // lw	$a1, $009C($sp)
        c.A1 = mem.ReadU32(c.SP + 156); if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 156, c.A1);
        // daddiu	$a3, $sp, $FC
        dzp = c.SP; c.A3 = c.SP + 252; if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 252, c.A3, dzp);
        // jal	$80028638
        c.RA = 2148575668; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // a0 and a1 are read from sp+152 and sp+156, offsets 88 and 92 of the copy, which were set
        // to 10240 and 51200 at setup. The read happens after the three calls that received the
        // copy's address. a2 and a3 point at sp+248 and sp+252.
        CastlevaniaChronicles_main.func_80028638(c, mem);
        // daddu	$a0, $s3, $zero
        c.A0 = c.S3; if(Pgxp.CpuTracking) PgxpCpu.Move(4, 19, c.A0);
        // daddu	$a1, $s0, $zero
        c.A1 = c.S0; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        // jal	$80104CF0
        c.RA = 2148575680; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // Called through the dispatcher with a0 as the first argument kept in s3 and a1 as the
        // copy at sp+64.
        Dispatcher.Call(c, mem, 2148551920);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // daddiu	$s5, $v0, $B5D0
        dzq = c.V0; c.S5 = c.V0 - 18992; if(Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, -18992, c.S5, dzq);
        // lui	$v0, $8010
        c.V0 = 2148532224; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // daddiu	$s4, $v0, $0968
        dzr = c.V0; c.S4 = c.V0 + 2408; if(Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, 2408, c.S4, dzr);
        // lui	$v0, $8020
        c.V0 = 2148663296; if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // daddiu	$s0, $v0, $B558
        dzs = c.V0; c.S0 = c.V0 - 19112; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -19112, c.S0, dzs);
        // lbu	$v1, $0046($sp)
        c.V1 = mem.ReadU8(c.SP + 70); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // daddiu	$v0, $zero, $001D
        c.V0 = 29; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // sh	$v0, $0024($sp)
        mem.WriteU16(c.SP + 36, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 36, c.V0);
        // sh	$zero, $0032($sp)
        mem.WriteU16(c.SP + 50, 0); if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 50, 0);
        // sh	$zero, $0030($sp)
        mem.WriteU16(c.SP + 48, 0); if(Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 48, 0);
        // sll	$v1, $v1, $17
        dzt = c.V1; c.V1 = c.V1 << 23; if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, dzt);
        // ori	$v1, $v1, $0040
        dzu = c.V1; c.V1 = c.V1 | 64; if(Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, dzu);
        // sw	$v1, $0018($sp)
        mem.WriteU32(c.SP + 24, c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 24, c.V1);
        // Before the loop, the sprite record at sp+24 gets its first word as (byte at sp+70 << 23)
        // | 64. With the 1 stored at setup, that is 8388672 (0x00800040); +12 gets 29, and +24 and
        // +26 get 0. The loop handles 13 items, reading one signed halfword each from 0x801FB558.
        // Zero or a negative value takes the helper path, and a positive value draws a flipped
        // sprite. Both paths step s0 by 2, so item i is always read at 0x801FB558 + 2i.
        do {
            Interrupts.Poll(c, mem);
            // daddiu	$v0, $zero, $0340
            c.V0 = 832; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // sh	$v0, $0028($sp)
            mem.WriteU16(c.SP + 40, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
            // sh	$s2, $002A($sp)
            mem.WriteU16(c.SP + 42, (ushort)c.S2); if(Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 42, c.S2);
            // lh	$v1, $0000($s0)
            c.V1 = (uint)(short)mem.ReadU16(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
            // bgtz	$v1
            if ((int)c.V1 <= 0) {
                // daddiu	$a2, $sp, $F8
                dzv = c.SP; c.A2 = c.SP + 248; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 248, c.A2, dzv);
                // lw	$a0, $0098($sp)
                c.A0 = mem.ReadU32(c.SP + 152); if(Pgxp.CpuTracking) PgxpCpu.Lw(4, c.SP + 152, c.A0);
                // lw	$a1, $009C($sp)
                c.A1 = mem.ReadU32(c.SP + 156); if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 156, c.A1);
                // daddiu	$a3, $sp, $FC
                eav = c.SP; c.A3 = c.SP + 252; if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 252, c.A3, eav);
                // jal	$80028638
                c.RA = 2148575916; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // This call is redone on every pass of this path from sp+152 and sp+156. The
                // sprite path's call overwrites sp+248 and sp+252 with results for a layer entry,
                // so the results read next always belong to these inputs.
                CastlevaniaChronicles_main.func_80028638(c, mem);
                // daddiu	$a0, $sp, $40
                eap = c.SP; c.A0 = c.SP + 64; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 64, c.A0, eap);
                // lw	$a2, $00F8($sp)
                c.A2 = mem.ReadU32(c.SP + 248); if(Pgxp.CpuTracking) PgxpCpu.Lw(6, c.SP + 248, c.A2);
                // lw	$a3, $00FC($sp)
                c.A3 = mem.ReadU32(c.SP + 252); if(Pgxp.CpuTracking) PgxpCpu.Lw(7, c.SP + 252, c.A3);
                // daddu	$a1, $s3, $zero
                c.A1 = c.S3; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                // sw	$s2, $0010($sp)
                mem.WriteU32(c.SP + 16, c.S2); if(Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 16, c.S2);
                // sw	$s6, $0014($sp)
                mem.WriteU32(c.SP + 20, c.S6); if(Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 20, c.S6);
                // jal	$80108694
                c.RA = 2148575944; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The fifth and sixth arguments go on the stack at sp+16 and sp+20 under the MIPS
                // calling convention; both are 509, taken from s2 and s6. a0 is the copy at sp+64,
                // a1 is the first argument, and a2 and a3 are the results just read back.
                Dispatcher.Call(c, mem, 0x80108694u);
                // daddiu	$s0, $s0, $00002
                eaq = c.S0; c.S0 = c.S0 + 2; if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, eaq);
            } else {
                // daddiu	$a2, $sp, $F8
                dzw = c.SP; c.A2 = c.SP + 248; if(Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 248, c.A2, dzw);
                // daddiu	$a3, $sp, $FC
                dzx = c.SP; c.A3 = c.SP + 252; if(Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 252, c.A3, dzx);
                // addiu	$v1, $v1, $FFFF
                dzy = c.V1; c.V1 = c.V1 - 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -1, c.V1, dzy);
                // sll	$v0, $v1, $03
                dzz = c.V1; c.V0 = c.V1 << 3; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, dzz);
                // A positive item value n selects layer entry n - 1. Its address is 0x801FB5D0 +
                // (n - 1) * 36, built as ((n - 1) * 8 + (n - 1)) * 4, so n = 3 gives offset 72.
                // Only n from 1 to 12 lands on an entry built above; n = 13 gives offset 432,
                // which is exactly the block at 0x801FB780.
                eaa = c.V0; eab = c.V1;
                // addu	$v0, $v0, $v1
                c.V0 = eaa + eab; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, eaa, eab);
                eac = c.V0;
                // sll	$v0, $v0, $02
                c.V0 = c.V0 << 2; if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, eac);
                ead = c.V0; eae = c.S5;
                // addu	$v0, $v0, $s5
                c.V0 = ead + eae; if(Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 21, c.V0, ead, eae);
                // lh	$a0, $0002($v0)
                c.A0 = (uint)(short)mem.ReadU16(c.V0 + 2); if(Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 + 2, c.A0);
                // lh	$a1, $0006($v0)
                c.A1 = (uint)(short)mem.ReadU16(c.V0 + 6); if(Pgxp.CpuTracking) PgxpCpu.Lh(5, c.V0 + 6, c.A1);
                eaf = c.A0;
                // sll	$a0, $a0, $08
                c.A0 = c.A0 << 8; if(Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 8, c.A0, eaf);
                eag = c.A1;
                // sll	$a1, $a1, $08
                c.A1 = c.A1 << 8; if(Pgxp.CpuTracking) PgxpCpu.Sll(5, 5, 8, c.A1, eag);
                // jal	$80028638
                c.RA = 2148575808; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The upper halfwords at entry +2 and +6 are shifted left by 8 to form a0 and a1.
                // With the words written at setup (2621440 and 13107200), they read 40 and 200,
                // giving 10240 and 51200. That is the same pair kept at sp+152 and sp+156.
                CastlevaniaChronicles_main.func_80028638(c, mem);
                // daddiu	$a0, $sp, $18
                eah = c.SP; c.A0 = c.SP + 24; if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 24, c.A0, eah);
                // daddu	$a1, $s3, $zero
                c.A1 = c.S3; if(Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                // daddiu	$a2, $zero, $000D
                c.A2 = 13; if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // lh	$a3, $0000($s0)
                c.A3 = (uint)(short)mem.ReadU16(c.S0); if(Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0, c.A3);
                // lh	$v1, $00F8($sp)
                c.V1 = mem.ReadU16(c.SP + 248); if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 248, c.V1);
                // daddiu	$v0, $zero, $00D0
                c.V0 = 208; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sb	$v0, $0027($sp)
                mem.WriteU8(c.SP + 39, (byte)c.V0); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.V0);
                // daddiu	$v0, $zero, $0010
                c.V0 = 16; if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // sh	$v0, $0020($sp)
                mem.WriteU16(c.SP + 32, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                // sh	$v0, $0022($sp)
                mem.WriteU16(c.SP + 34, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                // lh	$v0, $00FC($sp)
                c.V0 = mem.ReadU16(c.SP + 252); if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 252, c.V0);
                // The sprite position is each call result minus 8, half of the 16 by 16 size
                // written at sp+32 and sp+34, so the computed point lands at the sprite's middle.
                eai = c.V1;
                // addiu	$v1, $v1, $FFF8
                c.V1 = c.V1 - 8; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, eai);
                // The item value also indexes a byte table at 0x80100968, read at value - 1 to
                // match the 1-based layer index.
                eaj = c.A3; eak = c.S4;
                // addu	$a3, $a3, $s4
                c.A3 = eaj + eak; if(Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 20, c.A3, eaj, eak);
                // sh	$v1, $001C($sp)
                mem.WriteU16(c.SP + 28, (ushort)c.V1); if(Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 28, c.V1);
                // lbu	$v1, $FFFF($a3)
                c.V1 = mem.ReadU8(c.A3 - 1); if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                // addiu	$v0, $v0, $FFF8
                eal = c.V0; c.V0 = c.V0 - 8; if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, eal);
                // sh	$v0, $001E($sp)
                mem.WriteU16(c.SP + 30, (ushort)c.V0); if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 30, c.V0);
                // The table byte b becomes (b << 4) + 64, stored as one byte, so only the low 8
                // bits remain. b = 2 gives 96; b = 12 gives 256, stored as 0.
                eam = c.V1;
                // sll	$v1, $v1, $04
                c.V1 = c.V1 << 4; if(Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, eam);
                ean = c.V1;
                // addiu	$v1, $v1, $0040
                c.V1 = c.V1 + 64; if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 64, c.V1, ean);
                // sb	$v1, $0026($sp)
                mem.WriteU8(c.SP + 38, (byte)c.V1); if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38, c.V1);
                // jal	$80028C74
                c.RA = 2148575892; if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // a0 is the record at sp+24, a1 is the first argument kept in s3, a2 is the
                // constant 13, and a3 is the item value.
                CastlevaniaChronicles_main.GsSortFlipSprite(c, mem);
                // s0 is callee-saved, so it still points at the current item after the call; this
                // steps it to the next halfword.
                ean = c.S0; c.S0 = c.S0 + 2;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 2, c.S0, ean);
            }
            // daddiu	$s1, $s1, $0001
            ear = c.S1; c.S1 = c.S1 + 1; if(Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, ear);
            // slti	$v0, $s1, $000D
            eas = c.S1; c.V0 = (uint)((int)c.S1 < 13 ? 1 : 0); if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 13, c.V0, eas);
            // bnez	$v0
        } while (c.V0 != 0);
        // lw	$ra, $011C($sp)
        c.RA = mem.ReadU32(c.SP + 284); if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 284, c.RA);
        // lw	$s6, $0118($sp)
        c.S6 = mem.ReadU32(c.SP + 280); if(Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 280, c.S6);
        // lw	$s5, $0114($sp)
        c.S5 = mem.ReadU32(c.SP + 276); if(Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 276, c.S5);
        // lw	$s4, $0110($sp)
        c.S4 = mem.ReadU32(c.SP + 272); if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 272, c.S4);
        // lw	$s3, $010C($sp)
        c.S3 = mem.ReadU32(c.SP + 268); if(Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 268, c.S3);
        // lw	$s2, $0108($sp)
        c.S2 = mem.ReadU32(c.SP + 264); if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 264, c.S2);
        // lw	$s1, $0104($sp)
        c.S1 = mem.ReadU32(c.SP + 260); if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 260, c.S1);
        // lw	$s0, $0100($sp)
        c.S0 = mem.ReadU32(c.SP + 256); if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 256, c.S0);
        // daddiu	$sp, $sp, $0120
        eau = c.SP; c.SP = c.SP + 288; if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 288, c.SP, eau);
        // s0 to s6 and ra have been reloaded from the frame and SP moved back by 288, so the
        // caller sees them as they were on entry.
        return;
    }
}
