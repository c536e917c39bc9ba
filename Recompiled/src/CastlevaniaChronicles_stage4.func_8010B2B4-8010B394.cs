using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using uint64 = System.UInt64;
using int64 = System.Int64;
using int32x2 = System.UInt64;
using uint32 = System.UInt32;
using int32 = System.Int32;
using uint16 = System.UInt16;
using int16 = System.Int16;
using uint8 = System.Byte;
using int8 = System.SByte;
using float32 = System.Single;
using float64 = System.Double;

namespace Recompiled {
    /// <summary>
    /// Recompiled routines for this stage. They read and write guest registers in c and guest
    /// memory in m exactly as the guest instructions do, so callers and callees pass data through
    /// those registers and the guest stack.
    /// </summary>
    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Draws one sprite for the object in A1 and passes the caller's A0 to GsSortFlipSprite as
        /// its second argument. func_80028638 turns the object's words at +88 and +92 into two
        /// halfwords at SP+56 and SP+60. Nothing is drawn when the byte at object+2 is zero. Frame
        /// of 80 bytes: sprite record SP+16..SP+43, results SP+56/SP+60, saved S0, S1, RA at SP+64,
        /// SP+68, SP+72.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B2B4(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            uint32 p;
            p = c.SP;
            c.SP -= 80;
            // Each Pgxp call repeats the operation just done on the precision shadow of the same
            // register or address. If an operation changes, its Pgxp call must change with it, or
            // the shadow goes stale.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, p);
            e.WriteU32(c.SP + 68U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68U, c.S1);
            // A0 and A1 move into S1 and S0 because the call below may overwrite argument
            // registers. S0 and S1 are saved first and restored before return.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            e.WriteU32(c.SP + 64U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64U, c.S0);
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            uint32 s;
            s = c.SP;
            c.A2 = c.SP + 56U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, s);
            e.WriteU32(c.SP + 72U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72U, c.RA);
            c.A0 = e.ReadU32(c.S0 + 88U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88U, c.A0);
            c.A1 = e.ReadU32(c.S0 + 92U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92U, c.A1);
            uint32 u;
            u = c.SP;
            c.A3 = c.SP + 60U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, u);
            // RA is loaded before each call as the guest jump-and-link would, since the callee may
            // save it to guest memory and return through it.
            c.RA = 2148578016U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.V0 = e.ReadU8(c.S0 + 2U);
            // Byte accesses have no precise shadow value, so the register or address is
            // invalidated instead of tracked.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // 0x8010B30C: beqz        $v0, L_8010B394
            if (c.V0 != 0) {
                //  L_8010B310:
                // 0x8010B310: lw          $v0, 0x60($s0)
                c.V0 = e.ReadU32(c.S0 + 96U);
                // The sign of the word at object+96 selects the attribute word: 64 when negative,
                // otherwise 0x800040 (bit 23 added).
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 96U, c.V0);
                // 0x8010B314: bltz        $v0, L_8010B32C
                if (unchecked((int)c.V0) < 0) {
                    // 0x8010B330: andi        $v1, $zero, 64
                    c.V1 = 64U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                } else {
                    // 0x8010B324: andi        $v1, $zero, 64
                    c.V1 = 64U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    // 0x8010B318: lui         $v1, 0x800
                    c.V1 = 8388608U;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    uint32 v;
                    v = c.V1;
                    // 0x8010B31C: ori         $v1, $v1, 0x40
                    c.V1 = c.V1 | 64U;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, v);
                }
                //  L_8010B32C:
                uint32 x;
                x = c.SP;
                // 0x8010B334: addiu       $a0, $sp, 0x10
                c.A0 = c.SP + 16U;
                // GsSortFlipSprite receives A0 = record at SP+16, A1 = the caller's A0, A2 = 13.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, x);
                // 0x8010B338: move        $a1, $s1
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                // 0x8010B33C: andi        $a2, $zero, 13
                c.A2 = 13U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // 0x8010B340: andi        $v0, $zero, 27
                c.V0 = 27U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8010B344: sh          $v0, 0x1C($sp)
                e.WriteU16(c.SP + 28U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28U, c.V0);
                // 0x8010B348: andi        $v0, $zero, 48
                c.V0 = 48U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8010B34C: sh          $v0, 0x20($sp)
                e.WriteU16(c.SP + 32U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32U, c.V0);
                // 0x8010B350: andi        $v0, $zero, 487
                c.V0 = 487U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 0x8010B354: sw          $v1, 0x10($sp)
                e.WriteU32(c.SP + 16U, c.V1);
                // The attribute word must be stored before V1 is reused for the fixed fields
                // below.
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16U, c.V1);
                // 0x8010B358: sh          $v0, 0x22($sp)
                e.WriteU16(c.SP + 34U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
                // 0x8010B35C: sh          $zero, 0x2A($sp)
                e.WriteU16(c.SP + 42U, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42U, 0U);
                // 0x8010B360: sh          $zero, 0x28($sp)
                e.WriteU16(c.SP + 40U, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40U, 0U);
                // 0x8010B364: lh          $v0, 0x54($s0)
                c.V0 = e.ReadU16(c.S0 + 84U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84U, c.V0);
                // 0x8010B368: andi        $v1, $zero, 128
                c.V1 = 128U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // 0x8010B36C: sb          $v1, 0x1F($sp)
                e.WriteU8(c.SP + 31U, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V1);
                // 0x8010B370: andi        $v1, $zero, 32
                c.V1 = 32U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // 0x8010B374: sh          $v1, 0x18($sp)
                e.WriteU16(c.SP + 24U, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24U, c.V1);
                // 0x8010B378: andi        $v1, $zero, 64
                c.V1 = 64U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                // 0x8010B37C: sh          $v1, 0x1A($sp)
                e.WriteU16(c.SP + 26U, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26U, c.V1);
                // 0x8010B380: lh          $v1, 0x3C($sp)
                c.V1 = e.ReadU16(c.SP + 60U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60U, c.V1);
                // Byte at SP+30 = ((h >> 4) << 5) + 16, where h is the halfword at object+84, cut
                // to 8 bits. h = 53 gives 3*32+16 = 112. h = 128 gives 272, stored as 16, so the
                // value repeats every 128 of h. Only bits 4..6 of h reach the byte, so the
                // zero-extending read and logical shift give the same byte as a sign-extended
                // read.
                uint32 y;
                y = c.V0;
                // 0x8010B384: sra         $v0, $v0, 4
                c.V0 = c.V0 >> 4;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 4, c.V0, y);
                uint32 @as;
                @as = c.V0;
                // 0x8010B388: sll         $v0, $v0, 5
                c.V0 = c.V0 << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, @as);
                uint32 by;
                by = c.V0;
                // 0x8010B38C: addiu       $v0, $v0, 0x10
                c.V0 = c.V0 + 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, by);
                // 0x8010B390: sb          $v0, 0x1E($sp)
                e.WriteU8(c.SP + 30U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                //  L_8010B394:
                // 0x8010B394: lh          $v0, 0x38($sp)
                c.V0 = e.ReadU16(c.SP + 56U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56U, c.V0);
                // The halfwords from SP+60 and SP+56, minus 40 and minus 16, go to record offsets
                // 6 and 4. For example, 120 and 160 give 80 and 144. Only the low 16 bits are
                // stored, so negative results wrap the same as signed halfwords.
                uint32 @do;
                @do = c.V1;
                // 0x8010B398: addiu       $v1, $v1, -0x28
                c.V1 = c.V1 - 40U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -40, c.V1, @do);
                // 0x8010B39C: sh          $v1, 0x16($sp)
                e.WriteU16(c.SP + 22U, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                uint32 id;
                id = c.V0;
                // 0x8010B3A0: addiu       $v0, $v0, -0x10
                c.V0 = c.V0 - 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, id);
                // 0x8010B3A4: sh          $v0, 0x14($sp)
                e.WriteU16(c.SP + 20U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                // 0x8010B3A8: jal         CastlevaniaChronicles_main.GsSortFlipSprite
                c.RA = 2148578176U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            // 0x8010B3AC: lw          $ra, 0x48($sp)
            c.RA = e.ReadU32(c.SP + 72U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72U, c.RA);
            // 0x8010B3B0: lw          $s1, 0x44($sp)
            c.S1 = e.ReadU32(c.SP + 68U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68U, c.S1);
            // 0x8010B3B4: lw          $s0, 0x40($sp)
            c.S0 = e.ReadU32(c.SP + 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64U, c.S0);
            // The frame is released only after S0, S1 and RA are reloaded from it.
            uint32 @if;
            @if = c.SP;
            // 0x8010B3B8: j           L_80026E04
            // 0x8010B3BC: addiu       $sp, $sp, 0x50
            c.SP = c.SP + 80U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, @if);
            return;
    }

    /// <summary>
    /// Sets up the object at A0, which is kept in A1 throughout. Byte +2 is set to 255, and
    /// func_8010B2B4 draws only while that byte is nonzero. Halfword +84 is cleared, which
    /// func_8010B2B4 turns into a sprite byte of 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010B394_stage4(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        // 0x8010B394: move        $a1, $a0
        c.A1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
        // 0x8010B398: lw          $v1, 0x6C($a1)
        c.V1 = e.ReadU32(c.A1 + 108U);
        // V1 keeps the word at +108 until the rounding below. The halfwords at +18..+24 are
        // written here and again near the end. Only the later values 5, -20, 12 and 44 remain at
        // return.
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 108U, c.V1);
        // 0x8010B39C: addiu       $v0, $zero, -0x10
        c.V0 = 4294967280U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x8010B3A0: sh          $v0, 0x12($a1)
        e.WriteU16(c.A1 + 18U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 18U, c.V0);
        // 0x8010B3A4: addiu       $v0, $zero, -0x20
        c.V0 = 4294967264U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x8010B3A8: sh          $v0, 0x14($a1)
        e.WriteU16(c.A1 + 20U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 20U, c.V0);
        // 0x8010B3AC: andi        $v0, $zero, 32
        c.V0 = 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x8010B3B0: sh          $v0, 0x16($a1)
        e.WriteU16(c.A1 + 22U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 22U, c.V0);
        // 0x8010B3B4: andi        $v0, $zero, 48
        c.V0 = 48U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x8010B3B8: sh          $v0, 0x18($a1)
        e.WriteU16(c.A1 + 24U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 24U, c.V0);
        // 0x8010B3BC: andi        $v0, $zero, 255
        c.V0 = 255U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x8010B3C0: sb          $v0, 2($a1)
        e.WriteU8(c.A1 + 2U, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 2U, c.V0);
        // 0x8010B3C4: lw          $v0, 0x68($a1)
        c.V0 = e.ReadU32(c.A1 + 104U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 104U, c.V0);
        // 0x8010B3C8: andi        $a2, $zero, 1
        c.A2 = 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // 0x8010B3CC: sb          $a2, 4($a1)
        e.WriteU8(c.A1 + 4U, (byte)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 4U, c.A2);
        // 0x8010B3D0: sh          $zero, 0x54($a1)
        e.WriteU16(c.A1 + 84U, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A1 + 84U, 0U);
        uint32 p;
        // +88 = word at +104 minus 2048. The same value is compared with a global word further
        // down.
        p = c.V0;
        // 0x8010B3D4: addiu       $v0, $v0, -0x800
        c.V0 = c.V0 - 2048U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2048, c.V0, p);
        // 0x8010B3D8: sw          $v0, 0x58($a1)
        e.WriteU32(c.A1 + 88U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 88U, c.V0);
        // 0x8010B3DC: bgez        $v1, L_8010B3F8
        if (unchecked((int)c.V1) >= 0) {
            // 0x8010B3F8: sw          $v1, 0x5C($a1)
            e.WriteU32(c.A1 + 92U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 92U, c.V1);
        } else {
            // 0x8010B3E0: sw          $v1, 0x5C($a1)
            e.WriteU32(c.A1 + 92U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 92U, c.V1);
            uint32 s;
            s = c.V1;
            // 0x8010B3E4: addiu       $v1, $v1, 0x7FF
            c.V1 = c.V1 + 2047U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2047, c.V1, s);
        } 
        //  L_8010B3F8:
        uint32 u;
        // Adding 2047 to negatives makes the shift by 11 truncate toward zero: 5000 gives 2, -5000
        // gives -2, -1 gives 0. +92 is first stored unrounded, then replaced by quotient times
        // 2048, a multiple of 2048 nearer zero (5000 → 4096, -5000 → -4096). The quotient at +116
        // is overwritten twice below.
        u = c.V1;
        // 0x8010B3F8: sra         $v0, $v1, 0xB
        c.V0 = (uint)((int)c.V1 >> 11);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 11, c.V0, u);
        // 0x8010B3FC: sw          $v0, 0x74($a1)
        e.WriteU32(c.A1 + 116U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 116U, c.V0);
        uint32 v;
        v = c.V0;
        // 0x8010B400: sll         $v0, $v0, 0xB
        c.V0 = c.V0 << 11;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 11, c.V0, v);
        // 0x8010B404: sw          $v0, 0x5C($a1)
        e.WriteU32(c.A1 + 92U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 92U, c.V0);
        // 0x8010B408: andi        $v0, $zero, 96
        c.V0 = 96U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x8010B40C: andi        $a0, $zero, 96
        c.A0 = 96U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // 0x8010B410: sh          $v0, 0x56($a1)
            e.WriteU16(c.A1 + 86U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 86U, c.V0);
        // 0x8010B414: andi        $v0, $zero, 4
        c.V0 = 4U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x8010B418: sw          $v0, 0x94($a1)
        e.WriteU32(c.A1 + 148U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 148U, c.V0);
        // 0x8010B41C: lui         $v0, 0x800A
        c.V0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // 0x8010B420: sb          $zero, 5($a1)
        e.WriteU8(c.A1 + 5U, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 5U, 0U);
        // 0x8010B424: sb          $zero, 3($a1)
        e.WriteU8(c.A1 + 3U, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 3U, 0U);
        // 0x8010B428: lbu         $v0, -0x6CF4($v0)
        c.V0 = e.ReadU8(c.V0 - 27924U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // 0x8010B42C: andi        $v1, $zero, 3600
        c.V1 = 3600U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // 0x8010B430: sw          $a0, 0x74($a1)
        e.WriteU32(c.A1 + 116U, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 116U, c.A0);
        // 0x8010B434: sw          $v1, 0x9C($a1)
        e.WriteU32(c.A1 + 156U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 156U, c.V1);
        // n = global byte & 7, range 0..7. +116 ends as 96 - 8n (96 down to 40). +128 becomes 4 -
        // (n + 1)/2, because nor gives ~k = -k - 1 and then 5 is added, so the range is 4..0. n =
        // 3 gives 72 and 2. n = 7 gives 40 and 0.
        uint32 x;
        x = c.V0;
        // 0x8010B438: andi        $v0, $v0, 7
        c.V0 = c.V0 & 7U;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 7, c.V0, x);
        uint32 y;
        y = c.V0;
        // 0x8010B43C: sll         $v1, $v0, 3
        c.V1 = c.V0 << 3;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 3, c.V1, y);
        uint32 @as;
        uint32 by;
        @as = c.A0;
        by = c.V1;
        // 0x8010B440: subu        $a0, $a0, $v1
        c.A0 = @as - by;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 3, c.A0, @as, by);
        uint32 @do;
        @do = c.V0;
        // 0x8010B444: addiu       $v0, $v0, 1
        c.V0 = c.V0 + 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, @do);
        uint32 id;
        id = c.V0;
        // 0x8010B448: sra         $v0, $v0, 1
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, id);
        uint32 @if;
        uint32 @in;
        @if = 0U;
        @in = c.V0;
        // 0x8010B44C: nor         $v0, $zero, $v0
        c.V0 = ~(@if | @in);
        if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, @if, @in);
        // 0x8010B450: lbu         $v1, 8($a1)
        c.V1 = e.ReadU8(c.A1 + 8U);
        // V1 is reloaded from the byte at +8, so +152 receives that byte, not n*8.
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        uint32 @is;
        @is = c.V0;
        // 0x8010B454: addiu       $v0, $v0, 5
        c.V0 = c.V0 + 5U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 5, c.V0, @is);
        // 0x8010B458: sw          $v0, 0x80($a1)
        e.WriteU32(c.A1 + 128U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A1 + 128U, c.V0);
        // 0x8010B45C: lw          $v0, 0x58($a1)
        c.V0 = e.ReadU32(c.A1 + 88U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A1 + 88U, c.V0);
        // 0x8010B460: sw          $zero, 0x60($a1)
        e.WriteU32(c.A1 + 96U, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 96U, 0U);
        // 0x8010B464: sw          $zero, 0x64($a1)
        e.WriteU32(c.A1 + 100U, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 100U, 0U);
        // 0x8010B468: sb          $zero, 0xA($a1)
        e.WriteU8(c.A1 + 10U, (byte)0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 10U, 0U);
        // 0x8010B46C: sw          $a0, 0x74($a1)
        e.WriteU32(c.A1 + 116U, c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.A1 + 116U, c.A0);
        // 0x8010B470: sw          $v1, 0x98($a1)
        e.WriteU32(c.A1 + 152U, c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A1 + 152U, c.V1);
        // 0x8010B474: lui         $v1, 0x800A
        c.V1 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        // 0x8010B478: lw          $v1, -0x57F8($v1)
        uint address = c.V1 - 22520U;
        c.V1 = e.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, address, c.V1);
        // Signed compare of +88 with a global word. Only when +88 is smaller is byte +6 set to 1;
        // otherwise +6 keeps its earlier value. V0 = 5 on both paths.
        uint32 on;
        uint32 @or;
        on = c.V0;
        @or = c.V1;
        // 0x8010B47C: slt         $v0, $v0, $v1
        c.V0 = unchecked((int)on < (int)@or) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, on, @or);
        // 0x8010B480: beqz        $v0, L_8010B48C
        if (c.V0 == 0) {
            // 0x8010B48C: andi        $v0, $zero, 5
            c.V0 = 5U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
            // 0x8010B484: andi        $v0, $zero, 5
        c.V0 = 5U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // 0x8010B488: sb          $a2, 6($a1)
        e.WriteU8(c.A1 + 6U, (byte)c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 6U, c.A2);
        } 
        //  L_8010B48C:
        // 0x8010B48C: sh          $v0, 0x12($a1)
        e.WriteU16(c.A1 + 18U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 18U, c.V0);
        // 0x8010B490: addiu       $v0, $zero, -0x14
        c.V0 = 4294967276U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x8010B494: sh          $v0, 0x14($a1)
        e.WriteU16(c.A1 + 20U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 20U, c.V0);
        // 0x8010B498: andi        $v0, $zero, 12
        c.V0 = 12U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x8010B49C: sh          $v0, 0x16($a1)
        e.WriteU16(c.A1 + 22U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 22U, c.V0);
        // 0x8010B4A0: andi        $v0, $zero, 44
        c.V0 = 44U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // 0x8010B4A4: sb          $a2, 0x10($a1)
        e.WriteU8(c.A1 + 16U, (byte)c.A2);
        // A2 still holds 1 from earlier, so +4, +16 and, when set, +6 all get 1.
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A1 + 16U, c.A2);
        // 0x8010B4A8: sh          $v0, 0x18($a1)
        e.WriteU16(c.A1 + 24U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 24U, c.V0);
        // 0x8010B4AC: sw          $zero, 0xAC($a1)
        e.WriteU32(c.A1 + 172U, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 172U, 0U);
        // 0x8010B4B0: sw          $zero, 0xB0($a1)
        e.WriteU32(c.A1 + 176U, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 176U, 0U);
    }
}
}
