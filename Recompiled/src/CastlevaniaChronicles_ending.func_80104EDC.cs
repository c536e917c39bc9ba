/*
 * Updates one object record at S0 and submits a sprite for it, using registers and an 88-byte
 * stack frame that the caller has already set up. It passes the upper half of A0 and two stack
 * slots at SP+56 and SP+58 to func_8001468C. It then eases the words at S0+16 and S0+20 one
 * thirty-second of the way toward the halfwords read back from those slots. A counter at S0+40
 * advances on every call, and on every fourth call a two-bit index at S0+32 picks a byte for S0+1
 * from a table. Finally it fills a record at SP+16, calls GsSortFlipSprite, and restores S0–S3 and
 * RA before popping the frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104EDC_ending(CpuContext c, IMemory m)
        {
            // The cast needs the concrete PSMemory for typed reads and writes; any other IMemory
            // implementation throws InvalidCastException here.
            var p = (PSMemory)m;
            uint t_0 = c.A0;
            // Arithmetic shift keeps the sign of the upper half, so 0xFFFF0000 becomes 0xFFFFFFFF
            // (-1), not 0x0000FFFF.
            c.A0 = unchecked((uint)((int)c.A0 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 16, c.A0, t_0);
            uint t_1 = c.SP;
            // A1 and A2 point at two halfword slots in this frame, and their contents are read
            // back after the call at SP+56 and SP+58.
            c.A1 = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(56)), c.A1, t_1);
            uint t_2 = c.SP;
            c.A2 = c.SP + 58u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(58)), c.A2, t_2);
            // V0 comes from the caller; only its low 16 bits are kept at S0+4.
            p.WriteU16(c.S0 + 4u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4u, c.V0);
            // RA is set to the return address the callee would use, and each step is mirrored to
            // PgxpCpu only while tracking is on.
            c.RA = 0x80104EF0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001468C(c, m);
            // Each axis becomes (old*32 - old + target) >> 5, moving old one thirty-second of the
            // way to target. For example, old 64 and target 96 give (2048 - 64 + 96) >> 5 = 2080
            // >> 5 = 65.
            c.V0 = p.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 16u, c.V0);
            c.V1 = p.ReadU32(c.S0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 20u, c.V1);
            c.A0 = p.ReadU32(c.S0 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 16u, c.A0);
            c.A1 = p.ReadU32(c.S0 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 20u, c.A1);
            uint t_18 = c.V0;
            c.V0 = unchecked(c.V0 << 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, t_18);
            uint t_19 = c.V1;
            c.V1 = unchecked(c.V1 << 5);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, t_19);
            uint t_20 = c.V0;
            uint t_21 = c.A0;
            c.V0 = unchecked(t_20 - t_21);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 4, c.V0, t_20, t_21);
            uint t_22 = c.V1;
            uint t_23 = c.A1;
            c.V1 = unchecked(t_22 - t_23);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 5, c.V1, t_22, t_23);
            // The targets are sign-extended from 16 bits, so 0xFFFF is read as -1 before being
            // added.
            c.A0 = unchecked((uint)(short)p.ReadU16(c.SP + 56u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 56u, c.A0);
            c.A1 = unchecked((uint)(short)p.ReadU16(c.SP + 58u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 58u, c.A1);
            uint t_32 = c.V0;
            uint t_33 = c.A0;
            c.V0 = unchecked(t_32 + t_33);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t_32, t_33);
            uint t_34 = c.V1;
            uint t_35 = c.A1;
            c.V1 = unchecked(t_34 + t_35);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, t_34, t_35);
            uint t_40 = c.V0;
            // The shift is arithmetic, so negative positions stay negative after the divide by 32.
            c.V0 = unchecked((uint)((int)c.V0 >> 5));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 5, c.V0, t_40);
            c.A0 = p.ReadU32(c.S0 + 40u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 40u, c.A0);
            uint t_44 = c.V1;
            c.V1 = unchecked((uint)((int)c.V1 >> 5));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 5, c.V1, t_44);
            p.WriteU32(c.S0 + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 16u, c.V0);
            p.WriteU32(c.S0 + 20u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 20u, c.V1);
            // The counter wraps silently at 2^32 because of unchecked arithmetic.
            uint t_73 = c.A0;
            c.A0 = unchecked(c.A0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(1)), c.A0, t_73);
            p.WriteU32(c.S0 + 40u, c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 40u, c.A0);
            uint t_82 = c.A0;
            c.A0 = unchecked(c.A0 & 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, unchecked((ushort)(3)), c.A0, t_82);
            // The table step runs only when the incremented counter is a multiple of 4, i.e. on
            // one call in four.
            if (c.A0 != 0u) {
                uint t_84 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, t_84);
            } else {
                uint t_87 = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, t_87);
                // The table base is 0x80100000 + 30024, and the old index at S0+32 is the byte
                // offset into it.
                c.V1 = 0x80100000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.A0 = p.ReadU32(c.S0 + 32u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 32u, c.A0);
                uint t_90 = c.V1;
                c.V1 = unchecked(c.V1 + 30024u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(30024)), c.V1, t_90);
                c.V0 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                uint t_94 = c.A0;
                uint t_95 = c.V1;
                c.A0 = unchecked(t_94 + t_95);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, t_94, t_95);
                uint t_98 = c.V0;
                c.V0 = unchecked(c.V0 + 1u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, t_98);
                // The byte is read using the index from before the increment. For example, index 3
                // reads entry 3 and stores (3+1)&3 = 0 back, so the index cycles through 0, 1, 2,
                // 3.
                c.V1 = p.ReadU8(c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                uint t_102 = c.V0;
                c.V0 = unchecked(c.V0 & 3u);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(3)), c.V0, t_102);
                p.WriteU32(c.S0 + 32u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 32u, c.V0);
                p.WriteU8(c.S0 + 1u, unchecked((byte)(c.V1)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, c.V1);
                uint t_110 = c.SP;
                // A0 served as the table address in this branch, so it is reset to the record
                // pointer SP+16 to match the other branch.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, t_110);
            }
            // The arguments for GsSortFlipSprite are A0 = SP+16, A1 = S3, A2 = 11 and A3 = the
            // word at S0+24.
            c.A1 = c.S3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
            c.V1 = p.ReadU8(c.S0 + 2u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            p.WriteU16(c.SP + 28u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
            c.V0 = 976u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A2 = 11u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            p.WriteU16(c.SP + 42u, unchecked((ushort)(0u)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
            p.WriteU16(c.SP + 40u, unchecked((ushort)(0u)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
            p.WriteU16(c.SP + 32u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            p.WriteU16(c.SP + 34u, unchecked((ushort)(0u)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 34u, 0u);
            // The word at SP+16 is (byte at S0+2) << 23 | 64. For example, byte 1 gives
            // 0x00800040.
            uint t_130 = c.V1;
            c.V1 = unchecked(c.V1 << 23);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, t_130);
            uint t_131 = c.V1;
            c.V1 = unchecked(c.V1 | 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(64)), c.V1, t_131);
            p.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            c.A3 = p.ReadU32(c.S0 + 24u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.S0 + 24u, c.A3);
            c.V1 = p.ReadU8(c.S0 + 1u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            uint t_143 = c.S1;
            // The halfwords at SP+20 and SP+22 are S1-8 and S2-8, truncated to 16 bits.
            c.V0 = unchecked(c.S1 - 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, unchecked((short)(- 8)), c.V0, t_143);
            p.WriteU16(c.SP + 20u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            uint t_147 = c.S2;
            c.V0 = unchecked(c.S2 - 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 18, unchecked((short)(- 8)), c.V0, t_147);
            p.WriteU16(c.SP + 22u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // This fixes the record's constant fields: 16 at +24 and +26, 7 at +28, 0 at +31, 976
            // at +32, and 0 at +34, +40 and +42.
            p.WriteU8(c.SP + 31u, unchecked((byte)(0u)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, 0u);
            p.WriteU16(c.SP + 24u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            p.WriteU16(c.SP + 26u, unchecked((ushort)(c.V0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            // The byte at SP+30 is (byte at S0+1 + 3*word at S0+24) << 4, truncated to 8 bits. For
            // example, 2 and 1 give 80, while a sum of 17 gives 272, stored as 16.
            uint t_168 = c.A3;
            c.V0 = unchecked(c.A3 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 7, 1, c.V0, t_168);
            uint t_169 = c.V0;
            uint t_170 = c.A3;
            c.V0 = unchecked(t_169 + t_170);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, t_169, t_170);
            uint t_171 = c.V1;
            uint t_172 = c.V0;
            c.V1 = unchecked(t_171 + t_172);
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t_171, t_172);
            uint t_173 = c.V1;
            c.V1 = unchecked(c.V1 << 4);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, t_173);
            p.WriteU8(c.SP + 30u, unchecked((byte)(c.V1)));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
            c.RA = 0x80104FE8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // This restores the saved registers from the top of the 88-byte frame and releases it;
            // the caller's S0–S3 and RA depend on this exact order and these offsets.
            c.RA = p.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 80u, c.RA);
            c.S3 = p.ReadU32(c.SP + 76u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
            c.S2 = p.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = p.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = p.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            uint t_182 = c.SP;
            c.SP = c.SP + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(88)), c.SP, t_182);
            return;
        }
    }
}
