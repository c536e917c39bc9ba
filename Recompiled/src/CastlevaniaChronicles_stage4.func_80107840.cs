/*
 * Updates the record addressed by S1 and a block of global state just below 0x80120000, going
 * through PSMemory and mirroring its steps to the PgxpCpu tracker when CpuTracking is set. First a
 * countdown byte is decremented; when it reaches zero, several globals are reset and A2 is saved
 * into the record. Next a global halfword is capped at 200. Hitting the cap calls func_80015C88
 * and then one of two setups, one of which also calls func_80019E3C; not hitting it steps a global
 * word. The record's words +124 and +140 are then seeded from flag bits and stepped by eighths of
 * entries from a signed halfword table, and the clamped values of +116 and +132 are added to them.
 * S1, SP and A2 must be valid on entry, and the method ends by popping a 32-byte frame from SP.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage4
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_80107840_stage4(CpuContext c, IMemory m)
        {
            // The cast requires m to be the concrete PSMemory; any other IMemory throws
            // InvalidCastException here. Guest addresses below are built as a high half such as
            // 0x80120000 plus a negative offset, so 0x80120000 - 0x4A41 is 0x8011B5BF.
            PSMemory mem = (PSMemory)m;
            c.V1 = 0x80120000u;
            // Each if(CpuTracking) PgxpCpu call reports the step just made, using MIPS register
            // numbers (2 = V0, 3 = V1, 4 = A0, 8 = T0, 16 = S0, 31 = RA). Byte loads and byte
            // stores are reported only as invalidations.
            if(CpuTracking) PgxpCpu.Lui(3, c.V1);
            // Countdown byte at 0x8011B5BF. A counter already at zero stays at zero, because the
            // decrement in the next block happens only in V0 and is not written back.
            c.V0 = (uint)(mem.ReadU8(c.V1 - 0x4A41));
            if(CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0u)
            {
                // The pgxp_ locals keep the source value from before it is overwritten, so the
                // tracker receives both the input and the result.
                uint pgxp_134217849 = c.V0; c.V0 = (uint)(c.V0 - 1u);
                if(CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, pgxp_134217849);
            }
            else
            {
                // For a nonzero counter, the decremented value is stored and its masked byte
                // decides whether this is the call that reaches zero. For example, 1 becomes 0 and
                // takes the reset branch, while 5 becomes 4 and jumps to L0.
                uint pgxp_134217850 = c.V0; c.V0 = (uint)(c.V0 - 1u);
                if(CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, pgxp_134217850);
                mem.WriteU8(c.V1 - 0x4A41, (byte)c.V0);
                if(CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4A41, c.V0);
                uint pgxp_134217819 = c.V0; c.V0 = (uint)(c.V0 & 255u);
                if(CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, pgxp_134217819);
                if (c.V0 != 0u)
                {
                    c.V0 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                    goto L0;
                }
                else
                {
                    // The counter has just expired. 640 goes to the halfword at 0x8011B546 and
                    // 2048 to both 0x8011B4CC and 0x8011B4CE. The halfword at 0x8011B574 is
                    // cleared, which later lets L1 seed +124. The caller's A2 is saved in the
                    // record's word +168, whose bit 0 later chooses how +140 is seeded and
                    // stepped.
                    c.V0 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 640u;
                    if(CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.V1 - 0x4ABA, (ushort)c.V0);
                    if(CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4ABA, c.V0);
                    c.V0 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 2048u;
                    if(CpuTracking) PgxpCpu.Const(3, c.V1);
                    mem.WriteU16(c.V0 - 0x4B34, (ushort)c.V1);
                    if(CpuTracking) PgxpCpu.Sh(3, c.V0 - 0x4B34, c.V1);
                    c.V0 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16(c.V0 - 0x4B32, (ushort)c.V1);
                    if(CpuTracking) PgxpCpu.Sh(3, c.V0 - 0x4B32, c.V1);
                    c.V0 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16(c.V0 - 0x4A8C, (ushort)0u);
                    if(CpuTracking) PgxpCpu.Sh(0, c.V0 - 0x4A8C, 0u);
                    mem.WriteU32(c.S1 + 168u, c.A2);
                    if(CpuTracking) PgxpCpu.Sw(6, c.S1 + 168u, c.A2);
                }
            }
            // Both paths that fall through here reload the high half, so L0 always sees V0 =
            // 0x80120000, the same value the jump at L0's other entry carries.
            c.V0 = 0x80120000u;
            if(CpuTracking) PgxpCpu.Lui(2, c.V0);
        L0:;
            // V1 becomes 0x8011B780, the base of a global record. Its halfword +6 is capped at 200
            // below, and its words +8 and +12 are reset or stepped later.
            uint pgxp_134217817 = c.V0; c.V1 = (uint)(c.V0 - 0x4880u);
            if(CpuTracking) PgxpCpu.Addi(3, 2, -18560, c.V1, pgxp_134217817);
            c.V0 = (uint)((short)(mem.ReadU16(c.V1 + 6u)));
            if(CpuTracking) PgxpCpu.Lh(2, c.V1 + 6u, c.V0);
            // The compare is signed, so any value below 200, negatives included, leaves S0 = 0 and
            // leads to the +17408 step.
            uint pgxp_134217813 = c.V0; c.V0 = (uint)((int)c.V0 < 200 ? 1 : 0);
            if(CpuTracking) PgxpCpu.Slti(2, 2, 200, c.V0, pgxp_134217813);
            if (c.V0 != 0u)
            {
                c.S0 = 0u;
                if(CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            }
            else
            {
                c.S0 = 0u;
                if(CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                // At or above 200, the word at +4 is overwritten with 0xC80000. In the console's
                // little-endian layout this clears the halfword at +4 and sets the halfword at +6
                // to exactly 200, so 230 becomes 200. S0 = 1 records that the cap was hit.
                c.V0 = 0xC80000u;
                if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU32(c.V1 + 4u, c.V0);
                if(CpuTracking) PgxpCpu.Sw(2, c.V1 + 4u, c.V0);
                c.S0 = 1u;
                if(CpuTracking) PgxpCpu.Const(16, c.S0);
            }
            c.V0 = 1u;
            if(CpuTracking) PgxpCpu.Const(2, c.V0);
            // S0 equals 1 only when the cap was hit during this call; otherwise control reaches
            // the step of word +12 after this block.
            if (c.S0 != c.V0)
            {
                c.V1 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                // RA is loaded with the guest return address before each direct call, so the
                // callee sees the registers a real jal would leave. A0 = 3 is the argument.
                c.A0 = 3u;
                if(CpuTracking) PgxpCpu.Const(4, c.A0);
                c.RA = 0x801078CCu;
                if(CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80015C88(c, m);
                c.V0 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                // The halfword at 0x8011B578, read after the call returns, chooses between two
                // setups. Both setups first clear the record's words +8 and +12 instead of
                // stepping +12.
                uint address1 = c.V1 - 0x4A88u;
                c.V1 = (uint)((short)(mem.ReadU16(address1)));
                if(CpuTracking) PgxpCpu.Lh(3, address1, c.V1);
                uint pgxp_134217811 = c.V0; c.V0 = (uint)(c.V0 - 0x4880u);
                if(CpuTracking) PgxpCpu.Addi(2, 2, -18560, c.V0, pgxp_134217811);
                mem.WriteU32(c.V0 + 8u, 0u);
                if(CpuTracking) PgxpCpu.Sw(0, c.V0 + 8u, 0u);
                if (c.V1 != 0u)
                {
                    mem.WriteU32(c.V0 + 12u, 0u);
                    if(CpuTracking) PgxpCpu.Sw(0, c.V0 + 12u, 0u);
                }
                else
                {
                    // For a zero halfword, this setup writes 3 to 0x8011B5BC and restarts the
                    // countdown at 0x8011B5BF with 16. It writes 1792 and 1536 over the halfwords
                    // that the expiry path sets to 640 and 2048, and writes 6 to 0x8011B4F8. It
                    // then calls func_80019E3C with that same 6 still in A0, and jumps to L1.
                    mem.WriteU32(c.V0 + 12u, 0u);
                    if(CpuTracking) PgxpCpu.Sw(0, c.V0 + 12u, 0u);
                    c.A0 = 6u;
                    if(CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.V1 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 3u;
                    if(CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.V1 - 0x4A44, (byte)c.V0);
                    if(CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4A44, c.V0);
                    c.V1 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 16u;
                    if(CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8(c.V1 - 0x4A41, (byte)c.V0);
                    if(CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4A41, c.V0);
                    c.V1 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 1792u;
                    if(CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.V1 - 0x4ABA, (ushort)c.V0);
                    if(CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4ABA, c.V0);
                    c.V1 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = 1536u;
                    if(CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.V1 - 0x4B34, (ushort)c.V0);
                    if(CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4B34, c.V0);
                    c.V1 = 0x80120000u;
                    if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                    c.V0 = c.A0;
                    if(CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                    mem.WriteU16(c.V1 - 0x4B08u, (ushort)c.V0);
                    if(CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4B08u, c.V0);
                    c.RA = 0x8010792Cu;
                    if(CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80019E3C(c, m);
                    goto L1;
                }
                // For a nonzero halfword, this setup clears 0x8011B576 and 0x8011B5BC and writes
                // the small constants 5, 12, 10, 30, 1 and 2 to nearby bytes and halfwords. It
                // also stores S0, which held 1 before the call, into 0x8011B4C8 and 0x8011B510.
                // While 0x8011B4C8 stays nonzero, the table step after L1 is skipped.
                c.V0 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.A0 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(4, c.A0);
                mem.WriteU16(c.V0 - 0x4A8A, (ushort)0u);
                if(CpuTracking) PgxpCpu.Sh(0, c.V0 - 0x4A8A, 0u);
                c.V0 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU8(c.V0 - 0x4A44, (byte)0u);
                if(CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 0x4A44, 0u);
                c.V0 = 5u;
                if(CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.V1 - 0x4A43, (byte)c.V0);
                if(CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4A43, c.V0);
                c.V0 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU16(c.V0 - 0x4B38u, (ushort)c.S0);
                if(CpuTracking) PgxpCpu.Sh(16, c.V0 - 0x4B38u, c.S0);
                c.V0 = 12u;
                if(CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.V1 - 0x4A40, (byte)c.V0);
                if(CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4A40, c.V0);
                c.V0 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU16(c.V0 - 0x4AF0u, (ushort)c.S0);
                if(CpuTracking) PgxpCpu.Sh(16, c.V0 - 0x4AF0u, c.S0);
                c.V0 = 0x80110000u;
                if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                // 0x80110000 - 0xFC8 gives the word value 0x8010F038, which is stored at
                // 0x8011B50C.
                uint pgxp_134217784 = c.V0; c.V0 = (uint)(c.V0 - 0xFC8u);
                if(CpuTracking) PgxpCpu.Addi(2, 2, -4040, c.V0, pgxp_134217784);
                mem.WriteU32(c.V1 - 0x4AF4u, c.V0);
                if(CpuTracking) PgxpCpu.Sw(2, c.V1 - 0x4AF4u, c.V0);
                c.V1 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 10u;
                if(CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.V1 - 0x4AF8u, (ushort)c.V0);
                if(CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4AF8u, c.V0);
                c.V1 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 30u;
                if(CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.V1 - 0x4AEE, (ushort)c.V0);
                if(CpuTracking) PgxpCpu.Sh(2, c.V1 - 0x4AEE, c.V0);
                c.V1 = 1u;
                if(CpuTracking) PgxpCpu.Const(3, c.V1);
                c.V0 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                mem.WriteU8(c.V0 - 0x4AEC, (byte)c.V1);
                if(CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 0x4AEC, c.V1);
                c.V1 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 2u;
                if(CpuTracking) PgxpCpu.Const(2, c.V0);
                // The countdown byte is written twice, first with S0 and then with 0. The value
                // left at 0x8011B5BF is therefore 0, and later calls take the stays-at-zero path
                // until something reloads it.
                mem.WriteU8(c.A0 - 0x4A41, (byte)c.S0);
                if(CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 0x4A41, c.S0);
                mem.WriteU8(c.V1 - 0x4AEB, (byte)c.V0);
                if(CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 0x4AEB, c.V0);
                mem.WriteU8(c.A0 - 0x4A41, (byte)0u);
                if(CpuTracking) PgxpCpu.InvalidateMem(c.A0 - 0x4A41, 0u);
                // Jumping to L1 skips the +17408 step, because this path has just zeroed word +12.
                goto L1;
            }
            // When the cap is not hit, the record's word +12 at 0x8011B78C grows by 17408 per
            // call, for example 0, then 17408, then 34816, wrapping as uint arithmetic.
            uint pgxp_134217788 = c.V1; c.V1 = (uint)(c.V1 - 0x4880u);
            if(CpuTracking) PgxpCpu.Addi(3, 3, -18560, c.V1, pgxp_134217788);
            c.V0 = mem.ReadU32(c.V1 + 12u);
            if(CpuTracking) PgxpCpu.Lw(2, c.V1 + 12u, c.V0);
            uint pgxp_134217789 = c.V0; c.V0 = (uint)(c.V0 + 17408u);
            if(CpuTracking) PgxpCpu.Addi(2, 2, 17408, c.V0, pgxp_134217789);
            mem.WriteU32(c.V1 + 12u, c.V0);
            if(CpuTracking) PgxpCpu.Sw(2, c.V1 + 12u, c.V0);
        L1:;
            // L1: bit 0 of the record's word +156 marks that the rest of its low byte should seed
            // +124. This happens only while the halfword at 0x8011B574, cleared on countdown
            // expiry, is zero.
            c.A0 = mem.ReadU32(c.S1 + 156u);
            if(CpuTracking) PgxpCpu.Lw(4, c.S1 + 156u, c.A0);
            uint pgxp_134217790 = c.A0; c.V0 = (uint)(c.A0 & 1u);
            if(CpuTracking) PgxpCpu.Andi(2, 4, 1, c.V0, pgxp_134217790);
            if (c.V0 == 0u)
            {
                c.V0 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80120000u;
                if(CpuTracking) PgxpCpu.Lui(2, c.V0);
                uint address2 = c.V0 - 0x4A8Cu;
                c.V0 = (uint)((short)(mem.ReadU16(address2)));
                if(CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                if (c.V0 != 0u)
                {
                    // Masking with 254 drops the flag bit and keeps bits 1 to 7 of the low byte; a
                    // word ending in 0x65 gives 100.
                    uint pgxp_134217785 = c.A0; c.T0 = (uint)(c.A0 & 254u);
                    if(CpuTracking) PgxpCpu.Andi(8, 4, 254, c.T0, pgxp_134217785);
                }
                else
                {
                    uint pgxp_134217786 = c.A0; c.T0 = (uint)(c.A0 & 254u);
                    if(CpuTracking) PgxpCpu.Andi(8, 4, 254, c.T0, pgxp_134217786);
                    // When byte +6 equals 1 the value is mirrored first. For any other byte, T0 <<
                    // 8 is stored, so 100 becomes 25600.
                    c.V1 = (uint)(mem.ReadU8(c.S1 + 6u));
                    if(CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1u;
                    if(CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        uint pgxp_134217774 = c.T0; c.V0 = (uint)(c.T0 << 8);
                        if(CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, pgxp_134217774);
                    }
                    else
                    {
                        uint pgxp_134217775 = c.T0; c.V0 = (uint)(c.T0 << 8);
                        if(CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, pgxp_134217775);
                        // These four steps compute (128 - T0) mod 256. For T0 = 100: (100 - 64) &
                        // 255 = 36, then 0 - 36 = -36, then -36 + 64 = 28, and 28 & 255 = 28. For
                        // T0 = 10 the result is 118. The shifted value, 7168 for 28, goes to +124,
                        // and the store after this block writes the same value again.
                        uint pgxp_134217764 = c.T0; c.V0 = (uint)(c.T0 - 64u);
                        if(CpuTracking) PgxpCpu.Addi(2, 8, -64, c.V0, pgxp_134217764);
                        uint pgxp_134217765 = c.V0; c.V0 = (uint)(c.V0 & 255u);
                        if(CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, pgxp_134217765);
                        uint pgxp_134217766 = 0u; uint pgxp_134217767 = c.V0; c.T0 = (uint)(pgxp_134217766 - pgxp_134217767);
                        if(CpuTracking) PgxpCpu.Sub(8, 0, 2, c.T0, pgxp_134217766, pgxp_134217767);
                        uint pgxp_134217758 = c.T0; c.V0 = (uint)(c.T0 + 64u);
                        if(CpuTracking) PgxpCpu.Addi(2, 8, 64, c.V0, pgxp_134217758);
                        uint pgxp_134217759 = c.V0; c.T0 = (uint)(c.V0 & 255u);
                        if(CpuTracking) PgxpCpu.Andi(8, 2, 255, c.T0, pgxp_134217759);
                        uint pgxp_134217761 = c.T0; c.V0 = (uint)(c.T0 << 8);
                        if(CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, pgxp_134217761);
                        mem.WriteU32(c.S1 + 124u, c.V0);
                        if(CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
                        uint pgxp_134217762 = c.T0; c.V0 = (uint)(c.T0 << 8);
                        if(CpuTracking) PgxpCpu.Sll(2, 8, 8, c.V0, pgxp_134217762);
                    }
                    mem.WriteU32(c.S1 + 124u, c.V0);
                    if(CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
                }
            }
            // When bit 0 of word +168 (saved from A2 on countdown expiry) is set, +140 is seeded
            // with (value & 254) << 8, without the mirroring that +124 can get.
            c.V1 = mem.ReadU32(c.S1 + 168u);
            if(CpuTracking) PgxpCpu.Lw(3, c.S1 + 168u, c.V1);
            uint pgxp_134217763 = c.V1; c.V0 = (uint)(c.V1 & 1u);
            if(CpuTracking) PgxpCpu.Andi(2, 3, 1, c.V0, pgxp_134217763);
            if (c.V0 == 0u)
            {
                uint pgxp_134217768 = c.V1; c.V0 = (uint)(c.V1 & 254u);
                if(CpuTracking) PgxpCpu.Andi(2, 3, 254, c.V0, pgxp_134217768);
            }
            else
            {
                uint pgxp_134217769 = c.V1; c.V0 = (uint)(c.V1 & 254u);
                if(CpuTracking) PgxpCpu.Andi(2, 3, 254, c.V0, pgxp_134217769);
                uint pgxp_134217770 = c.V0; c.V0 = (uint)(c.V0 << 8);
                if(CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, pgxp_134217770);
                mem.WriteU32(c.S1 + 140u, c.V0);
                if(CpuTracking) PgxpCpu.Sw(2, c.S1 + 140u, c.V0);
            }
            c.V0 = 0x80120000u;
            if(CpuTracking) PgxpCpu.Lui(2, c.V0);
            // While the halfword at 0x8011B4C8 is nonzero, the table step is skipped and control
            // goes straight to the clamps at L3.
            uint address3 = c.V0 - 0x4B38u;
            c.V0 = (uint)((short)(mem.ReadU16(address3)));
            if(CpuTracking) PgxpCpu.Lh(2, address3, c.V0);
            if (c.V0 != 0u)
            {
                c.V1 = 0x80050000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            else
            {
                c.V1 = 0x80050000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                // Byte +172 indexes a table of signed halfwords at 0x8004EF30. The index is
                // doubled because each entry is two bytes, so index 5 reads 0x8004EF3A.
                c.V0 = mem.ReadU8(c.S1 + 172u);
                if(CpuTracking) PgxpCpu.Invalidate(2);
                uint pgxp_134217776 = c.V1; c.V1 = (uint)(c.V1 - 0x10D0u);
                if(CpuTracking) PgxpCpu.Addi(3, 3, -4304, c.V1, pgxp_134217776);
                uint pgxp_134217777 = c.V0; c.V0 = (uint)(c.V0 << 1);
                if(CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, pgxp_134217777);
                uint pgxp_134217778 = c.V0; uint pgxp_134217779 = c.V1; c.V0 = (uint)(pgxp_134217778 + pgxp_134217779);
                if(CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxp_134217778, pgxp_134217779);
                c.A0 = (uint)((short)(mem.ReadU16(c.V0)));
                if(CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
                // Adding 7 to a negative entry before the arithmetic shift by 3 makes the division
                // by 8 round toward zero. For example, -20 becomes -13 and shifts to -2, matching
                // -20 / 8, and 20 shifts to 2.
                if ((int)c.A0 < 0)
                {
                    uint pgxp_134217780 = c.A0; c.A0 = (uint)(c.A0 + 7u);
                    if(CpuTracking) PgxpCpu.Addi(4, 4, 7, c.A0, pgxp_134217780);
                }
                // With bit 0 of +156 set, the step is added to the current +124, which may have
                // just been seeded at L1. Otherwise +124 is first reset to 0, or to 0xFFFF8000
                // (-32768 as a signed word) when byte +6 is 1.
                c.V0 = mem.ReadU32(c.S1 + 156u);
                if(CpuTracking) PgxpCpu.Lw(2, c.S1 + 156u, c.V0);
                uint pgxp_134217781 = c.V0; c.V0 = (uint)(c.V0 & 1u);
                if(CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, pgxp_134217781);
                if (c.V0 != 0u)
                {
                    uint pgxp_134217782 = c.A0; c.T0 = (uint)((int)c.A0 >> 3);
                    if(CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, pgxp_134217782);
                }
                else
                {
                    uint pgxp_134217783 = c.A0; c.T0 = (uint)((int)c.A0 >> 3);
                    if(CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, pgxp_134217783);
                    c.V1 = (uint)(mem.ReadU8(c.S1 + 6u));
                    if(CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 1u;
                    if(CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 != c.V0)
                    {
                        c.V0 = 0xFFFF8000u;
                        if(CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    else
                    {
                        c.V0 = 0xFFFF8000u;
                        if(CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.S1 + 124u, c.V0);
                        if(CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
                        goto L2;
                    }
                    mem.WriteU32(c.S1 + 124u, 0u);
                    if(CpuTracking) PgxpCpu.Sw(0, c.S1 + 124u, 0u);
                }
            L2:;
                // L2: +124 += step, in wrapping 32-bit arithmetic.
                c.V0 = mem.ReadU32(c.S1 + 124u);
                if(CpuTracking) PgxpCpu.Lw(2, c.S1 + 124u, c.V0);
                c.V1 = 0x80050000u;
                if(CpuTracking) PgxpCpu.Lui(3, c.V1);
                uint pgxp_134217851 = c.V0; uint pgxp_134217852 = c.T0; c.V0 = (uint)(pgxp_134217851 + pgxp_134217852);
                if(CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, pgxp_134217851, pgxp_134217852);
                mem.WriteU32(c.S1 + 124u, c.V0);
                if(CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
                // The same lookup and rounding, indexed by byte +176, produce the step for +140.
                c.V0 = mem.ReadU8(c.S1 + 176u);
                if(CpuTracking) PgxpCpu.Invalidate(2);
                uint pgxp_134217791 = c.V1; c.V1 = (uint)(c.V1 - 0x10D0u);
                if(CpuTracking) PgxpCpu.Addi(3, 3, -4304, c.V1, pgxp_134217791);
                uint pgxp_134217792 = c.V0; c.V0 = (uint)(c.V0 << 1);
                if(CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, pgxp_134217792);
                uint pgxp_134217793 = c.V0; uint pgxp_134217794 = c.V1; c.V0 = (uint)(pgxp_134217793 + pgxp_134217794);
                if(CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pgxp_134217793, pgxp_134217794);
                c.A0 = (uint)((short)(mem.ReadU16(c.V0)));
                if(CpuTracking) PgxpCpu.Lh(4, c.V0, c.A0);
                if ((int)c.A0 < 0)
                {
                    uint pgxp_134217795 = c.A0; c.A0 = (uint)(c.A0 + 7u);
                    if(CpuTracking) PgxpCpu.Addi(4, 4, 7, c.A0, pgxp_134217795);
                }
                // With bit 0 of +168 set, the step is added to the existing +140. With it clear,
                // +140 is replaced by the step alone and control jumps to L3.
                c.V0 = mem.ReadU32(c.S1 + 168u);
                if(CpuTracking) PgxpCpu.Lw(2, c.S1 + 168u, c.V0);
                uint pgxp_134217796 = c.V0; c.V0 = (uint)(c.V0 & 1u);
                if(CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, pgxp_134217796);
                if (c.V0 != 0u)
                {
                    uint pgxp_134217797 = c.A0; c.T0 = (uint)((int)c.A0 >> 3);
                    if(CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, pgxp_134217797);
                }
                else
                {
                    uint pgxp_134217798 = c.A0; c.T0 = (uint)((int)c.A0 >> 3);
                    if(CpuTracking) PgxpCpu.Sra(8, 4, 3, c.T0, pgxp_134217798);
                    mem.WriteU32(c.S1 + 140u, c.T0);
                    if(CpuTracking) PgxpCpu.Sw(8, c.S1 + 140u, c.T0);
                    goto L3;
                }
                c.V0 = mem.ReadU32(c.S1 + 140u);
                if(CpuTracking) PgxpCpu.Lw(2, c.S1 + 140u, c.V0);
                uint pgxp_134217799 = c.V0; uint pgxp_134217800 = c.T0; c.V0 = (uint)(pgxp_134217799 + pgxp_134217800);
                if(CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, pgxp_134217799, pgxp_134217800);
                mem.WriteU32(c.S1 + 140u, c.V0);
                if(CpuTracking) PgxpCpu.Sw(2, c.S1 + 140u, c.V0);
            }
        L3:;
            // L3: the low byte of +148 is sign-extended and scaled by 256 by shifting left 24 and
            // then arithmetically right 16; 0x0A gives 2560 and 0xFE gives -512. If +116 is above
            // that bound it is rebuilt as bound + its own low byte, so 3000 (low byte 184) becomes
            // 2744.
            c.V0 = mem.ReadU32(c.S1 + 148u);
            if(CpuTracking) PgxpCpu.Lw(2, c.S1 + 148u, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 116u);
            if(CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
            uint pgxp_134217801 = c.V0; c.V0 = (uint)(c.V0 << 24);
            if(CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, pgxp_134217801);
            uint pgxp_134217802 = c.V0; c.A0 = (uint)((int)c.V0 >> 16);
            if(CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, pgxp_134217802);
            uint pgxp_134217803 = c.A0; uint pgxp_134217804 = c.V1; c.V0 = (uint)((int)pgxp_134217803 < (int)pgxp_134217804 ? 1 : 0);
            if(CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, pgxp_134217803, pgxp_134217804);
            if (c.V0 != 0u)
            {
                uint pgxp_134217805 = c.V1; c.V0 = (uint)(c.V1 & 255u);
                if(CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, pgxp_134217805);
            }
            else
            {
                // Otherwise the low byte of +152 forms a second bound the same way. Only a value
                // below it is raised to that bound plus its low byte; a value between the two
                // bounds jumps to L4 unchanged.
                uint pgxp_134217806 = c.V1; c.V0 = (uint)(c.V1 & 255u);
                if(CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, pgxp_134217806);
                c.V0 = mem.ReadU32(c.S1 + 152u);
                if(CpuTracking) PgxpCpu.Lw(2, c.S1 + 152u, c.V0);
                uint pgxp_134217807 = c.V0; c.V0 = (uint)(c.V0 << 24);
                if(CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, pgxp_134217807);
                uint pgxp_134217808 = c.V0; c.A0 = (uint)((int)c.V0 >> 16);
                if(CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, pgxp_134217808);
                uint pgxp_134217809 = c.V1; uint pgxp_134217810 = c.A0; c.V0 = (uint)((int)pgxp_134217809 < (int)pgxp_134217810 ? 1 : 0);
                if(CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, pgxp_134217809, pgxp_134217810);
                if (c.V0 == 0u)
                {
                    uint pgxp_134217818 = c.V1; c.V0 = (uint)(c.V1 & 255u);
                    if(CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, pgxp_134217818);
                    goto L4;
                }
                else
                {
                    uint pgxp_134217819 = c.V1; c.V0 = (uint)(c.V1 & 255u);
                    if(CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, pgxp_134217819);
                }
            }
            // This store is shared by both clamp cases: A0 holds whichever bound was crossed and
            // V0 holds the preserved low byte.
            uint pgxp_134217820 = c.A0; uint pgxp_134217821 = c.V0; c.V0 = (uint)(pgxp_134217820 + pgxp_134217821);
            if(CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, pgxp_134217820, pgxp_134217821);
            mem.WriteU32(c.S1 + 116u, c.V0);
            if(CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
        L4:;
            // L4: the same clamp is applied to +132, with its upper bound from the low byte of
            // +160 and its lower bound from +164.
            c.V0 = mem.ReadU32(c.S1 + 160u);
            if(CpuTracking) PgxpCpu.Lw(2, c.S1 + 160u, c.V0);
            c.V1 = mem.ReadU32(c.S1 + 132u);
            if(CpuTracking) PgxpCpu.Lw(3, c.S1 + 132u, c.V1);
            uint pgxp_134217822 = c.V0; c.V0 = (uint)(c.V0 << 24);
            if(CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, pgxp_134217822);
            uint pgxp_134217823 = c.V0; c.A0 = (uint)((int)c.V0 >> 16);
            if(CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, pgxp_134217823);
            uint pgxp_134217824 = c.A0; uint pgxp_134217825 = c.V1; c.V0 = (uint)((int)pgxp_134217824 < (int)pgxp_134217825 ? 1 : 0);
            if(CpuTracking) PgxpCpu.Slt(2, 4, 3, c.V0, pgxp_134217824, pgxp_134217825);
            if (c.V0 != 0u)
            {
                uint pgxp_134217826 = c.V1; c.V0 = (uint)(c.V1 & 255u);
                if(CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, pgxp_134217826);
            }
            else
            {
                uint pgxp_134217827 = c.V1; c.V0 = (uint)(c.V1 & 255u);
                if(CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, pgxp_134217827);
                c.V0 = mem.ReadU32(c.S1 + 164u);
                if(CpuTracking) PgxpCpu.Lw(2, c.S1 + 164u, c.V0);
                uint pgxp_134217828 = c.V0; c.V0 = (uint)(c.V0 << 24);
                if(CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, pgxp_134217828);
                uint pgxp_134217829 = c.V0; c.A0 = (uint)((int)c.V0 >> 16);
                if(CpuTracking) PgxpCpu.Sra(4, 2, 16, c.A0, pgxp_134217829);
                uint pgxp_134217830 = c.V1; uint pgxp_134217831 = c.A0; c.V0 = (uint)((int)pgxp_134217830 < (int)pgxp_134217831 ? 1 : 0);
                if(CpuTracking) PgxpCpu.Slt(2, 3, 4, c.V0, pgxp_134217830, pgxp_134217831);
                if (c.V0 == 0u)
                {
                    uint pgxp_134217840 = c.V1; c.V0 = (uint)(c.V1 & 255u);
                    if(CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, pgxp_134217840);
                    goto L5;
                }
                else
                {
                    uint pgxp_134217841 = c.V1; c.V0 = (uint)(c.V1 & 255u);
                    if(CpuTracking) PgxpCpu.Andi(2, 3, 255, c.V0, pgxp_134217841);
                }
            }
            uint pgxp_134217842 = c.A0; uint pgxp_134217843 = c.V0; c.V0 = (uint)(pgxp_134217842 + pgxp_134217843);
            if(CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, pgxp_134217842, pgxp_134217843);
            mem.WriteU32(c.S1 + 132u, c.V0);
            if(CpuTracking) PgxpCpu.Sw(2, c.S1 + 132u, c.V0);
        L5:;
            // L5: the clamped +116 and +132 are added into +124 and +140, on top of any seeding or
            // table step already applied to those words in this call.
            c.V0 = mem.ReadU32(c.S1 + 124u);
            if(CpuTracking) PgxpCpu.Lw(2, c.S1 + 124u, c.V0);
            c.A0 = mem.ReadU32(c.S1 + 116u);
            if(CpuTracking) PgxpCpu.Lw(4, c.S1 + 116u, c.A0);
            c.V1 = mem.ReadU32(c.S1 + 140u);
            if(CpuTracking) PgxpCpu.Lw(3, c.S1 + 140u, c.V1);
            c.A1 = mem.ReadU32(c.S1 + 132u);
            if(CpuTracking) PgxpCpu.Lw(5, c.S1 + 132u, c.A1);
            uint pgxp_134217844 = c.V0; uint pgxp_134217845 = c.A0; c.V0 = (uint)(pgxp_134217844 + pgxp_134217845);
            if(CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, pgxp_134217844, pgxp_134217845);
            uint pgxp_134217846 = c.V1; uint pgxp_134217847 = c.A1; c.V1 = (uint)(pgxp_134217846 + pgxp_134217847);
            if(CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, pgxp_134217846, pgxp_134217847);
            mem.WriteU32(c.S1 + 124u, c.V0);
            if(CpuTracking) PgxpCpu.Sw(2, c.S1 + 124u, c.V0);
            mem.WriteU32(c.S1 + 140u, c.V1);
            if(CpuTracking) PgxpCpu.Sw(3, c.S1 + 140u, c.V1);
            // Restores RA, S2, S1 and S0 from SP+28 down to SP+16 and releases the 32-byte frame.
            c.RA = mem.ReadU32(c.SP + 28u);
            if(CpuTracking) PgxpCpu.Lw(31, c.SP + 28u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 24u);
            if(CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 20u);
            if(CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if(CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint pgxp_134217848 = c.SP; c.SP = (uint)(c.SP + 32u);
            if(CpuTracking) PgxpCpu.Addi(29, 29, 32, c.SP, pgxp_134217848);
        }
    }
}
