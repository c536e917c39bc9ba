/*
 * Three routines work on an object record through registers held in CpuContext and memory reached
 * through PSMemory. func_80102F10_stage4 gives the record its starting field values. func_80103088
 * rewrites four of those fields and copies byte 8 into halfword 84. func_80102F50 gets a position
 * for the record from func_80028638, using its words at 88 and 92, and draws it as a 16-by-16
 * sprite through GsSortFastSprite, but only when byte 5 is 1 or 2. Every PgxpCpu call runs only
 * when Pgxp.CpuTracking is set, and it repeats the register or memory operation just before it.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102F10_stage4(CpuContext c, IMemory m) {
        // The cast requires the IMemory to be a PSMemory; any other implementation throws
        // InvalidCastException here.
        PSMemory e = (PSMemory)m;
        // 4294967288 is -8 as a 32-bit value, so the halfwords at 18 and 20 hold 0xFFF8, which
        // reads back as -8 when taken as signed; 22 and 24 then get 16.
        c.V0 = 4294967288U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 18U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 18U, c.V0);
        e.WriteU16(c.A0 + 20U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 20U, c.V0);
        c.V0 = 16U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 22U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 22U, c.V0);
        e.WriteU16(c.A0 + 24U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 24U, c.V0);
        c.V0 = 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A0 + 4U, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4U, c.V0);
        c.V0 = 255U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 86U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86U, c.V0);
        // V0 is set to 2 before the zero stores, so 2 is the value written to byte 0 and is also
        // what V0 holds when the routine returns.
        c.V0 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Bytes 2 and 3 and halfword 84 are cleared here, and halfword 86 is set to 255 just
        // above; func_80103088 later overwrites all four of these fields.
        e.WriteU8(c.A0 + 2U, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2U, 0U /*$zero*/);
        e.WriteU16(c.A0 + 84U, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 84U, 0U /*$zero*/);
        e.WriteU8(c.A0 + 3U, 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3U, 0U /*$zero*/);
        e.WriteU8(c.A0, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.V0);
        return;
    }
    /// <summary>
    /// A0 carries the ordering table, which is passed on as A1 to GsSortFastSprite, and A1 carries
    /// the object record, which is kept in S0 for the whole routine.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102F50(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        var Cyc0_ = c.SP;
        // The 88-byte frame holds the sprite record at SP+16..35, a four-byte copy at SP+56..59,
        // and the two outputs of func_80028638 at SP+64 and SP+68. S0, S1, S2 and RA are saved at
        // SP+72..87 and restored at the end.
        c.SP = c.SP - 88U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, Cyc0_);
        e.WriteU32(c.SP + 80U, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80U, c.S2);
        // A0 is reused as the sprite pointer later, so the ordering table must be moved into S2
        // before that happens.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        e.WriteU32(c.SP + 72U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72U, c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        var Cyc1_ = c.SP;
        c.A2 = c.SP + 64U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 64, c.A2, Cyc1_);
        c.V0 = 2148532224U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU32(c.SP + 84U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 84U, c.RA);
        e.WriteU32(c.SP + 76U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76U, c.S1);
        var Cyc2_ = c.V0;
        c.T3 = c.V0 + 76U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 76, c.T3, Cyc2_);
        // The left/right word read and write pairs copy four bytes from a fixed address plus 76
        // into SP+56..59, and neither side has to be word-aligned.
        c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        e.WriteWordLeft(c.SP + 59U, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59U, c.T0);
        e.WriteWordRight(c.SP + 56U, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56U, c.T0);
        c.V0 = 64U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // The block at SP+16 follows the GsSPRITE layout that GsSortFastSprite expects. These
        // fields are the same in both branches: attribute 64 at +0, tpage 27 at +12, cx 48 at +16
        // and cy 489 at +18.
        e.WriteU32(c.SP + 16U, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, c.V0);
        c.V0 = 27U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 28U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28U, c.V0);
        c.V0 = 48U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 32U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32U, c.V0);
        c.V0 = 489U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.SP + 34U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
        // func_80028638 receives the object's words at 88 and 92 and the addresses SP+64 and
        // SP+68. The halfwords at those addresses are read back afterward as the sprite's x and y.
        c.A0 = e.ReadU32(c.S0 + 88U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88U, c.A0);
        c.A1 = e.ReadU32(c.S0 + 92U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92U, c.A1);
        var Cyc3_ = c.SP;
        c.A3 = c.SP + 68U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 68, c.A3, Cyc3_);
        c.RA = 2148544444U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // Byte 5 chooses how the sprite is drawn: 1 takes u from the copied bytes, 2 uses a fixed
        // u, and any other value draws nothing and only unwinds the frame.
        c.V1 = e.ReadU8(c.S0 + 5U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0) {
            var Cyc4_ = c.SP;
            c.S1 = c.SP + 56U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 56, c.S1, Cyc4_);
            var Cyc5_ = c.SP;
            c.A0 = c.SP + 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, Cyc5_);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 15U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // The word at object offset 116 is an index added to SP+56. Values 0 to 3 select one
            // of the copied bytes.
            c.V0 = e.ReadU32(c.S0 + 116U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116U, c.V0);
            c.V1 = e.ReadU16(c.SP + 68U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68U, c.V1);
            var Cyc6_ = c.S1;
            var Cyc7_ = c.V0;
            c.V0 = Cyc6_ + Cyc7_;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 2, c.V0, Cyc6_, Cyc7_);
            c.A3 = e.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.V0 = 192U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 31U, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
            c.V0 = e.ReadU16(c.SP + 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64U, c.V0);
            var Cyc8_ = c.V1;
            // Each coordinate is the halfword from func_80028638 minus 8, which centres the
            // 16-pixel sprite on that point; an x of 100 puts the left edge at 92.
            c.V1 = c.V1 - 8U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, Cyc8_);
            e.WriteU16(c.SP + 22U, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
            var Cyc9_ = c.V0;
            c.V0 = c.V0 - 8U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, Cyc9_);
            e.WriteU16(c.SP + 20U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
            c.V0 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            var Cyc10_ = c.A3;
            // u is the selected byte plus 128, cut to 8 bits. For example, byte 0x10 gives u =
            // 0x90, and byte 0x90 wraps around to 0x10. v is fixed at 192.
            c.A3 = c.A3 + 128U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, 128, c.A3, Cyc10_);
            e.WriteU16(c.SP + 24U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
            e.WriteU16(c.SP + 26U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
            e.WriteU8(c.SP + 30U, (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.A3);
            c.RA = 2148544624U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A2 = 15 is the priority argument; A0 points at the sprite record on the stack and A1
            // is the ordering table saved in S2.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        } else {
            var Cyc4_ = c.SP;
            c.S1 = c.SP + 56U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 29, 56, c.S1, Cyc4_);
            c.V0 = 2U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            var Cyc5_ = c.SP;
            c.A0 = c.SP + 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, Cyc5_);
            if (c.V1 == c.V0) {
                c.A1 = c.S2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                c.A2 = 15U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // In this branch u and v are both 192, and the index at offset 116 is never read.
                c.V0 = 192U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU8(c.SP + 30U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                e.WriteU8(c.SP + 31U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                c.V0 = 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.SP + 24U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                e.WriteU16(c.SP + 26U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                c.V0 = e.ReadU16(c.SP + 64U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 64U, c.V0);
                c.V1 = e.ReadU16(c.SP + 68U);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 68U, c.V1);
                var Cyc6_ = c.V0;
                c.V0 = c.V0 - 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, Cyc6_);
                var Cyc7_ = c.V1;
                c.V1 = c.V1 - 8U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, Cyc7_);
                e.WriteU16(c.SP + 20U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
                e.WriteU16(c.SP + 22U, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
                c.RA = 2148544624U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
        }
        // Both branches end here: RA and S0 to S2 are reloaded from the frame before SP is raised
        // by 88, which leaves the caller's registers as they were.
        c.RA = e.ReadU32(c.SP + 84U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 84U, c.RA);
        c.S2 = e.ReadU32(c.SP + 80U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80U, c.S2);
        c.S1 = e.ReadU32(c.SP + 76U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76U, c.S1);
        c.S0 = e.ReadU32(c.SP + 72U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72U, c.S0);
        var Cyc11_ = c.SP;
        c.SP = c.SP + 88U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, Cyc11_);
        return;
    }
    /// <summary>
    /// Byte 8 is read before any store, then byte 3 gets 2, byte 2 gets 255, halfword 86 gets 8,
    /// and halfword 84 gets the byte from offset 8, zero-extended, so 84 ends up between 0 and 255.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103088(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        c.V1 = e.ReadU8(c.A0 + 8U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A0 + 3U, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3U, c.V0);
        c.V0 = 255U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU8(c.A0 + 2U, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2U, c.V0);
        c.V0 = 8U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        e.WriteU16(c.A0 + 86U, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 86U, c.V0);
        e.WriteU16(c.A0 + 84U, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 84U, c.V1);
        return;
    }
};
