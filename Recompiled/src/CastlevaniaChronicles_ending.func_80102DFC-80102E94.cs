/*
 * Draws sprite frames through GsSortFastSprite for an emulated PlayStation routine, working
 * directly on the CpuContext registers and PSMemory. Both methods fill a sprite block on the stack
 * at SP+16 and queue it with ordering table S5 and priority 13. The block follows the libgs
 * GsSPRITE layout: x at +20, y at +22, width +24, height +26, u +30, v +31. After each draw they
 * reread the state byte at S4+2 to decide whether another 16x24 frame follows.
 * func_80102DFC_ending finishes a pending sprite and then tests states 16, 17 and 18, while
 * func_80102E94_ending repeats only the part from the state-17 draw onward. Both end by reloading
 * RA, FP and S0–S7 from SP+56..92 and popping a 96-byte frame, so SP must point at that frame on
 * entry.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
public static partial class CastlevaniaChronicles_ending
{
/// <summary>
/// Completes the sprite whose arguments are already in A0, A1 and A2 by writing y from V0, width
/// from S6 and height 24, and draws it. It then draws extra frames chosen by the byte at S4+2:
/// value 16 uses texture (80, 32), 17 uses (32, 32) and 18 uses (0, 40).
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80102DFC_ending(CpuContext c, IMemory m) {
    // The cast throws InvalidCastException if m is any other IMemory implementation.
    PSMemory e = (PSMemory)m;
    // Only y, width and height are written before this first draw; the other fields of the block
    // at SP+16 are used as they already stand in memory.
    e.WriteU16(c.SP + 22, (ushort)c.V0);
    // Each guarded PgxpCpu call mirrors the preceding register or memory operation into the
    // tracker when Pgxp.CpuTracking is on, with MIPS register numbers (2 = V0, 29 = SP, 31 = RA).
    // Byte loads and stores only invalidate the tracked value.
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(2, c.SP + 22, c.V0);
    }
    c.V0 = 24;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(2, c.V0);
    }
    e.WriteU16(c.SP + 24, (ushort)c.S6);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(22, c.SP + 24, c.S6);
    }
    e.WriteU16(c.SP + 26, (ushort)c.V0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(2, c.SP + 26, c.V0);
    }
    // RA gets the guest return address of this call site before the call, as a jal would set it,
    // so the callee sees the value it expects.
    c.RA = 2148544016;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    // The state byte is reread after the draw instead of being reused, so each decision sees the
    // value as it is after the previous call.
    c.V0 = e.ReadU8(c.S4 + 2);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(2);
    }
    // 16 is used three ways: as the state value compared next, as the offset from SP to the sprite
    // block, and as the width stored at SP+24.
    c.S0 = 16;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(16, c.S0);
    }
    // Any value other than 16 only points A0 at the block and skips the draw.
    if (c.V0 != c.S0) {
        uint base14 = c.SP;
        uint offset14 = c.S0;
        c.A0 = base14 + offset14;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4, 29, 16, c.A0, base14, offset14);
        }
    } else {
        uint base15 = c.SP;
        uint offset15 = c.S0;
        c.A0 = base15 + offset15;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(4, 29, 16, c.A0, base15, offset15);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 21, c.A1);
        }
        c.A2 = 13;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        c.V0 = 80;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // State 16 selects texture coordinates u = 80 and v = 32.
        e.WriteU8(c.SP + 30, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        }
        c.V0 = 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        }
        uint rs16 = c.S2;
        // Centres the 16x24 sprite on (S2, S3) by subtracting half of each size. For example, S2 =
        // 100 and S3 = 60 give x = 92 and y = 48. The add is signed, and the halfword store keeps
        // only the low 16 bits.
        c.V0 = (uint)((int)(c.S2) + -8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 18, (short)-8, c.V0, rs16);
        }
        e.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 20, c.V0);
        }
        uint rs17 = c.S3;
        c.V0 = (uint)((int)(c.S3) + -12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 19, (short)-12, c.V0, rs17);
        }
        e.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 22, c.V0);
        }
        c.V0 = 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // S0 still holds the 16 set above, which gives the width.
        e.WriteU16(c.SP + 24, (ushort)c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(16, c.SP + 24, c.S0);
        }
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 26, c.V0);
        }
        c.RA = 2148544088;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    }
    // Reread for the state-17 test, so a change made by the state-16 draw is seen here.
    c.V1 = e.ReadU8(c.S4 + 2);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(3);
    }
    c.V0 = 17;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(2, c.V0);
    }
    // V0 ends as 18 on both paths, so the comparison after this block always tests for state 18.
    if (c.V1 != c.V0) {
        c.V0 = 18;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
    } else {
        c.V0 = 18;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        uint base18 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, (short)16, c.A0, base18);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 21, c.A1);
        }
        c.A2 = 13;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        // Storing 32 into both u and v gives texture (32, 32) for state 17.
        c.V0 = 32;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU8(c.SP + 30, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
        }
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        }
        uint rs19 = c.S2;
        c.V0 = (uint)((int)(c.S2) + -8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 18, (short)-8, c.V0, rs19);
        }
        e.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 20, c.V0);
        }
        uint rs20 = c.S3;
        c.V0 = (uint)((int)(c.S3) + -12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 19, (short)-12, c.V0, rs20);
        }
        e.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 22, c.V0);
        }
        c.V0 = 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU16(c.SP + 24, (ushort)c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(16, c.SP + 24, c.S0);
        }
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 26, c.V0);
        }
        c.RA = 2148544160;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // Reread after the state-17 draw. On the other path V1 still holds the byte read before
        // that test, so state 18 is checked against it.
        c.V1 = e.ReadU8(c.S4 + 2);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 18;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
    }
    // If the state is not 18, only A0 is set and no third frame is drawn.
    if (c.V1 != c.V0) {
        uint base23 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, (short)16, c.A0, base23);
        }
    } else {
        uint base24 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, (short)16, c.A0, base24);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 21, c.A1);
        }
        c.A2 = 13;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        // State 18 uses v = 40, and u is written as a literal zero further down.
        c.V0 = 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        }
        uint rs25 = c.S2;
        c.V0 = (uint)((int)(c.S2) + -8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 18, (short)-8, c.V0, rs25);
        }
        e.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 20, c.V0);
        }
        uint rs26 = c.S3;
        c.V0 = (uint)((int)(c.S3) + -12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 19, (short)-12, c.V0, rs26);
        }
        e.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 22, c.V0);
        }
        c.V0 = 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        // A zero u puts this frame at the left edge of the texture page.
        e.WriteU8(c.SP + 30, (byte)(0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 30, 0);
        }
        e.WriteU16(c.SP + 24, (ushort)c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(16, c.SP + 24, c.S0);
        }
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 26, c.V0);
        }
        c.RA = 2148544228;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    }
    // Reloads RA, FP and S7 down to S0 from their save slots at SP+56..92. The guest caller gets
    // these values back, including S0, which was overwritten with 16 above.
    c.RA = e.ReadU32(c.SP + 92);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31,c.SP + 92, c.RA);
    }
    c.FP = e.ReadU32(c.SP + 88);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(30,c.SP + 88, c.FP);
    }
    c.S7 = e.ReadU32(c.SP + 84);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(23,c.SP + 84, c.S7);
    }
    c.S6 = e.ReadU32(c.SP + 80);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(22,c.SP + 80, c.S6);
    }
    c.S5 = e.ReadU32(c.SP + 76);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(21,c.SP + 76, c.S5);
    }
    c.S4 = e.ReadU32(c.SP + 72);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(20,c.SP + 72, c.S4);
    }
    c.S3 = e.ReadU32(c.SP + 68);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(19,c.SP + 68, c.S3);
    }
    c.S2 = e.ReadU32(c.SP + 64);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(18,c.SP + 64, c.S2);
    }
    c.S1 = e.ReadU32(c.SP + 60);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(17,c.SP + 60, c.S1);
    }
    c.S0 = e.ReadU32(c.SP + 56);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16,c.SP + 56, c.S0);
    }
    uint base38 = c.SP;
    // Pops the 96-byte frame. This must come after the loads, because they address the slots
    // relative to the old SP.
    c.SP = c.SP + 96;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29,29,(short)96,c.SP, base38);
    }
    return;
}

/// <summary>
/// Entry that resumes at the state-17 draw. It stores width from S0 and height from V0, then draws
/// with the same return address as the state-17 branch of func_80102DFC_ending. After that it runs
/// the same state-18 test and the same epilogue. A0, A1, A2 and the x, y, u and v fields are used
/// as already set on entry.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80102E94_ending(CpuContext c, IMemory m) {
    PSMemory e = (PSMemory)m;
    e.WriteU16(c.SP + 24, (ushort)c.S0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(16, c.SP + 24, c.S0);
    }
    e.WriteU16(c.SP + 26, (ushort)c.V0);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Sh(2, c.SP + 26, c.V0);
    }
    c.RA = 2148544160;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(31, c.RA);
    }
    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    // The state byte is read once after the draw, and only value 18 adds another frame.
    c.V1 = e.ReadU8(c.S4 + 2);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Invalidate(3);
    }
    c.V0 = 18;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Const(2, c.V0);
    }
    if (c.V1 != c.V0) {
        uint base13 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, (short)16, c.A0, base13);
        }
    } else {
        uint base14 = c.SP;
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(4, 29, (short)16, c.A0, base14);
        }
        c.A1 = c.S5;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(5, 21, c.A1);
        }
        c.A2 = 13;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(6, c.A2);
        }
        // Texture (0, 40) for state 18: v is 40 here and u is set to zero below.
        c.V0 = 40;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU8(c.SP + 31, (byte)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        }
        uint rs15 = c.S2;
        // Same centring as in the other method: x = S2 − 8 and y = S3 − 12 for a 16x24 sprite.
        c.V0 = (uint)((int)(c.S2) + -8);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 18, (short)-8, c.V0, rs15);
        }
        e.WriteU16(c.SP + 20, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 20, c.V0);
        }
        uint rs16 = c.S3;
        c.V0 = (uint)((int)(c.S3) + -12);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(2, 19, (short)-12, c.V0, rs16);
        }
        e.WriteU16(c.SP + 22, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 22, c.V0);
        }
        c.V0 = 24;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU8(c.SP + 30, (byte)(0));
        if (Pgxp.CpuTracking) {
            PgxpCpu.InvalidateMem(c.SP + 30, 0);
        }
        // Width comes from S0 as it was on entry, since this method never sets S0 before the
        // epilogue.
        e.WriteU16(c.SP + 24, (ushort)c.S0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(16, c.SP + 24, c.S0);
        }
        e.WriteU16(c.SP + 26, (ushort)c.V0);
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(2, c.SP + 26, c.V0);
        }
        c.RA = 2148544228;
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(31, c.RA);
        }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
    }
    // Restores the callee-saved registers from the same slots as func_80102DFC_ending. SP must
    // point at that 96-byte frame on entry.
    c.RA = e.ReadU32(c.SP + 92);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(31,c.SP + 92, c.RA);
    }
    c.FP = e.ReadU32(c.SP + 88);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(30,c.SP + 88, c.FP);
    }
    c.S7 = e.ReadU32(c.SP + 84);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(23,c.SP + 84, c.S7);
    }
    c.S6 = e.ReadU32(c.SP + 80);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(22,c.SP + 80, c.S6);
    }
    c.S5 = e.ReadU32(c.SP + 76);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(21,c.SP + 76, c.S5);
    }
    c.S4 = e.ReadU32(c.SP + 72);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(20,c.SP + 72, c.S4);
    }
    c.S3 = e.ReadU32(c.SP + 68);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(19,c.SP + 68, c.S3);
    }
    c.S2 = e.ReadU32(c.SP + 64);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(18,c.SP + 64, c.S2);
    }
    c.S1 = e.ReadU32(c.SP + 60);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(17,c.SP + 60, c.S1);
    }
    c.S0 = e.ReadU32(c.SP + 56);
    if (Pgxp.CpuTracking) {
        PgxpCpu.Lw(16,c.SP + 56, c.S0);
    }
    uint base27 = c.SP;
    // Releases the frame after all save slots have been read.
    c.SP = c.SP + 96;
    if (Pgxp.CpuTracking) {
        PgxpCpu.Addi(29,29,(short)96,c.SP, base27);
    }
    return;
}

}
}
