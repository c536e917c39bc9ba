/*
 * Updates a record addressed by S1 according to a mode value in S0, with the sign of a word kept
 * at SP+20 choosing between two variants. A zero V0 on entry forces mode 0; otherwise S0 keeps the
 * value it came in with. Mode 0 writes state byte 4, masks the word at offset 124 to 14 bits,
 * fills offsets 132, 140 and 144, then passes S1 in A0 to func_80107344. Modes 1 and 2 write state
 * byte 3 and store a signed 73728 at offset 96. They also put a value derived from func_80014754
 * at offset 86 and mask offset 124 to 15 bits; mode 1 negates the SP+20 word first. Every path
 * ends by restoring RA, S1 and S0 and popping a 40-byte frame.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage7 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107630_stage7(CpuContext c, IMemory m) {
        // The cast assumes m is a PSMemory, since the byte, halfword and word accessors used below
        // come from it; the called functions still receive the original m.
        PSMemory b = (PSMemory)m;
        uint addr; uint value; uint prev;
        // storeState selects the mode-0 block and launchState the mode-1/2 block; when both stay
        // false (S0 negative or above 2), only the epilogue runs.
        bool storeState = false; bool launchState = false;

        // A nonzero V0 leaves S0 as the caller set it; A0 is 1 on either branch and is later
        // written as a flag byte.
        if (!(c.V0 == 0)) {
            c.A0 = 1;
            // Each Pgxp call repeats the preceding register or memory update to the tracker, and
            // only when CpuTracking is enabled.
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
}
        else {
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            // A zero V0 forces mode 0, so this branch always reaches the storeState block.
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.A0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
}
        // Mode 1 negates the word at SP+20 in place (bitwise NOT then plus one), so 5 becomes -5
        // and the launch block sees the flipped sign.
        if (c.S0 == c.A0) {
            c.V0 = ((int)c.S0) < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 2, c.V0, c.S0);
            c.V0 = b.ReadU32((uint)((int)(c.SP))+20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.SP) + (short)20), c.V0);
            prev = c.V0;
            c.V0 = ~((0)|(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, 0, prev);
            prev = c.V0;
            c.V0 = (c.V0) + (1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
            addr = (uint)((int)(c.SP) + (short)20); value = (uint)c.V0; b.WriteU32(addr, (uint)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, value);
            // 65536 is the base that the launch block ORs with 8192, giving 73728.
            c.V0 = 65536;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            launchState = true;
}
        else {
            // The signed compare sends every S0 below 2, negatives included, into the first arm,
            // but only S0 == 0 sets storeState; the 4 left in V0 becomes the state byte at offset
            // 5.
            c.V0 = ((int)c.S0) < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 2, c.V0, c.S0);
            if (!(c.V0 == 0)) {
                c.V0 = 4;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                storeState = c.S0 == 0;
            }
            else {
                c.V0 = 2;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Only mode 2 enters the launch block here, and it skips the SP+20 negation that
                // mode 1 gets.
                launchState = c.S0 == c.V0;
                c.V0 = 65536;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
        }

        if (storeState) {
            addr = (uint)((int)(c.S1) + (short)5); value = (uint)c.V0; b.WriteU8(addr, (byte)(value));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, value);
            // The old word at 124 is kept to its low 14 bits (AND 16383), so 20000 becomes 3616.
            c.V0 = b.ReadU32((uint)((int)(c.S1))+124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S1) + (short)124), c.V0);
            // Offset 96 and the flag byte at 6 are cleared before the sign test, which may set the
            // flag back to 1.
            addr = (uint)((int)(c.S1) + (short)96); value = 0; b.WriteU32(addr, (uint)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, value);
            addr = (uint)((int)(c.S1) + (short)6); value = 0; b.WriteU8(addr, (byte)(value));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, value);
            c.V1 = b.ReadU32((uint)((int)(c.SP))+20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)(c.SP) + (short)20), c.V1);
            prev = c.V0;
            c.V0 = (c.V0) & (16383);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)16383, c.V0, prev);
            // When the SP+20 word is negative, byte 6 gets A0, which is 1 on every path reaching
            // here; both arms store the same masked value at 124.
            if (!((int)c.V1 >= 0)) {
                addr = (uint)((int)(c.S1) + (short)124); value = (uint)c.V0; b.WriteU32(addr, (uint)(value));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, value);
                addr = (uint)((int)(c.S1) + (short)6); value = (uint)c.A0; b.WriteU8(addr, (byte)(value));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, 1);
            }
            else {
                addr = (uint)((int)(c.S1) + (short)124); value = (uint)c.V0; b.WriteU32(addr, (uint)(value));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, value);
            }
            c.V0 = 5;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            addr = (uint)((int)(c.S1) + (short)132); value = (uint)c.V0; b.WriteU32(addr, (uint)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, value);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            addr = (uint)((int)(c.S1) + (short)140); value = 0; b.WriteU32(addr, (uint)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, value);
            // One byte is read from a fixed absolute address (base plus 30071) and copied to
            // offset 144 below.
            c.V0 = b.ReadU8((uint)((int)(c.V0))+30071);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A0 = S1 passes the record to func_80107344, and RA holds the return address before
            // the call.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
            addr = (uint)((int)(c.S1) + (short)144); value = (uint)c.V0; b.WriteU32(addr, (uint)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, value);
            c.RA = 2148562616;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80107344(c, m);
        }
        else if (launchState) {
            c.V1 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            addr = (uint)((int)(c.S1) + (short)6); value = (uint)c.V1; b.WriteU8(addr, (byte)(value));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, 1);
            c.V1 = b.ReadU32((uint)((int)(c.SP))+20);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)((int)(c.SP) + (short)20), c.V1);
            prev = c.V0;
            // The flag byte at 6 was just set to 1; OR with 8192 turns the incoming 65536 into
            // 73728.
            c.V0 = (c.V0) | (8192);
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)8192, c.V0, prev);
            // For a negative SP+20 word, the 73728 stored here is overwritten below by its
            // negation, -73728, and byte 6 drops back to 0. Byte 6 therefore ends as 1 only when
            // the word is non-negative.
            if (!((int)c.V1 >= 0)) {
                addr = (uint)((int)(c.S1) + (short)96); value = (uint)c.V0; b.WriteU32(addr, (uint)(value));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, value);
                prev = c.V0;
                c.V0 = ~((0)|(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, 0, prev);
                prev = c.V0;
                c.V0 = (c.V0) + (1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, prev);
                addr = (uint)((int)(c.S1) + (short)6); value = 0; b.WriteU8(addr, (byte)(value));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, value);
            }
            addr = (uint)((int)(c.S1) + (short)96); value = (uint)c.V0; b.WriteU32(addr, (uint)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, value);
            c.V0 = 3;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            addr = (uint)((int)(c.S1) + (short)5); value = (uint)c.V0; b.WriteU8(addr, (byte)(value));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(addr, value);
            c.RA = 2148562700;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // The returned V0 is kept to 0..31 and raised by 24, so offset 86 gets a halfword in
            // 24..55; a return of 100 gives 100 & 31 = 4, then 28.
            CastlevaniaChronicles_main.func_80014754(c, m);
            prev = c.V0;
            c.V0 = (c.V0) & (31);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)31, c.V0, prev);
            prev = c.V0;
            c.V0 = (c.V0) + (24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 24, c.V0, prev);
            addr = (uint)((int)(c.S1) + (short)86); value = (uint)c.V0; b.WriteU16(addr, (ushort)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, addr, value);
            c.V0 = 4;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            addr = (uint)((int)(c.S1) + (short)132); value = (uint)c.V0; b.WriteU32(addr, (uint)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, value);
            c.V0 = 2148597760;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            addr = (uint)((int)(c.S1) + (short)140); value = 0; b.WriteU32(addr, (uint)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, addr, value);
            // A second byte from the same fixed region (base plus 30069) goes to offset 144. The
            // word at 124 keeps its low 15 bits, so 40000 becomes 7232.
            c.V1 = b.ReadU8((uint)((int)(c.V0))+30069);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = b.ReadU32((uint)((int)(c.S1))+124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)((int)(c.S1) + (short)124), c.V0);
            prev = c.V0;
            c.V0 = (c.V0) & (32767);
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)32767, c.V0, prev);
            addr = (uint)((int)(c.S1) + (short)144); value = (uint)c.V1; b.WriteU32(addr, (uint)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, addr, value);
            addr = (uint)((int)(c.S1) + (short)124); value = (uint)c.V0; b.WriteU32(addr, (uint)(value));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, addr, value);
        }

        // All paths share this epilogue: RA, S1 and S0 are loaded from SP+32, +28 and +24 before
        // SP rises by 40. SP must not move before these loads.
        c.RA = b.ReadU32((uint)((int)(c.SP))+32);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)((int)(c.SP) + (short)32), c.RA);
        c.S1 = b.ReadU32((uint)((int)(c.SP))+28);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)((int)(c.SP) + (short)28), c.S1);
        c.S0 = b.ReadU32((uint)((int)(c.SP))+24);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)((int)(c.SP) + (short)24), c.S0);
        prev = c.SP;
        c.SP = (c.SP) + (40);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 40, c.SP, prev);
}
}
}
