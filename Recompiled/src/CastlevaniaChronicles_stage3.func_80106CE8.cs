/*
 * Draws one animated sprite for the object passed in A1. A helper first turns two words from the
 * object into two stack values that become the sprite position. A 16-bit counter in the object
 * picks one of four texture columns, and the object's type byte can stretch the sprite. The code
 * then fills a sprite record on the stack and queues it with GsSortSprite into the ordering table
 * passed in A0, at priority 15. When Pgxp.CpuTracking is on, each register or memory step is
 * mirrored into PgxpCpu using MIPS register numbers.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80106CE8(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Each temporary holds a register's value before an operation, so the matching PgxpCpu
        // call can see both the source and the result.
        uint t10, t2, t0, t6, t7, t4, t1, t5, t8, t3, t9;
        t10 = c.SP;
        // The 80-byte frame holds RA, S1 and S0 at offsets 72, 68 and 64. Offsets 16 to 51 hold
        // the sprite record, and offsets 56 and 60 hold the two values the helper returns.
        c.SP = c.SP - 80U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, t10);
        mem.WriteU32(c.SP + 68U, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68U, (uint)(c.S1));
        // A0 and A1 are reused as call arguments, so the ordering table moves to S1 and the object
        // moves to S0, both saved above, to survive the helper call.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 64U, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64U, (uint)(c.S0));
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        t2 = c.SP;
        // A2 and A3 hold the addresses of the stack words at SP+56 and SP+60, which func_80028638
        // fills in. This function reads them back after the call.
        c.A2 = c.SP + 56U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, t2);
        mem.WriteU32(c.SP + 72U, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72U, (uint)(c.RA));

        // The words at object offsets 88 and 92 become the helper's first two arguments.
        c.A0 = mem.ReadU32(c.S0 + 88U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88U, (uint)(c.A0));
        c.A1 = mem.ReadU32(c.S0 + 92U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92U, (uint)(c.A1));
        t0 = c.SP;
        c.A3 = c.SP + 60U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, t0);
        c.RA = 2148560148U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        func_80028638(c, mem);
        // ReadU16 zero-extends the value, so the counter is in the range 0 to 65535.
        c.V1 = mem.ReadU16(c.S0 + 84U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84U, (uint)(c.V1));
        // The code multiplies by 0xAAAAAAAB and keeps HI >> 2, which divides by 6 without a divide
        // instruction. For example, 13 * 0xAAAAAAAB gives HI = 8, and 8 >> 2 = 2, which equals
        // floor(13/6).
        c.V0 = 2863267840U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        t6 = c.V0;
        c.V0 = c.V0 | 43691U;
        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 43691, c.V0, t6);
        t7 = c.V1;
        t4 = c.V0;
        c.LO = (uint)(ulong)t7 * t4; c.HI = (uint)(((ulong)t7 * t4) >> 32);
        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, t7, t4, false);
        c.V0 = mem.ReadU32(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56U, (uint)(c.V0));
        t1 = c.V0;
        // A signed test on the helper's first output against 128 chooses the attribute word at
        // SP+16 and the halfword at SP+40.
        c.V0 = ((int)(c.V0) < (int)128U) ? 1U : 0U;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, 128, c.V0, t1);
        c.T0 = c.HI;
        if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
        t5 = c.T0;
        c.V1 = c.T0 >> 2;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 8, 2, c.V1, t5);
        if (c.V0 == 0)
        {
            t2 = c.V1;
            c.V1 = c.V1 & 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, t2);
            c.V0 = 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // If the value is 128 or more, the attribute is 64 and the halfword at SP+40 is 0.
            mem.WriteU32(c.SP + 16U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, (uint)(c.V0));
            mem.WriteU16(c.SP + 40U, (ushort)(0U));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40U, 0U);
        }
        else
        {
            t8 = c.V1;
            c.V1 = c.V1 & 65535U;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 65535, c.V1, t8);
            // If the value is below 128, the attribute is 0x00800040, which sets bit 23 as well,
            // and the halfword at SP+40 is 8.
            c.V0 = 8388608U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            t3 = c.V0;
            c.V0 = c.V0 | 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, t3);
            mem.WriteU32(c.SP + 16U, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16U, (uint)(c.V0));
            c.V0 = 8U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 40U, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40U, (ushort)(c.V0));
        }
        c.A0 = c.V1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
        // These are fixed record fields: 23 at SP+28, 32 at SP+42, 448 at SP+32 and 0 at SP+48.
        // SP+44 and SP+46 both get 4096, which is a scale of 1.0 in 4.12 fixed point, unless the
        // type branch below replaces them.
        c.V0 = 23U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 28U, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28U, (ushort)(c.V0));
        c.V0 = 4096U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 46U, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46U, (ushort)(c.V0));
        mem.WriteU16(c.SP + 44U, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44U, (ushort)(c.V0));
        c.V0 = 32U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 42U, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42U, (ushort)(c.V0));
        c.V0 = 448U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32U, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32U, (ushort)(c.V0));
        c.V0 = 453U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 48U, 0U);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48U, 0U);
        // Both paths store 453 at SP+34. Adding 3 to a negative value before the arithmetic shift
        // makes the division round toward zero, so the next steps compute a signed remainder by 4.
        if ((int)c.V1 >= (int)0)
        {
            mem.WriteU16(c.SP + 34U, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, (ushort)(c.V0));
        }
        else
        {
            mem.WriteU16(c.SP + 34U, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, (ushort)(c.V0));
            t9 = c.V1;
            c.A0 = c.V1 + 3U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 3, c.A0, t9);
        }
        // The result is V1 - (V1 >> 2 << 2), which is the frame number mod 4. It becomes the
        // texture u as remainder*32 + 16, so frame 2 gives u = 80. The v byte is always 0.
        c.V0 = (uint)((int)(c.A0) >> 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 2, c.V0, c.A0);
        t3 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t3);
        t8 = c.V0;
        c.V0 = c.V1 - c.V0;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, c.V1, t8);
        t3 = c.V0;
        c.V0 = c.V0 << 5;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, t3);
        t8 = c.V0;
        c.V0 = c.V0 + 16U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, t8);
        mem.WriteU8(c.SP + 30U, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
        mem.WriteU8(c.SP + 31U, (byte)(0U));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, 0U);
        // The object's byte at offset 5 is its type. Types 2 and 4 stretch the sprite. On every
        // path V0 is 4 when the test at the next merge runs.
        c.V1 = mem.ReadU8(c.S0 + 5U);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 2U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 == c.V0)
        {
            c.V0 = 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        else
        {
            c.V0 = 4U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                t10 = c.SP;
                c.A0 = c.SP + 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t10);
            }
            else
            {
                t0 = c.SP;
                c.A0 = c.SP + 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t0);
            }
        }
        // For types 2 and 4, the halfword s at object offset 86 sets scaleX to (16 - s) << 8 and
        // scaleY to (s << 8) + 4096. For s = 4 this gives 3072 and 5120, which are 0.75 and 1.25.
        // Each result is cut to 16 bits when stored.
        if (c.V1 == 2U || c.V1 == c.V0)
        {
            c.V0 = mem.ReadU16(c.S0 + 86U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86U, (uint)(c.V0));
            c.V1 = 16U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            t6 = c.V1;
            t7 = c.V0;
            c.V1 = t6 - t7;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t6, t7);
            t4 = c.V1;
            c.V1 = c.V1 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, t4);
            mem.WriteU16(c.SP + 44U, (ushort)(c.V1));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 44U, c.V1);
            c.V0 = mem.ReadU16(c.S0 + 86U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86U, (uint)(c.V0));
            t1 = c.V0;
            c.V0 = c.V0 << 8;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, t1);
            t9 = c.V0;
            c.V0 = c.V0 + 4096U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 4096, c.V0, t9);
            mem.WriteU16(c.SP + 46U, (ushort)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46U, c.V0);
            t5 = c.SP;
            c.A0 = c.SP + 16U;
            // On every path that reaches the call, A0 points at the sprite record at SP+16.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t5);
        }
        // The arguments to GsSortSprite are the sprite record, the ordering table passed in, and
        // priority 15.
        c.A1 = c.S1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
        c.A2 = 15U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.V0 = 24U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Width is set to 24 and height to 64.
        mem.WriteU16(c.SP + 24U, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, (ushort)(c.V0));
        c.V0 = 64U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 26U, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, (ushort)(c.V0));
        // Only the low halfwords of the helper's outputs are used. x is the first output minus 8,
        // and y is the second output unchanged.
        c.V0 = mem.ReadU16(c.SP + 56U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56U, (uint)(c.V0));
        c.V1 = mem.ReadU16(c.SP + 60U);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60U, (uint)(c.V1));
        t2 = c.V0;
        c.V0 = c.V0 - 8U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t2);
        mem.WriteU16(c.SP + 20U, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20U, c.V0);
        mem.WriteU16(c.SP + 22U, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22U, c.V1);
        c.RA = 2148560432U;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        GsSortSprite(c, mem);
        // After the call, RA, S1 and S0 are restored from their slots and the 80-byte frame is
        // released, so the caller's saved registers are back in place.
        c.RA = mem.ReadU32(c.SP + 72U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72U, (uint)(c.RA));
        c.S1 = mem.ReadU32(c.SP + 68U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68U, (uint)(c.S1));
        c.S0 = mem.ReadU32(c.SP + 64U);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64U, (uint)(c.S0));
        t0 = c.SP;
        c.SP = c.SP + 80U;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, t0);
    }
}
