/*
 * Draws three groups of sprites through the libgs sort routines, all built in one sprite record at
 * SP+16 and placed relative to base coordinates read from halfwords at SP+88 and SP+92. It first
 * derives two offsets from rsin and rcos of angles taken from the incoming A0 and the halfword at
 * S5+114. It then queues nine 16x16 sprites with GsSortFastSprite, two 32x16 sprites with
 * GsSortFlipSprite and five rotated 32x32 sprites with GsSortSprite, whose texture fields come
 * from a byte table at SP+56. The record is reused, so a field written for one group stays set for
 * the next unless rewritten; at the end RA and S0–S7 are reloaded from SP+96..SP+128 and SP rises
 * by 136, so S0, S5, S7 and that frame must already be in place on entry.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Runs one MIPS routine against the shared CpuContext: registers are fields of c and memory
    /// goes through m. Each Pgxp.CpuTracking block mirrors the operation just done into the PGXP
    /// tracker, passing MIPS register numbers (4 is A0, 29 SP, 31 RA) and the value before the
    /// operation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80103714_stage5(CpuContext c, IMemory m)
    {
        // The memory must be a PSMemory; any other IMemory makes this cast throw
        // InvalidCastException before any register or memory is changed.
        PSMemory mem = (PSMemory)m;

        // src, lhs and rhs keep operands as they were before an instruction overwrites its
        // destination, so the PGXP calls still get the old value when source and destination are
        // the same register, as in A0 = A0 + 2816.
        uint src;
        uint lhs;
        uint rhs;
        // Holds the full signed 64-bit product of a MIPS mult; its low and high words become LO
        // and HI.
        long multResult;

        src = c.A0;
        // The rsin argument is the incoming A0 plus 2816.
        c.A0 = c.A0 + 2816u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 4, (short)2816, c.A0, src);

        // RA is given the address a MIPS jal would have left, so the called routine sees that
        // return address; control still comes back through the ordinary C# call.
        c.RA = 2148546332u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        CastlevaniaChronicles_main.rsin(c, m);
        lhs = c.V0;
        rhs = c.S0;
        // Multiplies the rsin result by S0, which must already hold the multiplier on entry.
        multResult = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)multResult;
        c.HI = (uint)(multResult >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
        // The rcos angle is the signed halfword at S5+114 plus 2816; the load sign-extends, so a
        // stored 0xFFFF becomes -1 and gives 2815.
        c.A0 = (uint)(short)mem.ReadU16(c.S5 + 114u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(4, c.S5 + 114u, c.A0);
        src = c.A0;
        c.A0 = c.A0 + 2816u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 4, (short)2816, c.A0, src);
        // The next steps compute ((HI + sin) >> 5) - (sin >> 31): HI is the top word of sin*S0,
        // and subtracting sin >> 31 adds 1 for a negative sin, so the result rounds toward zero.
        // With S0 = 1, sin = -4096 gives HI = -1, (-4097 >> 5) = -129, then -128.
        c.T1 = c.HI;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(9, c.T1, c.HI);
        lhs = c.T1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 9, 2, c.V1, lhs, rhs);
        src = c.V1;
        c.V1 = (uint)((int)c.V1 >> 5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 3, 5, c.V1, src);
        src = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 31, c.V0, src);
        lhs = c.V1;
        rhs = c.V0;
        // S4 keeps the sine-derived offset to the end; it feeds S6 for the first group and S3 for
        // the second.
        c.S4 = lhs - rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(20, 3, 2, c.S4, lhs, rhs);

        c.RA = 2148546372u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);

        // rcos takes the A0 computed from S5+114; the rsin result in V0 has already been folded
        // into S4, so losing it here drops nothing.
        CastlevaniaChronicles_main.rcos(c, m);
        lhs = c.V0;
        rhs = c.S0;
        multResult = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)multResult;
        c.HI = (uint)(multResult >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(2, 16, c.HI, c.LO, lhs, rhs, true);
        // S0 is cleared only after the mult above has read it as the multiplier; clearing it
        // earlier would make the cosine product 0.
        c.S0 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 0, c.S0);
        // S3 = 16 is both the width and the height of every sprite in the first group.
        c.S3 = 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(19, c.S3);
        src = c.S4;
        c.S6 = c.S4 + 52u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(22, 20, (short)52, c.S6, src);
        c.V1 = 48u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, c.V1);
        // Offsets from the record base SP+16 follow the libgs GsSPRITE layout: +4/+6 x and y,
        // +8/+10 w and h, +12 tpage, +14/+15 u and v, +16/+18 cx and cy, +24/+26 mx and my,
        // +28/+30 scalex and scaley, +32 rotate. So SP+32 and SP+34 are cx = 48 and cy = 481.
        mem.WriteU16(c.SP + 32u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 32u, c.V1);
        c.V1 = 481u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, c.V1);
        mem.WriteU16(c.SP + 34u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(3, c.SP + 34u, c.V1);
        c.V1 = 96u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, c.V1);
        // u = 96 and v = 80 are the texture coordinates for the first group; byte stores report to
        // PGXP through InvalidateMem rather than a store hook.
        mem.WriteU8(c.SP + 30u, (byte)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
        c.V1 = 80u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, c.V1);
        mem.WriteU8(c.SP + 31u, (byte)c.V1);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
        // HI still holds the cos*S0 product because no other mult runs in between; the same
        // round-toward-zero division used for S4 gives S2.
        c.T1 = c.HI;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(9, c.T1, c.HI);
        lhs = c.T1;
        rhs = c.V0;
        c.V1 = lhs + rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 9, 2, c.V1, lhs, rhs);
        src = c.V1;
        c.V1 = (uint)((int)c.V1 >> 5);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 3, 5, c.V1, src);
        src = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 31, c.V0, src);
        lhs = c.V1;
        rhs = c.V0;
        c.S2 = lhs - rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(18, 3, 2, c.S2, lhs, rhs);
        src = c.S2;
        c.S1 = c.S2 - 14u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(17, 18, (short)(-14), c.S1, src);
        src = c.SP;
        // A0 points at the sprite record for the first sort call and is reloaded after every call,
        // because the called routine may change A0.
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, (short)16, c.A0, src);

        while (true)
        {
            // Interrupts.Poll runs at the top of each pass, so interrupts are also checked while
            // the loop is running.
            Interrupts.Poll(c, m);
            // In libgs the second sort argument is the ordering table and the third the priority:
            // S7 is passed through unchanged, and this group uses priority 10 while the later
            // groups use 9.
            c.A1 = c.S7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 23, c.A1);
            c.A2 = 10u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            src = c.S0;
            // A3 = 16*i is taken from S0 before its increment, so sprite i sits 16*i pixels lower:
            // i = 0 adds 0 and i = 8 adds 128.
            c.A3 = c.S0 << 4;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(7, 16, 4, c.A3, src);
            // ReadU16 here does not sign-extend, but only the low 16 bits of the sums reach the x
            // and y fields, so the stored values match those of a signed load.
            c.V0 = mem.ReadU16(c.SP + 88u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 88u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 92u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 92u, c.V1);
            src = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, (short)1, c.S0, src);
            mem.WriteU16(c.SP + 24u, (ushort)c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(19, c.SP + 24u, c.S3);
            mem.WriteU16(c.SP + 26u, (ushort)c.S3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(19, c.SP + 26u, c.S3);
            lhs = c.V0;
            rhs = c.S6;
            // x = [SP+88] + S4 + 52 and y = [SP+92] + S2 - 14 + 16*i; all nine sprites share x and
            // differ only in y.
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 22, c.V0, lhs, rhs);
            lhs = c.V1;
            rhs = c.S1;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 17, c.V1, lhs, rhs);
            lhs = c.V1;
            rhs = c.A3;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            mem.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 2148546504u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            src = c.S0;
            // S0 already counts the sprite just queued, so the loop stops when S0 reaches 9, after
            // sprites 0 through 8.
            c.V0 = (uint)((int)c.S0 < 9 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 16, (short)9, c.V0, src);
            if (c.V0 == 0u)
                break;
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
        }

        src = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
        c.S0 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 0, c.S0);
        src = c.S4;
        // The second group uses the same two offsets: its x base is S4 + 28 and its y base is S2 +
        // 123.
        c.S3 = c.S4 + 28u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(19, 20, (short)28, c.S3, src);
        src = c.S2;
        c.S1 = c.S2 + 123u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(17, 18, (short)123, c.S1, src);
        // u = 144 and v = 96 for the second group; cx and cy keep 48 and 481 from the first group
        // because the record is not cleared between groups.
        c.V0 = 144u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        c.V0 = 96u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        mem.WriteU32(c.SP + 16u, 0u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(0, c.SP + 16u, 0u);

        while (true)
        {
            Interrupts.Poll(c, m);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 23, c.A1);
            c.A2 = 9u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            src = c.S0;
            // The attribute word is (i << 23) | 64, giving 64 for i = 0 and 8388672 for i = 1.
            c.V0 = c.S0 << 23;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 16, 23, c.V0, src);
            src = c.S0;
            // A3 = 32*i, taken before the increment, puts the second sprite 32 pixels to the right
            // of the first.
            c.A3 = c.S0 << 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(7, 16, 5, c.A3, src);
            src = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, (short)1, c.S0, src);
            c.V1 = mem.ReadU16(c.SP + 88u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 88u, c.V1);
            src = c.V0;
            c.V0 = c.V0 | 64u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Ori(2, 2, (ushort)64, c.V0, src);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // Width 32 and height 16 for the second group.
            c.V0 = 32u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.V0 = mem.ReadU16(c.SP + 92u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 92u, c.V0);
            lhs = c.V1;
            rhs = c.S3;
            // x = [SP+88] + S4 + 28 + 32*i and y = [SP+92] + S2 + 123, so both sprites share y.
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 19, c.V1, lhs, rhs);
            lhs = c.V1;
            rhs = c.A3;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 7, c.V1, lhs, rhs);
            lhs = c.V0;
            rhs = c.S1;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 2, 17, c.V0, lhs, rhs);
            mem.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            mem.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.RA = 2148546624u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            src = c.S0;
            // Exits after two sprites, when S0 reaches 2.
            c.V0 = (uint)((int)c.S0 < 2 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 16, (short)2, c.V0, src);
            if (c.V0 == 0u)
                break;
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
        }

        src = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
        // A0 becomes 0x66666667 (1717960704 | 26215), which serves as a multiplier below.
        c.A0 = 1717960704u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Lui(4, c.A0);
        src = c.A0;
        c.A0 = c.A0 | 26215u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(4, 4, (ushort)26215, c.A0, src);
        // Third group: cx = 960, cy = 0, and 4096 in both scale fields at SP+44 and SP+46.
        c.V0 = 960u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 4096u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 34u, (ushort)0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(0, c.SP + 34u, 0u);
        mem.WriteU16(c.SP + 46u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 46u, c.V0);
        mem.WriteU16(c.SP + 44u, (ushort)c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sh(2, c.SP + 44u, c.V0);
        // The halfword at S5+114 is read again with sign extension, and d = 256 minus it is
        // formed.
        c.V0 = (uint)(short)mem.ReadU16(c.S5 + 114u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, c.S5 + 114u, c.V0);
        c.V1 = 256u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(3, c.V1);
        lhs = c.V1;
        rhs = c.V0;
        c.V1 = lhs - rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(3, 3, 2, c.V1, lhs, rhs);
        lhs = c.V1;
        rhs = c.A0;
        // The steps from here compute ((HI(d * 0x66666667) >> 3) - (d >> 31)) << 13 into the
        // rotate field at SP+48. For d = 200, HI = 80, 80 >> 3 = 10, giving 81920; for d = -40, HI
        // = -17, -17 >> 3 = -3, minus -1 gives -2. Both equal d/20 rounded toward zero.
        multResult = (long)(int)lhs * (long)(int)rhs;
        c.LO = (uint)multResult;
        c.HI = (uint)(multResult >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(3, 4, c.HI, c.LO, lhs, rhs, true);
        c.S0 = 0u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 0, c.S0);
        // S1 = 32 is both the width and the height of each of the five sprites in the third group.
        c.S1 = 32u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Const(17, c.S1);
        src = c.V1;
        c.V1 = (uint)((int)c.V1 >> 31);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(3, 3, 31, c.V1, src);
        c.T1 = c.HI;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(9, c.T1, c.HI);
        src = c.T1;
        c.V0 = (uint)((int)c.T1 >> 3);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 9, 3, c.V0, src);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs - rhs;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
        src = c.V0;
        c.V0 = c.V0 << 13;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(2, 2, 13, c.V0, src);
        mem.WriteU32(c.SP + 48u, c.V0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(2, c.SP + 48u, c.V0);
        src = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, (short)16, c.A0, src);

        while (true)
        {
            Interrupts.Poll(c, m);
            src = c.S0;
            // Each pass takes its attribute word from a five-word table at SP+64 + 4*i.
            c.V0 = c.S0 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 16, 2, c.V0, src);
            lhs = c.SP;
            rhs = c.V0;
            c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(2, 29, 2, c.V0, lhs, rhs);
            c.A1 = c.S7;
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(5, 23, c.A1);
            src = c.SP;
            // V1 = SP + 56 + i addresses byte i of a five-byte table; that byte is read three
            // times to fill tpage, u and v.
            c.V1 = c.SP + 56u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 29, (short)56, c.V1, src);
            uint address = c.V0 + 64u;
            c.V0 = mem.ReadU32(address);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(2, address, c.V0);
            lhs = c.V1;
            rhs = c.S0;
            c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Add(3, 3, 16, c.V1, lhs, rhs);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            // With byte b, tpage = (b >> 6) + 4, u = (b & 7) << 5, and v = (b << 2) & 224, which
            // is bits 3..5 of b times 32. For b = 75 this gives tpage 5, u 96, v 32.
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            c.A2 = 9u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(6, c.A2);
            src = c.V0;
            c.V0 = c.V0 >> 6;
            if (Pgxp.CpuTracking)
                PgxpCpu.Srl(2, 2, 6, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 + 4u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short)4, c.V0, src);
            mem.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            src = c.S0;
            // T0 = 32*i is taken before the increment, and mx = 80 - 32*i, so the five sprites get
            // mx 80, 48, 16, -16 and -48 while my stays 16.
            c.T0 = c.S0 << 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(8, 16, 5, c.T0, src);
            src = c.V0;
            c.V0 = c.V0 & 7u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, (ushort)7, c.V0, src);
            src = c.V0;
            c.V0 = c.V0 << 5;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(2, 2, 5, c.V0, src);
            mem.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 80u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            c.A3 = mem.ReadU8(c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(7);
            lhs = c.V0;
            rhs = c.T0;
            c.V0 = lhs - rhs;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sub(2, 2, 8, c.V0, lhs, rhs);
            mem.WriteU16(c.SP + 40u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 40u, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 42u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 42u, c.V0);
            c.V0 = mem.ReadU16(c.SP + 88u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.SP + 88u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 92u);
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.SP + 92u, c.V1);
            src = c.S0;
            c.S0 = c.S0 + 1u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(16, 16, (short)1, c.S0, src);
            mem.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            mem.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            src = c.V0;
            // All five sprites share x = [SP+88] + 48 and y = [SP+92] - 16 and the same rotate
            // value; they differ only in attribute, texture fields and mx.
            c.V0 = c.V0 + 48u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short)48, c.V0, src);
            src = c.V1;
            c.V1 = c.V1 - 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(3, 3, (short)(-16), c.V1, src);
            src = c.A3;
            c.A3 = c.A3 << 2;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sll(7, 7, 2, c.A3, src);
            src = c.A3;
            c.A3 = c.A3 & 224u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(7, 7, (ushort)224, c.A3, src);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            mem.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            mem.WriteU8(c.SP + 31u, (byte)c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.InvalidateMem(c.SP + 31u, c.A3);
            c.RA = 2148546864u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            src = c.S0;
            // Stops after five sprites, when S0 reaches 5, which is the length of both tables at
            // SP+56 and SP+64.
            c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Slti(2, 16, (short)5, c.V0, src);
            if (c.V0 == 0u)
                break;
            src = c.SP;
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(4, 29, (short)16, c.A0, src);
        }

        src = c.SP;
        c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(4, 29, (short)16, c.A0, src);

        // RA and S7..S0 are reloaded from SP+128 down to SP+96, so the caller gets back its saved
        // values even though this routine used S0–S4 and S6 as working registers.
        c.RA = mem.ReadU32(c.SP + 128u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, c.SP + 128u, c.RA);
        c.S7 = mem.ReadU32(c.SP + 124u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(23, c.SP + 124u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 120u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(22, c.SP + 120u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 116u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(21, c.SP + 116u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 112u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(20, c.SP + 112u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 108u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(19, c.SP + 108u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 104u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(18, c.SP + 104u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 100u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(17, c.SP + 100u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 96u);
        if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, c.SP + 96u, c.S0);
        src = c.SP;
        // SP rises by 136, so the frame holding the saved registers and both tables must already
        // sit at the current SP when this routine is entered.
        c.SP = c.SP + 136u;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)136, c.SP, src);
    }
}
