/*
 * Runs one update step for the object whose address arrives in A0, which is kept in S0 for the
 * whole routine. If func_80027134 returns -1 nothing more happens; otherwise the byte at offset 5
 * selects the path. When it is 1, the halfword at offset 84 counts up on each call: at 16 it looks
 * up a byte in a table with 12-byte rows, indexed by the signed words at offsets 88 and 92 in 4096
 * units, and at 256 it passes the object to func_80029720. On any other value, a zero byte at
 * offset 2 sets offset 5 to 1, calls func_80016348 and zeroes a 2x2 block of grid bytes around the
 * same words taken in 2048 units. Separately, while offset 5 is 0 and offset 9 is 1, the counter
 * runs up to 1201, then clears offset 2 and itself, which arms that zeroing path for the next
 * call.
 */
using Recompiled;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Memory.PSMemory;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80110EA4(CpuContext c, IMemory m) {
        // The memory view is cast to PSMemory so the typed byte, halfword and word accessors can
        // be used directly.
        PSMemory e = (PSMemory)m;
        uint temp_sp = c.SP;
        // This reserves a 32-byte stack frame. S0 and RA are saved in its top two words and
        // restored before the frame is released at the end, so callers see both registers
        // unchanged.
        c.SP = c.SP - 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)(-32), c.SP, temp_sp);
        e.WriteU32(c.SP + 24u, c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 24u, c.S0);
        e.WriteU32(c.SP + 28u, c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 28u, c.RA);
        // S0 holds the object pointer across every call below. A0 still carries the same pointer
        // when func_80027134 runs, so that callee receives the object as its argument too.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        // RA is loaded with the return address the callee would see after a jump-and-link, before
        // the call is made as a plain method call.
        c.RA = 2148601528u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        // Only the result -1 (all bits set) skips all work and goes straight to the epilogue. V1
        // is set to 1 on both branches because the else path uses it as a comparison value and
        // later as a stored value.
        c.V1 = uint.MaxValue;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        if (c.V0 == c.V1) {
            c.V1 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
        } else {
            c.V1 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
            // The byte at offset 5 is compared with V1, which is 1. Any other value, including 0,
            // takes the branch at the end of this method.
            c.V0 = e.ReadU8(c.S0 + 5u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V0 == c.V1) {
                // This increments the halfword counter at offset 84 and writes it back. The masked
                // value then feeds the comparisons, so a counter at 0xFFFF wraps to 0.
                c.V0 = e.ReadU16(c.S0 + 84u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                var temp_v0 = c.V0;
                var temp_v1 = c.V1;
                c.V0 = temp_v0 + temp_v1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
                e.WriteU16(c.S0 + 84u, (ushort)c.V0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                var temp_v0_10 = c.V0;
                c.V0 = c.V0 & 65535u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, temp_v0_10);
                c.V1 = 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(3, c.V1);
                // The table lookup runs only on the call where the counter has just become exactly
                // 16.
                if (c.V0 == c.V1) {
                    c.A1 = e.ReadU32(c.S0 + 88u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.S0 + 88u, c.A1);
                    // Adding 4095 to a negative word before the arithmetic shift by 12 makes the
                    // shift divide by 4096 rounding toward zero. For example, -1 gives 4094 >> 12
                    // = 0, where a bare shift would give -1.
                    if ((int)c.A1 >= 0) {
                        c.V0 = c.A1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 5, c.V0);
                    } else {
                        c.V0 = c.A1;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 5, c.V0);
                        var temp_v0_11 = c.A1;
                        c.V0 = c.A1 + 4095u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 5, (short)4095, c.V0, temp_v0_11);
                    }
                    c.A2 = e.ReadU32(c.S0 + 92u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(6, c.S0 + 92u, c.A2);
                    var temp_v0_12 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 12, c.V0, temp_v0_12);
                    var temp_v0_13 = c.V0;
                    // The column index is the word at offset 88 divided by 4096, minus 86. A1 and
                    // A2 keep the raw words, and they are still in those registers if
                    // func_80029658 is called.
                    c.A3 = c.V0 - 86u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, (short)(-86), c.A3, temp_v0_13);
                    if ((int)c.A2 >= 0) {
                        c.V1 = c.A2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 6, c.V1);
                    } else {
                        c.V1 = c.A2;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(3, 6, c.V1);
                        var temp_v1_2 = c.A2;
                        c.V1 = c.A2 + 4095u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 6, (short)4095, c.V1, temp_v1_2);
                    }
                    var temp_v1_3 = c.V1;
                    // The row index is the word at offset 92 divided by 4096, minus 7, computed
                    // with the same round-toward-zero correction.
                    c.V1 = (uint)((int)c.V1 >> 12);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 12, c.V1, temp_v1_3);
                    var temp_v1_4 = c.V1;
                    c.V1 = c.V1 - 7u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, (short)(-7), c.V1, temp_v1_4);
                    // A0 is built from a high constant plus 10048 to form the table base. A0 is
                    // overwritten with 34 before any call, so this value is used only for the
                    // address computed here.
                    c.A0 = 2148597760u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
                    var temp_a0_4 = c.A0;
                    c.A0 = c.A0 + 10048u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)10048, c.A0, temp_a0_4);
                    var temp_v1_5 = c.V1;
                    // Doubling V1 and adding V1 gives 3 times the row, and shifting left by 2
                    // gives 12 times the row, so rows are 12 bytes apart.
                    c.V0 = c.V1 << 1;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 1, c.V0, temp_v1_5);
                    var temp_v0_14 = c.V0;
                    var temp_v1_6 = c.V1;
                    c.V0 = temp_v0_14 + temp_v1_6;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 3, c.V0, temp_v0_14, temp_v1_6);
                    var temp_v0_15 = c.V0;
                    c.V0 = c.V0 << 2;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, temp_v0_15);
                    var temp_a3 = c.A3;
                    var temp_v0_16 = c.V0;
                    // This adds the column and the base to the row offset. For example, offset 88
                    // = 360448 gives column 88 - 86 = 2, and offset 92 = 36864 gives row 9 - 7 =
                    // 2, so the byte read is at base + 2 + 24 = base + 26.
                    c.V0 = temp_a3 + temp_v0_16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 7, 2, c.V0, temp_a3, temp_v0_16);
                    var temp_v0_17 = c.V0;
                    var temp_a0_5 = c.A0;
                    c.V0 = temp_v0_17 + temp_a0_5;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, temp_v0_17, temp_a0_5);
                    c.V1 = e.ReadU8(c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                    c.V0 = 160u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // func_80029658 is called only when the table byte equals 160. In that case it
                    // gets A0 = 34, A3 = 3, and the raw words in A1 and A2; A0 is set to 34 on
                    // both branches.
                    if (c.V1 != c.V0) {
                        c.A0 = 34u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    } else {
                        c.A0 = 34u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                        c.A3 = 3u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
                        c.RA = 2148601692u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80029658(c, m);
                    }
                }
                // The counter is read again after any callee has run, and func_80029720 is called
                // only when it reads exactly 256. Since the counter climbs by one per call, that
                // is 240 calls after the lookup at 16 unless something else changes offset 84.
                c.V1 = e.ReadU16(c.S0 + 84u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
                c.V0 = 256u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.A0 = c.S0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 16, c.A0);
                    c.RA = 2148601716u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80029720(c, m);
                }
            } else {
                // This branch runs when the byte at offset 5 is anything other than 1. A zero byte
                // at offset 2 triggers the one-time switch below.
                c.V0 = e.ReadU8(c.S0 + 2u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                if (c.V0 == 0u) {
                    // V1 still holds 1 from before the offset 5 test, so this sets offset 5 to 1
                    // and later calls take the counter path above.
                    e.WriteU8(c.S0 + 5u, (byte)c.V1);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5u, c.V1);
                    c.A0 = 18u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                    c.RA = 2148601752u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // func_80016348 is called with A0 = 18. A2, T0 and A3 are loaded only after it
                    // returns, so the call cannot disturb the loop's inputs.
                    CastlevaniaChronicles_main.func_80016348(c, m);
                    c.A2 = 0u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
                    c.V0 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                    var temp_v0_18 = c.V0;
                    // T0 is the base address of the grid, formed as a high constant minus 7088. A3
                    // keeps the high constant so that the row width can be read at A3 - 27884.
                    c.T0 = c.V0 - 7088u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 2, (short)(-7088), c.T0, temp_v0_18);
                    c.A3 = 2147876864u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(7, c.A3);
                    // The outer loop runs A2 over 0 and 1 and the inner loop runs A1 over 0 and 1.
                    // That makes four byte writes, forming a 2x2 block of grid cells.
                    do {
                        // Interrupt polling runs on every pass of each loop, so pending interrupts
                        // are serviced while the block is being cleared.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        c.A1 = 0u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
                        do {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            c.V0 = e.ReadU32(c.S0 + 92u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 92u, c.V0);
                            // The word at offset 92 is divided by 2048 rounding toward zero, and
                            // A2 - 1 is then added. This gives the row, which is one above the
                            // cell or the cell itself.
                            if ((int)c.V0 < 0) {
                                var temp_v0_19 = c.V0;
                                c.V0 = c.V0 + 2047u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)2047, c.V0, temp_v0_19);
                            }
                            var temp_v0_20 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 11, c.V0, temp_v0_20);
                            var temp_v0_21 = c.V0;
                            var temp_a2 = c.A2;
                            c.V0 = temp_v0_21 + temp_a2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 6, c.V0, temp_v0_21, temp_a2);
                            var temp_v0_22 = c.V0;
                            c.V0 = c.V0 - 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)(-1), c.V0, temp_v0_22);
                            // The halfword read at A3 - 27884 is the grid's row width. It is
                            // multiplied as a signed value by the row, and the product's low word
                            // in LO becomes the row offset.
                            c.V1 = e.ReadU16(c.A3 - 27884u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, c.A3 - 27884u, c.V1);
                            c.A0 = e.ReadU32(c.S0 + 88u);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                            // The multiply is the same on both branches. Only negative words at
                            // offset 88 get the 2047 bias, so that the shift by 11 rounds toward
                            // zero.
                            if ((int)c.A0 >= 0) {
                                var temp_v0_24 = c.V0;
                                var temp_v1_9 = c.V1;
                                long temp_prod = (long)(int)temp_v0_24 * (long)(int)temp_v1_9;
                                c.LO = (uint)temp_prod;
                                c.HI = (uint)(temp_prod >> 32);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, temp_v0_24, temp_v1_9, true);
                            } else {
                                var temp_v0_23 = c.V0;
                                var temp_v1_8 = c.V1;
                                long temp_prod_2 = (long)(int)temp_v0_23 * (long)(int)temp_v1_8;
                                c.LO = (uint)temp_prod_2;
                                c.HI = (uint)(temp_prod_2 >> 32);
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, temp_v0_23, temp_v1_8, true);
                                var temp_a0_6 = c.A0;
                                c.A0 = c.A0 + 2047u;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, (short)2047, c.A0, temp_a0_6);
                            }
                            var temp_a0_7 = c.A0;
                            c.V0 = (uint)((int)c.A0 >> 11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 11, c.V0, temp_a0_7);
                            c.T1 = c.LO;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(9, c.T1, c.LO);
                            var temp_t1 = c.T1;
                            var temp_v0_26 = c.V0;
                            // The cell address is the row offset plus the column plus A1 plus the
                            // base, and the byte just before it is zeroed, which shifts the column
                            // by -1. For example, offset 92 = 20480 and a row width of 40 give row
                            // 9 for A2 = 0, so the row offset is 360. Offset 88 = 6144 gives
                            // column 3, so the bytes at base + 362 and base + 363 are cleared.
                            c.V0 = temp_t1 + temp_v0_26;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 9, 2, c.V0, temp_t1, temp_v0_26);
                            var temp_v0_27 = c.V0;
                            var temp_a1 = c.A1;
                            c.V0 = temp_v0_27 + temp_a1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 5, c.V0, temp_v0_27, temp_a1);
                            var temp_v0_28 = c.V0;
                            var temp_t0 = c.T0;
                            c.V0 = temp_v0_28 + temp_t0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 8, c.V0, temp_v0_28, temp_t0);
                            e.WriteU8(c.V0 - 1u, (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 - 1u, 0u);
                            var temp_a1_2 = c.A1;
                            c.A1 = c.A1 + 1u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, (short)1, c.A1, temp_a1_2);
                            var temp_a1_3 = c.A1;
                            // Slti sets V0 to 1 while A1 < 2. Keeping the loop condition in V0
                            // matches the register state the rest of the code expects.
                            c.V0 = (uint)((int)c.A1 < 2 ? 1 : 0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, (short)2, c.V0, temp_a1_3);
                        } while (c.V0 != 0u);
                        var temp_a2_1 = c.A2;
                        c.A2 = c.A2 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, (short)1, c.A2, temp_a2_1);
                        var temp_a2_2 = c.A2;
                        c.V0 = (uint)((int)c.A2 < 2 ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 6, (short)2, c.V0, temp_a2_2);
                    } while (c.V0 != 0u);
                }
                // This test runs whether or not the zeroing path ran. If that path just set offset
                // 5 to 1, the inner test for offset 5 equal to 0 fails on this same call.
                c.V1 = e.ReadU8(c.S0 + 9u);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
                c.V0 = 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    c.V0 = e.ReadU8(c.S0 + 5u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    // The counter at offset 84 advances only while offset 9 is 1 and offset 5 is
                    // 0.
                    if (c.V0 == 0u) {
                        c.V0 = e.ReadU16(c.S0 + 84u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                        var temp_v0_29 = c.V0;
                        c.V0 = c.V0 + 1u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, (short)1, c.V0, temp_v0_29);
                        e.WriteU16(c.S0 + 84u, (ushort)c.V0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                        var temp_v0_31 = c.V0;
                        c.V0 = c.V0 & 65535u;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, temp_v0_31);
                        var temp_v0_32 = c.V0;
                        // This is an unsigned test against 1201, so the reset happens on the call
                        // where the masked counter reaches 1201 or more. For example, a counter of
                        // 1200 becomes 1201, and both offset 2 and offset 84 are cleared.
                        c.V0 = (uint)(c.V0 < 1201u ? 1 : 0);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2, 2, (ushort)1201, c.V0, temp_v0_32);
                        if (c.V0 == 0u) {
                            // Clearing offset 2 makes the next call with offset 5 not equal to 1
                            // take the zeroing path. Resetting the counter means the phase that
                            // starts when offset 5 becomes 1 counts up from 0.
                            e.WriteU8(c.S0 + 2u, (byte)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 2u, 0u);
                            e.WriteU16(c.S0 + 84u, (ushort)0);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 84u, 0u);
                        }
                    }
                }
            }
        }
        // Every path, including the early -1 exit, reaches this epilogue. It reloads RA and S0
        // from the frame before releasing the 32 bytes.
        c.RA = e.ReadU32(c.SP + 28u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 28u, c.RA);
        c.S0 = e.ReadU32(c.SP + 24u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 24u, c.S0);
        uint temp_sp_75 = c.SP;
        c.SP = c.SP + 32u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, (short)32, c.SP, temp_sp_75);
    }
}
