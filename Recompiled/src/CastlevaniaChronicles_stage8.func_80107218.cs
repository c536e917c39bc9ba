/*
 * Draws a row of sprites through GsSortFastSprite and then, when a condition holds, a group of
 * four more, working on an emulated MIPS register context and memory. It expects SP to already
 * point at a 128-byte frame. That frame holds locals at SP+64 to SP+92 and saved registers at
 * SP+96 to SP+120. Each sprite is built in one shared record at SP+16 and passed with the ordering
 * table in S4 at priority 13. The first loop runs until S0 reaches 13, starting from whatever S0
 * holds on entry; the second runs S0 from 0 to 3, but only when the byte at S2+9 is below 3 and
 * the halfword at S2+86 is below 80. Every emulated instruction is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on, and the function ends by restoring the saved registers and releasing the
 * frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

using RecompOne.Runtime;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80107218_stage8(CpuContext c, IMemory m)
        {
            // Throws InvalidCastException if an IMemory other than PSMemory is passed.
            PSMemory e = (PSMemory)m;

            // Seeds the bytes at SP+31 and SP+30 of the sprite record with the low bytes of V0 and
            // V1. The first loop never changes them, so every sprite in that row shares them.
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            // PGXP calls take MIPS register numbers (2 is V0, 3 is V1, 16 is S0, 17 is S1, 19 is
            // S3, 29 is SP, 31 is RA); byte stores and byte loads only invalidate the tracked
            // value.
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            e.WriteU8(c.SP + 30u, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);

            c.V0 = e.ReadU8(c.S2 + 9u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // S1 is the y offset of the first sprite and grows by 16 per iteration, so the row
            // sits at offsets 4, 20, 36 and so on from the base halfword at SP+92.
            c.S1 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            uint t0_0 = c.V0;
            // S3 becomes the x offset. A byte below 3 gives 1 << 3 = 8, minus 16 = -8; otherwise 0
            // - 16 = -16, held as a wrapped unsigned value.
            c.V0 = ((uint)c.V0 < 3u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, t0_0);
            uint t_sll = c.V0;
            c.V0 = c.V0 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t_sll);
            uint t_addi_s3 = c.V0;
            c.S3 = c.V0 - 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 2, unchecked((short)-16), c.S3, t_addi_s3);

            while (true)
            {
                // Lets the runtime service interrupts once per pass; the same call heads the
                // second loop.
                Interrupts.Poll(c, m);
                c.V0 = e.ReadU16(c.SP + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 88u, c.V0);
                c.V1 = e.ReadU16(c.SP + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 92u, c.V1);
                uint t2_0 = c.V0; uint t3_0 = c.S3;
                c.V0 = t2_0 + t3_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 19, c.V0, t2_0, t3_0);
                uint t3_1 = c.V1; uint t17_0 = c.S1;
                c.V1 = t3_1 + t17_0;
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 17, c.V1, t3_1, t17_0);
                // Only the low 16 bits reach the record, so the unsigned wrap from a negative S3
                // gives the same halfword as signed addition.
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                e.WriteU16(c.SP + 22u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                c.V0 = e.ReadU8(c.S2 + 9u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                // The width comes from the high word of the unsigned 64-bit product of the S2+9
                // byte and S5. Only HI is used later; LO is written as mult would.
                uint t_mult_a = c.V0; uint t_mult_b = c.S5;
                ulong multResult = (ulong)t_mult_a * t_mult_b;
                c.LO = (uint)multResult; c.HI = (uint)(multResult >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 21, c.HI, c.LO, (uint)t_mult_a, (uint)t_mult_b, false);
                uint t_addi_a1sp = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t_addi_a1sp);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                // S0 counts sprites and is not set before this loop, so the row draws 13 minus its
                // entry value, or a single sprite if the signed entry value is already 13 or more.
                uint s0_0 = c.S0; c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0_0);
                uint s1_0 = c.S1; c.S1 = c.S1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 16, c.S1, s1_0);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Every sprite in this row is 16 high.
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.T0 = c.HI;
                if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                uint t_sll2 = c.T0; c.V0 = c.T0 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 8, 3, c.V0, t_sll2);
                // The shift and the 0xFF0 mask drop the low nibble, so the width is a multiple of
                // 16 from 16 to 4096. For example, HI = 5 gives 40 & 0xFF0 = 32, and adding 16
                // gives 48.
                uint t_andi2 = c.V0; c.V0 = c.V0 & 0xFF0u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFF0, c.V0, t_andi2);
                uint t_addi_v02 = c.V0; c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, t_addi_v02);
                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                // RA gets the address a MIPS jal here would leave, so anything reading RA sees the
                // console value; the C# call itself returns normally.
                c.RA = 0x8010728Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                uint t_cmp_13 = c.S0;
                // Signed compare, checked after the draw: the loop exits once S0 reaches 13.
                c.V0 = ((int)c.S0 < 13) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 13, c.V0, t_cmp_13);
                if (c.V0 == 0u) break;
            }

            // Same byte and same threshold as the x-offset choice above, now gating the second
            // group.
            c.V0 = e.ReadU8(c.S2 + 9u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint t0_1 = c.V0;
            c.V0 = ((uint)c.V0 < 3u) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 3, c.V0, t0_1);
            if (c.V0 != 0u)
            {
                c.V0 = e.ReadU16(c.S2 + 86u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 86u, c.V0);
                uint t0_2 = c.V0;
                // ReadU16 zero-extends, so the unsigned compare passes only raw halfwords 0 to 79.
                c.V0 = ((uint)c.V0 < 80u) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 80, c.V0, t0_2);
                if (c.V0 != 0u)
                {
                    c.V0 = 0x80060000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // 0x80060000 - 28093 addresses the global byte at 0x80059243.
                    c.V0 = e.ReadU8(c.V0 - 28093u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 == 0u)
                    {
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    }
                    else
                    {
                        c.S0 = 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                        // When that byte is nonzero, the 32-bit local at SP+92 is reduced by 3
                        // before the loop, so every y in the second group is 3 less. The first
                        // loop has already used the old value.
                        c.V0 = e.ReadU32(c.SP + 92u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 92u, c.V0);
                        uint t2_1 = c.V0; c.V0 = c.V0 - 3u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -3, c.V0, t2_1);
                        e.WriteU32(c.SP + 92u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 92u, c.V0);
                    }

                    while (true)
                    {
                        Interrupts.Poll(c, m);
                        // Every sprite of this group gets 992 in the halfword at SP+32.
                        c.V0 = 992u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        e.WriteU16(c.SP + 32u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        // This computes signed S0 / 2 rounding toward zero by adding the sign bit
                        // before the arithmetic shift; for S0 from 0 to 3 it stores 0, 0, 1, 1 at
                        // SP+34.
                        uint t_sra1 = c.S0; c.V0 = c.S0 >> 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 16, 31, c.V0, t_sra1);
                        uint t_sra_b1 = c.S0; uint t_sra_c1 = c.V0;
                        c.V0 = t_sra_b1 + t_sra_c1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, t_sra_b1, t_sra_c1);
                        uint t_sra_d1 = c.V0; c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, t_sra_d1);
                        e.WriteU16(c.SP + 34u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        // A3 points at the S0-th 4-byte entry of the table at SP+64. Bytes 0 and 1
                        // go to SP+30 and SP+31, and bytes 2 and 3 become width and height at
                        // SP+24 and SP+26.
                        uint t_s0_shift = c.S0; c.V0 = c.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, t_s0_shift);
                        uint t_addi_v32 = c.SP;
                        c.A3 = c.SP + 64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 64, c.A3, t_addi_v32);
                        uint t_a3_v0a = c.A3; uint t_a3_v0b = c.V0;
                        c.A3 = t_a3_v0a + t_a3_v0b;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(7, 7, 2, c.A3, t_a3_v0a, t_a3_v0b);
                        uint t_addi_v51 = c.SP;
                        c.A1 = c.SP + 80u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 80, c.A1, t_addi_v51);
                        c.V0 = e.ReadU8(c.A3); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint t_addi_v41 = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t_addi_v41);
                        e.WriteU8(c.SP + 30u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = e.ReadU8(c.A3 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A2 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        e.WriteU8(c.SP + 31u, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        // A1 points at the S0-th 2-byte entry of the table at SP+80, which holds
                        // two signed offsets added to the bases at SP+88 and SP+92.
                        uint t_s0_sll1 = c.S0; c.V0 = c.S0 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, t_s0_sll1);
                        uint t_a1_v0a = c.A1; uint t_a1_v0b = c.V0;
                        c.A1 = t_a1_v0a + t_a1_v0b;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, t_a1_v0a, t_a1_v0b);
                        c.V0 = e.ReadU8(c.A1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = e.ReadU16(c.SP + 88u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 88u, c.V1);
                        // Shifting left then arithmetic-right by 24 sign-extends the byte. For
                        // example, 0xF0 becomes -16, minus 12 gives -28, so the halfword at SP+20
                        // gets [SP+88] - 28.
                        uint t_sra_v3a = c.V0; c.V0 = c.V0 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, t_sra_v3a);
                        uint t_sra_v3b = c.V0; c.V0 = (uint)((int)c.V0 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, t_sra_v3b);
                        uint t_addi_v02b = c.V0; c.V0 = c.V0 - 12u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, t_addi_v02b);
                        uint t_add_a = c.V1; uint t_add_b = c.V0;
                        c.V1 = t_add_a + t_add_b;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_add_a, t_add_b);
                        e.WriteU16(c.SP + 20u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                        c.V0 = e.ReadU8(c.A1 + 1u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = e.ReadU16(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 92u, c.V1);
                        uint t_sra_v3c = c.V0; c.V0 = c.V0 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, t_sra_v3c);
                        uint t_sra_v3d = c.V0; c.V0 = (uint)((int)c.V0 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, t_sra_v3d);
                        // The second offset is the signed byte plus 168; a byte of 2 gives [SP+92]
                        // + 170 at SP+22.
                        uint t_addi_v0c = c.V0; c.V0 = c.V0 + 168u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 168, c.V0, t_addi_v0c);
                        uint t_add2_a = c.V1; uint t_add2_b = c.V0;
                        c.V1 = t_add2_a + t_add2_b;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_add2_a, t_add2_b);
                        e.WriteU16(c.SP + 22u, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                        c.V0 = e.ReadU8(c.A3 + 2u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        // S0 is bumped mid-iteration, after its old value has formed A3 and A1, so
                        // the reads through A3 below still index the current entry.
                        uint s0_1 = c.S0; c.S0 = c.S0 + 1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, s0_1);
                        e.WriteU16(c.SP + 24u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        c.V0 = e.ReadU8(c.A3 + 3u); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        e.WriteU16(c.SP + 26u, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                        c.RA = 0x80107380u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        uint t_cmp_4 = c.S0;
                        // S0 was reset to 0 before the loop, so it runs exactly four times.
                        c.V0 = ((int)c.S0 < 4) ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 4, c.V0, t_cmp_4);
                        if (c.V0 == 0u) break;
                    }
                }
            }

            // Restores RA and S5 down to S0 from the save slots at SP+120 to SP+96, then adds 128
            // to SP. The caller gets its callee-saved registers back with the frame released.
            c.RA = e.ReadU32(c.SP + 120u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 120u, c.RA);
            c.S5 = e.ReadU32(c.SP + 116u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 116u, c.S5);
            c.S4 = e.ReadU32(c.SP + 112u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 112u, c.S4);
            c.S3 = e.ReadU32(c.SP + 108u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 108u, c.S3);
            c.S2 = e.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 104u, c.S2);
            c.S1 = e.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 100u, c.S1);
            c.S0 = e.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 96u, c.S0);
            uint t_jr = c.SP; c.SP = c.SP + 128u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 128, c.SP, t_jr);
        }
    }
}
