/*
 * Resets a group of fields in the record whose address is in S0 and runs two routines on that
 * record. It then reads the word at offset 128, which those routines may have changed, and picks
 * one of two ways to set the record's byte at offset 3 and bytes 3 and 16 of one entry in a table
 * with a 180-byte stride, indexed by the record's byte at offset 9. Every CPU step is mirrored
 * into the PGXP tracker while Pgxp.CpuTracking is on. The method ends by restoring RA and S0 to S2
 * and popping a 40-byte stack frame.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using System.Runtime.CompilerServices;

namespace Recompiled {

public static partial class CastlevaniaChronicles_stage8 {
/// <summary>
/// Precondition: SP already points at a 40-byte frame holding saved S0, S1, S2 and RA at offsets
/// 24, 28, 32 and 36, and S0 holds the record address. The epilogue reads these slots without ever
/// writing them.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010D6A0_stage8(CpuContext c, IMemory m) {
    var ram = (PSMemory)m;
    uint prev;
    c.V0 = 255;
    // Each PgxpCpu call repeats the operation on the line above, with register numbers and values,
    // so the tracker stays in step; byte stores only invalidate the tracked memory.
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    ram.WriteU32((uint)((int)c.S0 + (short)144), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.S0 + (short)144), c.V0);
    // The word at offset 148 is loaded before the zeroing stores and written back masked at the
    // end of this group.
    c.V0 = ram.ReadU32((uint)((int)c.S0 + (short)148));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)c.S0 + (short)148), c.V0);
    c.V1 = 3;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    ram.WriteU32((uint)((int)c.S0 + (short)96), 0U);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)c.S0 + (short)96), 0U);
    ram.WriteU8((uint)((int)c.S0 + (short)5), 0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.S0 + (short)5), 0U);
    ram.WriteU32((uint)((int)c.S0 + (short)140), 0U);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)c.S0 + (short)140), 0U);
    ram.WriteU32((uint)((int)c.S0 + (short)128), 0U);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)c.S0 + (short)128), 0U);
    ram.WriteU32((uint)((int)c.S0 + (short)120), 0U);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)((int)c.S0 + (short)120), 0U);
    ram.WriteU8((uint)((int)c.S0 + (short)3), (byte)c.V1);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.S0 + (short)3), c.V1);
    prev = c.V0;
    // 30703 is 0x77EF, so the result keeps only the low 16 bits, with bits 4, 11 and 15 cleared.
    c.V0 = (c.V0 & 30703U);
    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)30703, c.V0, prev);
    ram.WriteU32((uint)((int)c.S0 + (short)148), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)((int)c.S0 + (short)148), c.V0);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    // RA is set to the address after the call, as a MIPS jal would set it, so the callee sees the
    // same return address.
    c.RA = 0x8010D834U;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // This call goes by address through the dispatcher, while the next one is a direct C# call;
    // both get the record in A0.
    Dispatcher.Call(c, m, 0x8010E4DCU);
    c.A0 = c.S0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    c.RA = 0x8010D83CU;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    func_8010E1D0(c, m);
    // Offset 128 was zeroed above, but the two calls may have written it, so it is read again
    // here.
    c.V1 = ram.ReadU32((uint)((int)c.S0 + (short)128));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)c.S0 + (short)128), c.V1);
    // This is a signed compare, so a word with the top bit set counts as negative and is rejected
    // by the check below.
    c.V0 = (uint)((int)c.V1 < 7 ? 1 : 0);
    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, (short)7, c.V0, c.V1);
    // active is set only for 0 to 6 or exactly 18. For example, 5 and 18 take the first branch,
    // while 7, 17, 19 and negative values take the else branch.
    bool active = false;
    if ((int)c.V1 >= 0) {
        if (c.V0 != 0U) {
            // 2147876864 is 0x80060000, the upper half used to build the absolute addresses below.
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            active = true;
        } else {
            // In the 18 case, V0 is loaded with 18 only for the equality test, then rebuilt as
            // 0x80060000 before the halfword load.
            c.V0 = 2147876864U;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V0 = 18;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
                c.V0 = 3;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 2147876864U;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                active = true;
            }
        }
    }
    if (active) {
        // This reads the halfword at 0x8005A820. Only the value 2 leaves the record's byte at
        // offset 3 as 3; any other value clears it to 0.
        c.V1 = ram.ReadU16((uint)((int)c.V0 + (short)-22496));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (uint)((int)c.V0 + (short)-22496), c.V1);
        c.V0 = 2;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0) {
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU8((uint)((int)c.S0 + (short)3), 0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.S0 + (short)3), 0U);
        } else {
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ram.WriteU8((uint)((int)c.S0 + (short)3), (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.S0 + (short)3), c.V0);
        }
        // A0 becomes the table base 0x8005A848, which is 0x80060000 minus 22456.
        c.A0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        c.V0 = ram.ReadU8((uint)((int)c.S0 + (short)9));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        prev = c.A0;
        c.A0 = (uint)((int)c.A0 + (short)-22456);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-22456, c.A0, prev);
        // The shifts and adds compute index times 180: first idx*3, then that times 15 (x*16 - x),
        // then times 4. For example, index 2 gives 360, so the entry starts at 0x8005A860 + 0x100
        // - 0x20... that is, at base + 360, which is 0x8005A9B0.
        c.V1 = (c.V0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        prev = c.V1;
        c.V1 = (c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        c.V0 = (c.V1 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        prev = c.V0;
        c.V0 = (c.V0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        c.V0 = (c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = (c.V0 + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
        c.V1 = 17;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Byte 3 of the selected entry is set to 17 in this branch and cleared to 0 in the else
        // branch.
        ram.WriteU8((uint)((int)c.V0 + (short)3), (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.V0 + (short)3), c.V1);
        // The index byte is read from the record again and the entry address is rebuilt before the
        // second store, rather than reusing the address from above.
        c.V0 = ram.ReadU8((uint)((int)c.S0 + (short)9));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = (c.V0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        prev = c.V1;
        c.V1 = (c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        c.V0 = (c.V1 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        prev = c.V0;
        c.V0 = (c.V0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        c.V0 = (c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = (c.V0 + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
        c.V1 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        // Byte 16 of the same entry is set to 1 here and cleared in the else branch.
        ram.WriteU8((uint)((int)c.V0 + (short)16), (byte)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.V0 + (short)16), c.V1);
    } else {
        // The else branch always sets the record's byte at offset 3 back to 3 and clears both
        // entry bytes. It uses the same base and the same 180-byte stride.
        c.V0 = 3;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A0 = 2147876864U;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        ram.WriteU8((uint)((int)c.S0 + (short)3), (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.S0 + (short)3), c.V0);
        c.V0 = ram.ReadU8((uint)((int)c.S0 + (short)9));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        prev = c.A0;
        c.A0 = (uint)((int)c.A0 + (short)-22456);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)-22456, c.A0, prev);
        c.V1 = (c.V0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        prev = c.V1;
        c.V1 = (c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        c.V0 = (c.V1 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        prev = c.V0;
        c.V0 = (c.V0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        c.V0 = (c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = (c.V0 + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
        ram.WriteU8((uint)((int)c.V0 + (short)3), 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.V0 + (short)3), 0U);
        c.V0 = ram.ReadU8((uint)((int)c.S0 + (short)9));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        c.V1 = (c.V0 << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, c.V0);
        prev = c.V1;
        c.V1 = (c.V1 + c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, prev, c.V0);
        c.V0 = (c.V1 << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, c.V1);
        prev = c.V0;
        c.V0 = (c.V0 - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, prev, c.V1);
        prev = c.V0;
        c.V0 = (c.V0 << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
        prev = c.V0;
        c.V0 = (c.V0 + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, prev, c.A0);
        ram.WriteU8((uint)((int)c.V0 + (short)16), 0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)((int)c.V0 + (short)16), 0U);
    }
    // The restores read the frame through SP, so changing the S0 restore order does not affect
    // them. Adding 40 to SP afterwards pops the frame for the caller.
    c.RA = ram.ReadU32((uint)(c.SP + 36));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
    c.S2 = ram.ReadU32((uint)(c.SP + 32));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
    c.S1 = ram.ReadU32((uint)(c.SP + 28));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
    c.S0 = ram.ReadU32((uint)(c.SP + 24));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
    prev = c.SP;
    c.SP = c.SP + 40;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, prev);
}


}
}
