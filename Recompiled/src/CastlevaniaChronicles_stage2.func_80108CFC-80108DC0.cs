/*
 * Three routines that each fill a sprite record in their own stack frame and pass it to a sort
 * call. Each saves the registers it uses and writes fixed values into the record at SP+0x10. It
 * then calls func_80028638 with the words at offsets 0x58 and 0x5C of the object in A1, plus
 * pointers to stack slots SP+0x38 and SP+0x3C, and reads halfwords back from those slots as the
 * record's offsets 0x14 and 0x16. Finally it passes the record, the incoming A0 value and 0xF to
 * GsSortFlipSprite or GsSortFastSprite and restores registers and SP. func_80108DC0_stage2 repeats
 * the later steps of func_80108DA8 without building that frame.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        /// <summary>
        /// Builds a record at SP+0x10 from constants, an attribute word derived from byte 6 of the
        /// object in A1 and two halfwords produced by func_80028638. It then passes that record,
        /// the original A0 and 0xF to GsSortFlipSprite. Uses a 0x50-byte frame and keeps S0, S1 and
        /// RA at SP+0x40, 0x44 and 0x48.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108CFC(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            // The old SP is kept only so the PGXP tracker gets both the source and result of the
            // subtraction; every `if (Pgxp.CpuTracking)` line below mirrors the step just above
            // it.
            uint var_80108CFC = c.SP;
            c.SP = c.SP - 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x50)), c.SP, var_80108CFC);
            // S1 is saved before being overwritten so the caller's value can be restored at the
            // end.
            e.WriteU32(c.SP + 0x44, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x44, c.S1);
            // A0 is parked in S1 because A0 is reused for the first call; S1 is a saved register,
            // so it still holds this value when it becomes A1 for GsSortFlipSprite.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
            uint var_80108D10 = c.SP;
            // A2 and A3 (set further down) point at the two stack slots whose halfwords are read
            // back after func_80028638 returns.
            c.A2 = c.SP + 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x38), c.A2, var_80108D10);
            c.V0 = 0x1E;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.SP + 0x48, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x48, c.RA);
            e.WriteU32(c.SP + 0x40, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x40, c.S0);
            // Byte 6 of the A1 object must be read now, because A1 is replaced by the word at
            // offset 0x5C before the call.
            c.V1 = e.ReadU8(c.A1 + 0x6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // S0 holds 0x10 across the call and is stored twice, at SP+0x20 and later at SP+0x1A.
            c.S0 = 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
            e.WriteU16(c.SP + 0x1C, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
            c.V0 = 0x1E2;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            c.V0 = 0x1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 0x1E, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
            c.V0 = 0xD0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU8(c.SP + 0x1F, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
            c.V0 = 0x8;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x20, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x20, c.S0);
            e.WriteU16(c.SP + 0x2A, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x2A, c.V0);
            e.WriteU16(c.SP + 0x28, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x28, c.V0);
            uint var_80108D80 = c.V1;
            // Attribute word: the byte is shifted into bits 23 and up and 0x40 is OR'd in, e.g.
            // byte 3 gives 0x01800000 | 0x40 = 0x01800040.
            c.V1 = c.V1 << 23;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, var_80108D80);
            uint var_80108D88 = c.V1;
            c.V1 = c.V1 | 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(0x40)), c.V1, var_80108D88);
            e.WriteU32(c.SP + 0x10, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10, c.V1);
            c.A0 = e.ReadU32(c.A1 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x58, c.A0);
            // The address is computed first because A1 is both the base and the destination of
            // this load, and the tracker needs the address from before the overwrite.
            uint address1 = c.A1 + 0x5C;
            c.A1 = e.ReadU32(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, address1, c.A1);
            uint var_80108DA8 = c.SP;
            c.A3 = c.SP + 0x3C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)0x3C), c.A3, var_80108DA8);
            // RA is set to the address a native call would leave, so the callee sees the expected
            // return register; the caller's RA was already saved at SP+0x48.
            c.RA = 0x80108D68;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            uint var_80108DB4 = c.SP;
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, var_80108DB4);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // These halfwords are the values func_80028638 left in the slots at SP+0x38 and
            // SP+0x3C; they become offsets 0x14 and 0x16 of the record.
            c.V1 = e.ReadU16(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x38, c.V1);
            c.A3 = e.ReadU16(c.SP + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 0x3C, c.A3);
            // V0 copies the 0xF just loaded into A2, so offset 0x18 equals the third argument of
            // the sort call.
            c.V0 = c.A2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
            e.WriteU16(c.SP + 0x18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
            e.WriteU16(c.SP + 0x1A, (ushort)c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 0x1A, c.S0);
            e.WriteU16(c.SP + 0x14, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x14, c.V1);
            e.WriteU16(c.SP + 0x16, (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 0x16, c.A3);
            c.RA = 0x80108D94;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // RA, S1 and S0 are reloaded from the same offsets used at entry before the frame is
            // released, returning the caller's values.
            c.RA = e.ReadU32(c.SP + 0x48);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x48, c.RA);
            c.S1 = e.ReadU32(c.SP + 0x44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x44, c.S1);
            c.S0 = e.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x40, c.S0);
            uint var_80108E30 = c.SP;
            c.SP = c.SP + 0x50;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x50), c.SP, var_80108E30);
            return;
        }

        /// <summary>
        /// Fills a record at SP+0x10 with constants and two halfwords from func_80028638, each
        /// reduced by 0x10, then passes it with the original A0 and 0xF to GsSortFastSprite. Uses a
        /// 0x48-byte frame with S0 at SP+0x40 and RA at SP+0x44.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108DA8(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            uint var_80108DA8 = c.SP;
            c.SP = c.SP - 0x48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-0x48)), c.SP, var_80108DA8);
            e.WriteU32(c.SP + 0x40, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x40, c.S0);
            // S0 carries A0 across func_80028638 and becomes A1 for GsSortFastSprite.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            uint var_80108DE4 = c.SP;
            c.A2 = c.SP + 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)0x38), c.A2, var_80108DE4);
            // 0x40 serves twice: as the full word at SP+0x10 and, truncated to a byte, at SP+0x1F.
            c.V1 = 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            c.V0 = 0x1D;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x1C, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
            c.V0 = 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
            c.V0 = 0x1E0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU32(c.SP + 0x44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x44, c.RA);
            e.WriteU32(c.SP + 0x10, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10, c.V1);
            e.WriteU8(c.SP + 0x1E, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, 0);
            e.WriteU8(c.SP + 0x1F, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
            e.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            // The object's words at 0x58 and 0x5C become the first two arguments; the address for
            // the second load is kept before A1 is overwritten.
            c.A0 = e.ReadU32(c.A1 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x58, c.A0);
            uint address2 = c.A1 + 0x5C;
            c.A1 = e.ReadU32(address2);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, address2, c.A1);
            uint var_80108E84 = c.SP;
            c.A3 = c.SP + 0x3C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)0x3C), c.A3, var_80108E84);
            c.RA = 0x80108DF4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            uint var_80108E90 = c.SP;
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, var_80108E90);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
            c.V0 = 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x1A, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
            // The two halfwords written by func_80028638 are each lowered by 0x10; e.g. 100
            // becomes 84, while 5 wraps to 0xFFF5 once stored as a halfword.
            c.V0 = e.ReadU16(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
            c.V1 = e.ReadU16(c.SP + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3C, c.V1);
            uint var_80108E9C = c.V0;
            c.V0 = c.V0 - 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-0x10)), c.V0, var_80108E9C);
            uint var_80108EA0 = c.V1;
            c.V1 = c.V1 - 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-0x10)), c.V1, var_80108EA0);
            e.WriteU16(c.SP + 0x14, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
            e.WriteU16(c.SP + 0x16, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
            c.RA = 0x80108E2C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Arguments: A0 = record at SP+0x10, A1 = the routine's original A0, A2 = 0xF.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Only RA and S0 were saved here, so only they are restored before the 0x48 bytes are
            // released.
            c.RA = e.ReadU32(c.SP + 0x44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x44, c.RA);
            c.S0 = e.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x40, c.S0);
            uint var_80108F04 = c.SP;
            c.SP = c.SP + 0x48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x48), c.SP, var_80108F04);
            return;

        }

        /// <summary>
        /// Runs the same steps as func_80108DA8 from the store at SP+0x1C onward, but does not
        /// lower SP, save S0 or set S0, A2 or V1. The caller must already have a 0x48-byte frame
        /// with S0 saved at SP+0x40, S0 set to the value passed on as A1, V0 and V1 holding the
        /// values stored at 0x1C and 0x10, and A2 pointing at a slot func_80028638 should fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80108DC0_stage2(CpuContext c, IMemory m)
        {
            PSMemory e = (PSMemory)m;
            e.WriteU16(c.SP + 0x1C, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
            c.V0 = 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
            c.V0 = 0x1E0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // RA is saved here, so the value restored at the end is whatever RA held on entry.
            e.WriteU32(c.SP + 0x44, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x44, c.RA);
            e.WriteU32(c.SP + 0x10, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 0x10, c.V1);
            e.WriteU8(c.SP + 0x1E, (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, 0);
            e.WriteU8(c.SP + 0x1F, (byte)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V1);
            e.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
            c.A0 = e.ReadU32(c.A1 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 0x58, c.A0);
            uint address3 = c.A1 + 0x5C;
            c.A1 = e.ReadU32(address3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, address3, c.A1);
            uint var_80108E84 = c.SP;
            // A2 is not set in this routine, yet the first output is read from SP+0x38; the two
            // match only if the caller set A2 to SP+0x38 as func_80108DA8 does.
            c.A3 = c.SP + 0x3C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)0x3C), c.A3, var_80108E84);
            c.RA = 0x80108DF4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            uint var_80108E90 = c.SP;
            c.A0 = c.SP + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)0x10), c.A0, var_80108E90);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.A2 = 0xF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x20;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
            c.V0 = 0x60;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x1A, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
            c.V0 = e.ReadU16(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x38, c.V0);
            c.V1 = e.ReadU16(c.SP + 0x3C);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x3C, c.V1);
            uint var_80108E9C = c.V0;
            c.V0 = c.V0 - 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-0x10)), c.V0, var_80108E9C);
            uint var_80108EA0 = c.V1;
            c.V1 = c.V1 - 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(-0x10)), c.V1, var_80108EA0);
            e.WriteU16(c.SP + 0x14, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x14, c.V0);
            e.WriteU16(c.SP + 0x16, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x16, c.V1);
            c.RA = 0x80108E2C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Restoring S0 from SP+0x40 and adding 0x48 to SP releases a frame this routine did
            // not create, so the caller's frame layout must match exactly.
            c.RA = e.ReadU32(c.SP + 0x44);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x44, c.RA);
            c.S0 = e.ReadU32(c.SP + 0x40);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x40, c.S0);
            uint var_80108F04 = c.SP;
            c.SP = c.SP + 0x48;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0x48), c.SP, var_80108F04);
            return;

        }
    }
}
