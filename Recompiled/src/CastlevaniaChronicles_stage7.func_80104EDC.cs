/*
 * Builds and submits a batch of 2D sprites for the object whose pointer is in S7, working directly
 * on the MIPS register file in CpuContext and on PSMemory. It copies a 20-byte block from T5 into
 * the stack frame and calls two routines. It leaves through func_80106570 if the second routine
 * returns -1 or the byte at S7+8 is set. When the byte at S7+5 is clear and a global halfword
 * holds 1 or 2, it divides the halfword at S7+84 by 3, draws one row of paired sprites chosen by
 * that quotient modulo 4, and then walks a list of 16-byte records, drawing four sprites per
 * record. It finishes by tail calling func_80105720 or func_80105624, depending on bit 0x2000 of
 * S7+0x74. The local helpers share state only through registers and the sprite record at SP+0x10,
 * and register writes and stores are mirrored to PgxpCpu whenever Pgxp.CpuTracking is set.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104EDC_stage7(CpuContext c, IMemory m) {
            // The cast gives access to the left/right unaligned word operations and throws
            // InvalidCastException if m is some other IMemory; callees still receive m itself.
            PSMemory mem = (PSMemory)m;
            uint lhs, rhs;
            ulong product;
            // Each ReadWordLeft at base+3 and ReadWordRight at base assemble one 32-bit word from
            // an address that need not be 4-aligned, and each WriteWordLeft/WriteWordRight pair
            // stores a word the same way. Together they move 20 bytes: T2's incoming word, then
            // the words at T5+16, +20, +24 and +28, to SP+1812..1831.
            c.T3 = mem.ReadWordRight(c.T3, c.T5 + 16);
            // The partial loads are not tracked as exact values, so the destination register
            // number is only invalidated in the tracker.
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T4 = mem.ReadWordLeft(c.T4, c.T5 + 23);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            c.T4 = mem.ReadWordRight(c.T4, c.T5 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            mem.WriteWordLeft(c.SP + 1815, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1815, c.T2);
            mem.WriteWordRight(c.SP + 1812, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1812, c.T2);
            mem.WriteWordLeft(c.SP + 1819, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1819, c.T3);
            mem.WriteWordRight(c.SP + 1816, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1816, c.T3);
            mem.WriteWordLeft(c.SP + 1823, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1823, c.T4);
            mem.WriteWordRight(c.SP + 1820, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1820, c.T4);
            c.T2 = mem.ReadWordLeft(c.T2, c.T5 + 27);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.T5 + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = mem.ReadWordLeft(c.T3, c.T5 + 31);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = mem.ReadWordRight(c.T3, c.T5 + 28);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            mem.WriteWordLeft(c.SP + 1827, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1827, c.T2);
            mem.WriteWordRight(c.SP + 1824, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1824, c.T2);
            mem.WriteWordLeft(c.SP + 1831, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1831, c.T3);
            mem.WriteWordRight(c.SP + 1828, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 1828, c.T3);
            // A0 and A1 take the two words at S7+88 and S7+92, and A3 points at SP+1852, as
            // arguments for func_80028638.
            c.A0 = mem.ReadU32(c.S7 + 88);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 88, c.A0);
            c.A1 = mem.ReadU32(c.S7 + 92);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S7 + 92, c.A1);
            lhs = c.SP;
            c.A3 = c.SP + 1852;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 1852, c.A3, lhs);
            // RA is loaded with the address that follows the call site, so any code that reads RA
            // sees the expected return point.
            c.RA = 0x80104F30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.A0 = c.S7;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 23, c.A0);
            c.RA = 0x80104F38;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80027134 receives S7 in A0, and its result in V0 is compared against -1 just
            // below.
            CastlevaniaChronicles_main.func_80027134(c, m);
            // V1 still holds 0xFFFFFFFF when the global halfword is tested, and serves there as a
            // -1 addend.
            c.V1 = 0xFFFFFFFF;
            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
            if (c.V0 == c.V1) {
                func_80106570(c, m);
                return;
            }
            // A nonzero byte at S7+8 also exits through func_80106570, skipping both the drawing
            // and the status-bit check.
            c.V0 = mem.ReadU8(c.S7 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                func_80106570(c, m);
                return;
            }
            // A nonzero byte at S7+5 skips all drawing but still reaches the check of S7+0x74.
            c.V0 = mem.ReadU8(c.S7 + 5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 != 0) {
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                c.V0 = 0x80120000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                // The address is 0x80120000 - 0x4C4 = 0x8011FB3C. Adding V1 (-1) and then testing
                // unsigned < 2 accepts only the values 1 and 2. For example, 0 wraps to 0xFFFFFFFF
                // and 3 becomes 2, and both fail.
                uint address1 = c.V0 - 0x4C4;
                c.V0 = mem.ReadU16(address1);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                lhs = c.V0;
                rhs = c.V1;
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                lhs = c.V0;
                c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, lhs);
                if (c.V0 == 0) {
                    c.V0 = 0x40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 0x40;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // These stores prepare the sprite record at SP+0x10: the attribute word 0x40
                    // and the fixed halfwords at +0x1C, +0x20, +0x22, +0x28 and +0x2A. DrawSprite
                    // fills +0x14 through +0x1F for each sprite.
                    mem.WriteU32(c.SP + 0x10, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                    c.V0 = 0x1B;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
                    c.V0 = 0x30;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 0x20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
                    c.V0 = 0x1F0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
                    mem.WriteU16(c.SP + 0x2A, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x2A, 0u);
                    mem.WriteU16(c.SP + 0x28, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x28, 0u);
                    // Multiplying by 0xAAAAAAAB and shifting the high word right by 1 is unsigned
                    // division by 3, and it is exact for any 16-bit operand. For example, 7 ×
                    // 0xAAAAAAAB has a high word of 4, and 4 >> 1 = 2 = 7 / 3.
                    c.V1 = mem.ReadU16(c.S7 + 84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 84, c.V1);
                    c.V0 = 0xAAAA0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V0;
                    c.V0 = c.V0 | 0xAAAB;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xAAAB, c.V0, lhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    product = (ulong)lhs * rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, false);
                    c.T2 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
                    lhs = c.T2;
                    c.V0 = c.T2 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 10, 1, c.V0, lhs);
                    lhs = c.V0;
                    // The quotient modulo 4 selects a row of entries: 0 gives entries 0–1, 1 gives
                    // 2–3, 2 gives 4–6 and 3 gives 7–8.
                    c.V1 = c.V0 & 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, 3, c.V1, lhs);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        lhs = c.V1;
                        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, lhs);
                        // S2 is the first entry index and S1 its byte offset into the 12-byte
                        // entries at SP+0x278. DrawSpriteRow advances them together, so S1 must
                        // start at S2 × 12, here 2 × 12 = 0x18.
                        c.S2 = 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                        c.S1 = 0x18;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                        // This draws entries 2 and 3, and the row stops once S2 reaches 4.
                        DrawSpriteRow(c, m, mem, 61, 0x8010514C, -67, 0x801051AC, -114, 4);
                    } else {
                        lhs = c.V1;
                        c.V0 = (uint)((int)c.V1 < 2 ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, lhs);
                        if (c.V0 == 0) {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == c.V0) {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.S2 = 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                                c.S1 = 0x30;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                                // This starts at 4 with offset 4 × 12 = 0x30 and draws entries 4,
                                // 5 and 6.
                                DrawSpriteRow(c, m, mem, 53, 0x80105230, -75, 0x80105290, -116, 7);
                            } else {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                if (c.V1 == c.V0) {
                                    c.V0 = 0x40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.S2 = 7;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                                    c.S1 = 0x54;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                                    // This starts at 7 with offset 7 × 12 = 0x54 and draws entries
                                    // 7 and 8.
                                    DrawSpriteRow(c, m, mem, 53, 0x80105314, -75, 0x80105374, -124, 9);
                                } else {
                                    c.V0 = 0x40;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    mem.WriteU32(c.SP + 0x10, c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                                }
                            }
                        } else {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            if (c.V1 == 0) {
                                c.V0 = 0x40;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.S2 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                                c.S1 = c.S2;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
                                // This starts at 0 with offset 0 and draws entries 0 and 1.
                                DrawSpriteRow(c, m, mem, 45, 0x80105068, -83, 0x801050C8, -114, 2);
                            } else {
                                c.V0 = 0x40;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU32(c.SP + 0x10, c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                            }
                        }
                    }
                    // The fixed fields are stored again before the list pass, with the same values
                    // as before the row. DrawSpriteRow has already left the attribute word at
                    // 0x40.
                    c.V0 = 0x1B;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
                    c.V0 = 0x30;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 0x20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
                    c.V0 = 0x1F0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU16(c.SP + 0x2A, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x2A, 0u);
                    mem.WriteU16(c.SP + 0x28, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x28, 0u);
                    mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
                    // The same division by 3 is masked with 7 this time, selecting one of eight
                    // bytes at SP+0x700. That byte is the starting index into the 16-byte records
                    // at SP+0x4D0. For example, 30 / 3 = 10 and 10 & 7 = 2, so the byte at
                    // SP+0x702 is used.
                    c.V1 = mem.ReadU16(c.S7 + 84);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 84, c.V1);
                    c.V0 = 0xAAAA0000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    lhs = c.V0;
                    c.V0 = c.V0 | 0xAAAB;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0xAAAB, c.V0, lhs);
                    lhs = c.V1;
                    rhs = c.V0;
                    product = (ulong)lhs * rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, lhs, rhs, false);
                    c.T2 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(10, c.T2, c.HI);
                    lhs = c.T2;
                    c.V0 = c.T2 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 10, 1, c.V0, lhs);
                    lhs = c.V0;
                    c.S1 = c.V0 & 7;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(17, 2, 7, c.S1, lhs);
                    lhs = c.SP;
                    rhs = c.S1;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, lhs, rhs);
                    c.S2 = mem.ReadU8(c.V0 + 0x700);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(18);
                    lhs = c.SP;
                    c.A0 = c.SP + 0x4D0;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 1232, c.A0, lhs);
                    lhs = c.S2;
                    c.A1 = c.S2 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(5, 18, 4, c.A1, lhs);
                    lhs = c.A0;
                    rhs = c.A1;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 5, c.V1, lhs, rhs);
                    // The signed halfword at record+0xE acts as an entry count. The loop runs
                    // while S2 < start + count, so a count of zero or less draws nothing. For
                    // example, start 3 with count 2 draws records 3 and 4.
                    c.V0 = (uint)(short)mem.ReadU16(c.V1 + 0xE);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.V1 + 0xE, c.V0);
                    lhs = c.S2;
                    rhs = c.V0;
                    c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 2, c.V0, lhs, rhs);
                    lhs = c.S2;
                    rhs = c.V0;
                    c.V0 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 18, 2, c.V0, lhs, rhs);
                    if (c.V0 == 0) {
                        // S0 points at the current record. In the loop, S4 holds the default
                        // attribute 0x40, S5 keeps the list base across calls, and S3 holds the
                        // current record's byte offset.
                        c.S0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                    } else {
                        c.S0 = c.V1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 3, c.S0);
                        c.S4 = 0x40;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                        c.S5 = c.A0;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
                        c.S3 = c.A1;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
                        // Pending interrupts get a chance to run once per record, just as in
                        // DrawSpriteRow.
                        while (true) {
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            lhs = c.A0;
                            rhs = c.S3;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 19, c.V0, lhs, rhs);
                            // The halfword at the record start selects the attribute for the two
                            // flipped sprites. A0+S3 and S0 address the same place, because both
                            // advance by 16.
                            c.V1 = (uint)(short)mem.ReadU16(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0, c.V1);
                            StoreSpriteAttribute(c, mem);
                            CopySpriteBytes(c, mem);
                            // Each record yields four sprites: two flipped sprites using the x
                            // field at +12 and two fast sprites using +8, with one of each at y
                            // offsets -49 and -17.
                            DrawSprite(c, m, mem, 12, -37, true, -49, 0x80105488, true);
                            c.V1 = (uint)(short)mem.ReadU16(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0, c.V1);
                            StoreSpriteAttribute(c, mem);
                            CopySpriteBytes(c, mem);
                            DrawSprite(c, m, mem, 12, -5, true, -17, 0x80105510, true);
                            // The fast sprites always use S4's 0x40, not the attribute chosen for
                            // the flipped ones.
                            mem.WriteU32(c.SP + 0x10, c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x10, c.S4);
                            CopySpriteBytes(c, mem);
                            DrawSprite(c, m, mem, 8, -59, false, -49, 0x80105574, false);
                            mem.WriteU32(c.SP + 0x10, c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x10, c.S4);
                            // This repeats the CopySpriteBytes copy with the index and offset
                            // increments interleaved. S0 still addresses the current record here.
                            c.V0 = mem.ReadU8(c.S0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            lhs = c.S3;
                            c.S3 = c.S3 + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 16, c.S3, lhs);
                            mem.WriteU8(c.SP + 0x1E, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                            c.V0 = mem.ReadU8(c.S0 + 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            lhs = c.S2;
                            c.S2 = c.S2 + 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, lhs);
                            mem.WriteU8(c.SP + 0x1F, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
                            DrawSprite(c, m, mem, 8, -27, false, -17, 0x801055D8, false);
                            lhs = c.SP;
                            rhs = c.S1;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 17, c.V0, lhs, rhs);
                            // The loop bound is read again on every pass from the same start byte,
                            // since S1 is unchanged, rather than cached from the first
                            // computation.
                            c.V1 = mem.ReadU8(c.V0 + 0x700);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            lhs = c.S0;
                            c.S0 = c.S0 + 16;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 16, c.S0, lhs);
                            lhs = c.V1;
                            c.V0 = c.V1 << 4;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, lhs);
                            lhs = c.S5;
                            rhs = c.V0;
                            c.V0 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 21, 2, c.V0, lhs, rhs);
                            uint address2 = c.V0 + 0xE;
                            c.V0 = (uint)(short)mem.ReadU16(address2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                            lhs = c.V1;
                            rhs = c.V0;
                            c.V1 = lhs + rhs;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                            lhs = c.S2;
                            rhs = c.V1;
                            c.V1 = (uint)((int)lhs < (int)rhs ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 18, 3, c.V1, lhs, rhs);
                            if (c.V1 == 0) {
                                break;
                            }
                            // DrawSprite leaves SP+0x10 in A0, so A0 is set back to the list base
                            // before the next A0+S3 access.
                            c.A0 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                        }
                        c.A0 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 21, c.A0);
                    }
                }
            }
            // Bit 0x2000 of the word at S7+0x74 selects the finishing routine, and both paths
            // clear S2 first.
            c.V0 = mem.ReadU32(c.S7 + 0x74);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 0x74, c.V0);
            lhs = c.V0;
            c.V0 = c.V0 & 0x2000;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x2000, c.V0, lhs);
            if (c.V0 == 0) {
                c.S2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                func_80105720(c, m);
                return;
            }
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.V0 = 0x80120000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            lhs = c.V0;
            // S0 becomes 0x80120000 - 0x460 = 0x8011FBA0, and A2 points at the base position pair
            // at SP+0x738 that DrawSprite reads.
            c.S0 = c.V0 - 0x460;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, -1120, c.S0, lhs);
            lhs = c.SP;
            c.A2 = c.SP + 0x738;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 1848, c.A2, lhs);
            func_80105624(c, m);

            // Copies bytes 0 and 2 of the entry at S0 into bytes +0x1E and +0x1F of the sprite
            // record, using V0 as scratch.
            static void CopySpriteBytes(CpuContext c, PSMemory mem) {
                c.V0 = mem.ReadU8(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                mem.WriteU8(c.SP + 0x1E, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                c.V0 = mem.ReadU8(c.S0 + 2);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                mem.WriteU8(c.SP + 0x1F, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
            }

            // Takes the sign-extended halfword in V1. For a value of 0 or 255 it stores S4 (0x40)
            // as the attribute; for any other value, including -1, it stores 0x800040. V0 is
            // clobbered either way.
            static void StoreSpriteAttribute(CpuContext c, PSMemory mem) {
                c.V0 = 0xFF;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != 0) {
                    bool differs = c.V1 != c.V0;
                    c.V0 = 0x800000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    if (differs) {
                        uint previous = c.V0;
                        c.V0 = c.V0 | 0x40;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x40, c.V0, previous);
                        mem.WriteU32(c.SP + 0x10, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
                        return;
                    }
                }
                mem.WriteU32(c.SP + 0x10, c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x10, c.S4);
            }

            // Computes x from the base at SP+0x738 plus entry[xField] + dx, or minus that sum when
            // mirrored, and y = entry[10] + base at SP+0x73C + dy. It copies entry +4 and +6 to
            // +0x18 and +0x1A and keeps only the low 16 bits of each value. For example, with base
            // 100, field 30 and dx -37 the sum is -7, so x is 107 when mirrored and 93 otherwise.
            static void DrawSprite(CpuContext c, IMemory m, PSMemory mem, uint xField, short dx, bool mirrored, short dy, uint returnAddress, bool flipped) {
                c.V0 = mem.ReadU16(c.S0 + xField);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + xField, c.V0);
                c.V1 = mem.ReadU16(c.SP + 0x738);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x738, c.V1);
                uint left = c.V0;
                c.V0 = unchecked(c.V0 + (uint)dx);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, dx, c.V0, left);
                left = c.V1;
                uint right = c.V0;
                if (mirrored) {
                    c.V1 = left - right;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, left, right);
                } else {
                    c.V1 = left + right;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, left, right);
                }
                mem.WriteU16(c.SP + 0x14, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x14, c.V1);
                c.V0 = mem.ReadU16(c.S0 + 10);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 10, c.V0);
                c.V1 = mem.ReadU16(c.SP + 0x73C);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x73C, c.V1);
                left = c.SP;
                c.A0 = c.SP + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, left);
                left = c.V0;
                right = c.V1;
                c.V0 = left + right;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, left, right);
                left = c.V0;
                c.V0 = unchecked(c.V0 + (uint)dy);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, dy, c.V0, left);
                mem.WriteU16(c.SP + 0x16, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x16, c.V0);
                c.V0 = mem.ReadU16(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
                c.A1 = c.S6;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                mem.WriteU16(c.SP + 0x18, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x18, c.V0);
                c.V0 = mem.ReadU16(c.S0 + 6);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 6, c.V0);
                // A0 points at the record at SP+0x10, A1 takes S6 and A2 takes 0xD, the three
                // arguments of the sort call.
                c.A2 = 0xD;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                mem.WriteU16(c.SP + 0x1A, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1A, c.V0);
                c.RA = returnAddress;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // flipped selects GsSortFlipSprite; otherwise GsSortFastSprite is used.
                if (flipped) {
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                } else {
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
            }

            // Works as a do-while that always runs at least once, even if S2 already equals count.
            // Each pass draws two fast sprites from the 12-byte entry at SP+0x278+S1 with
            // different dx values, then advances S1 by 12 and S2 by 1. It leaves S0 at SP+0x278
            // and the attribute word at 0x40.
            static void DrawSpriteRow(CpuContext c, IMemory m, PSMemory mem, short firstDx, uint firstReturn, short secondDx, uint secondReturn, short dy, short count) {
                uint left = c.SP;
                uint right;
                c.S0 = c.SP + 0x278;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 632, c.S0, left);
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    left = c.S0;
                    right = c.S1;
                    // S0 is reset to the table base before every addition, so it addresses entry
                    // S1 rather than accumulating offsets.
                    c.S0 = left + right;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 17, c.S0, left, right);
                    CopySpriteBytes(c, mem);
                    DrawSprite(c, m, mem, 8, firstDx, false, dy, firstReturn, false);
                    c.V0 = mem.ReadU8(c.S0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    left = c.S1;
                    // S1 advances only after S0 is formed, so the second sprite still reads the
                    // same entry.
                    c.S1 = c.S1 + 12;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 12, c.S1, left);
                    mem.WriteU8(c.SP + 0x1E, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                    c.V0 = mem.ReadU8(c.S0 + 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    left = c.S2;
                    c.S2 = c.S2 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, left);
                    mem.WriteU8(c.SP + 0x1F, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
                    DrawSprite(c, m, mem, 8, secondDx, false, dy, secondReturn, false);
                    left = c.S2;
                    // This is a signed comparison against count. For example, with count 7
                    // starting from 4, passes run with S2 = 4, 5 and 6 and stop once S2 becomes 7.
                    c.V0 = (uint)((int)c.S2 < count ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, count, c.V0, left);
                    if (c.V0 == 0) {
                        break;
                    }
                    left = c.SP;
                    c.S0 = c.SP + 0x278;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 632, c.S0, left);
                }
                left = c.SP;
                c.S0 = c.SP + 0x278;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 632, c.S0, left);
                c.V0 = 0x40;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU32(c.SP + 0x10, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
            }
        }
    }
}
