/*
 * Updates a record whose address comes in A0, using emulated CPU registers on the context. It
 * calls func_80027134 with the record. If that returns -1, it clears the record's bytes at +2 and
 * +4. Otherwise, when the byte at +2 is nonzero, it advances an 8-bit counter at +86, sets a word
 * at +124 on counts 32 and 64, copies two halfwords into words, and calls func_8010A174. It then
 * shifts a pair of words in 14 table entries by two global halfwords. When Pgxp.CpuTracking is on,
 * each operation is echoed to PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
/// <summary>
/// Function at 0x8010ce5c.
/// </summary>
/// <remarks>
/// Statically recompiled function.
/// </remarks>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010CE5C(CpuContext c, IMemory m) {
    // The cast throws InvalidCastException if m is not a PSMemory.
    PSMemory memory = (PSMemory)m;
    uint pre0;
    uint pre1;
    uint t0;
    uint t1;
    uint t2;
    uint a0;
    uint t3;
    uint t4;
    uint t5;
    uint t6;
    uint t7;
    uint t8;
    uint t9;
    uint t10;
    // Opens a 24-byte frame, saving S0 at SP+16 and RA at SP+20, because both are overwritten
    // below and must be restored for the caller.
    pre0 = c.SP;
    c.SP -= 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -24, c.SP, pre0);
    memory.WriteU32(c.SP + 16u, c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    memory.WriteU32(c.SP + 20u, c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 20u, c.RA);
    // The record pointer is kept in S0 because A0 is not preserved across calls under the MIPS
    // convention; A0 still holds it for func_80027134.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
    // RA is set to the address after the call site, as a jal would.
    c.RA = 0x8010CE70u;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80027134(c, m);
    c.V1 = 0xFFFFFFFFu;
    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
    // A V0 of -1 (0xFFFFFFFF) clears the bytes at +2 and +4 and skips all remaining work, going
    // straight to the epilogue.
    if (c.V0 == c.V1) {
        memory.WriteU8(c.S0 + 2u, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S0 + 2u, 0u);
        memory.WriteU8(c.S0 + 4u, 0);
        if (Pgxp.CpuTracking)
            PgxpCpu.InvalidateMem(c.S0 + 4u, 0u);
    } else {
        c.V0 = memory.ReadU8(c.S0 + 2u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A zero byte at +2 also skips straight to the epilogue.
        if (c.V0 != 0) {
            // The halfword is read zero-extended, incremented and masked to 8 bits, so it wraps:
            // 255 becomes 0. The new count stays in V1 for the checks below.
            c.V0 = memory.ReadU16(c.S0 + 86u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
            t0 = c.V0;
            c.V0 = c.V0 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t0);
            t1 = c.V0;
            c.V0 = c.V0 & 255u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 255, c.V0, t1);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            memory.WriteU16(c.S0 + 86u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 86u, c.V0);
            c.V0 = 0x20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // V0 ends as 0x40 unless the count is exactly 32; then 0x200 is stored at +124 and V0
            // ends as 0x200.
            if (c.V1 != c.V0) {
                c.V0 = 0x40u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 0x40u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Const(2, c.V0);
                c.V0 = 0x200u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                memory.WriteU32(c.S0 + 124u, c.V0);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(2, c.S0 + 124u, c.V0);
            }
            // Compares against V0 as left above. A count of 64 stores 64 at +124. A count of 32
            // does not match 0x200, so +124 is not written a second time.
            if (c.V1 == c.V0) {
                memory.WriteU32(c.S0 + 124u, c.V1);
                if (Pgxp.CpuTracking)
                    PgxpCpu.Sw(3, c.S0 + 124u, c.V1);
            }
            // Both halfwords are sign-extended before being stored as full words, e.g. 0xFFF0
            // becomes 0xFFFFFFF0 (-16).
            c.V0 = (uint)((int)(short)memory.ReadU16(c.S0 + 158u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 158u, c.V0);
            c.V1 = (uint)((int)(short)memory.ReadU16(c.S0 + 162u));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 162u, c.V1);
            // The record pointer is reloaded from S0 to pass it to func_8010A174.
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            memory.WriteU32(c.A0 + 128u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 + 128u, c.V0);
            memory.WriteU32(c.A0 + 132u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A0 + 132u, c.V1);
            c.RA = 0x8010CEECu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010A174(c, m);
            c.V0 = 0x80120000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // 0x80120000 - 528 is 0x8011FDF0. The signed halfword there picks the starting slot.
            uint address = c.V0 - 528u;
            c.V0 = (uint)((int)(short)memory.ReadU16(address));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address, c.V0);
            // Zero maps to slot 31 and any other value n to n-1, e.g. 5 gives slot 4.
            if (c.V0 == 0u) {
                c.A0 = 0x0000001Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                c.A0 = 0x0000001Fu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                uint t13 = c.V0;
                c.A0 = c.V0 - 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, -1, c.A0, t13);
            }
                c.A2 = 0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(6, 0, c.A2);
                c.V0 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                t2 = c.V0;
                // T1 is the table base 0x8011FE00 and A1 is slot*8, so slot 4 starts at offset 32
                // and slot 31 at offset 248.
                c.T1 = c.V0 - 512u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Addi(9, 2, -512, c.T1, t2);
                t3 = c.A0;
                c.A1 = c.A0 << 3;
                if (Pgxp.CpuTracking)
                    PgxpCpu
                        .Sll(5, 4, 3, c.A1, t3);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu
                        .Lui(2, c.V0);
                // Reads the halfwords at 0x80059248 and 0x8005924A once, sign-extended. They are
                // subtracted on every pass.
                c.T0 = (uint)((int)(short)memory
                    .ReadU16(c.V0 - 0x6DB8u));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(8
                            , c.V0 - 0x6DB8u, c.T0);
                c.V0 = 0x80060000u;
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lui(2, c.V0);
                c.A3 = (uint)((int)(short)memory
                    .ReadU16(c.V0 - 0x6DB6u));
                if (Pgxp.CpuTracking)
                    PgxpCpu.Lh(7
                            , c.V0 - 0x6DB6u, c.A3);
                // Runs exactly 14 passes (A2 counts 1 to 14). Each pass uses T1+A1 and then adds
                // 272 to A1, so for slot 4 the entries are at 0x8011FE20, 0x8011FF30, and so on.
                do {
                    // Interrupts are polled once per pass, inside the loop.
                    Interrupts.Poll(c, m);
                    t4 = c.A1;
                    t5 = c.T1;
                    c.A0 = t4 + t5;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.
                            Add(4, 5, 9, c.A0, t4, t5);
                    t6 = c.A1;
                    c.A1 = c.A1 + 272u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu
                            .Addi(5, 5, 272, c.A1, t6);
                    t7 = c.A2;
                    c.A2 = c.A2 + 1u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu
                            .Addi(6, 6, 1, c.A2, t7);
                    c.V0 = memory.ReadU32(c.A0 + 16u);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Lw(2, c.A0 + 16u, c.V0);
                    c.V1 = memory.ReadU32(c.A0 + 20u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A0 + 20u, c.V1);
                    t8 = c.V0;
                    t9 = c.T0;
                    // The unsigned 32-bit subtraction wraps, which gives the same bits as signed
                    // subtraction for negative halfwords.
                    c.V0 = t8 - t9;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 8, c.V0, t8, t9);
                    t10 = c.V1;
                    uint t11 = c.A3;
                    c.V1 = t10 - t11;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sub(3, 3, 7, c.V1, t10, t11);
                    memory.WriteU32(c.A0 + 16u, c.V0);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(2, c.A0 + 16u, c.V0);
                    uint t12 = c.A2;
                    // The test uses the already incremented A2, so the pass in which A2 reaches 14
                    // still stores both words before the loop exits.
                    c.V0 = (int)c.A2 < 14 ? 1u : 0u;
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Slti(2, 6, 14, c.V0, t12);
                    memory.WriteU32(c.A0 + 20u, c.V1);
                    if (Pgxp.CpuTracking)
                        PgxpCpu.Sw(3, c.A0 + 20u, c.V1);
                } while (c.V0 != 0);
        }
    }
    // Every path, including both early exits, ends here: RA and S0 are restored and the 24-byte
    // frame is released.
    c.RA = memory.ReadU32(c.SP + 20u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
    c.S0 = memory.ReadU32(c.SP + 16u);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    pre1 = c.SP;
    c.SP += 24u;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, pre1);
}
}
