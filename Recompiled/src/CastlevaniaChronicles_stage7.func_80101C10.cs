/*
 * Runs one step of a stage routine that works entirely on the CPU register file in CpuContext and
 * on fixed addresses in PSMemory. It first finishes one pass of an indexed record scan, and either
 * hands control to func_80101C08 or goes on to the rest of the method. It then steps a shared
 * counter word at S0 + 29848 and, depending on the counter's range and on a signed mode halfword,
 * makes one-shot calls into the main module, runs an 84-record adjustment loop, or resets the
 * counter to zero. Each path then runs a fixed sequence of three calls on S1 and increments a
 * second counter word. Finally it restores S0, S1 and RA from the stack and releases a 32-byte
 * frame, so it must be entered with that frame already set up.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80101C10_stage7(CpuContext c, IMemory m) {
        // The cast requires m to be a PSMemory, otherwise it throws InvalidCastException.
        var mem = (PSMemory)m;
        // When V0 equals A1, the halfword at V1 + 84 is incremented. It is read unsigned and
        // stored back truncated, so 65535 wraps to 0.
        if (c.V0 == c.A1) { uint t;
            c.V0 = mem.ReadU16(c.V1 + 84);
            // Each guarded PgxpCpu call reports the same operation, using MIPS register numbers (2
            // = V0, 3 = V1, 4 = A0, 5 = A1, 16 = S0, 17 = S1, 29 = SP, 31 = RA) together with the
            // new and old values. Byte loads and stores call Invalidate or InvalidateMem instead
            // of recording a value.
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1 + 84, c.V0); }
            t = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, t); }
            mem.WriteU16(c.V1 + 84, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 84, c.V0); }
        }
        // The index is compared signed against 84. While it stays below 84 (for example 40 becomes
        // 41), the record address moves on 180 bytes and control passes to func_80101C08 with
        // nothing more done here. The rest of the method therefore runs only once the index
        // reaches 84.
        uint u = c.A0;
        c.A0 = c.A0 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1, c.A0, u); }
        uint v = c.A0;
        c.V0 = ((int)c.A0 < (int)84) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, (short)84, c.V0, v); }
        uint w;
        if (c.V0 != 0) {
            w = c.V1;
            c.V1 = c.V1 + 180;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)180, c.V1, w); }
            func_80101C08(c, m);
            return;
        }
        // Past the last index, V1 is still advanced by 180, the same as on the in-range path,
        // before the counter work begins.
        uint x = c.V1;
        c.V1 = c.V1 + 180;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)180, c.V1, x); }
        // S0 is the base of the counter word at S0 + 29848. The counter is reloaded from memory
        // after each call instead of being kept in a local, so a value a callee writes there is
        // seen.
        c.S0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        c.V0 = mem.ReadU32(c.S0 + 29848);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 29848, c.V0); }
        uint y = c.V0;
        // Subtracting 160 and then testing unsigned below 48 checks 160 <= counter <= 207 in one
        // compare. A counter of 170 gives 10, which passes; 150 wraps to 4294967286, which fails.
        c.V0 = c.V0 - 160;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-160, c.V0, y); }
        uint aa = c.V0;
        c.V0 = (c.V0 < (ulong)(48) ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)48, c.V0, aa); }
        uint ab, ac, ad;
        // Both arms set A0 to 256. Only the in-range arm calls func_8001ADB0 with A1 = 32768 and
        // A2 = 0, and then increments the byte at (base - 22520) + 29, which wraps from 255 to 0.
        if (c.V0 == 0) {
            c.A0 = 256;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        } else {
            c.A0 = 256;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            ab = 0;
            c.A1 = 32768;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 0, (ushort)32768, c.A1, ab); }
            c.A2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(6, 0, c.A2); }
            // RA is loaded with a fixed return address before each call, as a jump-and-link would
            // leave it. The value it had on entry comes back from the stack only at the end.
            c.RA = 2148539488;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001ADB0(c, m);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            ac = c.V1;
            c.V1 = c.V1 - 22520;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-22520, c.V1, ac); }
            c.V0 = mem.ReadU8(c.V1 + 29);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            ad = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, ad); }
            mem.WriteU8(c.V1 + 29, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 29, c.V0); }
        }
        c.V1 = mem.ReadU32(c.S0 + 29848);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S0 + 29848, c.V1); }
        c.V0 = 224;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // Only when the counter equals exactly 224 is func_80015C88 called, with A0 = 7.
        if (c.V1 == c.V0) {
            c.A0 = 7;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
            c.RA = 2148539536;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80015C88(c, m);
        }
        // Counter values 224 through 351 pass this unsigned test (value - 224 < 128). On each such
        // pass the byte at base - 22491 is cleared and the halfword at base - 28088 is
        // decremented, wrapping from 0 to 65535.
        c.V0 = mem.ReadU32(c.S0 + 29848);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 29848, c.V0); }
        uint af = c.V0;
        c.V0 = c.V0 - 224;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-224, c.V0, af); }
        uint ag = c.V0;
        c.V0 = (c.V0 < (ulong)(128) ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)128, c.V0, ag); }
        uint ah;
        if (c.V0 == 0) {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        } else {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = mem.ReadU16(c.V0 - 28088);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 28088, c.V1); }
            c.A0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            mem.WriteU8(c.A0 - 22491, (byte)0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 - 22491, 0); }
            ah = c.V1;
            c.V1 = c.V1 - 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)-1, c.V1, ah); }
            mem.WriteU16(c.V0 - 28088, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.V0 - 28088, c.V1); }
        }
        // Only counter values 224, 225 and 226 pass this test (value - 224 < 3), and only then are
        // the 84 records visited.
        c.V0 = mem.ReadU32(c.S0 + 29848);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 29848, c.V0); }
        uint ai = c.V0;
        c.V0 = c.V0 - 224;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-224, c.V0, ai); }
        uint aj = c.V0;
        c.V0 = (c.V0 < (ulong)(3) ? 1u : 0u);
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)3, c.V0, aj); }
        uint ak, al;
        if (c.V0 == 0) {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        } else {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.A0 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 0, c.A0); }
            c.A1 = 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            ak = c.V0;
            c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-22456, c.V0, ak); }
            al = c.V0;
            // The loop pointer starts at offset 84 of the first record at base - 22456, so V1 - 83
            // addresses each record's second byte. Records whose byte there equals 12 (held in A1)
            // have their offset-84 halfword decremented.
            c.V1 = c.V0 + 84;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)84, c.V1, al); }
            while (true) {
                // Interrupts.Poll is called at the top of each of the 84 iterations.
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU8(c.V1 - 83);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                if (c.V0 == c.A1) { uint ar;
                    c.V0 = mem.ReadU16(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1, c.V0); }
                    ar = c.V0;
                    c.V0 = c.V0 - 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)-1, c.V0, ar); }
                    mem.WriteU16(c.V1, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1, c.V0); }
                }
                uint au = c.A0;
                c.A0 = c.A0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)1, c.A0, au); }
                // The loop exits once A0 reaches 84, after handling indexes 0 through 83. The
                // pointer is advanced only when another iteration follows.
                uint at = c.A0;
                c.V0 = ((int)c.A0 < (int)84) ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, (short)84, c.V0, at); }
                if (c.V0 == 0) {
                    break;
                }
                uint auu = c.V1;
                c.V1 = c.V1 + 180;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)180, c.V1, auu); }
            }
            uint av = c.V1;
            c.V1 = c.V1 + 180;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)180, c.V1, av); }
        }
        // The counter is incremented and stored before the compare, so the value tested is the new
        // one. Reaching 352 or more (signed compare) triggers the rollover below.
        c.S0 = 2148597760;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
        c.V0 = mem.ReadU32(c.S0 + 29848);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 29848, c.V0); }
        uint aw = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, aw); }
        mem.WriteU32(c.S0 + 29848, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 29848, c.V0); }
        uint ax = c.V0;
        c.V0 = ((int)c.V0 < (int)352) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)352, c.V0, ax); }
        uint ay, az;
        if (c.V0 != 0) {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        } else {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.A0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            // On rollover, the byte at base - 27952 is incremented and its new low 8 bits go in
            // A1, while the byte at base - 27964 goes in A0, as the arguments to func_80018720.
            // Afterwards the byte at base - 28026 is set to 15 and the counter is reset to 0. The
            // same sequence appears in the three later rollovers, which differ only in their
            // threshold and in the value written (15 or 18).
            c.V0 = mem.ReadU8(c.V1 - 27952);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.A0 = mem.ReadU8(c.A0 - 27964);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
            ay = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, ay); }
            mem.WriteU8(c.V1 - 27952, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0); }
            az = c.V0;
            c.A1 = c.V0 & 255u;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 2, (ushort)255, c.A1, az); }
            c.RA = 2148539732;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80018720(c, m);
            c.V1 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 15;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(c.V1 - 28026, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0); }
            mem.WriteU32(c.S0 + 29848, 0u);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 29848, 0u); }
            // V0 is set to the base address on both arms, so the mode read at V0 - 28034 below
            // uses the same address on either path.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        }
        // The mode halfword is sign-extended before it is compared. When it equals 3, the counter
        // and S1 are passed to func_80014240, S1 is passed to func_80022118, and the counter then
        // advances by 8.
        c.V1 = (uint)(short)mem.ReadU16(c.V0 - 28034);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 28034, c.V1); }
        c.V0 = 3;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        uint ba, bb, bc, bd;
        if (c.V1 != c.V0) {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        } else {
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            c.S0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            c.A0 = mem.ReadU32(c.S0 + 29848);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 29848, c.A0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.RA = 2148539784;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.RA = 2148539792;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80022118(c, m);
            c.V0 = mem.ReadU32(c.S0 + 29848);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 29848, c.V0); }
            ba = c.V0;
            c.V0 = c.V0 + 8;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)8, c.V0, ba); }
            mem.WriteU32(c.S0 + 29848, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 29848, c.V0); }
            bb = c.V0;
            // Together with the +1 earlier in the pass, the counter gains 9 per pass in mode 3.
            // Starting from 0, the 29th pass lifts it from 252 to 261, which triggers the reset
            // with 15.
            c.V0 = ((int)c.V0 < (int)255) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)255, c.V0, bb); }
            if (c.V0 != 0) {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            } else {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.V0 = mem.ReadU8(c.V1 - 27952);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A0 = mem.ReadU8(c.A0 - 27964);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                bc = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, bc); }
                mem.WriteU8(c.V1 - 27952, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0); }
                bd = c.V0;
                c.A1 = c.V0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 2, (ushort)255, c.A1, bd); }
                c.RA = 2148539852;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = 15;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.V1 - 28026, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0); }
                mem.WriteU32(c.S0 + 29848, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 29848, 0u); }
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
        }
        // The mode is read again from memory, so a value written by the calls above is seen.
        // firstStep ends up true for modes 17, 19 and 21. On every path that reaches the next mode
        // read, V0 holds the base address.
        c.V1 = (uint)(short)mem.ReadU16(c.V0 - 28034);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 28034, c.V1); }
        c.V0 = 17;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool firstStep = true;
        if (c.V1 == c.V0) {
            c.V0 = 19;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        } else {
            c.V0 = 19;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                c.V0 = 21;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 21;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                firstStep = c.V1 == c.V0;
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
        }
        if (firstStep) {
            c.S0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            c.A0 = mem.ReadU32(c.S0 + 29848);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 29848, c.A0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            uint be = c.A0;
            // Shifting left by 2 passes four times the counter to func_80014240 (a counter of 10
            // gives 40). func_8001CC04 then receives the address base - 22520 and 16384.
            c.A0 = c.A0 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 2, c.A0, be); }
            c.RA = 2148539924;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint bf = c.A0;
            c.A0 = c.A0 - 22520;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-22520, c.A0, bf); }
            c.A1 = 16384;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2148539940;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.V0 = mem.ReadU32(c.S0 + 29848);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 29848, c.V0); }
            uint bg = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, bg); }
            mem.WriteU32(c.S0 + 29848, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 29848, c.V0); }
            uint bh = c.V0;
            // Together with the +1 at the top, the counter gains 2 per pass here. Starting from 0,
            // the 32nd pass reaches 64 and triggers the reset, which writes 18 to base - 28026.
            c.V0 = ((int)c.V0 < (int)64) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)64, c.V0, bh); }
            uint bi, bj;
            if (c.V0 != 0) {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            } else {
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.V0 = mem.ReadU8(c.V1 - 27952);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A0 = mem.ReadU8(c.A0 - 27964);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                bi = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, bi); }
                mem.WriteU8(c.V1 - 27952, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0); }
                bj = c.V0;
                c.A1 = c.V0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 2, (ushort)255, c.A1, bj); }
                c.RA = 2148540000;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = 18;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.V1 - 28026, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0); }
                mem.WriteU32(c.S0 + 29848, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 29848, 0u); }
                c.V0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            }
        }
        c.V1 = (uint)(short)mem.ReadU16(c.V0 - 28034);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 28034, c.V1); }
        // The mode is read once more; secondStep ends up true for modes 16, 18 and 20.
        c.V0 = 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        bool secondStep = true;
        if (c.V1 == c.V0) {
            c.V0 = 18;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        } else {
            c.V0 = 18;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) {
                c.V0 = 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = 20;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                secondStep = c.V1 == c.V0;
            }
        }
        if (secondStep) {
            c.S0 = 2148597760;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
            c.A0 = mem.ReadU32(c.S0 + 29848);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 29848, c.A0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            uint bk = c.A0;
            // Shifting left by 3 passes eight times the counter (a counter of 10 gives 80), and
            // func_8001CC04 receives 4096 instead of 16384.
            c.A0 = c.A0 << 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, bk); }
            c.RA = 2148540072;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80014240(c, m);
            c.A0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            uint bl = c.A0;
            c.A0 = c.A0 - 22520;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)-22520, c.A0, bl); }
            c.A1 = 4096;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2148540088;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8001CC04(c, m);
            c.V0 = mem.ReadU32(c.S0 + 29848);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 29848, c.V0); }
            uint bm = c.V0;
            c.V0 = c.V0 + 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, bm); }
            mem.WriteU32(c.S0 + 29848, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 29848, c.V0); }
            uint bn = c.V0;
            // This rollover happens at 32 and also writes 18. Since the counter gains 2 per pass
            // here, starting from 0 the 16th pass reaches 32.
            c.V0 = ((int)c.V0 < (int)32) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, (short)32, c.V0, bn); }
            uint bo, bp;
            if (c.V0 != 0) {
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            } else {
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.A0 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                c.V0 = mem.ReadU8(c.V1 - 27952);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A0 = mem.ReadU8(c.A0 - 27964);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                bo = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, bo); }
                mem.WriteU8(c.V1 - 27952, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 27952, c.V0); }
                bp = c.V0;
                c.A1 = c.V0 & 255u;
                if (Pgxp.CpuTracking) { PgxpCpu.Andi(5, 2, (ushort)255, c.A1, bp); }
                c.RA = 2148540144;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80018720(c, m);
                c.V1 = 2147876864;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                c.V0 = 18;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.V1 - 28026, (byte)c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0); }
                mem.WriteU32(c.S0 + 29848, 0u);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.S0 + 29848, 0u); }
            }
        }
        // Every path that reaches this point makes these three calls with S1 in A0: func_8001E0F0
        // with A1 = 4294967295 (all bits set, which is -1 as a signed value), then func_80019854,
        // then func_8001771C with A1 = 16.
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.A1 = 4294967295;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = 2148540172;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_8001E0F0(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.RA = 2148540180;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80019854(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.A1 = 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        c.RA = 2148540192;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        CastlevaniaChronicles_main.func_8001771C(c, m);
        c.V1 = 2147876864;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        // The word at base - 27912 gains one on each pass that reaches this point. The register
        // restores between its load and its store do not touch V0 or V1, so the store still uses
        // the loaded value.
        c.V0 = mem.ReadU32(c.V1 - 27912);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 - 27912, c.V0); }
        // S0, S1 and RA are reloaded from their slots at SP + 16, SP + 20 and SP + 24. Raising SP
        // by 32 then releases a frame that this method does not allocate itself.
        c.RA = mem.ReadU32(c.SP + 24);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 24, c.RA); }
        c.S1 = mem.ReadU32(c.SP + 20);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20, c.S1); }
        c.S0 = mem.ReadU32(c.SP + 16);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16, c.S0); }
        uint bq = c.V0;
        c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)1, c.V0, bq); }
        mem.WriteU32(c.V1 - 27912, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 - 27912, c.V0); }
        uint br = c.SP;
        c.SP = c.SP + 32;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)32, c.SP, br); }
    }
}
