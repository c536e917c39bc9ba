/*
 * Updates one object, whose guest address arrives in A0, according to the state byte at offset 8.
 * In state 0 a 16-bit counter at offset 84 becomes an angle for rsin; three times the result plus
 * the word at offset 108 is written to offset 92, and the counter wraps to 0 after 0xE60. In state
 * 2 the byte at offset 5 and the halfword timer at offset 86 alternate between a countdown seeded
 * from offset 116 and a count up to 0x21. Any other state returns with the object untouched.
 * func_80104CF0_stage5 enters the same logic after the prologue, so it relies on the frame, S0 and
 * V1 already being set as func_80104CDC sets them.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {

    /// <summary>
    /// Reads or writes object fields at offsets 5, 8, 84, 86, 92, 108 and 116. Every exit path
    /// passes through L_80104E18, which restores the caller's S0, RA and SP.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104CDC(CpuContext c, IMemory m) {
        // The cast assumes the memory is a PSMemory; any other IMemory makes it throw
        // InvalidCastException.
        var psxmem = (PSMemory)m;
        uint temp_a0;
        uint temp_v0;
        uint temp_v0_2;
        uint temp_v1;

        // Opens a 0x18-byte frame with S0 at SP+0x10 and RA at SP+0x14. Both are reloaded from
        // those slots at L_80104E18, so a new exit must go through that label.
        temp_v0 = c.SP; c.SP = c.SP - 0x18;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)(-0x18), c.SP, temp_v0);
        psxmem.WriteU32((uint)(c.SP + 0x10), c.S0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(16, (uint)(c.SP + 0x10), c.S0);
        // S0 carries the object pointer across the rsin call, because A0 is reused as rsin's
        // argument. That is why the caller's S0 is saved first.
        c.S0 = c.A0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Move(16, 4, c.S0);
        psxmem.WriteU32((uint)(c.SP + 0x14), c.RA);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sw(31, (uint)(c.SP + 0x14), c.RA);
        // PGXP drops register 3's value instead of tracking this byte load.
        c.V1 = psxmem.ReadU8((uint)(c.S0 + 8));
        if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(3);
        if (c.V1 == 0) {
            // V0 is set to 2 on both sides, but only the else side compares against it. The
            // state-0 path overwrites it at once.
            c.V0 = 0x00000002; if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else {
            c.V0 = 0x00000002; if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                goto L_80104E18;
            }
            goto L_80104D10;
        }

        // From here to the subtraction, the code computes a signed quotient of counter<<12. It
        // takes the high word of a multiply by 0xB21642C9, adds the dividend, shifts right
        // arithmetically by 8 and subtracts the dividend's sign. Example: counter 92 gives A0
        // 376832, HI -114688, V0 262144, then 1024, so rsin receives 1024.
        c.V0 = 0xB216_0000; if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        // While the counter stays at most 0xE60, as the wrap below keeps it, counter<<12 is at
        // most 15,073,280. The dividend is therefore positive and far from overflow.
        c.A0 = psxmem.ReadU16((uint)(c.S0 + 84)); if (Pgxp.CpuTracking)
            PgxpCpu.Lh(4, (uint)(c.S0 + 84), c.A0);
        temp_v0 = c.V0; c.V0 = c.V0 | 0x42C9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(2, 2, (ushort)(0x42C9u), c.V0, temp_v0);
        temp_a0 = c.A0; c.A0 = c.A0 << 12;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(4, 4, 12, c.A0, temp_a0);
        // The 64-bit product emulates the MIPS mult instruction. Only HI, the high word, is used.
        temp_v0_2 = c.A0; temp_v1 = c.V0; var result = (long)(int)temp_v0_2 * (long)(int)temp_v1; c.LO = (uint)result; c.HI = (uint)(result >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(4, 2, c.HI, c.LO, temp_v0_2, temp_v1, true);
        c.A1 = c.HI;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(5, c.A1, c.HI);
        temp_a0 = c.A1; temp_v0_2 = c.A0; c.V0 = temp_a0 + temp_v0_2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 5, 4, c.V0, temp_a0, temp_v0_2);
        temp_v0_2 = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 8, c.V0, temp_v0_2);
        // A0 >> 31 is 0 for a non-negative dividend and -1 for a negative one. Subtracting it
        // rounds a negative quotient toward zero.
        temp_v0_2 = c.A0; c.A0 = (uint)((int)c.A0 >> 31);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(4, 4, 31, c.A0, temp_v0_2);
        temp_v0 = c.V0; temp_a0 = c.A0; c.A0 = temp_v0 - temp_a0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(4, 2, 4, c.A0, temp_v0, temp_a0);
        // RA is set to the guest return address before the direct call so the callee sees the same
        // register state. The caller's RA is already saved at SP+0x14.
        c.RA = 0x80104D38; if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, m);
        // V1 = 2*V0 + V0, three times the rsin result; a result of 4096 becomes 12288.
        temp_v0 = c.V0; c.V1 = c.V0 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0);
        temp_a0 = c.V1; temp_v0 = c.V0; c.V1 = temp_a0 + temp_v0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, temp_a0, temp_v0);
        c.A0 = psxmem.ReadU32((uint)(c.S0 + 108)); if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, (uint)(c.S0 + 108), c.A0);
        c.V0 = psxmem.ReadU16((uint)(c.S0 + 84)); if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, (uint)(c.S0 + 84), c.V0);
        temp_a0 = c.V1; temp_v0 = c.A0; c.V1 = temp_a0 + temp_v0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 4, c.V1, temp_a0, temp_v0);
        // The counter is advanced and stored before the range test, and the masked value is what
        // gets compared. A stored 0xFFFF therefore wraps to 0 and counts as in range.
        temp_v0 = c.V0; c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)(1), c.V0, temp_v0);
        psxmem.WriteU16((uint)(c.S0 + 84), (ushort)(c.V0)); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)2, (uint)(c.S0 + 84), c.V0);
        temp_v0 = c.V0; c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)(0xFFFFu), c.V0, temp_v0);
        // The comparison is unsigned: new counts 0 to 0xE60 are kept, while 0xE61, reached from
        // 0xE60, falls through and is reset to 0.
        temp_v0 = c.V0; c.V0 = (uint)(c.V0 < 0xE61 ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(2, 2, (ushort)(0xE61), c.V0, temp_v0);
        // Offset 92 is written on both branches; only the reset branch also clears the counter.
        if (c.V0 != 0) {
            psxmem.WriteU32((uint)(c.S0 + 92), c.V1); if (Pgxp.CpuTracking)
                PgxpCpu.Sw((byte)3, (uint)(c.S0 + 92), c.V1);
            goto L_80104E18;
        }
        psxmem.WriteU32((uint)(c.S0 + 92), c.V1); if (Pgxp.CpuTracking)
            PgxpCpu.Sw((byte)3, (uint)(c.S0 + 92), c.V1);
        psxmem.WriteU16((uint)(c.S0 + 84), (ushort)0); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)0, (uint)(c.S0 + 84), 0);
        goto L_80104E18;
    // State 2: the byte at offset 5 selects the phase. When it is 0 the timer at offset 86 counts
    // down; otherwise the timer counts up.
    L_80104D10:
        c.V0 = psxmem.ReadU8((uint)(c.S0 + 5)); if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        if (c.V0 != 0) {
            goto L_80104D70;
        }
        c.V0 = psxmem.ReadU16((uint)(c.S0 + 86)); if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, (uint)(c.S0 + 86), c.V0);
        // A timer already at 0 goes straight to the phase switch. The -1 left in V0 is unused,
        // because L_80104D5C reloads V0.
        if (c.V0 == 0) {
            temp_v0 = c.V0; c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0);
            goto L_80104D5C;
        }
        // Otherwise the timer is decremented and stored, and the method returns while it is still
        // nonzero. Example: from 3, the third call stores 0 and falls into the switch.
        temp_v0 = c.V0; c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0);
        psxmem.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0)); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)2, (uint)(c.S0 + 86), c.V0);
        temp_v0 = c.V0; c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)(0xFFFFu), c.V0, temp_v0);
        if (c.V0 != 0) {
            goto L_80104E18;
        }
    // Clears the timer and adds 1 to the phase byte. The byte was read as 0 on this path, so it
    // becomes 1 and the next call counts up from 0.
    L_80104D5C:
        c.V0 = psxmem.ReadU8((uint)(c.S0 + 5)); if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        psxmem.WriteU16((uint)(c.S0 + 86), (ushort)0); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)0, (uint)(c.S0 + 86), 0);
        temp_v0 = c.V0; c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)(1), c.V0, temp_v0);
        psxmem.WriteU8((uint)(c.S0 + 5), (byte)(c.V0)); if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.S0 + 5), c.V0);
        goto L_80104E18;
    // Count-up phase: the timer is incremented and stored, and the method returns while the masked
    // value is below 0x21. From 0, the 33rd call reaches 0x21 and runs the reload.
    L_80104D70:
        c.V0 = psxmem.ReadU16((uint)(c.S0 + 86)); if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, (uint)(c.S0 + 86), c.V0);
        temp_v0 = c.V0; c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)(1), c.V0, temp_v0);
        psxmem.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0)); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)2, (uint)(c.S0 + 86), c.V0);
        temp_v0 = c.V0; c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)(0xFFFFu), c.V0, temp_v0);
        temp_v0 = c.V0; c.V0 = (uint)(c.V0 < 0x21 ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(2, 2, (ushort)(0x21), c.V0, temp_v0);
        if (c.V0 != 0) {
            goto L_80104E18;
        }
        // Clears the phase byte and reloads the timer from offset 116, which sets the length of
        // the next countdown. A reloaded 0 switches phase on the following call.
        c.V0 = psxmem.ReadU16((uint)(c.S0 + 116)); if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, (uint)(c.S0 + 116), c.V0);
        psxmem.WriteU8((uint)(c.S0 + 5), (byte)0); if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.S0 + 5), 0);
        psxmem.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0)); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)2, (uint)(c.S0 + 86), c.V0);
    // Common exit: restores RA and S0 from the frame and releases its 0x18 bytes.
    L_80104E18:
        c.RA = psxmem.ReadU32((uint)(c.SP + 0x14)); if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, (uint)(c.SP + 0x14), c.RA);
        c.S0 = psxmem.ReadU32((uint)(c.SP + 0x10)); if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, (uint)(c.SP + 0x10), c.S0);
        temp_v0 = c.SP; c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)(0x18), c.SP, temp_v0);
    }

    /// <summary>
    /// Starts past the prologue: it builds no frame and never sets S0 or V1, yet it reads the
    /// object through S0 and dispatches on V1. On exit it pops 0x18 bytes and reloads RA and S0
    /// from that frame. Callers must already hold the object pointer in S0, the state byte in V1,
    /// and a frame laid out as func_80104CDC lays it out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104CF0_stage5(CpuContext c, IMemory m) {
        var psxmem = (PSMemory)m;
        uint temp_a0;
        uint temp_v0;
        uint temp_v0_2;
        uint temp_v1;

        // Same dispatch: state 0 runs the rsin update, 2 goes to L_80104E06, and anything else
        // exits.
        if (c.V1 == 0) {
            c.V0 = 0x00000002; if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
        }
        else {
            c.V0 = 0x00000002; if (Pgxp.CpuTracking)
                PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                goto L_80104E18;
            }
            goto L_80104E06;
        }
        // Same division sequence as in func_80104CDC; counter 92 again yields an rsin input of
        // 1024.
        c.V0 = 0xB216_0000; if (Pgxp.CpuTracking)
            PgxpCpu.Lui(2, c.V0);
        c.A0 = psxmem.ReadU16((uint)(c.S0 + 84)); if (Pgxp.CpuTracking)
            PgxpCpu.Lh(4, (uint)(c.S0 + 84), c.A0);
        temp_v0 = c.V0; c.V0 = c.V0 | 0x42C9;
        if (Pgxp.CpuTracking)
            PgxpCpu.Ori(2, 2, (ushort)(0x42C9u), c.V0, temp_v0);
        temp_a0 = c.A0; c.A0 = c.A0 << 12;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(4, 4, 12, c.A0, temp_a0);
        temp_v0_2 = c.A0; temp_v1 = c.V0; var result = (long)(int)temp_v0_2 * (long)(int)temp_v1; c.LO = (uint)result; c.HI = (uint)(result >> 32);
        if (Pgxp.CpuTracking)
            PgxpCpu.Mult(4, 2, c.HI, c.LO, temp_v0_2, temp_v1, true);
        c.A1 = c.HI;
        if (Pgxp.CpuTracking)
            PgxpCpu.Mfhi(5, c.A1, c.HI);
        temp_a0 = c.A1; temp_v0_2 = c.A0; c.V0 = temp_a0 + temp_v0_2;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(2, 5, 4, c.V0, temp_a0, temp_v0_2);
        temp_v0_2 = c.V0; c.V0 = (uint)((int)c.V0 >> 8);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(2, 2, 8, c.V0, temp_v0_2);
        temp_v0_2 = c.A0; c.A0 = (uint)((int)c.A0 >> 31);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sra(4, 4, 31, c.A0, temp_v0_2);
        temp_v0 = c.V0; temp_a0 = c.A0; c.A0 = temp_v0 - temp_a0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sub(4, 2, 4, c.A0, temp_v0, temp_a0);
        // This RA value matches the one in func_80104CDC, so the callee sees the same guest return
        // address from either entry.
        c.RA = 0x80104D38; if (Pgxp.CpuTracking)
            PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.rsin(c, m);
        temp_v0 = c.V0; c.V1 = c.V0 << 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Sll(3, 2, 1, c.V1, temp_v0);
        temp_a0 = c.V1; temp_v0 = c.V0; c.V1 = temp_a0 + temp_v0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 2, c.V1, temp_a0, temp_v0);
        c.A0 = psxmem.ReadU32((uint)(c.S0 + 108)); if (Pgxp.CpuTracking)
            PgxpCpu.Lw(4, (uint)(c.S0 + 108), c.A0);
        c.V0 = psxmem.ReadU16((uint)(c.S0 + 84)); if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, (uint)(c.S0 + 84), c.V0);
        temp_a0 = c.V1; temp_v0 = c.A0; c.V1 = temp_a0 + temp_v0;
        if (Pgxp.CpuTracking)
            PgxpCpu.Add(3, 3, 4, c.V1, temp_a0, temp_v0);
        temp_v0 = c.V0; c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)(1), c.V0, temp_v0);
        psxmem.WriteU16((uint)(c.S0 + 84), (ushort)(c.V0)); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)2, (uint)(c.S0 + 84), c.V0);
        temp_v0 = c.V0; c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)(0xFFFFu), c.V0, temp_v0);
        // Same wrap rule: the counter at offset 84 returns to 0 after 0xE60. Offset 92 receives
        // 3*rsin plus the word at offset 108 either way.
        temp_v0 = c.V0; c.V0 = (uint)(c.V0 < 0xE61 ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(2, 2, (ushort)(0xE61), c.V0, temp_v0);
        if (c.V0 != 0) {
            psxmem.WriteU32((uint)(c.S0 + 92), c.V1); if (Pgxp.CpuTracking)
                PgxpCpu.Sw((byte)3, (uint)(c.S0 + 92), c.V1);
            goto L_80104E18;
        }
        psxmem.WriteU32((uint)(c.S0 + 92), c.V1); if (Pgxp.CpuTracking)
            PgxpCpu.Sw((byte)3, (uint)(c.S0 + 92), c.V1);
        psxmem.WriteU16((uint)(c.S0 + 84), (ushort)0); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)0, (uint)(c.S0 + 84), 0);
        goto L_80104E18;
    // Same timer phases as L_80104D10: a countdown on offset 86 while the byte at offset 5 is 0,
    // then a count up to 0x21 and a reload from offset 116.
    L_80104E06:
        c.V0 = psxmem.ReadU8((uint)(c.S0 + 5)); if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        if (c.V0 != 0) {
            goto L_80104E5C;
        }
        c.V0 = psxmem.ReadU16((uint)(c.S0 + 86)); if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, (uint)(c.S0 + 86), c.V0);
        // A zero timer switches phase immediately. The decremented V0 is discarded because
        // L_80104E48 reloads it.
        if (c.V0 == 0) {
            temp_v0 = c.V0; c.V0 = c.V0 - 1;
            if (Pgxp.CpuTracking)
                PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0);
            goto L_80104E48;
        }
        temp_v0 = c.V0; c.V0 = c.V0 - 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0);
        psxmem.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0)); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)2, (uint)(c.S0 + 86), c.V0);
        temp_v0 = c.V0; c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)(0xFFFFu), c.V0, temp_v0);
        if (c.V0 != 0) {
            goto L_80104E18;
        }
    L_80104E48:
        c.V0 = psxmem.ReadU8((uint)(c.S0 + 5)); if (Pgxp.CpuTracking)
            PgxpCpu.Invalidate(2);
        psxmem.WriteU16((uint)(c.S0 + 86), (ushort)0); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)0, (uint)(c.S0 + 86), 0);
        temp_v0 = c.V0; c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)(1), c.V0, temp_v0);
        psxmem.WriteU8((uint)(c.S0 + 5), (byte)(c.V0)); if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.S0 + 5), c.V0);
        goto L_80104E18;
    // Count-up phase: a cleared timer takes 0x21 calls before the reload runs.
    L_80104E5C:
        c.V0 = psxmem.ReadU16((uint)(c.S0 + 86)); if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, (uint)(c.S0 + 86), c.V0);
        temp_v0 = c.V0; c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(2, 2, (short)(1), c.V0, temp_v0);
        psxmem.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0)); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)2, (uint)(c.S0 + 86), c.V0);
        temp_v0 = c.V0; c.V0 = c.V0 & 0xFFFF;
        if (Pgxp.CpuTracking)
            PgxpCpu.Andi(2, 2, (ushort)(0xFFFFu), c.V0, temp_v0);
        temp_v0 = c.V0; c.V0 = (uint)(c.V0 < 0x21 ? 1 : 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.Sltiu(2, 2, (ushort)(0x21), c.V0, temp_v0);
        if (c.V0 != 0) {
            goto L_80104E18;
        }
        c.V0 = psxmem.ReadU16((uint)(c.S0 + 116)); if (Pgxp.CpuTracking)
            PgxpCpu.Lh(2, (uint)(c.S0 + 116), c.V0);
        psxmem.WriteU8((uint)(c.S0 + 5), (byte)0); if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem((uint)(c.S0 + 5), 0);
        psxmem.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0)); if (Pgxp.CpuTracking)
            PgxpCpu.Sh((byte)2, (uint)(c.S0 + 86), c.V0);
    // Pops a frame that this entry never pushed, so it depends on the caller having built it
    // exactly as func_80104CDC does.
    L_80104E18:
        c.RA = psxmem.ReadU32((uint)(c.SP + 0x14)); if (Pgxp.CpuTracking)
            PgxpCpu.Lw(31, (uint)(c.SP + 0x14), c.RA);
        c.S0 = psxmem.ReadU32((uint)(c.SP + 0x10)); if (Pgxp.CpuTracking)
            PgxpCpu.Lw(16, (uint)(c.SP + 0x10), c.S0);
        temp_v0 = c.SP; c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking)
            PgxpCpu.Addi(29, 29, (short)(0x18), c.SP, temp_v0);
    }
}
