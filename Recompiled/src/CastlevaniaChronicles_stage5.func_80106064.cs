/*
 * Runs one routine of a MIPS-style program on an emulated CPU, taking an object address in A0 and
 * keeping it in S1 while it branches on the object's byte at +8. State 1 clears a few fields and
 * stores (byte +9 plus 1) times 3 at +128, and state 2 sets byte +3 to 6. State 0 does a long
 * setup: it fills object fields and fixed global addresses, calls func_80014754 once, and calls
 * func_8002921C six times with a small record built in the stack frame, writing the object address
 * into 180-byte table entries for each valid result. Register and memory updates are followed by
 * matching PgxpCpu calls that run only when Pgxp.CpuTracking is on. A 48-byte stack frame saves
 * RA, S0, S1 and S2 on entry and restores them on exit.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106064(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory. The callees below are still
        // passed the uncast m.
        PSMemory mem = (PSMemory)m;
        uint oldSp = c.SP;
        // The frame is 48 bytes: saved registers sit at SP+32..SP+47, and the argument record for
        // func_8002921C uses SP+16..SP+26.
        c.SP = c.SP - 48;
        // The PgxpCpu calls take MIPS register numbers: 29 is SP, 17 is S1, 4 is A0 and 31 is RA.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -48, c.SP, oldSp);
        // S1 has to be saved before the next step overwrites it with the object address. That
        // value survives the calls below because S1 is callee-saved in the MIPS convention.
        mem.WriteU32(c.SP + 36, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 36, c.S1);
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        mem.WriteU32(c.SP + 44, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 44, c.RA);
        mem.WriteU32(c.SP + 40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 40, c.S2);
        mem.WriteU32(c.SP + 32, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 32, c.S0);
        // ReadU8 zero-extends, so the state byte is in 0..255, and the signed comparisons that
        // follow treat it as non-negative.
        c.V1 = mem.ReadU8((c.S1 + 8));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // The 1 in A0 serves as the comparison value here. On the state-0 path, that same 1 is
        // written to the object's byte at +4.
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        // These hold register values from before an operation, so that PgxpCpu receives both the
        // old and the new value.
        uint oldV0, oldV1, oldA0, oldA1, oldS0, oldS2;
        if (c.V1 == c.A0) {
            oldV1 = c.V1;
            c.V0 = (int)c.V1 < 2 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, oldV1);
            // Byte +9 drives the value stored at +128.
            c.V1 = mem.ReadU8((c.S1 + 9));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            // State 1 resets the words at +120 and +124, the halfword at +84 and the byte at +3
            // before computing the new +128 value.
            mem.WriteU32((c.S1 + 124), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 124, 0U);
            mem.WriteU32((c.S1 + 120), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 120, 0U);
            mem.WriteU16((c.S1 + 84), (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.S1 + 84, 0U);
            mem.WriteU8((c.S1 + 3), (byte)0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, 0U);
            oldV1 = c.V1;
            // This computes (b+1)*3 as (b+1)*2 + (b+1). For example, byte +9 = 2 gives 3, then 6 +
            // 3 = 9. The math is done in 32 bits, so b = 255 gives 768 with no byte wrap.
            c.V1 = c.V1 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 1, c.V1, oldV1);
            oldV1 = c.V1;
            c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, oldV1);
            oldV0 = c.V0;
            oldV1 = c.V1;
            c.V0 = oldV0 + oldV1;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV0, oldV1);
            mem.WriteU32((c.S1 + 128), c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 128, c.V0);
        } else {
            oldV1 = c.V1;
            // The state is 0..255 and is not 1 here, so "less than 2" holds only for state 0.
            // States 2 and above take the final else.
            c.V0 = (int)c.V1 < 2 ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, oldV1);
            if (c.V0 != 0) {
                if (c.V1 == 0) {
                    // 4294967289 is -7 as a 32-bit value. The ushort cast keeps the low 16 bits,
                    // so +18 gets 0xFFF9. Likewise, +20 gets -22, while +22 and +24 get 14 and 46.
                    c.V0 = 4294967289;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16((c.S1 + 18), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 18, c.V0);
                    c.V0 = 4294967274;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16((c.S1 + 20), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 20, c.V0);
                    c.V0 = 14;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16((c.S1 + 22), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 22, c.V0);
                    c.V0 = 46;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16((c.S1 + 24), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 24, c.V0);
                    c.V0 = 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8((c.S1 + 2), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2, c.V0);
                    // Global addresses are formed as a fixed upper base minus an offset. The base
                    // is reloaded into a register before each use because the register is reused
                    // in between.
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // A0 still holds the 1 set before the state test, so byte +4 becomes 1.
                    mem.WriteU8((c.S1 + 4), (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 4, c.A0);
                    mem.WriteU8((c.S1 + 3), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, 0U);
                    mem.WriteU8((c.S1), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1, 0U);
                    mem.WriteU16((c.V0 - 19512), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19512, 0U);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU8((c.V0 - 19483), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19483, 0U);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU8((c.V0 - 19484), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0 - 19484, 0U);
                    c.V0 = 192;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A1 holds a second upper base. A1 - 6780 is both stored to a global and read
                    // back as a flag byte below.
                    c.A1 = 2148597760;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    mem.WriteU16((c.S1 + 86), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 86, c.V0);
                    oldA1 = c.A1;
                    // This address is saved at the global A3 - 19524, and that global is read back
                    // further down as a table pointer.
                    c.V0 = c.A1 - 6780;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -6780, c.V0, oldA1);
                    c.A3 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    c.A2 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
                    // Byte +6 is cleared here, and the bit-7 branch below depends on this zero.
                    mem.WriteU8((c.S1 + 5), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 5, 0U);
                    mem.WriteU8((c.S1 + 6), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, 0U);
                    mem.WriteU32((c.A3 - 19524), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A3 - 19524, c.V0);
                    // The words at +104 and +108 are copied to +88 and +92. The copies are the
                    // source of the record fields passed to func_8002921C.
                    c.V0 = mem.ReadU32((c.S1 + 104));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 104, c.V0);
                    c.V1 = mem.ReadU32((c.S1 + 108));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 108, c.V1);
                    // A0 = 4 is written to the same global halfword in both arms of the next
                    // branch.
                    c.A0 = 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    mem.WriteU32((c.S1 + 116), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 116, 0U);
                    mem.WriteU16((c.A2 - 19466), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 - 19466, 0U);
                    mem.WriteU32((c.S1 + 88), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 88, c.V0);
                    mem.WriteU32((c.S1 + 92), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S1 + 92, c.V1);
                    c.V0 = mem.ReadU8((c.A1 - 6780));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    oldV0 = c.V0;
                    // Only bit 7 (value 128) of the byte at A1 - 6780 is tested.
                    c.V0 = c.V0 & 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, oldV0);
                    if (c.V0 == 0) {
                        mem.WriteU16((c.V1 - 19516), (ushort)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516, c.A0);
                    } else {
                        mem.WriteU16((c.V1 - 19516), (ushort)c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19516, c.A0);
                        // Byte +6 was zeroed above, so this read normally returns 0 and sltiu
                        // gives 1. The net effect is that byte +6 is 1 when bit 7 is set and 0
                        // otherwise.
                        c.V0 = mem.ReadU8((c.S1 + 6));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        oldV0 = c.V0;
                        c.V0 = c.V0 < 1 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, oldV0);
                        mem.WriteU8((c.S1 + 6), (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 6, c.V0);
                    }
                    // This is a sign-extended index halfword, zeroed above. Entry address = table
                    // + index*2, so entries are two bytes wide; index 0 gives the table start.
                    c.V0 = (uint)(short)mem.ReadU16((c.A2 - 19466));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - 19466, c.V0);
                    c.V1 = mem.ReadU32((c.A3 - 19524));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 - 19524, c.V1);
                    oldV0 = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, oldV0);
                    oldV0 = c.V0;
                    oldV1 = c.V1;
                    c.V0 = oldV0 + oldV1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV0, oldV1);
                    // The entry's first byte goes to the global at -19532. Its second byte is kept
                    // in V1 and stored at -19518 after the run of clears below.
                    c.A0 = mem.ReadU8((c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    mem.WriteU16((c.V1 - 19532), (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - 19532, c.A0);
                    c.V1 = mem.ReadU8((c.V0 + 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16((c.V0 - 19486), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19486, 0U);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16((c.V0 - 19508), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19508, 0U);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16((c.V0 - 19490), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19490, 0U);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16((c.V0 - 19556), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19556, 0U);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU32((c.V0 - 19544), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 19544, 0U);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU32((c.V0 - 19548), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 - 19548, 0U);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16((c.V0 - 19552), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19552, 0U);
                    // V0 is set to the upper base again so that the deferred store of the entry's
                    // second byte can use it.
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU32((c.S1 + 100), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 100, 0U);
                    mem.WriteU32((c.S1 + 96), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S1 + 96, 0U);
                    mem.WriteU16((c.V0 - 19518), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 - 19518, c.V1);
                    // RA is set to an address inside this routine before the call, so the callee
                    // sees the return link it would get from a jal.
                    c.RA = 2148557264;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // After this call, the code reloads every base address it needs into
                    // registers. It relies only on S1 still holding the object address.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    mem.WriteU16((c.V0 - 19526), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19526, 0U);
                    c.V0 = 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    // The halfword at -19696 is set to 8 after the call.
                    mem.WriteU16((c.V1 - 19696), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19696, c.V0);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    oldV0 = c.V0;
                    // A1 points into a structure under the 0x80060000-region base. Its byte at +37
                    // selects the value for the global at -19464.
                    c.A1 = c.V0 - 22520;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, -22520, c.A1, oldV0);
                    c.V0 = mem.ReadU8((c.A1 + 37));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    c.V1 = 255;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    oldV0 = c.V0;
                    // This is an unsigned compare of a zero-extended byte. Values 0..7 store 0;
                    // larger values store byte - 2, so 10 gives 8. Both arms also write 255 to
                    // -19500.
                    c.V0 = c.V0 < 8 ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 8, c.V0, oldV0);
                    if (c.V0 != 0) {
                        mem.WriteU16((c.A0 - 19500), (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 - 19500, c.V1);
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        mem.WriteU16((c.V0 - 19464), (ushort)0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19464, 0U);
                    } else {
                        mem.WriteU16((c.A0 - 19500), (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.A0 - 19500, c.V1);
                        c.V0 = mem.ReadU8((c.A1 + 37));
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 2148663296;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        oldV0 = c.V0;
                        c.V0 = c.V0 - 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -2, c.V0, oldV0);
                        mem.WriteU16((c.V1 - 19464), (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19464, c.V0);
                    }
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    mem.WriteU16((c.V0 - 19550), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19550, 0U);
                    // Ori with register 0 yields 65535, which is stored as the halfword 0xFFFF.
                    c.V0 = 65535;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 0, 65535, c.V0, 0U);
                    mem.WriteU16((c.V1 - 19468), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19468, c.V0);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16((c.V0 - 19534), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19534, 0U);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    mem.WriteU16((c.V0 - 19488), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19488, 0U);
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V1 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    mem.WriteU16((c.V0 - 19694), (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 19694, 0U);
                    // The halfword at -19558 defaults to 72 and is replaced with 88 when the byte
                    // at -22474 equals 2.
                    c.V0 = 72;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16((c.V1 - 19558), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19558, c.V0);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.V0 = mem.ReadU8((c.V0 - 22474));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A1 = 2 is the comparison value here. It is also the byte written to record
                    // +25 before the first func_8002921C call.
                    c.A1 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    if (c.V0 != c.A1) {
                        // Both arms leave V0 = 117, which becomes the record's word at SP+20.
                        c.V0 = 117;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 117;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V0 = 88;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16((c.V1 - 19558), (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 - 19558, c.V0);
                        c.V0 = 117;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    mem.WriteU32((c.SP + 20), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                    c.V0 = mem.ReadU32((c.S1 + 88));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                    // Adding 255 before the arithmetic shift makes this a signed division by 256
                    // that rounds toward zero. For example, 5120 gives 20 and then 8 after
                    // subtracting 12, while -300 gives -1 and not -2.
                    if ((int)c.V0 < 0) {
                        oldV0 = c.V0;
                        c.V0 = c.V0 + 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, oldV0);
                    }
                    oldV0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, oldV0);
                    oldV0 = c.V0;
                    c.V0 = c.V0 - 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, oldV0);
                    // The record's first word, at SP+16, holds the scaled +88 value minus 12.
                    mem.WriteU32((c.SP + 16), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.V0 = mem.ReadU32((c.S1 + 92));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                    // Both arms point A0 at the record at SP+16. Only the negative case adds the
                    // 255 bias for the division that follows.
                    if ((int)c.V0 >= 0) {
                        oldSp = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSp);
                    } else {
                        oldSp = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSp);
                        oldV0 = c.V0;
                        c.V0 = c.V0 + 255;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, oldV0);
                    }
                    oldV0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, oldV0);
                    oldV0 = c.V0;
                    c.V0 = c.V0 - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, oldV0);
                    oldV0 = c.V0;
                    // Adding the sign bit before shifting right by 1 makes this a halving that
                    // rounds toward zero. For example, 12288 gives 48, then 44, then 22, while -7
                    // gives -3.
                    c.V1 = c.V0 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, oldV0);
                    oldV0 = c.V0;
                    oldV1 = c.V1;
                    c.V0 = oldV0 + oldV1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV0, oldV1);
                    oldV0 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, oldV0);
                    // Only the low 8 bits of the halved value are kept, as the record byte at
                    // SP+24.
                    mem.WriteU8((c.SP + 24), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
                    mem.WriteU8((c.SP + 25), (byte)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.A1);
                    c.RA = 2148557520;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // The first call uses record byte +25 = 2, and its result in V0 is saved at
                    // the object's +160.
                    CastlevaniaChronicles_main.func_8002921C(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    mem.WriteU32((c.S1 + 160), c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S1 + 160, c.A0);
                    // S0 counts passes and S2 holds a table base. Both are callee-saved registers,
                    // so they keep their values across the calls inside the loop.
                    c.S0 = 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    oldV0 = c.V0;
                    c.S2 = c.V0 - 22456;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, -22456, c.S2, oldV0);
                    // This loop makes five passes with S0 running from 0 to 4.
                    while (true) {
                        // Interrupts are polled on each pass so that pending interrupts can be
                        // serviced during the loop.
                        Interrupts.Poll(c, m);
                        // The record is rebuilt on every pass from +88 and +92, using the same
                        // formulas as before the loop.
                        c.V0 = 117;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32((c.SP + 20), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                        c.V0 = mem.ReadU32((c.S1 + 88));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 88, c.V0);
                        if ((int)c.V0 < 0) {
                            oldV0 = c.V0;
                            c.V0 = c.V0 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, oldV0);
                        }
                        oldV0 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, oldV0);
                        oldV0 = c.V0;
                        c.V0 = c.V0 - 12;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -12, c.V0, oldV0);
                        mem.WriteU32((c.SP + 16), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        c.V0 = mem.ReadU32((c.S1 + 92));
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 92, c.V0);
                        if ((int)c.V0 >= 0) {
                            oldSp = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSp);
                        } else {
                            oldSp = c.SP;
                            c.A0 = c.SP + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, oldSp);
                            oldV0 = c.V0;
                            c.V0 = c.V0 + 255;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, oldV0);
                        }
                        oldV0 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 8);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, oldV0);
                        oldV0 = c.V0;
                        c.V0 = c.V0 - 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, oldV0);
                        oldV0 = c.V0;
                        c.V1 = c.V0 >> 31;
                        if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, oldV0);
                        oldV0 = c.V0;
                        oldV1 = c.V1;
                        c.V0 = oldV0 + oldV1;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, oldV0, oldV1);
                        oldV0 = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, oldV0);
                        mem.WriteU8((c.SP + 24), (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.V0);
                        // On these passes, record byte +25 is 1 instead of 2, and byte +26 carries
                        // the pass index.
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU8((c.SP + 25), (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 25, c.V0);
                        mem.WriteU8((c.SP + 26), (byte)c.S0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 26, c.S0);
                        c.RA = 2148557640;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_8002921C(c, m);
                        c.A0 = c.V0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                        // uint.MaxValue is -1. A result of -1 leaves the table untouched.
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if (c.A0 == c.V0) {
                            oldA0 = c.A0;
                            c.V1 = c.A0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, oldA0);
                        } else {
                            // This multiplies the result r by 180: 3r, then 48r - 3r = 45r, then
                            // shifted left 2 gives 180r. For example, r = 2 stores the object
                            // address at S2 + 360 + 116.
                            oldA0 = c.A0;
                            c.V1 = c.A0 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, oldA0);
                            oldV1 = c.V1;
                            oldA0 = c.A0;
                            c.V1 = oldV1 + oldA0;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, oldV1, oldA0);
                            oldV1 = c.V1;
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, oldV1);
                            oldV0 = c.V0;
                            oldV1 = c.V1;
                            c.V0 = oldV0 - oldV1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, oldV0, oldV1);
                            oldV0 = c.V0;
                            c.V0 = c.V0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, oldV0);
                            oldV0 = c.V0;
                            oldS2 = c.S2;
                            c.V0 = oldV0 + oldS2;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, oldV0, oldS2);
                            mem.WriteU32((c.V0 + 116), c.S1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.V0 + 116, c.S1);
                        }
                        oldS0 = c.S0;
                        c.S0 = c.S0 + 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, oldS0);
                        oldS0 = c.S0;
                        // This is a signed compare, and the loop exits once S0 reaches 5.
                        c.V0 = (int)c.S0 < 5 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 5, c.V0, oldS0);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.V0 = 2148663296;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    c.V0 = 2148663296;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // S0 counts down from 11 while V0 starts at base - 19480 + 11. The second loop
                    // therefore clears 12 bytes, from that start address down to base - 19480.
                    c.S0 = 11;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                    oldV0 = c.V0;
                    c.V0 = c.V0 - 19480;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -19480, c.V0, oldV0);
                    oldV0 = c.V0;
                    oldS0 = c.S0;
                    c.V0 = oldV0 + oldS0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 16, c.V0, oldV0, oldS0);
                    while (true) {
                        Interrupts.Poll(c, m);
                        mem.WriteU8((c.V0), (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V0, 0U);
                        oldS0 = c.S0;
                        c.S0 = c.S0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -1, c.S0, oldS0);
                        // The exit check happens after the write, so the byte at offset 0 is
                        // cleared before S0 becomes -1.
                        if ((int)c.S0 < 0) {
                            break;
                        }
                        oldV0 = c.V0;
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
                    }
                    oldV0 = c.V0;
                    // V0 finishes one byte below the cleared range.
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, oldV0);
                } else {
                    c.V0 = 4294967289;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            } else {
                // State 2 sets byte +3 to 6 and clears bytes +2 and +16. Any higher state only
                // sets V0 = 6, so V0 is 6 on both outcomes.
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8((c.S1 + 3), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 3, c.V0);
                    mem.WriteU8((c.S1 + 2), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 2, 0U);
                    mem.WriteU8((c.S1 + 16), (byte)0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S1 + 16, 0U);
                } else {
                    c.V0 = 6;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
        }
        // Saved registers are reloaded from the frame before SP is raised by 48, so the caller
        // gets back its RA, S0, S1 and S2.
        c.RA = mem.ReadU32((c.SP + 44));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 44, c.RA);
        c.S2 = mem.ReadU32((c.SP + 40));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 40, c.S2);
        c.S1 = mem.ReadU32((c.SP + 36));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 36, c.S1);
        c.S0 = mem.ReadU32((c.SP + 32));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 32, c.S0);
        oldSp = c.SP;
        c.SP = c.SP + 48;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 48, c.SP, oldSp);
    }
}
