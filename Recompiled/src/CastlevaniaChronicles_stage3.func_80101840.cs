/*
 * Recompiled MIPS routine that runs on the shared register context and emulated memory. It makes
 * two setup calls that pass a zero fifth argument. It then walks a grid of 8-byte records:
 * wherever a record's halfword matches an entry in one of four word tables on the stack, it
 * replaces that halfword with a CLUT id from GetClut. Next it makes sixteen func_80028910 calls
 * over records at a fixed base, resets a few fields, and fills fields in a 16436-byte-stride slot
 * array for a count read from a global byte. Finally it stores one halfword chosen by a flag byte
 * and restores the saved registers and frame. Values pass between steps only through c's
 * registers, so S0 must survive each callee, as a MIPS callee-saved register does.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Takes the caller's V0, S0 and SP as live inputs, because the first statements read them
    /// before any assignment. When Pgxp.CpuTracking is on, each operation is followed by a PgxpCpu
    /// call that mirrors it, and that call's first arguments are MIPS register numbers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80101840_stage3(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory.
        PSMemory mem = (PSMemory)m;
        // prev keeps a register's old value, so the Pgxp call still sees the source operand after
        // the same register has been overwritten.
        uint prev;
        // product is the full 64-bit signed product, which is split into LO and HI the way MIPS
        // mult does.
        long product;
    // The word at the caller's V0 + 10208 is the second argument. A0 is left as the caller set it.
    c.A1 = mem.ReadU32(c.V0 + 10208u);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 10208u, c.A1);
    c.A3 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    // Under the MIPS o32 convention, SP+16 is the fifth-argument slot, so this passes 0 as the
    // fifth argument.
    mem.WriteU32(c.SP + 16u, 0u);
    if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
    // RA is set to the emulated return address before each call, as a jal would do, so callees
    // that save or read RA see the right value.
    c.RA = 2148538448u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80013A44(c, m);
    c.A0 = c.S0 + 16436u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 16436, c.A0, c.S0);
    c.A2 = 9u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    // 2148597760 is 0x80110000, the upper half that a lui loads. Its word at +10212 becomes A1 for
    // the second call.
    c.V0 = 2148597760u;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.A1 = mem.ReadU32(c.V0 + 10212u);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 + 10212u, c.A1);
    c.A3 = 976u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    mem.WriteU32(c.SP + 16u, 0u);
    if(Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
    c.RA = 2148538476u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80013850(c, m);
    // The two halfwords at S0+16474 and S0+16476 are multiplied to give the record count. ReadU16
    // zero-extends, so for example 3 and 4 give 12 records.
    c.V1 = mem.ReadU16(c.S0 + 16474u);
    if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 16474u, c.V1);
    c.V0 = mem.ReadU16(c.S0 + 16476u);
    if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 16476u, c.V0);
    product = (long)(int)c.V1 * (long)(int)c.V0;
    c.LO = (uint)product;
    c.HI = (uint)(product >> 32);
    if(Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
    c.T0 = c.LO;
    if(Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
    c.S3 = 0u;
    if(Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
    // The test uses the signed low word. A zero dimension, or a product whose bit 31 is set, skips
    // all record work and goes on to the sixteen calls.
    if ((int)c.T0 > 0) {
        // S4 keeps the first record base so the dimensions can be re-read on each pass, while S2
        // advances 8 bytes per record.
        c.S4 = c.S0;
        if(Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
        c.S2 = c.S4;
        if(Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
        while (true) {
            Interrupts.Poll(c, m);

            // First scan: index S0 runs from 0 to 30 over 31 words at SP+72. S1 stays on the
            // current record, so every probe tests the same halfword at S1+16490.
            c.S0 = 0u;
            if(Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.S1 = c.S2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
            // V0 is the index times 4, the byte offset into the table. It is recomputed at the end
            // of each iteration for the next probe.
            c.V0 = c.S0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            while (true) {
                Interrupts.Poll(c, m);
                prev = c.V0;
                c.V0 = c.SP + prev;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, c.SP, prev);
                // The halfword is re-read on every probe. After a replacement, the remaining
                // entries are therefore compared against the new CLUT value, not the original one.
                c.V1 = mem.ReadU16(c.S1 + 16490u);
                if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 16490u, c.V1);
                uint address1 = c.V0 + 72u;
                c.V0 = mem.ReadU32(address1);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, c.V0);
                c.A0 = 976u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                // On a match, GetClut(976, 9) is called. Packing as (y << 6) | (x >> 4) gives 576
                // + 61 = 637, and the low 16 bits of V0 are stored back.
                if (c.V1 == c.V0) {
                    c.A1 = 9u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148538556u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GetClut(c, m);
                    mem.WriteU16(c.S1 + 16490u, (ushort)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16490u, c.V0);
                }
                prev = c.S0;
                c.S0 = c.S0 + 1u;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                // The loop ends once S0 reaches 31, so every one of the 31 entries is probed even
                // after a match.
                c.V0 = (uint)((int)c.S0 < 31 ? 1 : 0);
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 31, c.V0, c.S0);
                if (c.V0 == 0u) break;
                c.V0 = c.S0 << 2;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            }
            c.V0 = c.S0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);

            // Second scan: 51 words at SP+200, and a match is replaced with GetClut(976, 10).
            c.S0 = 0u;
            if(Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.S1 = c.S2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
            c.V0 = c.S0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            while (true) {
                Interrupts.Poll(c, m);
                prev = c.V0;
                c.V0 = c.SP + prev;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, c.SP, prev);
                c.V1 = mem.ReadU16(c.S1 + 16490u);
                if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 16490u, c.V1);
                uint address2 = c.V0 + 200u;
                c.V0 = mem.ReadU32(address2);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, c.V0);
                c.A0 = 976u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (c.V1 == c.V0) {
                    c.A1 = 10u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148538620u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GetClut(c, m);
                    mem.WriteU16(c.S1 + 16490u, (ushort)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16490u, c.V0);
                }
                prev = c.S0;
                c.S0 = c.S0 + 1u;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                c.V0 = (uint)((int)c.S0 < 51 ? 1 : 0);
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 51, c.V0, c.S0);
                if (c.V0 == 0u) break;
                c.V0 = c.S0 << 2;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            }
            c.V0 = c.S0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);

            // Third scan: 10 words at SP+408, and a match is replaced with GetClut(976, 11).
            c.S0 = 0u;
            if(Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.S1 = c.S2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
            c.V0 = c.S0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            while (true) {
                Interrupts.Poll(c, m);
                prev = c.V0;
                c.V0 = c.SP + prev;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, c.SP, prev);
                c.V1 = mem.ReadU16(c.S1 + 16490u);
                if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 16490u, c.V1);
                uint address3 = c.V0 + 408u;
                c.V0 = mem.ReadU32(address3);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
                c.A0 = 976u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (c.V1 == c.V0) {
                    c.A1 = 11u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148538684u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GetClut(c, m);
                    mem.WriteU16(c.S1 + 16490u, (ushort)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16490u, c.V0);
                }
                prev = c.S0;
                c.S0 = c.S0 + 1u;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                c.V0 = (uint)((int)c.S0 < 10 ? 1 : 0);
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 10, c.V0, c.S0);
                if (c.V0 == 0u) break;
                c.V0 = c.S0 << 2;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            }
            c.V0 = c.S0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);

            // Fourth scan: 5 words at SP+448 through SP+464, and a match is replaced with
            // GetClut(976, 12). The tables run in this order, so a value written by an earlier
            // table can itself match a later one and be replaced again.
            c.S0 = 0u;
            if(Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
            c.S1 = c.S2;
            if(Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
            c.V0 = c.S0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            while (true) {
                Interrupts.Poll(c, m);
                prev = c.V0;
                c.V0 = c.SP + prev;
                if(Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, c.V0, c.SP, prev);
                c.V1 = mem.ReadU16(c.S1 + 16490u);
                if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 16490u, c.V1);
                uint address4 = c.V0 + 448u;
                c.V0 = mem.ReadU32(address4);
                if(Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, c.V0);
                c.A0 = 976u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (c.V1 == c.V0) {
                    c.A1 = 12u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                    c.RA = 2148538748u;
                    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GetClut(c, m);
                    mem.WriteU16(c.S1 + 16490u, (ushort)c.V0);
                    if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S1 + 16490u, c.V0);
                }
                prev = c.S0;
                c.S0 = c.S0 + 1u;
                if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, prev);
                c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
                if(Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 5, c.V0, c.S0);
                if (c.V0 == 0u) break;
                c.V0 = c.S0 << 2;
                if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);
            }
            c.V0 = c.S0 << 2;
            if(Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, c.V0, c.S0);

            // The dimensions are read again from S4 on every pass. If memory changes during the
            // pass, the loop bound follows it.
            c.V1 = mem.ReadU16(c.S4 + 16474u);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S4 + 16474u, c.V1);
            c.V0 = mem.ReadU16(c.S4 + 16476u);
            if(Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S4 + 16476u, c.V0);
            product = (long)(int)c.V1 * (long)(int)c.V0;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if(Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, c.V1, c.V0, true);
            // S3 is incremented before the compare, so a count of 2 runs the passes with S3 = 0
            // and S3 = 1. Record k's halfword lies at the entry S0 + 16490 + 8k.
            prev = c.S3;
            c.S3 = c.S3 + 1u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, prev);
            c.T0 = c.LO;
            if(Pgxp.CpuTracking) PgxpCpu.Mflo(8, c.T0, c.LO);
            c.V0 = (uint)((int)c.S3 < (int)c.T0 ? 1 : 0);
            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 8, c.V0, c.S3, c.T0);
            if (c.V0 == 0u) break;
            prev = c.S2;
            c.S2 = c.S2 + 8u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, prev);
        }
        // S2 moves one more record on exit. It is not read again before the epilogue reloads it
        // from the stack.
        prev = c.S2;
        c.S2 = c.S2 + 8u;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, prev);
    }

    // S0 becomes 0x80110000 + 13420, the base for all sixteen calls. Every call passes A1 = 4 and
    // A2 = 960, an A0 offset between -456 and 2488 from this base, and an A3 that is either 0 or
    // in 226..232.
    c.S0 = 2148597760u;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
    prev = c.S0;
    c.S0 = c.S0 + 13420u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 13420, c.S0, prev);

    c.A0 = c.S0;
    if(Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 0u;
    if(Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
    c.RA = 2148538832u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    // S0 is reused after every call, so these calls depend on func_80028910 preserving it.
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 2488u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 2488, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 230u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.RA = 2148538852u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 1736u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1736, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 230u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.RA = 2148538872u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 1744u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1744, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 231u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.RA = 2148538892u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 1056u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1056, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 0u;
    if(Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
    c.RA = 2148538912u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 1824u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1824, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 228u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.RA = 2148538932u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 1832u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1832, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 227u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.RA = 2148538952u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 1072u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1072, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 0u;
    if(Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
    c.RA = 2148538972u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 1840u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1840, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 232u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.RA = 2148538992u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    // Subtracting in uint wraps to the same address as adding -456, which is the immediate that
    // the Pgxp call records.
    c.A0 = c.S0 - 456u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -456, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 0u;
    if(Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
    c.RA = 2148539012u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 312u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 312, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 0u;
    if(Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
    c.RA = 2148539032u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 1080u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1080, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 226u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.RA = 2148539052u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 - 448u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -448, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 0u;
    if(Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
    c.RA = 2148539072u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 320u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 320, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 228u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.RA = 2148539092u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 - 440u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -440, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 0u;
    if(Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
    c.RA = 2148539112u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    c.A0 = c.S0 + 328u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 328, c.A0, c.S0);
    c.A1 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
    c.A2 = 960u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
    c.A3 = 229u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    c.RA = 2148539132u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80028910(c, m);

    // 13420 - 3180 leaves S0 at 0x80110000 + 10240, the base of the slot array filled below.
    prev = c.S0;
    c.S0 = c.S0 - 3180u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -3180, c.S0, prev);
    c.V0 = 4u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    // Stores halfword 4 at +4250, clears the bytes at +4244 and +4245, and stores halfword 60 at
    // +4246. V0 is loaded with 60 before the byte stores, which write constant zeros and do not
    // use it.
    mem.WriteU16(c.S0 + 4250u, (ushort)c.V0);
    if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4250u, c.V0);
    c.V0 = 60u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    mem.WriteU8(c.S0 + 4244u, (byte)0);
    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4244u, 0u);
    mem.WriteU8(c.S0 + 4245u, (byte)0);
    if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 4245u, 0u);
    mem.WriteU16(c.S0 + 4246u, (ushort)c.V0);
    if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 4246u, c.V0);
    // 2147876864 is 0x80060000. Subtracting 27951 addresses the byte at 0x800592D1, which holds
    // the slot count. S3 counts slots from 0.
    c.V1 = 2147876864u;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V0 = mem.ReadU8(c.V1 - 27951u);
    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
    c.S3 = 0u;
    if(Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
    // A count of zero skips the slot loop, but the final flag-dependent store still happens.
    if (c.V0 != 0u) {
        c.A1 = 128u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
        c.A3 = 2147876864u;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
        c.A2 = c.V1;
        if(Pgxp.CpuTracking) PgxpCpu.Move(6, 3, c.A2);
        c.V0 = 2148597760u;
        if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // V1 starts at slot 0, at 0x80110000 + 10240, and advances 16436 bytes per slot.
        c.V1 = c.V0 + 10240u;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 10240, c.V1, c.V0);
        while (true) {
            Interrupts.Poll(c, m);
            // Each slot gets 128 in its three bytes at +16, +17 and +18.
            mem.WriteU8(c.V1 + 16u, (byte)c.A1);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16u, c.A1);
            mem.WriteU8(c.V1 + 17u, (byte)c.A1);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17u, c.A1);
            mem.WriteU8(c.V1 + 18u, (byte)c.A1);
            if(Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 18u, c.A1);
            // The flag byte at 0x80059250 is read fresh for each slot. When it is nonzero the slot
            // gets 40 at +6 and 192 at +10; when it is zero it gets 16 and 232.
            c.A0 = mem.ReadU8(c.A3 - 28080u);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = 40u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 == 0u) {
                c.V0 = 16u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.V1 + 6u, (ushort)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6u, c.V0);
            c.V0 = 192u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 == 0u) {
                c.V0 = 232u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.V1 + 10u, (ushort)c.V0);
            if(Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10u, c.V0);
            // The count byte is re-read on each iteration through A2, which still holds
            // 0x80060000, so the bound follows memory.
            c.V0 = mem.ReadU8(c.A2 - 27951u);
            if(Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.S3;
            c.S3 = c.S3 + 1u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, prev);
            prev = c.V0;
            // A byte count is never negative, so with a count of 3 the slots at +0, +16436 and
            // +32872 are filled.
            c.V0 = (uint)((int)c.S3 < (int)prev ? 1 : 0);
            if(Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, c.V0, c.S3, prev);
            if (c.V0 == 0u) break;
            prev = c.V1;
            c.V1 = c.V1 + 16436u;
            if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16436, c.V1, prev);
        }
        prev = c.V1;
        c.V1 = c.V1 + 16436u;
        if(Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16436, c.V1, prev);
    }

    // A0 is 8 when the flag byte is nonzero. Otherwise it is 0xFFFFFFF0, whose low 16 bits 0xFFF0
    // are stored, which is -16 as a signed halfword.
    c.A0 = 8u;
    if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    c.V0 = 2148597760u;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
    c.V1 = 2147876864u;
    if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
    c.V1 = mem.ReadU8(c.V1 - 28080u);
    if(Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
    prev = c.V0;
    c.V0 = c.V0 + 10240u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 10240, c.V0, prev);
    if (c.V1 == 0u) {
        c.A0 = 4294967280u;
        if(Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    }
    // 10240 + 16442 equals slot 1's base (10240 + 16436) plus 6. This store therefore overwrites
    // the +6 field that the loop wrote when the count is at least 2, and it writes that field even
    // when the count is smaller.
    mem.WriteU16(c.V0 + 16442u, (ushort)c.A0);
    if(Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V0 + 16442u, c.A0);

    // The epilogue reloads RA and S4 through S0 from SP+472..492 and pops the 496-byte frame. The
    // four stack tables at SP+72..467 lie inside this frame, so they are only valid before this
    // point.
    c.RA = mem.ReadU32(c.SP + 492u);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 492u, c.RA);
    c.S4 = mem.ReadU32(c.SP + 488u);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 488u, c.S4);
    c.S3 = mem.ReadU32(c.SP + 484u);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 484u, c.S3);
    c.S2 = mem.ReadU32(c.SP + 480u);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 480u, c.S2);
    c.S1 = mem.ReadU32(c.SP + 476u);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 476u, c.S1);
    c.S0 = mem.ReadU32(c.SP + 472u);
    if(Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 472u, c.S0);
    prev = c.SP;
    c.SP = c.SP + 496u;
    if(Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 496, c.SP, prev);
    }
}
}
