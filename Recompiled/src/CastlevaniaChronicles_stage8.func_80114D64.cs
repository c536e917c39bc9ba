/*
 * Queues one sprite for an object, then fills a second record from a per-index table. The object
 * pointer in A2 supplies an index (word at +140) and a flag byte (+6). A3 and the fifth argument,
 * read from the caller's frame, give the base position. A0 is passed on as GsSortFlipSprite's
 * second argument, and A1 points at the record filled at the end. Index 9 and indices below 9
 * (negative ones included) each build a sprite record on the stack at SP+16 with their own
 * offsets, size and texture bytes, while 10 and up skip the draw; when tracking is on, each
 * register and memory step is mirrored into PGXP.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80114D64(CpuContext c, IMemory m)
        {
            // The typed reads and writes below need PSMemory, so any other IMemory implementation
            // fails this cast.
            PSMemory ps = (PSMemory)m;

            uint prev = c.SP;
            // Reserves an 80-byte frame. S0..S3 and RA are saved at SP+56..72, and bytes SP+16..43
            // hold the sprite record. Each "if (Pgxp.CpuTracking)" line replays the same MIPS
            // operation into the PGXP tracker so precision data follows the value. Byte loads and
            // byte stores invalidate the tracked value instead.
            c.SP -= 80U;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -80, c.SP, prev);
            ps.WriteU32(c.SP + 68U, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 68U, c.S3);
            // SP+96 is the caller's SP+16, which is the fifth argument slot beyond this 80-byte
            // frame. It becomes the vertical base kept in S3.
            c.S3 = ps.ReadU32(c.SP + 96U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 96U, c.S3);
            // T1 keeps the caller's A0 because A0 is rebuilt as the record address before the
            // call.
            c.T1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(9, 4, c.T1);
            ps.WriteU32(c.SP + 60U, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 60U, c.S1);
            ps.WriteU32(c.SP + 64U, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 64U, c.S2);
            c.S2 = c.A3;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 7, c.S2);
            ps.WriteU32(c.SP + 72U, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72U, c.RA);
            ps.WriteU32(c.SP + 56U, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 56U, c.S0);
            // S0 is the object's index for both tables and for every branch below; it is read once
            // and never changed here.
            c.S0 = ps.ReadU32(c.A2 + 140U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.A2 + 140U, c.S0);
            c.V1 = ps.ReadU8(c.A2 + 6U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 29U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Record halfwords +12, +16, +18, +24 and +26 (SP+28..42) get the same fixed values in
            // both drawing branches.
            ps.WriteU16(c.SP + 28U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28U, c.V0);
            c.V0 = 48U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 32U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32U, c.V0);
            c.V0 = 498U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.SP + 34U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34U, c.V0);
            ps.WriteU16(c.SP + 42U, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42U, 0);
            ps.WriteU16(c.SP + 40U, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40U, 0);
            // The flag byte is shifted to bit 23 and bit 6 is set to form the record's first word.
            // For example, flag 1 gives 8388608 | 64 = 8388672, and flag 0 gives 64.
            prev = c.V1;
            c.V1 = unchecked(c.V1 << 23);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, prev);
            prev = c.V1;
            c.V1 = c.V1 | 64U;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, prev);
            ps.WriteU32(c.SP + 16U, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16U, c.V1);
            // Base of a table of two-byte entries indexed by S0. Entry byte 0 is sign-extended
            // into A3 as the horizontal offset, and byte 1 into T0 as the vertical offset.
            c.V1 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            prev = c.V1;
            c.V1 = unchecked(c.V1 - 26172);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -26172, c.V1, prev);
            prev = c.S0;
            c.V0 = unchecked(c.S0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 1, c.V0, prev);
            uint lhs = c.V0;
            uint rhs = c.V1;
            c.V0 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            c.A3 = unchecked((uint)(sbyte)ps.ReadU8(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = unchecked((uint)(sbyte)ps.ReadU8(c.V0 + 1U));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            // The flag byte is read again because V1 now holds the table address.
            c.V1 = ps.ReadU8(c.A2 + 6U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Only a flag value of exactly 1 negates the horizontal offset; ~x + 1 is
            // two's-complement negation, so 5 becomes -5. S1 takes A1 in both arms so the record
            // pointer survives the call.
            if (c.V1 != c.V0)
            {
                c.S1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            }
            else
            {
                c.S1 = c.A1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
                lhs = 0U;
                rhs = c.A3;
                c.V0 = unchecked(~(lhs | rhs));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 7, c.V0, lhs, rhs);
                prev = c.V0;
                c.A3 = unchecked(c.V0 + 1U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 2, 1, c.A3, prev);
            }
            prev = c.S0;
            // This is a signed comparison, so negative indices take the same path as 0..8.
            c.V0 = (int)c.S0 < 9 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 9, c.V0, prev);
            bool drawSprite = true;
            if (c.V0 == 0)
            {
                prev = c.A3;
                c.V0 = unchecked(c.A3 - 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, -8, c.V0, prev);
                prev = c.S0;
                c.V0 = (int)c.S0 < 10 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 10, c.V0, prev);
                // Index 10 and above clear drawSprite, so no sprite is queued and only the
                // table-driven record at the end is written.
                if (c.V0 == 0)
                {
                    prev = c.A3;
                    c.V0 = unchecked(c.A3 - 16U);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, -16, c.V0, prev);
                    drawSprite = false;
                }
                else
                {
                    // Index 9 places the sprite at S2 + dx - 16 horizontally and S3 + dy - 8
                    // vertically; for example, dx = 4 and S2 = 100 give 88. The texture bytes are
                    // fixed at 192 and 176, and size +8 is 32. V0 is set to 16 so the shared store
                    // after the branches writes 16 at +10. The call receives A0 = record address,
                    // A1 = the caller's A0, and A2 = 12.
                    prev = c.A3;
                    c.V0 = unchecked(c.A3 - 16U);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, -16, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S2;
                    c.A3 = unchecked(lhs + rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 18, c.A3, lhs, rhs);
                    prev = c.T0;
                    c.V0 = unchecked(c.T0 - 8U);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, -8, c.V0, prev);
                    lhs = c.V0;
                    rhs = c.S3;
                    c.T0 = unchecked(lhs + rhs);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 2, 19, c.T0, lhs, rhs);
                    prev = c.SP;
                    c.A0 = unchecked(c.SP + 16U);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                    c.A1 = c.T1;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 9, c.A1);
                    c.A2 = 12U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    c.V0 = 192U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 30U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                    c.V0 = 176U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 31U, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                    c.V0 = 32U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 24U, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
                    c.V0 = 16U;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 20U, (ushort)c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20U, c.A3);
                    ps.WriteU16(c.SP + 22U, (ushort)c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 22U, c.T0);
                }
            }
            else
            {
                // Indices below 9 subtract 8 from both offsets before adding the bases; for
                // example, dx = -3 and S2 = 50 give 39.
                prev = c.A3;
                c.V0 = unchecked(c.A3 - 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, -8, c.V0, prev);
                lhs = c.V0;
                rhs = c.S2;
                c.A3 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(7, 2, 18, c.A3, lhs, rhs);
                prev = c.T0;
                c.V0 = unchecked(c.T0 - 8U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 8, -8, c.V0, prev);
                lhs = c.V0;
                rhs = c.S3;
                c.T0 = unchecked(lhs + rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Add(8, 2, 19, c.T0, lhs, rhs);
                // Computes the signed remainder of S0 by 4. Adding 3 to negative values before the
                // arithmetic shift makes the quotient truncate toward zero. So S0 = 6 gives 6 - 4
                // = 2, and S0 = -5 gives -5 - (-4) = -1.
                if (unchecked((int)c.S0 < 0))
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                    prev = c.S0;
                    c.V0 = unchecked(c.S0 + 3U);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 16, 3, c.V0, prev);
                }
                else
                {
                    c.V0 = c.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(2, 16, c.V0);
                }
                prev = c.V0;
                c.V0 = unchecked((uint)((int)c.V0 >> 2));
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
                prev = c.V0;
                c.V0 = unchecked(c.V0 << 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                lhs = c.S0;
                rhs = c.V0;
                c.V0 = unchecked(lhs - rhs);
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 16, 2, c.V0, lhs, rhs);
                prev = c.SP;
                c.A0 = unchecked(c.SP + 16U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, prev);
                c.A1 = c.T1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 9, c.A1);
                c.A2 = 12U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                prev = c.V0;
                // The remainder picks the record's +14 byte as (r << 4) - 128 truncated to a byte,
                // so r = 0..3 gives 128, 144, 160 or 176. For r = 2 the value is 32 - 128 = -96,
                // stored as 160. Byte +15 is 176, and both size halfwords become 16.
                c.V0 = unchecked(c.V0 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, prev);
                prev = c.V0;
                c.V0 = unchecked(c.V0 - 128U);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, prev);
                ps.WriteU8(c.SP + 30U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30U, c.V0);
                c.V0 = 176U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU8(c.SP + 31U, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31U, c.V0);
                c.V0 = 16U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.SP + 20U, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20U, c.A3);
                ps.WriteU16(c.SP + 22U, (ushort)c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(8, c.SP + 22U, c.T0);
                ps.WriteU16(c.SP + 24U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24U, c.V0);
            }
            // The halfword at +10 is written here for both drawing branches from V0, which each of
            // them leaves at 16.
            if (drawSprite)
            {
                ps.WriteU16(c.SP + 26U, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26U, c.V0);
                // RA is set to the return address a MIPS jal at this point would leave.
                c.RA = 2148617888U;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
            // Second table, with 6-byte entries. The index times 6 is built as ((S0 << 1) + S0) <<
            // 1; for example, S0 = 3 gives 18. Byte +0 goes to record +14, byte +2 to record +15,
            // and halfword +4 is used as-is at +8 and halved for the position.
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0;
            c.V0 = unchecked(c.V0 - 26240);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -26240, c.V0, prev);
            prev = c.S0;
            c.A0 = unchecked(c.S0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 16, 1, c.A0, prev);
            lhs = c.A0;
            rhs = c.S0;
            c.A0 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 16, c.A0, lhs, rhs);
            prev = c.A0;
            c.A0 = unchecked(c.A0 << 1);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 1, c.A0, prev);
            lhs = c.A0;
            rhs = c.V0;
            c.A0 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, lhs, rhs);
            c.A1 = ps.ReadU16(c.A0 + 4U);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.A0 + 4U, c.A1);
            c.V0 = ps.ReadU8(c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.A1;
            // Sign-extends the halfword by shifting it to the top and back. It then adds the sign
            // bit before the arithmetic shift so halving truncates toward zero: 7 becomes 3, and
            // -7 becomes (-7 + 1) >> 1 = -3.
            c.V1 = unchecked(c.A1 << 16);
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 5, 16, c.V1, prev);
            ps.WriteU8(c.S1 + 14U, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 14U, c.V0);
            prev = c.V1;
            c.V0 = unchecked((uint)((int)c.V1 >> 16));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, prev);
            prev = c.V1;
            c.V1 = unchecked(c.V1 >> 31);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, prev);
            lhs = c.V0;
            rhs = c.V1;
            c.V0 = unchecked(lhs + rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            prev = c.V0;
            c.V0 = unchecked((uint)((int)c.V0 >> 1));
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, prev);
            c.V1 = ps.ReadU8(c.A0 + 2U);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // The record at S1 gets +4 = S2 minus half the table value and +6 = S3 - 16. The value
            // at +8 therefore spans S2 ± half, and +10 is always 48. For example, S2 = 100 with a
            // value of 40 gives +4 = 80.
            lhs = c.S2;
            rhs = c.V0;
            c.V0 = unchecked(lhs - rhs);
            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, lhs, rhs);
            ps.WriteU16(c.S1 + 4U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 4U, c.V0);
            prev = c.S3;
            c.V0 = unchecked(c.S3 - 16U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, -16, c.V0, prev);
            ps.WriteU16(c.S1 + 6U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 6U, c.V0);
            c.V0 = 48U;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.S1 + 8U, (ushort)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.S1 + 8U, c.A1);
            ps.WriteU16(c.S1 + 10U, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 10U, c.V0);
            ps.WriteU8(c.S1 + 15U, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 15U, c.V1);
            // Restores the callee-saved registers and RA from the frame and releases the 80 bytes.
            // S1 goes back to the caller's value, not the record pointer.
            c.RA = ps.ReadU32(c.SP + 72U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72U, c.RA);
            c.S3 = ps.ReadU32(c.SP + 68U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 68U, c.S3);
            c.S2 = ps.ReadU32(c.SP + 64U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 64U, c.S2);
            c.S1 = ps.ReadU32(c.SP + 60U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 60U, c.S1);
            c.S0 = ps.ReadU32(c.SP + 56U);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 56U, c.S0);
            prev = c.SP;
            c.SP = unchecked(c.SP + 80U);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 80, c.SP, prev);
        }
    }
}
