/*
 * Draws five sprites through the library call GsSortFastSprite unless S3 is below 3 (signed); in
 * that case it adds 16 to S4 and passes control to func_80101D70 instead. Every draw reuses one
 * GsSPRITE record on the stack at SP+16, placed relative to two base coordinates held at SP+72 and
 * SP+76, and each draw rewrites only the fields it changes, so the order of the draws matters. The
 * third and fifth sprites take their texture column from the word at S7+92, divided by 20 and by
 * 512 respectively. The method ends by reloading RA and S0–S7 from the frame and releasing 120
 * bytes of stack.
 */
namespace Recompiled
{
    using Recompiled;
    using RecompOne.Runtime;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Pgxp;
    using global::System.Runtime.CompilerServices;
    using global::System.Numerics;

    public static partial class CastlevaniaChronicles_stage5
    {
        // Game: Castlevania - Chronicles, Function: func_80101DA4_stage5, Address: 0x80101DA4
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101DA4_stage5(CpuContext c, IMemory m)
        {
            // The explicit cast throws InvalidCastException if m is any IMemory other than
            // PSMemory.
            PSMemory mem = (PSMemory)m;

            // Holds a register's value just before it is overwritten, because the PgxpCpu calls
            // take both the new value and the source value.
            uint addrBefore;

                // The comparison is signed: S3 = 2 or S3 = -5 takes the early path, while S3 = 3
                // or more goes on to draw.
                byte vB = (int)c.S3 < 3 ? (byte)1 : (byte)0;
                c.V0 = vB;
                // Every PgxpCpu call mirrors the operation just done when tracking is on, naming
                // registers by their MIPS index (2 = V0, 19 = S3, 29 = SP, 31 = RA).
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 3, c.V0, c.S3);
                if (c.V0 != 0)
                {
                    // Both paths add 16 to S4 before doing anything else.
                    addrBefore = c.S4;
                    c.S4 = c.S4 + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 16, c.S4, addrBefore);
                    // This method returns straight after the call, so on this path nothing is
                    // drawn, no registers are reloaded and the 120-byte frame is not released
                    // here.
                    func_80101D70(c, m); return;
                }
                addrBefore = c.S4;
                c.S4 = c.S4 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 16, c.S4, addrBefore);
                addrBefore = c.SP;
                // A0, A1 and A2 are GsSortFastSprite's three arguments: a pointer to the sprite
                // record at SP+16, the ordering table taken from S6, and the priority, here 16.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, addrBefore);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.A2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // ReadU16 zero-extends while PGXP records a signed halfword load; only the low 16
                // bits are stored back, so the stored coordinate is the same either way.
                c.V0 = mem.ReadU16(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                // S2 keeps the value 16 after the calls return, and later draws reuse it as a
                // width and height.
                c.S2 = c.A2;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 6, c.S2);
                // In the GsSPRITE layout relative to SP, offset 16 is the attribute word, 20/22
                // are x/y, 24/26 are width/height, 30/31 are u/v and 32/34 are cx/cy.
                mem.WriteU16(c.SP + 24u, (ushort)c.S2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                mem.WriteU16(c.SP + 26u, (ushort)c.S2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(18, c.SP + 26u, c.S2);
                // x = base_x - 48; for example, a base_x of 160 gives 112.
                c.V0 = c.V0 - 48u;
                if (Pgxp.CpuTracking)
                {
                    // The source value is rebuilt by adding back 48, which is exact because uint
                    // arithmetic wraps.
                    PgxpCpu.Addi(2, 2, -48, c.V0, c.V0 + 48u);
                }
                c.V1 = c.V1 - 52u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -52, c.V1, c.V1 + 52u);
                }
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 0x80101DE4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // First sprite: 16x16 at (base_x-48, base_y-52), priority 16, with the attribute,
                // u/v and cx/cy the record already held.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                addrBefore = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, addrBefore);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.V0 = mem.ReadU16(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                c.A2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 24u, (ushort)c.S2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                mem.WriteU16(c.SP + 26u, (ushort)c.S2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(18, c.SP + 26u, c.S2);
                // Second sprite: same row and size, 24 pixels to the right of the first.
                c.V0 = c.V0 - 24u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -24, c.V0, c.V0 + 24u);
                }
                c.V1 = c.V1 - 52u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -52, c.V1, c.V1 + 52u);
                }
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 0x80101E14u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // 0x66666667 with a signed multiply, the high word shifted right by 3 and the sign
                // then subtracted gives n/20 rounded toward zero. For n = 50 the high word is 20,
                // 20>>3 = 2, and 2 - 0 = 2.
                c.V0 = 0x66660000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                addrBefore = c.V0;
                c.V0 = c.V0 | 26215u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 26215, c.V0, addrBefore);
                addrBefore = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, addrBefore);
                c.S0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                // The attribute word becomes 64, and its low byte also becomes v on the next
                // store.
                mem.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                // The same word also goes to A3, whose sign later corrects the quotient.
                c.A3 = mem.ReadU32(c.S7 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S7 + 92u, c.A3);
                c.A2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                {
                    uint a_  = c.A3,
                         b__ = c.V0;
                    long product__ = (long)(int)a_ * (long)(int)b__;
                    c.LO = (uint)product__;
                    c.HI = (uint)(product__ >> 32);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Mult(7, 2, c.HI, c.LO, a_, b__, true);
                    }
                }
                c.V1 = mem.ReadU16(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                c.S1 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                mem.WriteU8(c.SP + 31u, (byte)c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S0);
                mem.WriteU16(c.SP + 24u, (ushort)c.S2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                // Height 32 from S1 is used for the third and fourth sprites; S1 is read again
                // after the call.
                mem.WriteU16(c.SP + 26u, (ushort)c.S1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                // y = base_y - 768.
                c.V1 = c.V1 - 768u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -768, c.V1, c.V1 + 768u);
                }
                c.V0 = mem.ReadU16(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                addrBefore = c.A3;
                // A3 becomes 0 for a non-negative n and 0xFFFFFFFF for a negative one.
                c.A3 = (uint)((int)c.A3 >> 31);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 31, c.A3, addrBefore);
                mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -8, c.V0, c.V0 + 8u);
                }
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                {
                    // The arithmetic shift rounds down, and subtracting A3 (-1 for negatives)
                    // turns that into truncation. For n = -50: HI = -21, -21>>3 = -3, and -3 -
                    // (-1) = -2, which equals -50/20 truncated.
                    uint val = (uint)((int)c.T0 >> 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 8, 3, val, c.T0); }
                    c.V1 = val;
                }
                {
                    uint a = c.V1; addrBefore = a;
                    uint b = c.A3; c.V1 = a - b;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3,3,7, c.V1, a, b); }
                }
                {
                    // These steps compute q mod 2 with C-style sign: the sign bit is added before
                    // halving, so halving rounds toward zero, and q - 2*(q/2) leaves 0, 1 or -1.
                    uint a = c.V1;
                    uint val = c.V1 >> 31;
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 3, 31, val, a); }
                    c.V0 = val;
                }
                {
                    uint a = c.V1; uint b = c.V0; addrBefore = a;
                    c.V0 = a + b;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, a, b); }
                }
                {
                    uint val = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, val, c.V0); }
                    c.V0 = val;
                }
                {
                    uint val = c.V0 << 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, val, c.V0); }
                    c.V0 = val;
                }
                {
                    uint a = c.V1; uint b = c.V0; addrBefore = a;
                    c.V1 = a - b;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, a, b); }
                }
                {
                    // u = remainder*16 + 16: an even q gives 16, an odd positive q gives 32, and
                    // an odd negative q gives 0. For example, n = 25 gives q = 1 and u = 32.
                    uint val = c.V1 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 4, val, c.V1); }
                    c.V1 = val;
                }
                {
                    uint a = c.V1; uint b = c.A2; addrBefore = a;
                    c.V1 = a + b;
                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, a, b); }
                }
                mem.WriteU8(c.SP + 30u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
                c.RA = 0x80101E94u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // Third sprite: 16x32 at (base_x-8, base_y-768), priority 16, attribute 64, v =
                // 64.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                addrBefore = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, addrBefore);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                c.V0 = mem.ReadU16(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                c.A2 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 24u, (ushort)c.S2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                mem.WriteU16(c.SP + 26u, (ushort)c.S1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(17, c.SP + 26u, c.S1);
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -8, c.V0, c.V0 + 8u);
                }
                // Fourth sprite: 16x32 at (base_x-8, base_y-64); the attribute and u/v are left
                // from the third sprite.
                c.V1 = c.V1 - 64u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -64, c.V1, c.V1 + 64u);
                }
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 0x80101EC4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                c.V0 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // cx = 48 and cy = 480 are written only now, so the earlier draws used whatever
                // cx/cy the record held before.
                mem.WriteU16(c.SP + 32u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                c.V0 = 480u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The attribute word is stored again as 64 from S0.
                mem.WriteU32(c.SP + 16u, c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 16u, c.S0);
                mem.WriteU16(c.SP + 34u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                c.V0 = mem.ReadU32(c.S7 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 92u, c.V0);
                // Both branches give n/512 rounded toward zero: a negative n is biased by 511
                // before the shift, and the first shift in the else branch is overwritten. For n =
                // -513: -513 + 511 = -2, and -2>>9 = -1, where a plain shift would give -2.
                if ((int)c.V0 >= 0)
                {
                    uint val = (uint)((int)c.V0 >> 9);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 9, val, c.V0); }
                    c.V1 = val;
                }
                else
                {
                    {
                        uint val = (uint)((int)c.V0 >> 9);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 9, val, c.V0); }
                        c.V1 = val;
                    }
                    {
                        uint a = c.V0; addrBefore = a;
                        c.V0 = a + 511u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 511, c.V0, a); }
                    }
                    {
                        uint val = (uint)((int)c.V0 >> 9);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 9, val, c.V0); }
                        c.V1 = val;
                    }
                }
                // The same bias trick works for /8: V0 gets V1, plus 7 if V1 is negative, and is
                // then cleared of its low three bits, so V1 - V0 is V1 mod 8 in the range -7..7.
                if ((int)c.V1 >= 0)
                {
                    {
                        uint val = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, val); }
                        c.V0 = val;
                    }
                }
                else
                {
                    {
                        uint val = c.V1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(2, 3, val); }
                        c.V0 = val;
                    }
                    {
                        uint a = c.V1; addrBefore = a;
                        c.V0 = a + 7u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, 7, c.V0, a); }
                    }
                }
                addrBefore = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, addrBefore);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                addrBefore = c.V0;
                c.V0 = (uint)((int)c.V0 >> 3);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, addrBefore);
                {
                    uint val = c.V0 << 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 3, val, c.V0); }
                    c.V0 = val;
                }
                {
                    uint a = c.V1; uint b = c.V0; addrBefore = a;
                    c.V0 = a - b;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 3, 2, c.V0, a, b); }
                }
                {
                    // u = remainder*16. For example, n = 2560 gives 5, 5 mod 8 = 5, and u = 80; a
                    // remainder of -1 stores the byte 0xF0.
                    uint val = c.V0 << 4;
                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 4, val, c.V0); }
                    c.V0 = val;
                }
                mem.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                // v = 96 for the fifth sprite.
                c.V0 = 96u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 31u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                c.V0 = mem.ReadU16(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 72u, c.V0);
                c.V1 = mem.ReadU16(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 76u, c.V1);
                // Fifth sprite: 16x16 at (base_x-8, base_y-48), drawn at priority 15 rather than
                // 16.
                c.A2 = 15u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 24u, (ushort)c.S2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                mem.WriteU16(c.SP + 26u, (ushort)c.S2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(18, c.SP + 26u, c.S2);
                c.V0 = c.V0 - 8u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -8, c.V0, c.V0 + 8u);
                }
                c.V1 = c.V1 - 48u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 3, -48, c.V1, c.V1 + 48u);
                }
                mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                mem.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.RA = 0x80101F48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // RA and S0–S7 are reloaded from SP+80..SP+112; RA is only restored, since control
                // returns through the C# return.
                c.RA = mem.ReadU32(c.SP + 112u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 112u, c.RA);
                c.S7 = mem.ReadU32(c.SP + 108u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 108u, c.S7);
                c.S6 = mem.ReadU32(c.SP + 104u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 104u, c.S6);
                c.S5 = mem.ReadU32(c.SP + 100u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 100u, c.S5);
                c.S4 = mem.ReadU32(c.SP + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
                c.S3 = mem.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
                c.S2 = mem.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
                c.S1 = mem.ReadU32(c.SP + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
                c.S0 = mem.ReadU32(c.SP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);
                addrBefore = c.SP;
                // Releasing 120 bytes gives the caller back the stack pointer it had before this
                // frame.
                c.SP = c.SP + 120u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 120, c.SP, addrBefore);
                return;
        }
    }
}
