/*
 * These routines work on a record whose address arrives in A0, reading and writing its fields in
 * emulated PlayStation memory through CpuContext registers. One routine sets the halfword at +0x70
 * to the signed byte at +8 times 32 and fills the halfwords +0x12 to +0x18 with constants chosen
 * by byte +9. Another calls into the main module and, unless that returns -1, lowers +0x70 by 2
 * when byte +9 is zero and clamps it to ±1536. A third writes other constants, picks 13 or 16 for
 * the word at +0x74, and sets the word at +0x58 from two rsin calls. Each step is mirrored to the
 * PGXP tracker when Pgxp.CpuTracking is on, using MIPS register numbers (2 = V0, 3 = V1, 4 = A0,
 * 16 = S0, 29 = SP, 31 = RA).
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;


namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Leaf routine with no stack frame; A0 is the only input, and after it returns V0 holds 16.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104F54(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory) m;
        // 0x80104F54: lb        $v0, 8($a0)
        c.V0 = (uint) (int) (sbyte) memory.ReadU8(c.A0 + 8);
        if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // Byte +9 is read zero-extended, unlike byte +8; only whether it is zero matters below.
        c.V1 = memory.ReadU8(c.A0 + 9);
        if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // 0x80104F5C: sll       $v0, $v0, 5
        uint temp_v0 = c.V0;
        // Shifting left by 5 multiplies the sign-extended byte by 32: a byte of -3 gives -96,
        // stored as 0xFFA0, and a byte of 48 gives 1536.
        c.V0 = c.V0 << 5;
        if(Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0); }
        // Both branches store the same +0x70 value. Only the constants differ: byte +9 equal to
        // zero gives -64 at +0x12 and 128 at +0x16, otherwise -40 and 80.
        if (c.V1 == 0) {
            // 0x80104F64: sh        $v0, 0x70($a0)
            memory.WriteU16(c.A0 + 0X70, (ushort) c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0X70, c.V0); }
            c.V0 = unchecked((uint)(-64));
            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU16(c.A0 + 0X12, (ushort) c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0X12, c.V0); }
            c.V0 = 128;
            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        else {
            memory.WriteU16(c.A0 + 0X70, (ushort) c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0X70, c.V0); }
            c.V0 = unchecked((uint)(-40));
            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU16(c.A0 + 0X12, (ushort) c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0X12, c.V0); }
            c.V0 = 80;
            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        }
        // V0 still holds the 128 or 80 loaded by the chosen branch.
        memory.WriteU16(c.A0 + 0X16, (ushort) c.V0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0X16, c.V0); }
        c.V0 = 16;
        if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // +0x14 is cleared in both cases, written from register zero.
        memory.WriteU16(c.A0 + 0X14, (ushort) 0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.A0 + 0X14, 0); }
        memory.WriteU16(c.A0 + 0X18, (ushort) c.V0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A0 + 0X18, c.V0); }
    }


    /// <summary>
    /// Uses a 24-byte stack frame so that S0 (the record address) survives the call and the
    /// caller's S0 and RA are restored on exit.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104F98(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory) m;
        // 0x80104F98: addiu     $sp, $sp, -0x18
        uint temp_sp = c.SP;
        c.SP = c.SP - 24;
        if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp); }
        // 0x80104F9C: sw        $s0, 0x10($sp)
        memory.WriteU32(c.SP + 0X10, c.S0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0X10, c.S0); }
        // 0x80104FA0: sw        $ra, 0x14($sp)
        memory.WriteU32(c.SP + 0X14, c.RA);
        if(Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0X14, c.RA); }
        // 0x80104FA4: jal       func_80027134
        // 0x80104FA8: move      $s0, $a0
        c.S0 = c.A0;
        // This move sits in the jal delay slot, so it runs before the call and S0 already holds
        // the record address when the call starts.
        if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // The return address points past the jal and its delay slot.
        c.RA = 0X80104FAC;
        if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The callee receives the record in A0 unchanged. Its V0 result decides whether +0x70 is
        // touched at all.
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = uint.MaxValue;
        if(Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
        // A result of -1 (0xFFFFFFFF) skips every update and goes straight to the epilogue.
        if (c.V0 != c.V1) {
            c.V0 = memory.ReadU8(c.S0 + 9);
            if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0) {
                // The read is zero-extended, but only the low 16 bits are written back, so 0x0000
                // minus 2 becomes 0xFFFE, that is -2.
                c.V0 = memory.ReadU16(c.S0 + 0X70);
                if(Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 0X70, c.V0); }
                uint temp_v0 = c.V0;
                c.V0 = c.V0 - 2;
                if(Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -2, c.V0, temp_v0); }
                memory.WriteU16(c.S0 + 0X70, (ushort) c.V0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 0X70, c.V0); }
            }
            // The halfword is re-read sign-extended for a signed lower bound. For example, -1535
            // lowered by 2 to -1537 is below -1536 and is replaced by -1536.
            c.V0 = (uint)(int)(short) memory.ReadU16(c.S0 + 0X70);
            if(Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 0X70, c.V0); }
            uint temp_v02 = c.V0;
            c.V0 = ((int) c.V0 < -1536) ? 1u : 0u;
            if(Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, -1536, c.V0, temp_v02); }
            // Both arms load -1536 into V0, but only the out-of-range arm stores it.
            if (c.V0 == 0) {
                c.V0 = unchecked((uint)(-1536));
                if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else {
                c.V0 = unchecked((uint)(-1536));
                if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                memory.WriteU16(c.S0 + 0X70, (ushort) c.V0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 0X70, c.V0); }
            }
            c.V0 = (uint)(int)(short) memory.ReadU16(c.S0 + 0X70);
            if(Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S0 + 0X70, c.V0); }
            uint temp_v03 = c.V0;
            // Comparing against 1537 keeps 1536 itself, so the allowed range is -1536 to 1536
            // inclusive (0x600 = 1536).
            c.V0 = ((int) c.V0 < 1537) ? 1u : 0u;
            if(Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 1537, c.V0, temp_v03); }
            if (c.V0 != 0) {
                c.V0 = (uint)0x600;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            else {
                c.V0 = (uint)0x600;
                if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                memory.WriteU16(c.S0 + 0X70, (ushort) c.V0);
                if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 0X70, c.V0); }
            }
        }
        // The epilogue restores RA and S0 from the frame slots written at entry.
        c.RA = memory.ReadU32(c.SP + 0X14);
        if(Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0X14, c.RA); }
        c.S0 = memory.ReadU32(c.SP + 0X10);
        if(Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0X10, c.S0); }
        uint temp_sp2 = c.SP;
        c.SP = c.SP + 24;
        if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp2); }
        return;
    }


    /// <summary>
    /// Saves S0 and RA in a 24-byte frame and keeps the record address in S0 across both rsin
    /// calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105018(CpuContext c, IMemory m)
    {
        PSMemory memory = (PSMemory) m;
        // 0x80105018: addiu     $sp, $sp, -0x18
        uint temp_sp = c.SP;
        c.SP = c.SP - 24;
        if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -24, c.SP, temp_sp); }
        // 0x8010501C: sw        $s0, 0x10($sp)
        memory.WriteU32(c.SP + 0X10, c.S0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 0X10, c.S0); }
        // 0x80105020: move      $s0, $a0
        c.S0 = c.A0;
        if(Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
        // 0x80105024: sw        $ra, 0x14($sp)
        memory.WriteU32(c.SP + 0X14, c.RA);
        if(Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 0X14, c.RA); }
        // 0x80105028: lbu       $v1, 8($s0)
        c.V1 = memory.ReadU8(c.S0 + 8);
        if(Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
        // 0x8010502C: addiu     $v0, $zero, -0x10
        c.V0 = unchecked((uint)(-16));
        if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x80105030: sh        $v0, 0x12($s0)
        memory.WriteU16(c.S0 + 0X12, (ushort) c.V0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 0X12, c.V0); }
        // 0x80105034: sh        $v0, 0x14($s0)
        memory.WriteU16(c.S0 + 0X14, (ushort) c.V0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 0X14, c.V0); }
        c.V0 = 32;
        if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        memory.WriteU16(c.S0 + 0X16, (ushort) c.V0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 0X16, c.V0); }
        // Both arms write 32 to +0x18.
        if (c.V1 != 0) {
            memory.WriteU16(c.S0 + 0X18, (ushort) c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 0X18, c.V0); }
            c.V0 = 13;
            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The full word at +0x74 is written and later read back as the multiplier for the
            // second rsin result.
            memory.WriteU32(c.S0 + 0X74, c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0X74, c.V0); }
            c.V0 = 2;
            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU8(c.S0 + 3, (byte) c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, c.V0); }
        }
        else {
            memory.WriteU16(c.S0 + 0X18, (ushort) c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 0X18, c.V0); }
            c.V0 = 16;
            if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            memory.WriteU32(c.S0 + 0X74, c.V0);
            if(Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 0X74, c.V0); }
            memory.WriteU8(c.S0 + 3, 0);
            if(Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0 + 3, 0); }
        }
        c.A0 = 0;
        if(Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
        c.V0 = 2;
        if(Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Byte +0 becomes 2 whichever branch was taken.
        memory.WriteU8(c.S0, (byte) c.V0);
        if(Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S0, c.V0); }
        // 0x80105070: jal       rsin
        c.RA = 0X80105078;
        if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // rsin is first called with A0 = 0.
        CastlevaniaChronicles_main.rsin(c, m);
        c.V1 = 0X38E30000;
        if(Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        uint temp_v1 = c.V1;
        c.V1 = c.V1 | 0X8E39;
        if(Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, 36409, c.V1, temp_v1); }
        // Multiplying by 0x38E38E39, keeping HI, shifting it right by 1 and subtracting the sign
        // bit divides V0 by 9, truncating toward zero. For example, 20 gives HI 4, then 2, so 2;
        // -20 gives HI -5, then -3, minus -1, so -2.
        long temp_result = (long)((int) c.V0) * (long)((int) c.V1);
        c.LO = (uint)temp_result;
        c.HI = (uint)((ulong)temp_result >> 32);
        if(Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true); }
        uint temp_v0 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
        if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 31, c.V0, temp_v0); }
        c.V1 = c.HI;
        if(Pgxp.CpuTracking) { PgxpCpu.Mfhi(3, c.V1, c.HI); }
        uint temp_v1_2 = c.V1;
        c.A0 = (uint)((int)c.V1 >> 1);
        if(Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 1, c.A0, temp_v1_2); }
        uint temp_a0 = c.A0;
        uint temp_v0_2 = c.V0;
        c.A0 = temp_a0 - temp_v0_2;
        if(Pgxp.CpuTracking) { PgxpCpu.Sub(4, 4, 2, c.A0, temp_a0, temp_v0_2); }
        c.RA = 0X80105098;
        if(Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // The second rsin call takes the first result divided by 9.
        CastlevaniaChronicles_main.rsin(c, m);
        // Reads the 13 or 16 stored at +0x74 above. Only the low 32 bits (LO) of the product are
        // used afterward.
        c.V1 = memory.ReadU32(c.S0 + 0X74);
        if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0X74, c.V1); }
        long temp_result2 = (long)((int) c.V0) * (long)((int) c.V1);
        c.LO = (uint)temp_result2;
        c.HI = (uint)((ulong)temp_result2 >> 32);
        if(Pgxp.CpuTracking) { PgxpCpu.Mult(2, 3, c.HI, c.LO, c.V0, c.V1, true); }
        // +0x54, +0x56 and +0x70 are cleared between the multiply and the read of LO.
        memory.WriteU16(c.S0 + 0X54, (ushort) 0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 0X54, 0); }
        memory.WriteU16(c.S0 + 0X56, (ushort) 0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 0X56, 0); }
        memory.WriteU16(c.S0 + 0X70, (ushort) 0);
        if(Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.S0 + 0X70, 0); }
        c.V0 = c.LO;
        if(Pgxp.CpuTracking) { PgxpCpu.Mflo(2, c.V0, c.LO); }
        uint temp_v0_3 = c.V0;
        // Adding the sign bit before an arithmetic shift by 1 divides by 2, truncating toward
        // zero. For example, -1313 becomes -1312, then -656, and 1300 becomes 650.
        c.V1 = c.V0 >> 31;
        if(Pgxp.CpuTracking) { PgxpCpu.Srl(3, 2, 31, c.V1, temp_v0_3); }
        uint temp_v0_4 = c.V0;
        uint temp_v1_3 = c.V1;
        c.V0 = temp_v0_4 + temp_v1_3;
        if(Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_4, temp_v1_3); }
        c.V1 = memory.ReadU32(c.S0 + 0X68);
        if(Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 0X68, c.V1); }
        uint temp_v0_5 = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if(Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0_5); }
        uint temp_v1_4 = c.V1;
        uint temp_v0_6 = c.V0;
        c.V1 = temp_v1_4 + temp_v0_6;
        if(Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, temp_v1_4, temp_v0_6); }
        // +0x58 receives the word at +0x68 plus half the scaled sine value, with 32-bit
        // wraparound.
        memory.WriteU32(c.S0 + 0X58, c.V1);
        if(Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 0X58, c.V1); }
        c.RA = memory.ReadU32(c.SP + 0X14);
        if(Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0X14, c.RA); }
        c.S0 = memory.ReadU32(c.SP + 0X10);
        if(Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0X10, c.S0); }
        uint temp_sp2 = c.SP;
        c.SP = c.SP + 24;
        if(Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, temp_sp2); }
        return;
    }


}
