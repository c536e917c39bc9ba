/*
 * Queues two sprites for the object whose record pointer arrives in A1. It fills one
 * GsSPRITE-layout block in the 80-byte stack frame and passes that block twice to GsSortSprite,
 * along with the ordering table pointer that arrives in A0. First, func_80028638 turns the
 * record's words at +0x58 and +0x5C into an anchor pair in frame slots SP+0x38 and SP+0x3C. Both
 * sprites are positioned relative to that anchor, and the first anchor value picks the sign of
 * each sprite's mx. A halfword at record +0x56 is bucketed by the bounds 16, 96, 104 and 144 to
 * choose each sprite's size, u and y offset. func_801069A0 runs after the shared fields are set
 * and before the first sort, and func_80106CE8 runs after the second sort, both with this
 * function's own two arguments.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// A0 is the ordering table passed to GsSortSprite and A1 is the object record. S1 and S0
        /// hold them across the nested calls, so the callers' S0, S1 and RA are saved in the frame
        /// and restored before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010735C(CpuContext c, IMemory m)
        {
            var em = (PSMemory)m;
            var origSP = c.SP;
            // Frame layout: the sprite block is at +16..+51, the anchor output words at +56 and
            // +60, and the saved S0, S1 and RA at +64, +68 and +72.
            c.SP -= 80;
            // Each Pgxp call runs only when CpuTracking is on. It replays the preceding operation
            // using MIPS register numbers (29 = SP, 31 = RA, 16/17 = S0/S1, 2/3 = V0/V1, 4 to 7 =
            // A0 to A3) so tracked values stay in step with the register file.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0xFFB0)), c.SP, origSP);
            em.WriteU32(c.SP + 68, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68, c.S1);
            // The ordering table is kept in S1 because A0 is reloaded for every call below.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            em.WriteU32(c.SP + 64, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
            // The record pointer is kept in S0 for the same reason; all later record reads go
            // through it.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            var origSP_00 = c.SP;
            // A2 and A3 point at the frame slots SP+0x38 and SP+0x3C, which func_80028638 fills;
            // every later anchor read comes from these two slots.
            c.A2 = c.SP + 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)(0x38), c.A2, origSP_00);
            // RA must be saved here because each of the four calls below overwrites it.
            em.WriteU32(c.SP + 72, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 72, c.RA);
            c.A0 = em.ReadU32(c.S0 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 0x58, c.A0);
            c.A1 = em.ReadU32(c.S0 + 0x5c);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 0x5c, c.A1);
            var origSP_01 = c.SP;
            c.A3 = c.SP + 0x3c;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)(0x3c), c.A3, origSP_01);
            // Each RA assignment loads the emulated return address of its call site, since the
            // called routine may read or save RA.
            c.RA = 0x80107388;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // Signed test of the first anchor word: values below 128 take the else branch, values
            // of 128 and above take this branch.
            c.V0 = em.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 0x38, c.V0);
            var origV0_00 = c.V0;
            c.V0 = (int)c.V0 < 128 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(0x80)), c.V0, origV0_00);
            // For an anchor of 128 or more, the attribute word at SP+16 becomes 64 and V0 becomes
            // -12. Otherwise the attribute is 0x800040 and V0 is 12. Example: an anchor of 200
            // gives mx = 0xFFF4 once truncated to a halfword.
            if (c.V0 == 0)
            {
                c.V0 = 0x800000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V0 = 64;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = 0xFFFFFFF4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0x800000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                var origV0 = c.V0;
                c.V0 |= 0x40;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, unchecked((ushort)(0x40)), c.V0, origV0);
                em.WriteU32(c.SP + 16, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                c.V0 = 12;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // SP+40 is the mx field (block offset +24). Only the low 16 bits are stored, so -12
            // and 12 both fit as signed shorts.
            em.WriteU16(c.SP + 40, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            // The block at SP+16 follows the GsSPRITE layout: attribute +0, x +4, y +6, w +8, h
            // +10, tpage +12, u +14, v +15, cx +16, cy +18, mx +24, my +26, scalex +28, scaley
            // +30, rotate +32. The stores here set tpage to 0x17.
            c.V0 = 0x17;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            em.WriteU16(c.SP + 0x1c, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1c, c.V0);
            // 0x1000 is written to both scaley and scalex, which is GsSortSprite's unit scale, so
            // the sprite is drawn at its texel size.
            c.V0 = 0x1000;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            em.WriteU16(c.SP + 0x2e, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x2e, c.V0);
            em.WriteU16(c.SP + 0x2c, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x2c, c.V0);
            // cx is set to 0x1C0 here, and cy to 0x1C5 just below. The second sprite keeps this cx
            // and changes cy to 0x1C4.
            c.V0 = 0x1c0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            em.WriteU16(c.SP + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
            c.V0 = 0x1c5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Rotate is zeroed between loading V0 and storing cy; V0 still holds the cy value for
            // the following store.
            em.WriteU32(c.SP + 48, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48, 0);
            em.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.RA = 0x801073f0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This call comes after the shared fields are set and before any position is written.
            // Its return value is not read, because V0 is reloaded immediately afterwards.
            func_801069A0(c, m);
            // my becomes 0x20. The same 0x20 in A0 is reused below as the height in three of the
            // four placed cases.
            c.A0 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            em.WriteU16(c.SP + 42, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 42, c.A0);
            // The record halfword at +0x56 is read zero-extended and tested with unsigned bounds,
            // giving the buckets 0-15, 16-95, 96-103, 104-143 and 144 and up.
            c.V1 = em.ReadU16(c.S0 + 0x56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x56, c.V1);
            var origV1 = c.V1;
            c.V0 = c.V1 < 16 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x10)), c.V0, origV1);
            // The flag is cleared only in the 144-and-up bucket. In that case x, y, w, h, u and v
            // are not written here, yet GsSortSprite still runs on whatever the block holds.
            var placeFirstSprite = true;
            if (c.V0 != 0)
            {
                // Bucket 0-15: w 16, h 32, u 0x90, v 0x40, x = anchor x - 8, y = anchor y + 16.
                // Example: anchor (100, 50) gives x 92 and y 66.
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                c.V0 = 0x90;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                c.V0 = 0x40;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU8(c.SP + 31, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                // The low halfwords of the two anchor words are used. The arithmetic runs on uint
                // but is stored as 16 bits, so an anchor x of 4 yields x = 0xFFFC, which is -4 as
                // a short.
                c.V0 = em.ReadU16(c.SP + 0x38);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
                c.V1 = em.ReadU16(c.SP + 0x3c);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3c, c.V1);
                em.WriteU16(c.SP + 26, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 26, c.A0);
                var origV0_01 = c.V0;
                c.V0 -= 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFF8)), c.V0, origV0_01);
                var origV1_00 = c.V1;
                c.V1 += 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x10)), c.V1, origV1_00);
            }
            else
            {
                // Bucket 16-95: w 16, h 32, u 0xA0, v 0x40, x = anchor x - 8, y = anchor y + 8.
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                var origV1000 = c.V1;
                c.V0 = c.V1 < 96 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x60)), c.V0, origV1000);
                if (c.V0 != 0)
                {
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    c.V0 = 0xa0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    c.V0 = 0x40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    c.V0 = em.ReadU16(c.SP + 0x38);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
                    c.V1 = em.ReadU16(c.SP + 0x3c);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3c, c.V1);
                    em.WriteU16(c.SP + 26, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 26, c.A0);
                    var origV0_02 = c.V0;
                    c.V0 -= 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFF8)), c.V0, origV0_02);
                    var origV1_01 = c.V1;
                    c.V1 += 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(8)), c.V1, origV1_01);
                }
                else
                {
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    var origV1001 = c.V1;
                    c.V0 = c.V1 < 0x68 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x68)), c.V0, origV1001);
                    if (c.V0 != 0)
                    {
                        // Bucket 96-103: the only case with h 16 (w 16), with u 0xB0, v 0x40, x =
                        // anchor x - 8, y = anchor y + 23.
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        em.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        em.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        c.V0 = 0xb0;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        em.WriteU8(c.SP + 30, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        c.V0 = 0x40;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        em.WriteU8(c.SP + 31, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = em.ReadU16(c.SP + 0x38);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
                        c.V1 = em.ReadU16(c.SP + 0x3c);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3c, c.V1);
                        var origV0_03 = c.V0;
                        c.V0 -= 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFF8)), c.V0, origV0_03);
                        var origV1_02 = c.V1;
                        c.V1 += 23;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x17)), c.V1, origV1_02);
                    }
                    else
                    {
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        var origV1002 = c.V1;
                        c.V0 = c.V1 < 0x90 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x90)), c.V0, origV1002);
                        if (c.V0 != 0)
                        {
                            // Bucket 104-143: w 16, h 32, u 0xC0, v 0x40, x = anchor x - 8, y =
                            // anchor y + 23.
                            c.V0 = 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            em.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            c.V0 = 0xc0;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            em.WriteU8(c.SP + 30, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                            c.V0 = 0x40;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            em.WriteU8(c.SP + 31, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                            c.V0 = em.ReadU16(c.SP + 0x38);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
                            c.V1 = em.ReadU16(c.SP + 0x3c);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3c, c.V1);
                            em.WriteU16(c.SP + 26, (ushort)c.A0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 26, c.A0);
                            var origV0_04 = c.V0;
                            c.V0 -= 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFF8)), c.V0, origV0_04);
                            var origV1_07 = c.V1;
                            c.V1 += 23;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0x17)), c.V1, origV1_07);
                        }
                        else
                        {
                            // Bucket 144 and up: no geometry or texture coordinates are chosen for
                            // the first sprite.
                            c.V0 = 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            placeFirstSprite = false;
                        }
                    }
                }
            }
            if (placeFirstSprite)
            {
                // x and y are written only after the bucket is chosen, since V0 and V1 hold the
                // computed values at this point.
                em.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                em.WriteU16(c.SP + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            }
            var origSP_WA = c.SP;
            // GsSortSprite receives the block at SP+16, the ordering table from S1 and priority
            // 14. The second sprite uses 13.
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(0x10)), c.A0, origSP_WA);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 0xE;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 0x801074f0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            // SP+56 is the same slot as SP+0x38. The anchor is re-read because V0 was overwritten
            // by the first sprite's setup.
            c.V0 = em.ReadU32(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56, c.V0);
            var origV0_05 = c.V0;
            c.V0 = (int)c.V0 < 128 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, unchecked((short)(0x80)), c.V0, origV0_05);
            // Second sprite: mx is 5 when the anchor is below 128, and -5 (0xFFFB as a halfword)
            // otherwise.
            if (c.V0 != 0)
            {
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 5;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 0xFFFFFFFB;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            em.WriteU16(c.SP + 40, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
            // cx, cy and my are rewritten; cy changes to 0x1C4. Attribute, tpage, scale and rotate
            // carry over unchanged from the first sprite.
            c.V0 = 0x1c0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            em.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
            c.V0 = 0x1c4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            em.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
            c.V0 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            em.WriteU16(c.SP + 42, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
            // The record halfword is read again after func_801069A0 and the first sort, then
            // bucketed with the same bounds. Every placed case sets w 16 and h 48, and u and v are
            // set after the buckets.
            c.V1 = em.ReadU16(c.S0 + 0x56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 0x56, c.V1);
            var origV1_03 = c.V1;
            c.V0 = c.V1 < 16 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x10)), c.V0, origV1_03);
            var placeSecondSprite = true;
            if (c.V0 != 0)
            {
                // Bucket 0-15: y is the anchor y unchanged and x = anchor x - 8.
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                c.V0 = 0x30;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                em.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                c.V0 = em.ReadU16(c.SP + 0x38);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
                c.V1 = em.ReadU16(c.SP + 0x3c);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3c, c.V1);
                var origV0_06 = c.V0;
                c.V0 -= 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFF8)), c.V0, origV0_06);
            }
            else
            {
                // Bucket 16-95: y = anchor y - 9. Example: an anchor y of 50 gives y 41.
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                var origV1004 = c.V1;
                c.V0 = c.V1 < 0x60 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x60)), c.V0, origV1004);
                if (c.V0 != 0)
                {
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    c.V0 = 0x30;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    c.V0 = em.ReadU16(c.SP + 0x38);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
                    c.V1 = em.ReadU16(c.SP + 0x3c);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3c, c.V1);
                    var origV0_07 = c.V0;
                    c.V0 -= 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFF8)), c.V0, origV0_07);
                    var origV1_04 = c.V1;
                    c.V1 -= 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0xFFF7)), c.V1, origV1_04);
                }
                else
                {
                    // Bucket 96-103: y = anchor y + 8.
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    var origV1005 = c.V1;
                    c.V0 = c.V1 < 0x68 ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x68)), c.V0, origV1005);
                    if (c.V0 != 0)
                    {
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        em.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        c.V0 = 0x30;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        em.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        c.V0 = em.ReadU16(c.SP + 0x38);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
                        c.V1 = em.ReadU16(c.SP + 0x3c);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3c, c.V1);
                        var origV0_08 = c.V0;
                        c.V0 -= 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFF8)), c.V0, origV0_08);
                        var origV1_05 = c.V1;
                        c.V1 += 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(8)), c.V1, origV1_05);
                    }
                    else
                    {
                        // Bucket 104-143: y = anchor y + 15.
                        c.V0 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        var origV1006 = c.V1;
                        c.V0 = c.V1 < 0x90 ? 1u : 0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, unchecked((ushort)(0x90)), c.V0, origV1006);
                        if (c.V0 != 0)
                        {
                            c.V0 = 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            em.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                            c.V0 = 0x30;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            em.WriteU16(c.SP + 26, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                            c.V0 = em.ReadU16(c.SP + 0x38);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
                            c.V1 = em.ReadU16(c.SP + 0x3c);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3c, c.V1);
                            var origV0_09 = c.V0;
                            c.V0 -= 8;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(0xFFF8)), c.V0, origV0_09);
                            var origV1_06 = c.V1;
                            c.V1 += 15;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(0xF)), c.V1, origV1_06);
                        }
                        else
                        {
                            // Bucket 144 and up: x, y, w and h keep whatever the block held after
                            // the first sort.
                            c.V0 = 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            placeSecondSprite = false;
                        }
                    }
                }
            }
            if (placeSecondSprite)
            {
                // This stores the second sprite's position only when a bucket matched.
                em.WriteU16(c.SP + 20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                em.WriteU16(c.SP + 22, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            }
            var origSP_WB = c.SP;
            // The second GsSortSprite gets the same block and ordering table, with priority 13.
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(0x10)), c.A0, origSP_WB);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 0xD;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0xe0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // u 0xE0 and v 0x60 are set for the second sprite in every bucket, including 144 and
            // up.
            em.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            em.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            c.RA = 0x801075fc;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            // func_80106CE8 runs last with the original table and record pointers, restored from
            // S1 and S0.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 0x80107608;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80106CE8(c, m);
            // RA, S1 and S0 are restored from the same slots they were saved to, and SP is raised
            // by 0x50 (80) to match the opening subtraction.
            c.RA = em.ReadU32(c.SP + 72);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72, c.RA);
            c.S1 = em.ReadU32(c.SP + 68);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68, c.S1);
            c.S0 = em.ReadU32(c.SP + 64);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
            var origSP_WC = c.SP;
            c.SP += 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(0x50)), c.SP, origSP_WC);
        }
    }
}
