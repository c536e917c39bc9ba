/*
 * Fills a sprite record on the stack at SP+16 and passes it to GsSortSprite twice with the table
 * held in S1, first at priority 14 and then at 13. It then calls func_80106CE8 with S1 and S0, and
 * releases an 80-byte frame that was set up before entry. The first draw sits at the halfwords at
 * SP+56 and SP+60, offset by (-8, +16). Before the second draw, the word at SP+56 picks the sign
 * of one field, and the halfword at S0+86 picks one of five bands that set the sprite's height and
 * position. Record fields not written here keep whatever the frame already holds.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107408_stage3(CpuContext c, IMemory m) {
        // The memory is cast to PSMemory for its typed reads and writes. Each PgxpCpu call after a
        // step runs only when Pgxp.CpuTracking is set, and mirrors that step into the tracker by
        // register number.
        var mem = (PSMemory)m;
        // The record starts at SP+16, so offsets 20/22 are GsSPRITE x/y, 24/26 are w/h, 30/31 are
        // u/v, 32/34 are cx/cy and 40/42 are mx/my. Here w is 16.
        c.V0 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 24u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
        c.V0 = 144u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Byte stores tell the tracker to drop any data it holds for that address instead of
        // recording a store.
        mem.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        c.V0 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        // Halfwords at SP+56 and SP+60 are the base position for both draws, and each branch below
        // reads them again.
        c.V0 = mem.ReadU16(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
        c.V1 = mem.ReadU16(c.SP + 60u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
        // The height comes from the low 16 bits of A0. Every band below S0+86 = 144 replaces it
        // with 48.
        mem.WriteU16(c.SP + 26u, (ushort)c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 26u, c.A0);
        {
            // For example, with a base of (100, 50), this gives x = 92 and y = 66 for the first
            // draw.
            var t = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((ushort)0xFFF8)), c.V0, t);
            var t10 = c.V1;
            c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, t10);
        }
        mem.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        mem.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
        {
            // A0 points at the record, A1 takes the table from S1, and A2 is the priority.
            var t20 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t20);
        }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = 14u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // RA is set to the guest address just past this call before the callee runs, as a MIPS jal
        // would leave it.
        c.RA = 2148562160u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortSprite(c, m);
        // This reads SP+56 again, now as a full word, so the sign test below sees all 32 bits
        // rather than the halfword used for x.
        c.V0 = mem.ReadU32(c.SP + 56u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56u, c.V0);
        {
            var t30 = c.V0;
            // This is a signed compare. A word of 200 gives 0, and a negative word gives 1.
            c.V0 = ((int)c.V0 < 128 ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)((ushort)0x0080)), c.V0, t30);
        }
        if (c.V0 != 0u) {
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        } else {
            {
                c.V0 = 5u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // 4294967291 is -5 as a 32-bit value, so the halfword stored next is 5 when the
                // word is below 128 and -5 (0xFFFB) otherwise.
                c.V0 = 4294967291u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        }
        mem.WriteU16(c.SP + 40u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
        // Fixed cx, cy and my values are set for the second draw.
        c.V0 = 448u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 452u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        c.V0 = 32u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 42u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
        // The halfword at S0+86 is compared unsigned against 16, 96, 104 and 144 in turn. The
        // first bound it is below picks the band.
        c.V1 = mem.ReadU16(c.S0 + 86u);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
        {
            var t40 = c.V1;
            c.V0 = (c.V1 < 16u ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x0010), c.V0, t40);
        }
        if (c.V0 == 0u) {
            {
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        } else {
            {
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // In the below-16 band, w is 16 and h is 48, and the base is reread because V0 and
                // V1 were overwritten.
                mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            }
            {
                var t50 = c.V0;
                // x is the base minus 8 and y is the unchanged base. For example, base (100, 50)
                // gives (92, 50). The goto skips only the tracking call.
                c.V0 = c.V0 - 8u;
                if (!Pgxp.CpuTracking) goto _L0;
                PgxpCpu.Addi(2, 2, unchecked((short)((ushort)0xFFF8)), c.V0, t50);
            }
            goto _L0;
        }
        {
            var t60 = c.V1;
            // Reached only when S0+86 is at least 16.
            c.V0 = (c.V1 < 96u ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x0060), c.V0, t60);
        }
        if (c.V0 == 0u) {
            {
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        } else {
            {
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            }
            {
                var t70 = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((ushort)0xFFF8)), c.V0, t70);
                var t80 = c.V1;
                // In the 16 to 95 band, y is the base minus 9, so base (100, 50) gives (92, 41).
                c.V1 = c.V1 - 9u;
                if (!Pgxp.CpuTracking) goto _L0;
                PgxpCpu.Addi(3, 3, unchecked((short)((ushort)0xFFF7)), c.V1, t80);
            }
            goto _L0;
        }
        {
            var t90 = c.V1;
            // Reached only when S0+86 is at least 96.
            c.V0 = (c.V1 < 104u ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x0068), c.V0, t90);
        }
        if (c.V0 == 0u) {
            {
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
        } else {
            {
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                c.V0 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            }
            {
                var t100 = c.V0;
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((ushort)0xFFF8)), c.V0, t100);
                var t110 = c.V1;
                // In the 96 to 103 band, y is the base plus 8, so base (100, 50) gives (92, 58).
                c.V1 = c.V1 + 8u;
                if (!Pgxp.CpuTracking) goto _L0;
                PgxpCpu.Addi(3, 3, unchecked((short)8), c.V1, t110);
            }
            goto _L0;
        }
        {
            var t120 = c.V1;
            // Reached only when S0+86 is at least 104.
            c.V0 = (c.V1 < 144u ? 1u : 0u);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)0x0090), c.V0, t120);
        }
        // At 144 or above, the code jumps past the position stores. The second draw then reuses
        // the first draw's x, y, w and h, including h taken from A0.
        if (c.V0 == 0u) {
            {
                c.V0 = 16u;
                if (!Pgxp.CpuTracking) goto _L1;
                PgxpCpu.Const(2, c.V0);
            }
            goto _L1;
        }
        {
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.V0 = mem.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
        }
        {
            var t130 = c.V0;
            c.V0 = c.V0 - 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)((ushort)0xFFF8)), c.V0, t130);
            var t140 = c.V1;
            // In the 104 to 143 band, y is the base plus 15, so base (100, 50) gives (92, 65).
            c.V1 = c.V1 + 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)15), c.V1, t140);
        }
    // All four bands below 144 arrive here with the new x in V0 and y in V1.
    _L0:
        mem.WriteU16(c.SP + 20u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
        mem.WriteU16(c.SP + 22u, (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
    _L1:
        {
            var t150 = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t150);
        }
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        // The second draw uses priority 13, one less than the first draw.
        c.A2 = 13u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V0 = 224u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Only u and v change for the second draw. The record's other bytes stay as the first draw
        // and the band left them.
        mem.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        c.V0 = 96u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        c.RA = 2148562428u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // A0 through A2 were set before the u and v stores, which do not touch those registers, so
        // the call still sees the record, the table and priority 13.
        CastlevaniaChronicles_main.GsSortSprite(c, m);
        // func_80106CE8 receives the S1 table as its first argument and the S0 object as its
        // second.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.RA = 2148562440u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80106CE8(c, m);
        // S0, S1 and RA are restored from offsets 64, 68 and 72 of the frame, and it is released
        // only after func_80106CE8 returns. The caller then sees its own register values and stack
        // pointer.
        c.RA = mem.ReadU32(c.SP + 72u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
        c.S1 = mem.ReadU32(c.SP + 68u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 64u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        {
            var t160 = c.SP;
            c.SP = c.SP + 80u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)80), c.SP, t160);
        }
    }
}
