/*
 * Sets two flag words from a selector in V0 and a mode byte, then fills parameter blocks at a
 * fixed address and hands them to routines in the main module. V0 on entry picks 256 or 512 for
 * the word at the base minus 27892. When the mode byte equals 3, two halfwords of a record decide
 * whether the word at the base minus 27904 is zeroed or set to 768, and they choose the 256/512
 * word again. A second read of the same byte picks one of two call sequences, which write
 * positions derived from shared halfwords into the block before each call. The function then
 * reloads RA and S0–S4 from a 40-byte stack frame and pops it, so that frame must already hold
 * those saved values.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
/// <summary>
/// Inputs are V0 (tested only as zero or nonzero) and S4, which is passed as the second argument to
/// every call. Results go to memory, not to return registers.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80100C78_stage4(CpuContext c, IMemory m) {
    PSMemory mem = (PSMemory)m;
    // src, lhs and rhs keep the operand values from before each update so the PGXP mirror calls
    // can see the inputs as well as the result.
    uint src, lhs, rhs;
    if (c.V0 == 0) {
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 512;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    } else {
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        c.V0 = 256;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    }
    // A zero V0 stores 512 here and a nonzero V0 stores 256. When the mode byte is 3, this store
    // is later overwritten.
    mem.WriteU32((uint)(c.V1 - 27892), c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27892, c.V0);
    c.V0 = 2147876864;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    // The mode byte sits next to the flag words but does not overlap either of the two words
    // written above, so this read is not affected by them.
    c.V1 = mem.ReadU8((uint)(c.V0 - 27952));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    c.V0 = 3;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    if (c.V1 != c.V0) {
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    } else {
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.V1 = c.V0 - 22520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -22520, c.V1, src);
        c.V0 = mem.ReadU16((uint)(c.V1 + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 20, c.V0);
        src = c.V0;
        // This is an unsigned test on the value as read, so a large stored value such as 0xFFF0
        // counts as not below 108.
        c.V0 = (uint)(c.V0 < 108 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 108, c.V0, src);
        // Taken together, the two tests clear the word when the halfword at +22 is below 22, or
        // when +20 is below 108 and +22 is below 26. For example, 200/10 and 50/24 clear it, while
        // 50/30 stores 768.
        bool clearFlag = false;
        bool checkRow = true;
        if (c.V0 != 0) {
            c.V0 = mem.ReadU16((uint)(c.V1 + 22));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 22, c.V0);
            src = c.V0;
            c.V0 = (uint)(c.V0 < 26 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 26, c.V0, src);
            if (c.V0 != 0) {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                clearFlag = true;
                checkRow = false;
            } else {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }
        if (checkRow) {
            c.V0 = mem.ReadU16((uint)(c.V1 + 22));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 22, c.V0);
            src = c.V0;
            c.V0 = (uint)(c.V0 < 22 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 22, c.V0, src);
            if (c.V0 == 0) {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                clearFlag = true;
            }
        }
        // In both paths V0 holds the base at this point, so the store always lands at the base
        // minus 27904.
        if (clearFlag) {
            mem.WriteU32((uint)(c.V0 - 27904), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 27904, 0);
        } else {
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 768;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU32((uint)(c.V1 - 27904), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27904, c.V0);
        }
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        src = c.V0;
        c.V1 = c.V0 - 22520;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -22520, c.V1, src);
        c.V0 = mem.ReadU16((uint)(c.V1 + 20));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 20, c.V0);
        src = c.V0;
        c.V0 = (uint)(c.V0 < 108 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 108, c.V0, src);
        bool inCorner = false;
        if (c.V0 != 0) {
            c.V0 = mem.ReadU16((uint)(c.V1 + 22));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 22, c.V0);
            src = c.V0;
            c.V0 = (uint)(c.V0 < 26 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 26, c.V0, src);
            if (c.V0 == 0) {
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                c.V0 = 256;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                inCorner = true;
            }
        }
        if (!inCorner) {
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            c.V0 = 512;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        mem.WriteU32((uint)(c.V1 - 27892), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27892, c.V0);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    }
    // Nothing between the two reads writes this byte. So a mode of 3 always takes the nonzero path
    // below, and the zero path runs only when the first test already failed.
    c.V0 = mem.ReadU8((uint)(c.V0 - 27952));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    if (c.V0 == 0) {
        // S0 is the base of the parameter block. The first entry uses offsets +12/+14, and the
        // second entry starts at +16436.
        c.S0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        src = c.S0;
        c.S0 = c.S0 - 3936;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -3936, c.S0, src);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.S1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.S2 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.A3 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        // T0 is an unsigned byte offset that is added to the halfword at the base minus 28086
        // before the result is stored at +14.
        c.T0 = mem.ReadU8((uint)(c.V0 - 28078));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.V0 = mem.ReadU16((uint)(c.S2 - 28086));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 28086, c.V0);
        c.V1 = mem.ReadU16((uint)(c.S1 - 28088));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 28088, c.V1);
        lhs = c.V0;
        rhs = c.T0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
        // The halfword at the base minus 28088 goes to +12 and the offset sum goes to +14, both
        // truncated to 16 bits.
        mem.WriteU16((uint)(c.S0 + 12), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 12, c.V1);
        mem.WriteU16((uint)(c.S0 + 14), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 14, c.V0);
        // RA is loaded with the return address that the original call would have pushed, and the
        // mirror records it as a constant.
        c.RA = 2148535700;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // After this call the code reuses S0, S1 and S2, so it relies on them being preserved, as
        // saved registers are.
        CastlevaniaChronicles_main.func_8004E8B8(c, m);
        src = c.S0;
        c.A0 = c.S0 + 16436;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 16436, c.A0, src);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = 17;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.V1 = mem.ReadU16((uint)(c.S2 - 28086));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 - 28086, c.V1);
        c.V0 = mem.ReadU16((uint)(c.S1 - 28088));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 28088, c.V0);
        // The shift pair sign-extends the halfword, and adding the sign bit before the arithmetic
        // shift by one halves it toward zero. For example, 0xFFFD (-3) becomes -3, plus 1 gives
        // -2, shifted gives -1; 7 stays 7 and becomes 3.
        src = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, src);
        mem.WriteU16((uint)(c.S0 + 16448), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16448, c.V0);
        src = c.V1;
        c.V0 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, src);
        src = c.V1;
        c.V1 = c.V1 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, src);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        src = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, src);
        // The halved value is stored at +16450, next to the unmodified halfword at +16448.
        mem.WriteU16((uint)(c.S0 + 16450), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16450, c.V0);
    } else {
        c.S0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
        src = c.S0;
        c.S0 = c.S0 - 3936;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -3936, c.S0, src);
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.S1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(17, c.S1);
        c.S2 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(18, c.S2);
        c.S3 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(19, c.S3);
        c.A3 = 4;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.T0 = mem.ReadU8((uint)(c.S3 - 28078));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.V0 = mem.ReadU16((uint)(c.S2 - 28086));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 - 28086, c.V0);
        c.V1 = mem.ReadU16((uint)(c.S1 - 28088));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 - 28088, c.V1);
        lhs = c.V0;
        rhs = c.T0;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, lhs, rhs);
        mem.WriteU16((uint)(c.S0 + 12), (ushort)c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.S0 + 12, c.V1);
        mem.WriteU16((uint)(c.S0 + 14), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 14, c.V0);
        c.RA = 2148535816;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_8004E8B8(c, m);
        src = c.S0;
        c.A0 = c.S0 + 16436;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 16436, c.A0, src);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = 17;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // In this path the second entry takes 23 instead of 4 as the fourth argument.
        c.A3 = 23;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        c.V1 = mem.ReadU16((uint)(c.S2 - 28086));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S2 - 28086, c.V1);
        c.V0 = mem.ReadU16((uint)(c.S1 - 28088));
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1 - 28088, c.V0);
        src = c.V1;
        c.V1 = c.V1 << 16;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 16, c.V1, src);
        mem.WriteU16((uint)(c.S0 + 16448), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16448, c.V0);
        src = c.V1;
        c.V0 = (uint)((int)c.V1 >> 16);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 3, 16, c.V0, src);
        src = c.V1;
        c.V1 = c.V1 >> 31;
        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 31, c.V1, src);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        // The byte offset is read again because T0 is not relied on after the call. The position
        // becomes the halved value plus the byte plus 16; for example, -3 halved and a byte of 5
        // gives -1 + 21 = 20.
        c.V1 = mem.ReadU8((uint)(c.S3 - 28078));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        src = c.V0;
        c.V0 = (uint)((int)c.V0 >> 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, src);
        src = c.V1;
        c.V1 = c.V1 + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, src);
        lhs = c.V0;
        rhs = c.V1;
        c.V0 = lhs + rhs;
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
        mem.WriteU16((uint)(c.S0 + 16450), (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 16450, c.V0);
        c.RA = 2148535884;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        // The second entry goes to func_8004E480 here rather than to func_8004E8B8.
        CastlevaniaChronicles_main.func_8004E480(c, m);
        c.A0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
        src = c.A0;
        c.A0 = c.A0 + 28936;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 28936, c.A0, src);
        c.A1 = c.S4;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
        c.A2 = 18;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        c.A3 = 26;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    }
    // The shared call uses whatever A0–A3 the branch left behind: the second entry in the zero
    // path, or the third block otherwise.
    c.RA = 2148535912;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_8004E8B8(c, m);
    // RA and S4 through S0 are restored from the slots at SP+36 down to SP+16. These must match
    // where the stack frame stored them.
    c.RA = mem.ReadU32((uint)(c.SP + 36));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36, c.RA);
    c.S4 = mem.ReadU32((uint)(c.SP + 32));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32, c.S4);
    c.S3 = mem.ReadU32((uint)(c.SP + 28));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28, c.S3);
    c.S2 = mem.ReadU32((uint)(c.SP + 24));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24, c.S2);
    c.S1 = mem.ReadU32((uint)(c.SP + 20));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20, c.S1);
    c.S0 = mem.ReadU32((uint)(c.SP + 16));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16, c.S0);
    src = c.SP;
    // Popping 40 bytes returns SP to its value before the frame, which the caller expects.
    c.SP = c.SP + 40;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, src);
}
}
