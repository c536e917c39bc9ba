/*
 * Updates a record addressed by S1, working through the registers of a CpuContext and the PSMemory
 * view of the IMemory. func_8010B090 clears several of the record's fields, pulls the word at +88
 * back by 256 times the word at +172, and bumps the byte at +5. func_8010B394 adds the words at
 * +96 and +100 into +88 and +92 and passes the results to func_80028638, which gets two stack
 * words. It calls func_80029498 when those words fall outside fixed ranges and then counts at +84.
 * Every step is mirrored to PgxpCpu, using register numbers, whenever Pgxp.CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using Recompiled;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        /// <summary>
        /// Expects S1 to address the record and SP a 40-byte frame; every S1-relative access must
        /// come before S1 is reloaded from the stack, since S1 no longer addresses the record after
        /// that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B090_stage5(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // The word at +172 is read first because it scales the adjustment made to +88 below.
            c.V1 = ps.ReadU32(c.S1 + 172); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 172, c.V1);
            c.V0 = 50; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.S1 + 168, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 168, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
            // The word at +176 is used as an address, and the byte 4 past it is cleared further
            // down.
            c.A0 = ps.ReadU32(c.S1 + 176); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 176, c.A0);
            ps.WriteU32(c.S1 + 96, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0);
            ps.WriteU32(c.S1 + 100, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 100, 0);
            ps.WriteU32(c.S1 + 164, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 164, 0);
            { uint __old = c.V1; c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, __old); }
            { uint __old = c.V0; uint __vt = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, __old, __vt); }
            // The word at +88 becomes +88 minus (+172 << 8); for example, +88 = 1000 and +172 = 3
            // gives 1000 - 768 = 232, and it wraps as unsigned when the subtracted value is
            // larger.
            ps.WriteU32(c.S1 + 88, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88, c.V0);
            ps.WriteU8(c.A0 + 4, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, 0);
            c.V0 = ps.ReadU8(c.S1 + 5); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            { uint __old = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, __old); }
            // Stored back as a single byte, so the counter at +5 wraps from 255 to 0.
            ps.WriteU8(c.S1 + 5, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.V0);
            // Restores RA, S2, S1 and S0 from frame offsets 36, 32, 28 and 24, then pops the
            // 40-byte frame.
            c.RA = ps.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S2 = ps.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = ps.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = ps.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            { uint __old = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __old); }
            return;
        }

        /// <summary>
        /// Expects S1 to address the record, V0 to hold the value for +100, and A1 the byte written
        /// to +5 on the second path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B394_stage5(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;
            // The value in V0 on entry is kept at +100 unless the second path below replaces it.
            ps.WriteU32(c.S1 + 100, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
            c.V1 = ps.ReadU32(c.S1 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 92, c.V1);
            c.V0 = 57344; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)57344, c.V0, 0);
            { uint __vs = c.V0; uint __vt = c.V1; c.V0 = ((int)c.V0 < (int)c.V1) ? (uint)1 : (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, __vs, __vt); }
            // The second path runs only when the signed word at +92 is greater than 57344; both
            // paths set A2 to SP+16.
            if (c.V0 == 0)
            {
                { c.A2 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, c.SP); }
            }
            else
            {
                { c.A2 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, c.SP); }
                // Before func_80014754 is called, the byte at +5 takes the low byte of A1 and the
                // byte at +3 is cleared.
                ps.WriteU8(c.S1 + 5, (byte)c.A1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, c.A1);
                ps.WriteU8(c.S1 + 3, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, 0);
                c.RA = (uint)0x8010B3B8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80014754(c, m);
                // Adding 1023 to a negative result before the arithmetic shift by 10 makes the
                // division by 1024 truncate toward zero: -1 becomes 1022 and then 0, where a bare
                // shift would give -1.
                if ((int)c.V0 < 0)
                {
                    { uint __old = c.V0; c.V0 = c.V0 + 1023; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1023, c.V0, __old); }
                }
                { uint __old = c.V0; c.V0 = (uint)((int)c.V0 >> 10); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 10, c.V0, __old); }
                c.V1 = ps.ReadU32(c.S1 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 96, c.V1);
                { uint __vs = 0; uint __vt = c.V0; c.V0 = __vs - __vt; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, __vs, __vt); }
                // The word at +100 takes the negated quotient, replacing the value stored on
                // entry.
                ps.WriteU32(c.S1 + 100, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 100, c.V0);
                { uint __old = c.V1; c.V1 = (uint)((int)c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, __old); }
                // The arithmetic shift right by 2 divides +96 by 4, rounding toward negative
                // infinity: 10 becomes 2 and -5 becomes -2.
                ps.WriteU32(c.S1 + 96, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 96, c.V1);
                { c.A2 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)16, c.A2, c.SP); }
            }
            { c.A3 = c.SP + 20; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)20, c.A3, c.SP); }
            // The word at +96 is added to +88 and +100 to +92, each wrapping at 32 bits; the
            // updated values go to func_80028638 in A0 and A1, with A2 and A3 pointing at SP+16
            // and SP+20.
            c.V0 = ps.ReadU32(c.S1 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
            c.V1 = ps.ReadU32(c.S1 + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 96, c.V1);
            c.A1 = ps.ReadU32(c.S1 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S1 + 92, c.A1);
            { uint __vs = c.V0; uint __vt = c.V1; c.V0 = __vs + __vt; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, __vs, __vt); }
            ps.WriteU32(c.S1 + 88, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88, c.V0);
            c.V0 = ps.ReadU32(c.S1 + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 100, c.V0);
            c.A0 = ps.ReadU32(c.S1 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S1 + 88, c.A0);
            { uint __vs = c.A1; uint __vt = c.V0; c.A1 = __vs + __vt; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, __vs, __vt); }
            ps.WriteU32(c.S1 + 92, c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sw(5, c.S1 + 92, c.A1);
            c.RA = (uint)0x8010B420; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // Adding 16 and then comparing unsigned against 273 accepts the word at SP+16 only
            // when it is in -16..256: -17 becomes 0xFFFFFFFF and fails, while 256 becomes 272 and
            // passes.
            c.V0 = ps.ReadU32(c.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
            { uint __old = c.V0; c.V0 = c.V0 + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, __old); }
            { uint __old = c.V0; c.V0 = (uint)((c.V0 < 273) ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)273, c.V0, __old); }
            bool onScreen = false;
            if (c.V0 != 0)
            {
                // The word at SP+20 sets onScreen only when it is in -16..240; below -16 the
                // comparison result is discarded and the flag stays false.
                c.V1 = ps.ReadU32(c.SP + 20); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.SP + 20, c.V1);
                { uint __vs = c.V1; c.V0 = ((int)c.V1 < -16) ? (uint)1 : (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)-16, c.V0, __vs); }
                if (c.V0 != 0)
                {
                    { uint __vs = c.V1; c.V0 = ((int)c.V1 < 241) ? (uint)1 : (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)241, c.V0, __vs); }
                }
                else
                {
                    { uint __vs = c.V1; c.V0 = ((int)c.V1 < 241) ? (uint)1 : (uint)0; if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)241, c.V0, __vs); }
                    onScreen = c.V0 != 0;
                }
            }
            // func_80029498 receives the record address in A0 whenever either stack word is out of
            // range.
            if (!onScreen)
            {
                { c.A0 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0); }
                c.RA = (uint)0x8010B45C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029498(c, m);
            }
            // This runs on both paths; the halfword at +84 is stored back as 16 bits, so 65535
            // wraps to 0.
            c.V0 = ps.ReadU16(c.S1 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 + 84, c.V0);
            { uint __old = c.V0; c.V0 = c.V0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, __old); }
            ps.WriteU16(c.S1 + 84, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 84, c.V0);
            // Same restore of RA, S2, S1 and S0 and 40-byte pop as in func_8010B090.
            c.RA = ps.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
            c.S2 = ps.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = ps.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = ps.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            { uint __old = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __old); }
            return;
        }

        /// <summary>
        /// Pops 40 bytes of stack and continues in func_8010B5D4 with the same context and memory,
        /// returning when that call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B5D0_stage5(CpuContext c, IMemory m)
        {
            { uint __old = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, __old); }
            func_8010B5D4(c, m);
            return;
        }
    }
}
