/*
 * Fills two tables of fixed-size records in emulated PlayStation memory, and mirrors each MIPS
 * instruction into the PGXP tracker when CPU tracking is on. func_801026C4 runs 19 passes. In each
 * pass it asks func_80029768 for a slot index and, when the index is not negative, fills one
 * 180-byte record in the table at S3 from a pair of words read from the table at S2. It then
 * resets 80 records of 48 bytes each. func_801027EC_ending reloads S0–S3 from the same 40-byte
 * frame layout and pops it, but it does not reload RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_ending {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801026C4(CpuContext c, IMemory m) {
            // The cast throws if the IMemory passed in is not a PSMemory.
            PSMemory e = (PSMemory)m;
            // The frame is 40 bytes. S0–S3 are saved at SP+16 through SP+28 and RA at SP+32, and
            // the epilogue reloads them from these same offsets.
            uint p = c.SP; c.SP -= 40U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, p);
            e.WriteU32(c.SP + 16U, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16U, c.S0);
            c.S0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.V0 = 2147876864U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU32(c.SP + 28U, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28U, c.S3);
            {
                // S3 holds the base of the 180-byte record table for every pass.
                uint _a = c.V0; c.S3 = c.V0 - 22456U; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, (short)(unchecked((short)(-22456))), c.S3, _a);
            }
            c.V0 = 2148532224U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            e.WriteU32(c.SP + 24U, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24U, c.S2);
            {
                // S2 is the base of the source table. S1 starts at 8 and grows by 8 per pass, so
                // pass n reads its pair from S2+8+8n.
                uint _a = c.V0; c.S2 = c.V0 + 29776U; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)(unchecked((short)29776)), c.S2, _a);
            }
            e.WriteU32(c.SP + 20U, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20U, c.S1);
            c.S1 = 8U; if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            e.WriteU32(c.SP + 32U, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 32U, c.RA);

            // There are 19 passes, counted by S0 from 0 to 18.
            while (true) {
                Interrupts.Poll(c, m);
                // RA is loaded with the guest return address before the call, so the callee sees
                // the value a real jal would leave. The C# call itself returns normally.
                c.RA = 2148542204U; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80029768(c, m);
                c.V1 = c.V0; if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                // A negative index skips the whole record setup. The shifted V0 is overwritten by
                // the loop test before anything reads it.
                if ((int)c.V1 < 0) { uint _a = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _a); }
                else { uint _a = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _a); uint _b = c.V0, _c = c.V1; c.V0 = _b + _c; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _b, _c); uint _d = c.V0; c.A0 = c.V0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 2, 4, c.A0, _d); uint _e = c.A0, _f = c.V0; c.A0 = _e - _f; if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, _e, _f); uint _g = c.A0; c.A0 = c.A0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 2, c.A0, _g); uint _h = c.A0, _i = c.S3; c.A0 = _h + _i; if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 19, c.A0, _h, _i); c.V0 = 1U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); e.WriteU8(c.A0 + 4U, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4U, c.V0);
                    // Byte +1 is set to 5 and byte +3 to 0. A1 points at this pass's source pair,
                    // and A2 = 14 counts the clearing loop below.
                    c.V0 = 5U; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0); uint _j = c.S1, _k = c.S2; c.A1 = _j + _k; if (Pgxp.CpuTracking) PgxpCpu.Add(5, 17, 18, c.A1, _j, _k); c.A2 = 14U; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2); e.WriteU8(c.A0 + 1U, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 1U, c.V0); e.WriteU8(c.A0 + 3U, unchecked((byte)0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3U, 0U);
                    c.V1 = e.ReadU32(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1, c.V1);
                    uint _l = 0U; c.V0 = 49152U; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, (ushort)(49152U), c.V0, _l);
                    // The first source word shifted left 8 plus 49152 goes to +88. For example, a
                    // word of 3 gives 768+49152 = 49920. Bits shifted past 32 are lost.
                    uint _m = c.V1; c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, _m);
                    uint _n = c.V1, _o = c.V0; c.V1 = _n + _o; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, _n, _o);
                    e.WriteU32(c.A0 + 88U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 88U, c.V1);
                    c.V1 = e.ReadU32(c.A1 + 4U); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A1 + 4U, c.V1);
                    // A1 is set to the record plus 56, so A1+116 in the loop starts at record
                    // offset +172.
                    uint _p = c.A0; c.A1 = c.A0 + 56U; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 4, (short)(unchecked((short)56)), c.A1, _p);
                    uint _q = c.S0; c.V0 = c.S0 + 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, (short)(unchecked((short)1)), c.V0, _q);
                    // Byte +2 receives the pass number plus one, from 1 to 19. Offsets +84, +96
                    // and +100 are cleared.
                    e.WriteU32(c.A0 + 96U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 96U, 0U); e.WriteU32(c.A0 + 100U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 100U, 0U); e.WriteU16(c.A0 + 84U, unchecked((ushort)0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A0 + 84U, 0U); e.WriteU8(c.A0 + 2U, unchecked((byte)c.V0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 2U, c.V0); e.WriteU8(c.A0 + 5U, unchecked((byte)0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 5U, 0U);
                    // The second source word is treated the same way as the first, with 20480
                    // added, and stored at +92.
                    uint _r = c.V1; c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, _r);
                    uint _s = c.V1; c.V1 = c.V1 + 20480U; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(unchecked((short)20480)), c.V1, _s);
                    e.WriteU32(c.A0 + 92U, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 92U, c.V1);

                    // Each step writes a zero before it decrements, and A2 runs from 14 down to 0.
                    // This clears 15 words, stepping down from +172 to +116.
                    while (true) {
                        Interrupts.Poll(c, m);
                        e.WriteU32(c.A1 + 116U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A1 + 116U, 0U);
                        uint _t = c.A2; c.A2 = c.A2 - 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 6, (short)(unchecked((short)(-1))), c.A2, _t);
                        if ((int)c.A2 < 0) break;
                        uint _u = c.A1; c.A1 = c.A1 - 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(unchecked((short)(-4))), c.A1, _u);
                    }

                    uint _v = c.A1; c.A1 = c.A1 - 4U; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(unchecked((short)(-4))), c.A1, _v);
                }
                // The counter advances even when a pass was skipped for a negative index, so there
                // are always exactly 19 calls.
                uint _w = c.S0; c.S0 = c.S0 + 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(unchecked((short)1)), c.S0, _w);
                uint _x = c.S0; c.V0 = (uint)((int)c.S0 < 19 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(unchecked((short)19)), c.V0, _x);
                if (c.V0 == 0U) break;
                uint _y = c.S1; c.S1 = c.S1 + 8U; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(unchecked((short)8)), c.S1, _y);
            }

            uint _z = c.S1; c.S1 = c.S1 + 8U; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)(unchecked((short)8)), c.S1, _z);
            c.S0 = 0U; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            // The second table starts at V1, and each record is 48 bytes. A0 = 255 is the marker
            // written into byte 0 of every record.
            c.A0 = 255U; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            c.V0 = 2148597760U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint _a = c.V0; c.V1 = c.V0 + 11200U; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, (short)(unchecked((short)11200)), c.V1, _a);
            }

            while (true) {
                Interrupts.Poll(c, m);
                // For each of the 80 records, byte 0 becomes 255. Bytes 1–2, the halfword at +4
                // and the words at +8 through +36 become zero. Bytes 3, 6–7 and 40–47 are left
                // unchanged.
                e.WriteU8(c.V1, unchecked((byte)c.A0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.A0);
                e.WriteU16(c.V1 + 4U, unchecked((ushort)0)); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 4U, 0U);
                e.WriteU8(c.V1 + 1U, unchecked((byte)0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 1U, 0U);
                e.WriteU8(c.V1 + 2U, unchecked((byte)0)); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2U, 0U);
                e.WriteU32(c.V1 + 8U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 8U, 0U);
                e.WriteU32(c.V1 + 12U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 12U, 0U);
                e.WriteU32(c.V1 + 16U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 16U, 0U);
                e.WriteU32(c.V1 + 20U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 20U, 0U);
                e.WriteU32(c.V1 + 24U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 24U, 0U);
                e.WriteU32(c.V1 + 28U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 28U, 0U);
                e.WriteU32(c.V1 + 32U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 32U, 0U);
                e.WriteU32(c.V1 + 36U, 0U); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 36U, 0U);
                uint _aa = c.S0; c.S0 = c.S0 + 1U; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)(unchecked((short)1)), c.S0, _aa);
                // Records 0 through 79 are written, and the loop stops once S0 reaches 80.
                uint _ab = c.S0; c.V0 = (uint)((int)c.S0 < 80 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)(unchecked((short)80)), c.V0, _ab);
                if (c.V0 == 0U) break;
                uint _ac = c.V1; c.V1 = c.V1 + 48U; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(unchecked((short)48)), c.V1, _ac);
            }

            uint _ad = c.V1; c.V1 = c.V1 + 48U; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(unchecked((short)48)), c.V1, _ad);
            // These loads reverse the prologue stores, so the caller gets back its S0–S3 and RA.
            c.RA = e.ReadU32(c.SP + 32U); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 32U, c.RA);
            c.S3 = e.ReadU32(c.SP + 28U); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28U, c.S3);
            c.S2 = e.ReadU32(c.SP + 24U); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24U, c.S2);
            c.S1 = e.ReadU32(c.SP + 20U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20U, c.S1);
            c.S0 = e.ReadU32(c.SP + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16U, c.S0);
            uint _ae = c.SP; c.SP = c.SP + 40U; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(unchecked((short)40)), c.SP, _ae);
        }

        /// <summary>
        /// Restores S3, S2, S1 and S0 from SP+28 down to SP+16 and releases 40 bytes of stack. This
        /// matches the frame layout func_801026C4 builds. RA is neither reloaded nor used, so
        /// whatever RA holds on entry stays in place. Calling this method without such a frame on
        /// the stack loads whatever words happen to sit at those offsets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801027EC_ending(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            // lw         $s3, 0x1c($sp)
            c.S3 = e.ReadU32(c.SP + 28U); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)(short)((ushort)(28)), c.S3);
            // lw         $s2, 0x18($sp)
            c.S2 = e.ReadU32(c.SP + 24U); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)(short)((ushort)(24)), c.S2);
            // lw         $s1, 0x14($sp)
            c.S1 = e.ReadU32(c.SP + 20U); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)(short)((ushort)(20)), c.S1);
            // lw         $s0, 0x10($sp)
            c.S0 = e.ReadU32(c.SP + 16U); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)(short)((ushort)(16)), c.S0);
            // addiu      $sp, $sp, 0x28
            {
                uint _a = c.SP;
                // Adding 40 as a signed int to the cast SP wraps to the same 32-bit result as the
                // unsigned add in func_801026C4.
                c.SP = (uint)((int)c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(((ushort)(40))), c.SP, _a);
            }
            // Control goes back to the C# caller here, whatever value the guest RA register holds.
            return;
        }
    }
}
