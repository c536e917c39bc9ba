using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime;

namespace Recompiled
{
    /// <summary>
    /// Recompiled routines for this stage. Each method works on the shared CpuContext and memory
    /// the way the matching machine code does, including stack slots and saved registers.
    /// </summary>
    public static partial class CastlevaniaChronicles_stage4
    {
        /// <summary>
        /// Per-frame routine with the object in A0. It uploads a 16x1 block once, as long as the
        /// flag at 0x8008EFF8 is 0. It rotates and re-uploads four entries when the counter at
        /// object +84 is a multiple of 4, then advances that counter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102E1C(CpuContext c, IMemory mem)
        {
            // 0x80102E1C: addiu      $sp, $sp, -0x28
            uint rs4a = c.SP;
            // The frame is 40 bytes. The rectangle sits at SP+16..22, S0 at +24, S1 at +28, S2 at
            // +32 and RA at +36.
            c.SP = c.SP - 40;
            // Each Pgxp call mirrors the step just before it into PGXP tracking and runs only when
            // tracking is on. Keep each one next to the step it mirrors, with the same register
            // numbers.
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)(-40)), c.SP, rs4a);
            // 0x80102E20: sw         $s2, 0x20($sp)
            ((PSMemory)mem).WriteU32(c.SP + 32, (uint)c.S2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(18, c.SP + 32, (uint)c.S2);
            // 0x80102E24: lui        $s2, 0x8009
            c.S2 = unchecked((uint)2148073472);
            // S2 - 0x1008 gives 0x8008EFF8, a one-byte flag. Zero means the first upload has not
            // run yet.
            if (Pgxp.CpuTracking)
                PgxpCpu.Lui(18, (uint)c.S2);
            // 0x80102E28: lbu        $v0, -0x1008($s2)
            c.V0 = ((PSMemory)mem).ReadU8((uint)((c.S2 - 4104)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Invalidate(2);
            // 0x80102E2C: sw         $s1, 0x1C($sp)
            ((PSMemory)mem).WriteU32(c.SP + 28, (uint)c.S1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(17, c.SP + 28, (uint)c.S1);
            // 0x80102E30: or         $s1, $a0, $zero
            c.S1 = c.A0;
            // The object pointer moves from A0 into S1 because A0 is reused for the rectangle
            // pointer and is not kept across calls. S1 is saved at SP+28 and restored before
            // return.
            if (Pgxp.CpuTracking)
                PgxpCpu.Move(17, 4, (uint)c.S1);
            // 0x80102E34: sw         $ra, 0x24($sp)
            ((PSMemory)mem).WriteU32(c.SP + 36, (uint)c.RA);
            // The S0 save below sits in the branch delay slot, so both arms perform it. It must
            // come before the upload path loads 1 into S0.
            if (Pgxp.CpuTracking)
                PgxpCpu.Sw(31, c.SP + 36, (uint)c.RA);
            // 0x80102E38: bne        $v0, $zero, L_80102E78
            if (c.V0 != 0)
            {
                // 0x80102E3C: sw         $s0, 0x18($sp)
                ((PSMemory)mem).WriteU32(c.SP + 24, (uint)c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 24, (uint)c.S0);
            }
            else
            {
                // 0x80102E3C: sw         $s0, 0x18($sp)
                ((PSMemory)mem).WriteU32(c.SP + 24, (uint)c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(16, c.SP + 24, (uint)c.S0);
                // 0x80102E40: addiu      $a0, $sp, 0x10
                uint rs4b = c.SP;
                c.A0 = (uint)((c.SP + 16));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, rs4b);
                // 0x80102E44: lui        $a1, 0x800A
                c.A1 = unchecked((uint)2148139008);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(5, (uint)c.A1);
                // 0x80102E48: addiu      $a1, $a1, -0x4EC0
                uint rs4c = c.A1;
                // 0x800A0000 - 0x4EC0 = 0x8009B140, the start of the halfword entries handed to
                // the upload.
                c.A1 = (uint)((c.A1 - 20160));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 5, unchecked((short)(-20160)), c.A1, rs4c);
                // 0x80102E4C: addiu      $v0, $zero, 0x3C0
                c.V0 = 960;
                // This builds the rectangle as halfwords at SP+16: x = 960, y = 10, width = 16,
                // height = 1.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, (uint)c.V0);
                // 0x80102E50: sh         $v0, 0x10($sp)
                ((PSMemory)mem).WriteU16((uint)((c.SP + 16)), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 16, c.V0);
                // 0x80102E54: addiu      $v0, $zero, 0xA
                c.V0 = 10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, (uint)c.V0);
                // 0x80102E58: sh         $v0, 0x12($sp)
                ((PSMemory)mem).WriteU16((uint)((c.SP + 18)), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 18, c.V0);
                // 0x80102E5C: addiu      $v0, $zero, 0x10
                c.V0 = 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, (uint)c.V0);
                // 0x80102E60: addiu      $s0, $zero, 0x1
                c.S0 = 1;
                // S0 is callee-saved, so the 1 loaded here is still intact after the call. It is
                // the value stored into the flag.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(16, (uint)c.S0);
                // 0x80102E64: sh         $v0, 0x14($sp)
                ((PSMemory)mem).WriteU16((uint)((c.SP + 20)), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 20, c.V0);
                // 0x80102E68: sh         $s0, 0x16($sp)
                ((PSMemory)mem).WriteU16((uint)((c.SP + 22)), (ushort)c.S0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(16, c.SP + 22, c.S0);
                // 0x80102E6C: jal        0x800429F8
                c.RA = 2148544112;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, (uint)c.RA);
                // The call receives A0 = the rectangle at SP+16 and A1 = 0x8009B140.
                CastlevaniaChronicles_main.func_800429F8(c, mem);
                // 0x80102E70: sb         $s0, -0x1008($s2)
                ((PSMemory)mem).WriteU8((uint)((c.S2 - 4104)), (byte)(c.S0));
                // The flag is set only after the upload, so this block runs once until something
                // clears the byte again.
                if (Pgxp.CpuTracking)
                    PgxpCpu.InvalidateMem((uint)(c.S2 - 4104), c.S0);
            }
            // 0x80102E78: lhu        $v0, 0x54($s1)
            c.V0 = ((PSMemory)mem).ReadU16((uint)((c.S1 + 84)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.S1 + 84, c.V0);
            // 0x80102E7C: andi       $v0, $v0, 0x3
            uint rs7c = c.V0;
            // Only counter values with the low two bits clear rotate and upload, which is one
            // frame in four. The cycle is 2049 values long, so 2048 and the following 0 both pass.
            // At the wrap, the rotation therefore runs on two calls in a row.
            c.V0 = c.V0 & 3u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 3, c.V0, rs7c);
            // 0x80102E80: bne        $v0, $zero, L_80102ED4
            if (c.V0 != 0)
            {
                // 0x80102E84: addiu      $a0, $sp, 0x10
                uint rs7d = c.SP;
                // A0 is set in both arms because this add sits in the delay slot. The skip path
                // never uses the value.
                c.A0 = (uint)((c.SP + 16));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, rs7d);
            }
            else
            {
                // 0x80102E84: addiu      $a0, $sp, 0x10
                uint rs7e = c.SP;
                c.A0 = (uint)((c.SP + 16));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, rs7e);
                // 0x80102E88: lui        $a1, 0x800A
                c.A1 = unchecked((uint)2148139008);
                // A1 is rebuilt here. The first path may have skipped setting it, and the call
                // there need not keep it.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(5, (uint)c.A1);
                // 0x80102E8C: addiu      $a1, $a1, -0x4EC0
                uint rs80 = c.A1;
                c.A1 = (uint)((c.A1 - 20160));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(5, 5, unchecked((short)(-20160)), c.A1, rs80);
                // 0x80102E90: addiu      $v0, $zero, 0x3C0
                c.V0 = 960;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, (uint)c.V0);
                // 0x80102E94: sh         $v0, 0x10($sp)
                ((PSMemory)mem).WriteU16((uint)((c.SP + 16)), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 16, c.V0);
                // 0x80102E98: addiu      $v0, $zero, 0xA
                c.V0 = 10;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, (uint)c.V0);
                // 0x80102E9C: sh         $v0, 0x12($sp)
                ((PSMemory)mem).WriteU16((uint)((c.SP + 18)), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 18, c.V0);
                // 0x80102EA0: addiu      $v0, $zero, 0x10
                c.V0 = 16;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, (uint)c.V0);
                // 0x80102EA4: sh         $v0, 0x14($sp)
                ((PSMemory)mem).WriteU16((uint)((c.SP + 20)), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 20, c.V0);
                // 0x80102EA8: lhu        $t0, 0x1C($a1)
                c.T0 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 28)));
                // All four entries are read into registers before any store. Storing in place one
                // by one would overwrite a value still needed for the next slot.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(8, c.A1 + 28, c.T0);
                // 0x80102EAC: lhu        $v1, 0x1A($a1)
                c.V1 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 26)));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(3, c.A1 + 26, c.V1);
                // 0x80102EB0: lhu        $a2, 0x18($a1)
                c.A2 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 24)));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(6, c.A1 + 24, c.A2);
                // 0x80102EB4: lhu        $a3, 0x16($a1)
                c.A3 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 22)));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(7, c.A1 + 22, c.A3);
                // 0x80102EB8: addiu      $v0, $zero, 0x1
                c.V0 = 1;
                // The height is stored after the four loads. The rectangle is complete before
                // LoadImage reads it.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, (uint)c.V0);
                // 0x80102EBC: sh         $v0, 0x16($sp)
                ((PSMemory)mem).WriteU16((uint)((c.SP + 22)), (ushort)c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(2, c.SP + 22, c.V0);
                // 0x80102EC0: sh         $v1, 0x1C($a1)
                ((PSMemory)mem).WriteU16((uint)((c.A1 + 28)), (ushort)c.V1);
                // Each entry moves up one slot and the last wraps to the first: [28] gets old
                // [26], [26] gets old [24], [24] gets old [22], and [22] gets old [28]. For
                // example, a,b,c,d at offsets 22..28 become d,a,b,c. The entries touched are 11 to
                // 14 of the 16 uploaded halfwords.
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(3, c.A1 + 28, c.V1);
                // 0x80102EC4: sh         $a2, 0x1A($a1)
                ((PSMemory)mem).WriteU16((uint)((c.A1 + 26)), (ushort)c.A2);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(6, c.A1 + 26, c.A2);
                // 0x80102EC8: sh         $a3, 0x18($a1)
                ((PSMemory)mem).WriteU16((uint)((c.A1 + 24)), (ushort)c.A3);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(7, c.A1 + 24, c.A3);
                // 0x80102ECC: sh         $t0, 0x16($a1)
                ((PSMemory)mem).WriteU16((uint)((c.A1 + 22)), (ushort)c.T0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(8, c.A1 + 22, c.T0);
                // 0x80102ED0: jal        LoadImage
                c.RA = 2148544212;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(31, (uint)c.RA);
                // The upload runs after the rotation, so it carries the rotated entries: 16
                // halfwords from 0x8009B140 with A0 as the rectangle.
                CastlevaniaChronicles_main.LoadImage(c, mem);
            }
            // 0x80102ED4: lhu        $v0, 0x54($s1)
            c.V0 = ((PSMemory)mem).ReadU16((uint)((c.S1 + 84)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.S1 + 84, c.V0);
            // 0x80102ED8: addiu      $v0, $v0, 0x1
            uint rs9a = c.V0;
            // The frame counter at object +84 is advanced on every call, whether or not the
            // rotation ran.
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, rs9a);
            // 0x80102EDC: sh         $v0, 0x54($s1)
            ((PSMemory)mem).WriteU16((uint)((c.S1 + 84)), (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S1 + 84, c.V0);
            // 0x80102EE0: andi       $v0, $v0, 0xFFFF
            uint rs9e = c.V0;
            // This masks to 16 bits to match the halfword just stored, so 65535 + 1 becomes 0 here
            // as well as in memory.
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 65535, c.V0, rs9e);
            // 0x80102EE4: sltiu      $v0, $v0, 0x801
            uint rsa0 = c.V0;
            // The counter holds 0..2048. Once the increment reaches 2049, the test fails and the
            // counter is set back to 0. Any larger stored value, such as 3000, also resets on its
            // next step.
            c.V0 = (uint)c.V0 < 2049u ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 2, unchecked((ushort)2049), c.V0, rsa0);
            // 0x80102EE8: bne        $v0, $zero, L_80102EF0
            if (c.V0 == 0)
            {
                // 0x80102EEC: sh         $zero, 0x54($s1)
                ((PSMemory)mem).WriteU16((uint)((c.S1 + 84)), (ushort)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.S1 + 84, 0u);
            }
            // 0x80102EF0: lw         $ra, 0x24($sp)
            c.RA = ((PSMemory)mem).ReadU32((uint)((c.SP + 36)));
            // The epilogue restores RA, S2, S1 and S0 from the slots written in the prologue, then
            // releases the 40 bytes.
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 36, c.RA);
            // 0x80102EF4: lw         $s2, 0x20($sp)
            c.S2 = ((PSMemory)mem).ReadU32((uint)((c.SP + 32)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 32, c.S2);
            // 0x80102EF8: lw         $s1, 0x1C($sp)
            c.S1 = ((PSMemory)mem).ReadU32((uint)((c.SP + 28)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 28, c.S1);
            // 0x80102EFC: lw         $s0, 0x18($sp)
            c.S0 = ((PSMemory)mem).ReadU32((uint)((c.SP + 24)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 24, c.S0);
            // 0x80102F00: addiu      $sp, $sp, 0x28
            uint rs9b = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, rs9b);
        }

        /// <summary>
        /// Entry partway into func_80102E1C's rotate path, at 0x80102E94. It builds no frame of its
        /// own. The caller must already have lowered SP by 40 and saved RA, S2, S1 and S0 at SP+36,
        /// +32, +28 and +24. It must also set A0 = SP+16, A1 = 0x8009B140, S1 = the object and V0 =
        /// the rectangle x (960 in the full routine). The rotation runs with no frame test, and the
        /// epilogue pops the caller's 40-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102E94_stage4(CpuContext c, IMemory mem)
        {
            // 0x80102E94: sh         $v0, 0x10($sp)
            ((PSMemory)mem).WriteU16((uint)((c.SP + 16)), (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 16, c.V0);
            // 0x80102E98: addiu      $v0, $zero, 0xA
            c.V0 = 10;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, (uint)c.V0);
            // 0x80102E9C: sh         $v0, 0x12($sp)
            ((PSMemory)mem).WriteU16((uint)((c.SP + 18)), (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 18, c.V0);
            // 0x80102EA0: addiu      $v0, $zero, 0x10
            c.V0 = 16;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, (uint)c.V0);
            // 0x80102EA4: sh         $v0, 0x14($sp)
            ((PSMemory)mem).WriteU16((uint)((c.SP + 20)), (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            // 0x80102EA8: lhu        $t0, 0x1C($a1)
            c.T0 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 28)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(8, c.A1 + 28, c.T0);
            // 0x80102EAC: lhu        $v1, 0x1A($a1)
            c.V1 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 26)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.A1 + 26, c.V1);
            // 0x80102EB0: lhu        $a2, 0x18($a1)
            c.A2 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 24)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(6, c.A1 + 24, c.A2);
            // 0x80102EB4: lhu        $a3, 0x16($a1)
            c.A3 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 22)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(7, c.A1 + 22, c.A3);
            // 0x80102EB8: addiu      $v0, $zero, 0x1
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, (uint)c.V0);
            // 0x80102EBC: sh         $v0, 0x16($sp)
            ((PSMemory)mem).WriteU16((uint)((c.SP + 22)), (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            // 0x80102EC0: sh         $v1, 0x1C($a1)
            ((PSMemory)mem).WriteU16((uint)((c.A1 + 28)), (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.A1 + 28, c.V1);
            // 0x80102EC4: sh         $a2, 0x1A($a1)
            ((PSMemory)mem).WriteU16((uint)((c.A1 + 26)), (ushort)c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(6, c.A1 + 26, c.A2);
            // 0x80102EC8: sh         $a3, 0x18($a1)
            ((PSMemory)mem).WriteU16((uint)((c.A1 + 24)), (ushort)c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(7, c.A1 + 24, c.A3);
            // 0x80102ECC: sh         $t0, 0x16($a1)
            ((PSMemory)mem).WriteU16((uint)((c.A1 + 22)), (ushort)c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(8, c.A1 + 22, c.T0);
            // 0x80102ED0: jal        LoadImage
            c.RA = 2148544212;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, (uint)c.RA);
            CastlevaniaChronicles_main.LoadImage(c, mem);
            // 0x80102ED4: lhu        $v0, 0x54($s1)
            c.V0 = ((PSMemory)mem).ReadU16((uint)((c.S1 + 84)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.S1 + 84, c.V0);
            // 0x80102ED8: addiu      $v0, $v0, 0x1
            uint rsac = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, rsac);
            // 0x80102EDC: sh         $v0, 0x54($s1)
            ((PSMemory)mem).WriteU16((uint)((c.S1 + 84)), (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S1 + 84, c.V0);
            // 0x80102EE0: andi       $v0, $v0, 0xFFFF
            uint rsb0 = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 65535, c.V0, rsb0);
            // 0x80102EE4: sltiu      $v0, $v0, 0x801
            uint rsb2 = c.V0;
            c.V0 = (uint)c.V0 < 2049u ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 2, unchecked((ushort)2049), c.V0, rsb2);
            // 0x80102EE8: bne        $v0, $zero, L_80102EF0
            if (c.V0 == 0)
            {
                // 0x80102EEC: sh         $zero, 0x54($s1)
                ((PSMemory)mem).WriteU16((uint)((c.S1 + 84)), (ushort)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.S1 + 84, 0u);
            }
            // 0x80102EF0: lw         $ra, 0x24($sp)
            c.RA = ((PSMemory)mem).ReadU32((uint)((c.SP + 36)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 36, c.RA);
            // 0x80102EF4: lw         $s2, 0x20($sp)
            c.S2 = ((PSMemory)mem).ReadU32((uint)((c.SP + 32)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 32, c.S2);
            // 0x80102EF8: lw         $s1, 0x1C($sp)
            c.S1 = ((PSMemory)mem).ReadU32((uint)((c.SP + 28)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 28, c.S1);
            // 0x80102EFC: lw         $s0, 0x18($sp)
            c.S0 = ((PSMemory)mem).ReadU32((uint)((c.SP + 24)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 24, c.S0);
            // 0x80102F00: addiu      $sp, $sp, 0x28
            uint rsbc = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, rsbc);
        }

        /// <summary>
        /// Entry at 0x80102EA4, with the same frame and register rules as func_80102E94_stage4. It
        /// also needs x and y already stored at SP+16 and SP+18, and V0 holding the width (16 in
        /// the full routine). The rotation runs with no frame test, and the epilogue pops the
        /// caller's 40-byte frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80102EA4_stage4(CpuContext c, IMemory mem)
        {
            // 0x80102EA4: sh         $v0, 0x14($sp)
            ((PSMemory)mem).WriteU16((uint)((c.SP + 20)), (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 20, c.V0);
            // 0x80102EA8: lhu        $t0, 0x1C($a1)
            c.T0 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 28)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(8, c.A1 + 28, c.T0);
            // 0x80102EAC: lhu        $v1, 0x1A($a1)
            c.V1 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 26)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(3, c.A1 + 26, c.V1);
            // 0x80102EB0: lhu        $a2, 0x18($a1)
            c.A2 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 24)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(6, c.A1 + 24, c.A2);
            // 0x80102EB4: lhu        $a3, 0x16($a1)
            c.A3 = ((PSMemory)mem).ReadU16((uint)((c.A1 + 22)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(7, c.A1 + 22, c.A3);
            // 0x80102EB8: addiu      $v0, $zero, 0x1
            c.V0 = 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, (uint)c.V0);
            // 0x80102EBC: sh         $v0, 0x16($sp)
            ((PSMemory)mem).WriteU16((uint)((c.SP + 22)), (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.SP + 22, c.V0);
            // 0x80102EC0: sh         $v1, 0x1C($a1)
            ((PSMemory)mem).WriteU16((uint)((c.A1 + 28)), (ushort)c.V1);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(3, c.A1 + 28, c.V1);
            // 0x80102EC4: sh         $a2, 0x1A($a1)
            ((PSMemory)mem).WriteU16((uint)((c.A1 + 26)), (ushort)c.A2);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(6, c.A1 + 26, c.A2);
            // 0x80102EC8: sh         $a3, 0x18($a1)
            ((PSMemory)mem).WriteU16((uint)((c.A1 + 24)), (ushort)c.A3);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(7, c.A1 + 24, c.A3);
            // 0x80102ECC: sh         $t0, 0x16($a1)
            ((PSMemory)mem).WriteU16((uint)((c.A1 + 22)), (ushort)c.T0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(8, c.A1 + 22, c.T0);
            // 0x80102ED0: jal        LoadImage
            c.RA = 2148544212;
            if (Pgxp.CpuTracking)
                PgxpCpu.Const(31, (uint)c.RA);
            CastlevaniaChronicles_main.LoadImage(c, mem);
            // 0x80102ED4: lhu        $v0, 0x54($s1)
            c.V0 = ((PSMemory)mem).ReadU16((uint)((c.S1 + 84)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lh(2, c.S1 + 84, c.V0);
            // 0x80102ED8: addiu      $v0, $v0, 0x1
            uint rsca = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, rsca);
            // 0x80102EDC: sh         $v0, 0x54($s1)
            ((PSMemory)mem).WriteU16((uint)((c.S1 + 84)), (ushort)c.V0);
            if (Pgxp.CpuTracking)
                PgxpCpu.Sh(2, c.S1 + 84, c.V0);
            // 0x80102EE0: andi       $v0, $v0, 0xFFFF
            uint rsce = c.V0;
            c.V0 = c.V0 & 65535u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Andi(2, 2, 65535, c.V0, rsce);
            // 0x80102EE4: sltiu      $v0, $v0, 0x801
            uint rsd0 = c.V0;
            c.V0 = (uint)c.V0 < 2049u ? 1u : 0u;
            if (Pgxp.CpuTracking)
                PgxpCpu.Sltiu(2, 2, unchecked((ushort)2049), c.V0, rsd0);
            // 0x80102EE8: bne        $v0, $zero, L_80102EF0
            if (c.V0 == 0)
            {
                // 0x80102EEC: sh         $zero, 0x54($s1)
                ((PSMemory)mem).WriteU16((uint)((c.S1 + 84)), (ushort)0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sh(0, c.S1 + 84, 0u);
            }
            // 0x80102EF0: lw         $ra, 0x24($sp)
            c.RA = ((PSMemory)mem).ReadU32((uint)((c.SP + 36)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(31, c.SP + 36, c.RA);
            // 0x80102EF4: lw         $s2, 0x20($sp)
            c.S2 = ((PSMemory)mem).ReadU32((uint)((c.SP + 32)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(18, c.SP + 32, c.S2);
            // 0x80102EF8: lw         $s1, 0x1C($sp)
            c.S1 = ((PSMemory)mem).ReadU32((uint)((c.SP + 28)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(17, c.SP + 28, c.S1);
            // 0x80102EFC: lw         $s0, 0x18($sp)
            c.S0 = ((PSMemory)mem).ReadU32((uint)((c.SP + 24)));
            if (Pgxp.CpuTracking)
                PgxpCpu.Lw(16, c.SP + 24, c.S0);
            // 0x80102F00: addiu      $sp, $sp, 0x28
            uint rsd4 = c.SP;
            c.SP = c.SP + 40;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(29, 29, unchecked((short)40), c.SP, rsd4);
        }

    }
}
