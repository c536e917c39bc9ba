/*
 * Two routines work on an object whose address arrives in A0. Each uses the object's word at +124
 * as an index into a table of 6-byte records at 0x8010E984 (0x80110000 - 0x167C). func_8010AF5C
 * builds arguments for func_80029658 from a record's halfwords at +2 and +4. When that call
 * returns anything but -1, it clears fields of the 180-byte entry picked by the result.
 * func_8010AFEC increments the object's word at +132 and calls func_80109C18 and advances the
 * index when that word equals the record's first halfword; it then steps a shared word at
 * 0x8005924C down by 8, with a floor of 256. Both share registers in c and guest memory in m, keep
 * 24-byte MIPS stack frames, and pair each step with a Pgxp call guarded by CpuTracking.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AF5C(CpuContext c, IMemory m)
    {
        // The IMemory is cast to PSMemory, so callers must pass that concrete type or the cast
        // throws InvalidCastException.
        var memory = (PSMemory)m;
        var spBefore = c.SP;
        // Opens a 24-byte frame; only the slot at SP+16 is used, to keep RA across the call below.
        c.SP = (uint)(c.SP - 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, spBefore);
        c.V1 = 2148597760; // lui $v1, 0x8011
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        // V1 becomes 0x80110000 - 0x167C = 0x8010E984, the base of the 6-byte record table indexed
        // below.
        var tmp10 = c.V1;
        c.V1 = (uint)(c.V1 -  0x167C); // addiu $v1, $v1, -0x167c
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -0x167C, c.V1, tmp10);
        memory.WriteU32(c.SP + 16, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 16, c.RA);
        // Reads the object's record index from offset 124; after this A0 no longer holds the
        // object and is reused for call arguments.
        var address1 = c.A0 + 124;
        c.A0 = memory.ReadU32(address1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, address1, c.A0);
        c.A2 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
        // Index*2 plus index gives index*3, and the next shift gives index*6; e.g. index 2 gives
        // offset 12, so the record sits at 0x8010E990.
        var tmp21 = c.A0;
        c.V0 = (uint)(c.A0 << 1); // sll $v0, $a0, 1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, tmp21);
        var tmp23 = c.V0;
        var tmp24 = c.A0;
        c.V0 = tmp23 + tmp24; // addu $v0, $v0, $a0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, tmp23, tmp24);
        var tmp25 = c.V0;
        c.V0 = (uint)(c.V0 << 1); // sll $v0, $v0, 1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, tmp25);
        var tmp28 = c.V0;
        var tmp29 = c.V1;
        c.V0 = tmp28 + tmp29; // addu $v0, $v0, $v1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, tmp28, tmp29);
        c.A0 = 130; // addiu $a0, $zero, 0x82
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
        // Only the halfwords at record offsets +2 and +4 are read here; the one at +0 is read by
        // func_8010AFEC.
        c.A1 = memory.ReadU16(c.V0 + 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5, c.V0 + 2, c.A1);
        c.A3 = memory.ReadU16(c.V0 + 4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7, c.V0 + 4, c.A3);
        var tmp44 = c.A1;
        // A1 = (halfword + 0xF00) << 8; e.g. a halfword of 0x10 gives 0xF10, then 0xF1000.
        c.A1 = (uint)(c.A1 + 3840); // addiu $a1, $a1, 0xf00
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 3840, c.A1, tmp44);
        var tmp46 = c.A1;
        c.A1 = (uint)(c.A1 << 8); // sll $a1, $a1, 8
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 5, 8, c.A1, tmp46);
        // RA is loaded with the return address a jal would set, which is why the caller's RA had
        // to be stored at SP+16 first.
        c.RA = 2148577180;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // Arguments on entry: A0 = 130, A1 = the shifted value, A2 = 0, A3 = the record's halfword
        // at +4; the result comes back in V0 and is moved to A1.
        CastlevaniaChronicles_main.func_80029658(c, m);
        c.A1 = c.V0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 2, c.A1);
        c.V0 = 4294967295; // addiu $v0, $zero, -0x1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // A result of -1 (0xFFFFFFFF) skips every write; any other result is used as an entry
        // index.
        if (c.A1 == c.V0) {
            c.A0 = 2147876864; // lui $a0, 0x8006
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
        } else {
            c.A0 = 2147876864; // lui $a0, 0x8006
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            var tmp66 = c.A0;
            // A0 becomes 0x80060000 - 0x57B8 = 0x8005A848, the base of a table of 180-byte
            // entries.
            c.A0 = (uint)(c.A0 -  0x57B8); // addiu $a0, $a0, -0x57b8
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -0x57B8, c.A0, tmp66);
            var tmp68 = c.A1;
            // The stride is built from shifts: a1*3, then *16 minus a1*3 gives a1*45, then <<2
            // gives a1*180; e.g. result 2 gives offset 360, so the entry is at 0x8005A9B0.
            c.V1 = (uint)(c.A1 << 1); // sll $v1, $a1, 1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 5, 1, c.V1, tmp68);
            var tmp70 = c.V1;
            var tmp71 = c.A1;
            c.V1 = tmp70 + tmp71; // addu $v1, $v1, $a1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 5, c.V1, tmp70, tmp71);
            var tmp72 = c.V1;
            c.V0 = (uint)(c.V1 << 4); // sll $v0, $v1, 4
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, tmp72);
            var tmp74 = c.V0;
            var tmp75 = c.V1;
            c.V0 = tmp74 - tmp75; // subu $v0, $v0, $v1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, tmp74, tmp75);
            var tmp76 = c.V0;
            c.V0 = (uint)(c.V0 << 2); // sll $v0, $v0, 2
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, tmp76);
            var tmp78 = c.V0;
            var tmp79 = c.A0;
            c.V0 = tmp78 + tmp79; // addu $v0, $v0, $a0
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, tmp78, tmp79);
            // 4294963200 is 0xFFFFF000, i.e. -4096 as a signed word, stored at entry +92.
            c.V1 = 4294963200;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            // Bytes +3, +2 and +5 of the entry are zeroed, all addressed from the entry base held
            // in V0.
            memory.WriteU8(c.V0 + 3, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 3, 0);
            memory.WriteU8(c.V0 + 2, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 2, 0);
            memory.WriteU32(c.V0 + 92, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 92, c.V1);
            memory.WriteU8(c.V0 + 5, 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 5, 0);
        }
        // RA is restored and the frame popped so SP matches its value on entry.
        c.RA = memory.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 16, c.RA);
        var tmp95 = c.SP;
        c.SP = (uint)(c.SP + 24); // addiu $sp, $sp, 0x18
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, tmp95);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AFEC(CpuContext c, IMemory m)
    {
        var memory = (PSMemory)m;
        var spBefore = c.SP;
        // The frame holds S0 at SP+16 and RA at SP+20; S0 is saved before being overwritten and
        // restored at the end, so the caller sees it unchanged.
        c.SP = (uint)(c.SP - 24);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -24, c.SP, spBefore);
        memory.WriteU32(c.SP + 16, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // S0 holds the object pointer for use both before and after func_80109C18.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        c.V1 = 2148597760; // lui $v1, 0x8011
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        var tmp81 = c.V1;
        c.V1 = (uint)(c.V1 -  0x167C); // addiu $v1, $v1, -0x167c
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -0x167C, c.V1, tmp81);
        memory.WriteU32(c.SP + 20, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 20, c.RA);
        // The word at +132 is a counter; it is incremented and stored back before the comparison,
        // so the new value is the one tested.
        c.A1 = memory.ReadU32(c.S0 + 132);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 132, c.A1);
        c.A0 = memory.ReadU32(c.S0 + 124);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 124, c.A0);
        var tmp89 = c.A1;
        c.A1 = (uint)(c.A1 + 1); // addiu $a1, $a1, 1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 1, c.A1, tmp89);
        // This is the same index*6 + 0x8010E984 record lookup as in func_8010AF5C, using the index
        // at +124.
        var tmp91 = c.A0;
        c.V0 = (uint)(c.A0 << 1); // sll $v0, $a0, 1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, tmp91);
        var tmp93 = c.V0;
        var tmp94 = c.A0;
        c.V0 = tmp93 + tmp94; // addu $v0, $v0, $a0
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, tmp93, tmp94);
        var tmp95 = c.V0;
        c.V0 = (uint)(c.V0 << 1); // sll $v0, $v0, 1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 1, c.V0, tmp95);
        var tmp98 = c.V0;
        var tmp99 = c.V1;
        c.V0 = tmp98 + tmp99; // addu $v0, $v0, $v1
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, tmp98, tmp99);
        memory.WriteU32(c.S0 + 132, c.A1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(5, c.S0 + 132, c.A1);
        var address2 = c.V0;
        // The halfword at record +0 is the target; the test against the full 32-bit counter is
        // exact equality.
        c.V0 = memory.ReadU16(address2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, address2, c.V0);
        if (c.A1 != c.V0) {
            c.V1 = 2147876864; // lui $v1, 0x8006
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        } else {
            c.V1 = 2147876864; // lui $v1, 0x8006
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // On a match, func_80109C18 gets the object in A0. The index at +124 is then read
            // again and increased by one, so the next call looks at the following record. The
            // counter at +132 is not touched on this path.
            c.A0 = c.S0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
            c.RA = 2148577340;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_80109C18(c, m);
            c.V0 = memory.ReadU32(c.S0 + 124);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 124, c.V0);
            var tmp115 = c.V0;
            c.V0 = (uint)(c.V0 + 1); // addiu $v0, $v0, 0x1
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 1, c.V0, tmp115);
            memory.WriteU32(c.S0 + 124, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 124, c.V0);
            // V1 is set again because the call runs on the same context c and may leave a
            // different value in V1.
            c.V1 = 2147876864; // lui $v1, 0x8006
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        // 0x80060000 - 28084 = 0x8005924C, a shared word stepped down by 8 on every call of this
        // function.
        c.V0 = memory.ReadU32(c.V1 - 28084);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 - 28084, c.V0);
        var tmp128 = c.V0;
        c.V0 = (uint)(c.V0 + ( -8)); // addiu $v0, $v0, -0x8
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -8, c.V0, tmp128);
        memory.WriteU32(c.V1 - 28084, c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 28084, c.V0);
        var tmp132 = c.V0;
        // Signed compare with a floor of 256: e.g. 260 drops to 252, is raised to 256, and object
        // byte +5 becomes 3; 300 drops to 292 and is kept.
        c.V0 = (int)c.V0 < (int)256 ? 1u : 0u; // slti $v0, $v0, 0x100
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 256, c.V0, tmp132);
        if (c.V0 == 0) {
            c.V0 = 256; // addiu $v0, $zero, 0x100
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        } else {
            c.V0 = 256; // addiu $v0, $zero, 0x100
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            memory.WriteU32(c.V1 - 28084, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 - 28084, c.V0);
            c.V0 = 3; // addiu $v0, $zero, 0x3
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // Byte 3 is written to object offset 5 only on the clamping path.
            memory.WriteU8(c.S0 + 5, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.V0);
        }
        // RA and S0 are restored from their frame slots, then the 24-byte frame is popped.
        c.RA = memory.ReadU32(c.SP + 20);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 20, c.RA);
        c.S0 = memory.ReadU32(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        var tmp155 = c.SP;
        c.SP = (uint)(c.SP + 24); // addiu $sp, $sp, 0x18
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 24, c.SP, tmp155);
    }
}
