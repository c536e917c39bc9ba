using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;

public static partial class CastlevaniaChronicles_poststage1 {
    /// <summary>
    /// Draws from a packet partly built before entry: V0, V1 (table base), A2 (index), A3, A1, S4
    /// and S5 must already hold the caller's values. It ends by popping a 0x200-byte stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100D18_poststage1(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is any IMemory other than PSMemory.
        PSMemory mem = (PSMemory)m;
        // 0x80100D18: sh          $v0, 0x50($sp)
        mem.WriteU16(c.SP + 0x50, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x50, c.V0); }
        // 0x80100D1C: addiu       $v0, $a2, 5
        {uint t=c.A2;c.V0 = (uint)(c.A2 + 0x5);if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, unchecked((short)0x0005), c.V0, t); }};
        // 0x80100D20: sll         $v0, $v0, 2
        {uint t=c.V0;c.V0 = c.V0 << 2;if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t); }};
        // 0x80100D24: addu        $v0, $v1, $v0
        {uint t=c.V1;uint t2=c.V0;c.V0 = (uint)(c.V1 + c.V0);if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, t, t2); }};
        // 0x80100D28: lhu         $v0, 0($v0)
        {uint t=c.V0;c.V0 = mem.ReadU16(t);if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, t, c.V0); }};
        // 0x80100D2C: addiu       $a0, $sp, 0x38
        c.A0 = (uint)(c.SP + 0x38);if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)0x0038), c.A0, c.SP); }
        // 0x80100D30: sh          $v0, 0x52($sp)
        mem.WriteU16(c.SP + 0x52, (ushort)c.V0);
        // Table entries are 4 bytes apart and only their low halfword is read. With A2 = 2, the
        // reads come from V1+0x1C, V1+0x20 and V1+0x24.
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x52, c.V0); }
        // 0x80100D34: addiu       $v0, $a2, 6
        {uint t=c.A2;c.V0 = (uint)(c.A2 + 0x6);if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, unchecked((short)0x0006), c.V0, t); }};
        // 0x80100D38: sll         $v0, $v0, 2
        {uint t=c.V0;c.V0 = c.V0 << 2;if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, t); }};
        // 0x80100D3C: addu        $v0, $v1, $v0
        {uint t=c.V1;uint t2=c.V0;c.V0 = (uint)(c.V1 + c.V0);if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, t, t2); }};
        // 0x80100D40: addiu       $a2, $a2, 7
        {uint t=c.A2;c.A2 = (uint)(c.A2 + 0x7);if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, unchecked((short)0x0007), c.A2, t); }};
        // 0x80100D44: sll         $a2, $a2, 2
        {uint t=c.A2;c.A2 = c.A2 << 2;if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 6, 2, c.A2, t); }};
        // 0x80100D48: lhu         $v0, 0($v0)
        {uint t=c.V0;c.V0 = mem.ReadU16(t);if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, t, c.V0); }};
        // 0x80100D4C: addu        $v1, $v1, $a2
        {uint t=c.V1;uint t2=c.A2;c.V1 = (uint)(c.V1 + c.A2);if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 6, c.V1, t, t2); }};
        // 0x80100D50: subu        $v0, $v0, $a3
        {uint t=c.V0;uint t2=c.A3;c.V0 = (uint)(c.V0 - c.A3);if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 7, c.V0, t, t2); }};
        // 0x80100D54: sh          $v0, 0x58($sp)
        mem.WriteU16(c.SP + 0x58, (ushort)c.V0);
        // A3 is subtracted from this coordinate only. The stored result keeps the low 16 bits, so
        // a larger A3 wraps instead of going negative.
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x58, c.V0); }
        // 0x80100D58: lhu         $v0, 0($v1)
        c.V0 = mem.ReadU16(c.V1);if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1, c.V0); }
        // 0x80100D5C: addiu       $a2, $zero, 0x10
        c.A2 = unchecked((uint)((int)0 + 0x10));if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // 0x80100D60: sh          $v0, 0x5A($sp)
        mem.WriteU16(c.SP + 0x5A, (ushort)c.V0);
        // A2 = 0x10 and A0 = SP+0x38 are the poly sort's arguments. A1 is passed on exactly as the
        // caller left it.
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x5A, c.V0); }
        // 0x80100D64: jal         0x8010B9E4
        c.RA = 0x80100D68u;
        // RA is set before each call so the callee sees the return address the MIPS code would.
        // Control still resumes here when the C# call returns.
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // V0, V1 and A0 to A3 are not preserved across this call, and each is reassigned before it
        // is read again.
        CastlevaniaChronicles_main.GsSortPoly(c, m);
        // 0x80100D68: lui         $v0, 0x100
        c.V0 = unchecked((uint)((int)(0x100 << 16)));if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // 0x80100D6C: ori         $v0, $v0, 0x40
        {uint t=c.V0;c.V0 = c.V0 | 0x40;if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)0x0040, c.V0, t); }};
        // 0x80100D70: addiu       $a0, $sp, 0x10
        c.A0 = (uint)(c.SP + 0x10);if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, c.SP); }
        // 0x80100D74: move        $a1, $s5
        c.A1 = c.S5;if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
        // 0x80100D78: addiu       $a2, $zero, 0x1F
        c.A2 = unchecked((uint)((int)0 + 0x1F));if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // 0x80100D7C: sw          $v0, 0x10($sp)
        mem.WriteU32(c.SP + 0x10, c.V0);
        // These constants live in S registers because those survive the first sprite call, so the
        // second sprite reuses them without reloading.
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + 0x10, c.V0); }
        // 0x80100D80: addiu       $v0, $zero, 7
        c.V0 = unchecked((uint)((int)0 + 0x7));if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x80100D84: addiu       $s3, $zero, 0x1C0
        c.S3 = unchecked((uint)((int)0 + 0x1C0));if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
        // 0x80100D88: addiu       $s1, $zero, 0xE0
        c.S1 = unchecked((uint)((int)0 + 0xE0));if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
        // 0x80100D8C: addiu       $s2, $zero, 0x20
        c.S2 = unchecked((uint)((int)0 + 0x20));if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
        // 0x80100D90: sh          $v0, 0x1C($sp)
        mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x1C, c.V0); }
        // 0x80100D94: lhu         $v0, 0x10FC($s4)
        c.V0 = mem.ReadU16(c.S4 + 0x10FC);if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S4 + 0x10FC, c.V0); }
        // 0x80100D98: addiu       $s0, $zero, 0x100
        c.S0 = unchecked((uint)((int)0 + 0x100));if (Pgxp.CpuTracking) { PgxpCpu.Const(16, c.S0); }
        // 0x80100D9C: sb          $zero, 0x1E($sp)
        mem.WriteU8(c.SP + 0x1E, (byte)0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1E, 0x0); }
        // 0x80100DA0: sb          $zero, 0x1F($sp)
        mem.WriteU8(c.SP + 0x1F, (byte)0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x1F, 0x0); }
        // 0x80100DA4: sh          $s3, 0x20($sp)
        mem.WriteU16(c.SP + 0x20, (ushort)c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 0x20, c.S3); }
        // 0x80100DA8: sh          $s1, 0x22($sp)
        mem.WriteU16(c.SP + 0x22, (ushort)c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x22, c.S1); }
        // 0x80100DAC: sh          $s2, 0x16($sp)
        mem.WriteU16(c.SP + 0x16, (ushort)c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP + 0x16, c.S2); }
        // 0x80100DB0: sh          $s0, 0x18($sp)
        mem.WriteU16(c.SP + 0x18, (ushort)c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, c.SP + 0x18, c.S0); }
        // 0x80100DB4: sh          $s1, 0x1A($sp)
        mem.WriteU16(c.SP + 0x1A, (ushort)c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x1A, c.S1); }
        // 0x80100DB8: subu        $v0, $s0, $v0
        {uint t=c.S0;uint t2=c.V0;c.V0 = (uint)(c.S0 - c.V0);if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 16, 2, c.V0, t, t2); }};
        // 0x80100DBC: sh          $v0, 0x14($sp)
        mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
        // With the value at S4+0x10FC equal to 0x40, this halfword is 0x100 - 0x40 = 0xC0. Values
        // above 0x100 wrap, so 0x140 gives 0xFFC0.
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14, c.V0); }
        // 0x80100DC0: jal         0x8010BB44
        c.RA = 0x80100DC4u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // 0x80100DC4: addiu       $a0, $sp, 0x10
        c.A0 = (uint)(c.SP + 0x10);if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)0x0010), c.A0, c.SP); }
        // 0x80100DC8: move        $a1, $s5
        c.A1 = c.S5;if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 21, c.A1); }
        // 0x80100DCC: addiu       $a2, $zero, 0x1F
        c.A2 = unchecked((uint)((int)0 + 0x1F));if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
        // 0x80100DD0: lhu         $v1, 0x10FC($s4)
        c.V1 = mem.ReadU16(c.S4 + 0x10FC);if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S4 + 0x10FC, c.V1); }
        // 0x80100DD4: addiu       $v0, $zero, 9
        c.V0 = unchecked((uint)((int)0 + 0x9));if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x80100DD8: sh          $v0, 0x1C($sp)
        mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
        // The value is read again because V0 and V1 do not survive the previous call.
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x1C, c.V0); }
        // 0x80100DDC: addiu       $v0, $zero, 0xE1
        c.V0 = unchecked((uint)((int)0 + 0xE1));if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x80100DE0: sh          $v0, 0x22($sp)
        mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x22, c.V0); }
        // 0x80100DE4: addiu       $v0, $zero, 0x200
        c.V0 = unchecked((uint)((int)0 + 0x200));if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // 0x80100DE8: sh          $s3, 0x20($sp)
        mem.WriteU16(c.SP + 0x20, (ushort)c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(19, c.SP + 0x20, c.S3); }
        // 0x80100DEC: sh          $s2, 0x16($sp)
        mem.WriteU16(c.SP + 0x16, (ushort)c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(18, c.SP + 0x16, c.S2); }
        // 0x80100DF0: sh          $s0, 0x18($sp)
        mem.WriteU16(c.SP + 0x18, (ushort)c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, c.SP + 0x18, c.S0); }
        // 0x80100DF4: sh          $s1, 0x1A($sp)
        mem.WriteU16(c.SP + 0x1A, (ushort)c.S1);
        // Offsets 0x16 to 0x20 are stored again with the same values. The word at 0x10 and the
        // bytes at 0x1E and 0x1F are not, so they keep whatever the packet holds after the first
        // call.
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, c.SP + 0x1A, c.S1); }
        // 0x80100DF8: subu        $v0, $v0, $v1
        {uint t=c.V0;uint t2=c.V1;c.V0 = (uint)(c.V0 - c.V1);if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, t, t2); }};
        // 0x80100DFC: sh          $v0, 0x14($sp)
        mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
        // 0x200 - 0x40 = 0x1C0, exactly 0x100 past the first sprite's halfword, which equals the
        // value stored at 0x18.
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 0x14, c.V0); }
        // 0x80100E00: jal         0x8010BB44
        c.RA = 0x80100E04u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // Saved registers are reloaded through SP, so the frame is popped only after the last
        // load. Moving the addiu earlier would read the wrong slots.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // 0x80100E04: lw          $ra, 0x1F8($sp)
        c.RA = mem.ReadU32(c.SP + 0x1F8);if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 0x1F8, c.RA); }
        // 0x80100E08: lw          $s5, 0x1F4($sp)
        c.S5 = mem.ReadU32(c.SP + 0x1F4);if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 0x1F4, c.S5); }
        // 0x80100E0C: lw          $s4, 0x1F0($sp)
        c.S4 = mem.ReadU32(c.SP + 0x1F0);if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 0x1F0, c.S4); }
        // 0x80100E10: lw          $s3, 0x1EC($sp)
        c.S3 = mem.ReadU32(c.SP + 0x1EC);if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 0x1EC, c.S3); }
        // 0x80100E14: lw          $s2, 0x1E8($sp)
        c.S2 = mem.ReadU32(c.SP + 0x1E8);if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 0x1E8, c.S2); }
        // 0x80100E18: lw          $s1, 0x1E4($sp)
        c.S1 = mem.ReadU32(c.SP + 0x1E4);if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 0x1E4, c.S1); }
        // 0x80100E1C: lw          $s0, 0x1E0($sp)
        c.S0 = mem.ReadU32(c.SP + 0x1E0);if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 0x1E0, c.S0); }
        // 0x80100E20: addiu       $sp, $sp, 0x200
        {uint t=c.SP;c.SP = (uint)(c.SP + 0x200);if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)0x0200), c.SP, t); }};
        // 0x80100E24: jr          $ra
        // 0x80100E28: nop

        return;
    }
}
