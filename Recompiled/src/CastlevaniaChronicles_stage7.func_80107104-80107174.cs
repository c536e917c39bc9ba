/*
 * Three routines run MIPS instructions against a CpuContext register file and PSMemory, one
 * statement block per instruction, and report each register and memory effect to PgxpCpu when
 * Pgxp.CpuTracking is on. func_80107104_stage7 compares the word at A0+0x58 with a global word and
 * returns 0, -192 or 192 in V0, depending on whether the gap exceeds 12288 and on its sign.
 * func_80107144 resets several fields of the structure at A0 and clears one global halfword.
 * func_80107174 fills two 40-byte records in a global table from the structure's words at 0x58 and
 * 0x5C and from a value returned by CastlevaniaChronicles_main.func_80014754. It saves S0–S2 and
 * RA around that loop and restores them afterwards.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage7
    {
        /// <summary>
        /// Reads the word at A0+0x58 and the global word. Besides V0, it leaves A0 holding the
        /// result and V1 holding the signed difference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80107104_stage7(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException for any other IMemory implementation, so
            // callers must pass a PSMemory.
            PSMemory ps = (PSMemory)m;

            // 80107104: lui         v0,0x8006
            c.V0 = 0x80060000;
            // Pgxp calls take MIPS register numbers (2 is V0, 3 is V1, 4 is A0) and receive values
            // already computed here rather than the context.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // 80107108: lw          v1,0x58(a0)
            c.V1 = ps.ReadU32(c.A0 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 0x58, c.V1);

            // 8010710c: lw          v0,-0x57f8(v0)
            uint address = c.V0 - 0x57F8;
            c.V0 = ps.ReadU32(address);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);

            // 80107110: subu        v1,v1,v0
            {
                uint tmp_v1 = c.V1, tmp_v0 = c.V0;
                // The unsigned subtraction wraps, so reading it as int gives the signed
                // difference. For example, 0x1000 - 0x5000 yields 0xFFFFC000, which is -0x4000.
                c.V1 = tmp_v1 - tmp_v0;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, tmp_v1, tmp_v0);
            }

            // 80107114: bgez        v1,0x8010712c
            if ((int)c.V1 >= 0)
            {
                // 80107118: move        v0,v1
                c.V0 = c.V1;
                // Both arms leave the absolute difference in V0, while V1 keeps the signed one for
                // the later direction test.
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            }
            else
            {
                // 8010711c: move        v0,v1
                c.V0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);

                // 80107120: subu        v0,zero,v0
                {
                    uint tmp_0 = 0u, tmp_v0 = c.V0;
                    // Negating int.MinValue wraps back to itself, so that one difference stays
                    // negative and the next test counts it as within range.
                    c.V0 = tmp_0 - tmp_v0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, tmp_0, tmp_v0);
                }
            }

            // 80107124: slti        v0,v0,0x3001
            {
                uint tmp = c.V0;
                // This is a signed test: V0 becomes 1 when the absolute difference is at most
                // 12288 (0x3000). For example, 0x3000 gives 1 and 0x3001 gives 0.
                c.V0 = ((int)c.V0 < 12289) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)0x3001), c.V0, tmp);
            }

            // 80107128: bnez        v0,0x8010714c
            if (c.V0 != 0)
            {
                // 8010712c: move        a0,zero  (delay slot)
                c.A0 = 0;
                // Within range, the result is 0.
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            }
            else
            {
                // 8010712c: move        a0,zero  (delay slot)
                c.A0 = 0;
                // Out of range, A0 is preset to -192. That value is kept when the difference is
                // positive and replaced by 192 when it is negative, so a difference of -0x4000
                // gives 192.
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);

                // 80107130: bgez        v1,0x80107140
                if ((int)c.V1 >= 0)
                {
                    // 80107134: li          a0,-192
                    c.A0 = unchecked((uint)-192);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
                else
                {
                    // 80107134: li          a0,-192  (delay slot)
                    c.A0 = unchecked((uint)-192);
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);

                    // 80107138: li          a0,192
                    c.A0 = 192;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                }
            }

            // 8010714c: move        v0,a0
            c.V0 = c.A0;
            // Returns 0, -192 or 192 in V0.
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
        }

        /// <summary>
        /// Writes the structure at A0 at offsets 5, 0x56, 0x60 and 0x74. V0 and V1 are left with
        /// scratch values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80107144(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            // 80107144: li          v0,4
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

            // 80107148: sb          v0,0x5(a0)
            ps.WriteU8(c.A0 + 0x5, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 0x5, c.V0);

            // 8010714c: lui         v0,0x8012
            c.V0 = 0x80120000;
            // 0x80120000 - 0x4C4 addresses the global halfword at 0x8011FB3C, which is zeroed
            // next.
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // 80107150: sh          zero,-0x4c4(v0)
            ps.WriteU16(c.V0 - 0x4C4, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 0x4C4, 0);

            // 80107154: lw          v0,0x74(a0)
            c.V0 = ps.ReadU32(c.A0 + 0x74);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 + 0x74, c.V0);

            // 80107158: li          v1,64
            c.V1 = 64;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

            // 8010715c: sw          zero,0x60(a0)
            ps.WriteU32(c.A0 + 0x60, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 + 0x60, 0);

            // 80107160: sh          v1,0x56(a0)
            ps.WriteU16(c.A0 + 0x56, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 + 0x56, c.V1);

            // 80107164: andi        v0,v0,0x3fff
            {
                uint tmp = c.V0;
                // Keeps bits 0–13 of the word loaded from A0+0x74, and the next step sets bit 15,
                // leaving bit 14 and bits 16–31 clear. For example, 0xFFFF7FFF becomes 0x3FFF and
                // then 0xBFFF.
                c.V0 = c.V0 & 0x3FFFu;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x3FFF, c.V0, tmp);
            }

            // 80107168: ori         v0,v0,0x8000
            {
                uint tmp = c.V0;
                c.V0 = c.V0 | 0x8000u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x8000, c.V0, tmp);
            }

            // 8010716c: sw          v0,0x74(a0)
            ps.WriteU32(c.A0 + 0x74, c.V0);
            // None of the stores made since the load touch bytes 0x74–0x77, so this write
            // completes a read-modify-write of that one word.
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 0x74, c.V0);
        }

        /// <summary>
        /// A0 points to the source structure. It is copied into S2 so it stays available across the
        /// call inside the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80107174(CpuContext c, IMemory m)
        {
            PSMemory ps = (PSMemory)m;

            // 80107174: addiu       sp,sp,-0x20
            {
                // Reserves a 32-byte frame, with S0 at +0x10, S1 at +0x14, S2 at +0x18 and RA at
                // +0x1C. Each is saved before being overwritten and reloaded at the end.
                uint tmp = c.SP;
                c.SP = c.SP - 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)-32), c.SP, tmp);
            }

            // 80107178: sw          s2,0x18(sp)
            ps.WriteU32(c.SP + 0x18, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x18, c.S2);

            // 8010717c: move        s2,a0
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);

            // 80107180: lui         v0,0x8012
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);

            // 80107184: sw          s0,0x10(sp)
            ps.WriteU32(c.SP + 0x10, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x10, c.S0);

            // 80107188: addiu       s0,v0,-0x4b8
            {
                uint tmp = c.V0;
                // S0 walks the table from 0x8011FB48 (0x80120000 - 0x4B8). S1 keeps that start as
                // the fixed base for both the loop bound and the first-record test.
                c.S0 = c.V0 - 0x4B8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, unchecked((short)-1208), c.S0, tmp);
            }

            // 8010718c: sw          s1,0x14(sp)
            ps.WriteU32(c.SP + 0x14, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x14, c.S1);

            // 80107190: move        s1,s0
            c.S1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);

            // 80107194: sw          ra,0x1c(sp)
            ps.WriteU32(c.SP + 0x1C, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x1C, c.RA);

            // The loop runs exactly twice: records are 40 bytes and it continues while S0 is below
            // base+80, so S0 takes the values base and base+40.
            do
            {
                // Interrupts.Poll is called once per pass, before that pass builds its record.
                Interrupts.Poll(c, m);
                // 80107198: lw          v0,0x58(s2)
                c.V0 = ps.ReadU32(c.S2 + 0x58);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x58, c.V0);

                // 801071a0: addiu       v0,v0,-0x300
                if (c.S0 == c.S1)
                {
                    // Only the first record subtracts 0x300 from the word at 0x58; the second adds
                    // 0x700 instead. For example, 0x1000 gives 0xD00, which becomes 0xD0000 after
                    // the shift.
                    uint tmp = c.V0;
                    c.V0 = c.V0 - 0x300;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-768), c.V0, tmp);
                }
                else
                {
                    uint tmp = c.V0;
                    c.V0 = c.V0 + 0x700;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1792, c.V0, tmp);
                }

                // 801071a4: sll         v0,v0,0x8
                {
                    uint tmp = c.V0;
                    // Shifting left by 8 multiplies by 256, and bits pushed past bit 31 are lost.
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmp);
                }

                // 801071a8: sw          v0,0x0(s0)
                ps.WriteU32(c.S0 + 0x0, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0, c.V0);

                // 801071ac: lw          v0,0x5c(s2)
                c.V0 = ps.ReadU32(c.S2 + 0x5C);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 0x5C, c.V0);

                // 801071b4: addiu       v0,v0,-0x2600
                {
                    uint tmp = c.V0;
                    // Both records store (word at 0x5C - 0x2600) << 8 at offset +4.
                    c.V0 = c.V0 - 0x2600;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)-9728), c.V0, tmp);
                }

                // 801071b8: sll         v0,v0,0x8
                {
                    uint tmp = c.V0;
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, tmp);
                }

                // 801071bc: sw          v0,0x4(s0)
                ps.WriteU32(c.S0 + 0x4, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x4, c.V0);

                // 801071c0: jal         0x80014754
                c.RA = 0x801071D0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // RA is set to the return address before the call, as jal would leave it. The
                // caller's RA is safe in the frame and is reloaded after the loop.
                CastlevaniaChronicles_main.func_80014754(c, m);
                // andi        v0,v0,0xffff
                {
                    uint tmp = c.V0;
                    // Takes the low 16 bits of the callee's V0, and adding 0xFFFF8000 then
                    // subtracts 0x8000, giving -32768..32767. So 0x0000 gives -32768, 0x8000 gives
                    // 0 and 0xFFFF gives 32767.
                    c.V0 = c.V0 & 0xFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0xFFFF, c.V0, tmp);
                }

                // li          v1,0xffff8000
                c.V1 = 4294934528u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);

                // addu        v0,v0,v1
                {
                    uint tmp_v0 = c.V0, tmp_v1 = c.V1;
                    c.V0 = tmp_v0 + tmp_v1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, tmp_v0, tmp_v1);
                }

                // sw          v0,0x8(s0)
                ps.WriteU32(c.S0 + 0x8, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 0x8, c.V0);

                // li          v0,0xffffffff
                c.V0 = 4294967295u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);

                // sw          zero,0xc(s0)
                ps.WriteU32(c.S0 + 0xC, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 0xC, 0);

                // sh          v0,0x12(s0)
                ps.WriteU16(c.S0 + 0x12, (ushort)c.V0);
                // Only the low 16 bits of 0xFFFFFFFF are written, so the halfword at +0x12 becomes
                // 0xFFFF.
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 0x12, c.V0);

                // addiu       s0,s0,0x28
                {
                    uint tmp = c.S0;
                    c.S0 = c.S0 + 40;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 40, c.S0, tmp);
                }

                // addiu       v0,s1,0x50
                {
                    uint tmp = c.S1;
                    c.V0 = c.S1 + 80;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 80, c.V0, tmp);
                }

                // slt         v0,s0,v0
                {
                    uint tmp_s0 = c.S0, tmp_v0 = c.V0;
                    // This compares addresses as signed values. Both lie above 0x80000000, so both
                    // are negative as int and their order is still correct.
                    c.V0 = (int)tmp_s0 < (int)tmp_v0 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, tmp_s0, tmp_v0);
                }

                // bnez        v0,0x80107198
            } while (c.V0 != 0);

            // lw          ra,0x1c(sp)
            c.RA = ps.ReadU32(c.SP + 0x1C);
            // Reloads the saved registers so the caller gets its own S0–S2 and RA back, and the
            // frame is released last.
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x1C, c.RA);

            // lw          s2,0x18(sp)
            c.S2 = ps.ReadU32(c.SP + 0x18);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x18, c.S2);

            // lw          s1,0x14(sp)
            c.S1 = ps.ReadU32(c.SP + 0x14);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x14, c.S1);

            // lw          s0,0x10(sp)
            c.S0 = ps.ReadU32(c.SP + 0x10);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x10, c.S0);

            // jr          ra
            // addiu       sp,sp,0x20
            {
                uint tmp = c.SP;
                c.SP = c.SP + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, tmp);
            }
        }
    }
}
