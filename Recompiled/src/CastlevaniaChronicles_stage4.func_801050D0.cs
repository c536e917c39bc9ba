/*
 * Walks an array of 12 records, 36 bytes apart, in emulated PlayStation memory and adjusts fields
 * of each one. A signed halfword mode read from a fixed global address picks what happens. Mode 0
 * rebuilds halfwords +16 and +20 from a signed lookup table and calls func_801062D8 with each
 * record index. Mode 1 moves +16 and +20 by a step that grows with the record index, in one of two
 * variants picked by a global flag byte. Modes 0, 1 and 2 all run the same per-record clamp, which
 * caps the signed halfword at +6 at 200 and pushes the excess onto all later records; mode 2 only
 * clamps, and other values touch no record.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4
{
    /// <summary>
    /// Runs as one MIPS function body over the shared CpuContext: scratch values and the stack
    /// pointer live in c's registers, and all data goes through m. It builds a 40-byte stack frame,
    /// keeps RA and S0–S4 there for the whole run, and restores them before returning, so callers
    /// see those registers unchanged. Each PgxpCpu call after a step mirrors that step into PGXP
    /// precision tracking, passing MIPS register numbers (2 = V0, 3 = V1, 29 = SP and so on) and
    /// the values just used; it runs only while Pgxp.CpuTracking is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801050D0(RecompOne.Runtime.Context.CpuContext c, IMemory m)
    {
        // The cast assumes m is a PSMemory; any other IMemory makes it throw InvalidCastException
        // before SP or any memory is changed.
        PSMemory memory = (PSMemory)m;
        uint ctx_ptr;
        uint tmp;
        // ctx_ptr keeps the incoming SP only so the PGXP Addi record below can name the source
        // value; the frame itself is addressed through c.SP from here on.
        ctx_ptr = c.SP;
        // Reserves 40 bytes: RA goes to SP+36 and S4 down to S0 to SP+32 through SP+16, the same
        // slots the epilogue reloads, so these offsets must stay in step with it.
        c.SP = c.SP - 40u;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -40, c.SP, ctx_ptr); }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        // The mode is read as a signed halfword: the cast through short sign-extends it, so a
        // stored 0xFFFF reads as -1 and lands in the branch that only zeroes S1. Value 1 selects
        // the block below; 0 and 2 are handled in the else arm.
        c.V1 = (uint)((short)(memory.ReadU16((c.V0 - 19256u))));
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.V0 - 19256u, c.V1); }
        c.V0 = 1u;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // RA and S1–S4 are saved before the branch on the mode, while S0 is saved separately
        // inside each arm (here and in the else arm), so every path fills SP+16 before the
        // epilogue reads it.
        memory.WriteU32((c.SP + 36u), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 36u, c.RA); }
        memory.WriteU32((c.SP + 32u), c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + 32u, c.S4); }
        memory.WriteU32((c.SP + 28u), c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + 28u, c.S3); }
        memory.WriteU32((c.SP + 24u), c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 24u, c.S2); }
        memory.WriteU32((c.SP + 20u), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 20u, c.S1); }
        // Mode 1. Neither of its variants makes a call, so both keep their pointers and counters
        // in A and T registers rather than in the saved S registers.
        if (c.V1 == c.V0) {
            memory.WriteU32((c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // A nonzero byte at this global picks variant A, with a per-record step of 5 and
            // updates driven by flag bits at +26 and +29. Zero picks variant B in the else arm,
            // with a step of 1024 and a table index offset by the record number.
            c.V0 = memory.ReadU8((c.V0 - 19012u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 != 0u) {
                // Variant A setup: S1 is the record index 0..11, A1 the pointer to record S1, T0
                // the array base used by the clamp's catch-up loop, T2 the base of the signed
                // halfword lookup table, T1 the high half used to address the global excess
                // halfword, and A3 the step, starting at 0.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint tmp89 = c.V0;
                c.T2 = (c.V0 - 4304u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 2, -4304, c.T2, tmp89); }
                c.T1 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(9, c.T1); }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint tmp90 = c.V0;
                c.T0 = (c.V0 - 18992u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 2, -18992, c.T0, tmp90); }
                c.A1 = c.T0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 8, c.A1); }
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 17, c.A3); }
                // Visits records 0 to 11 once each. The exit test sits after the index bump, and
                // A3 is raised only when another record follows, so record k is handled with step
                // 5*k (record 3 gets 15, record 11 gets 55).
                while (true) {
                    // Lets the runtime check for pending interrupts once per pass; the same poll
                    // opens every loop in this function.
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // Only bit 0 of the byte at +26 matters for this test; when it is clear,
                    // halfword +16 is left as it is.
                    c.V0 = memory.ReadU8((c.A1 + 26u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint tmp91 = c.V0;
                    c.V0 = (c.V0 & 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, tmp91); }
                    if (c.V0 != 0u) {
                        c.V0 = memory.ReadU16((c.A1 + 18u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 18u, c.V0); }
                        c.V1 = memory.ReadU8((c.A1 + 26u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        uint tmp92 = c.V0;
                        // Shifting the halfword from +18 left by 16 and then arithmetically right
                        // by 24 leaves its high byte sign-extended: 0x0380 gives 3 and 0xFE00
                        // gives -2, while the low byte drops out.
                        c.V0 = (c.V0 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp92); }
                        uint tmp93 = c.V0;
                        c.V0 = (uint)(((int)(c.V0)) >> 24);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, tmp93); }
                        uint tmp94 = c.V1;
                        uint tmp95 = c.V0;
                        // The whole byte at +26 (0..255, including the bit 0 just tested) is
                        // compared as a signed int with that high byte. Because a set bit 0 makes
                        // the byte at least 1, a high byte of 0 or below always takes the subtract
                        // arm.
                        c.V1 = ((int)(tmp94) < (int)(tmp95)) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(3, 3, 2, c.V1, tmp94, tmp95); }
                        if (c.V1 != 0u) {
                            // When the byte is smaller, halfword +16 grows by the step: +16 = 100
                            // at record 2 becomes 110. Otherwise the next arm lowers it by the
                            // same amount.
                            c.V0 = memory.ReadU16((c.A1 + 16u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 16u, c.V0); }
                            uint tmp96 = c.V0;
                            uint tmp97 = c.A3;
                            c.V0 = (tmp96 + tmp97);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, tmp96, tmp97); }
                        } else {
                            c.V0 = memory.ReadU16((c.A1 + 16u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 16u, c.V0); }
                            uint tmp98 = c.V0;
                            uint tmp99 = c.A3;
                            c.V0 = (tmp98 - tmp99);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 7, c.V0, tmp98, tmp99); }
                        }
                        // Only the low 16 bits are stored, so the sum or difference wraps at 16
                        // bits rather than saturating.
                        memory.WriteU16((c.A1 + 16u), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 16u, c.V0); }
                    }
                    // Bit 0 of the byte at +29 chooses how +20 is rebuilt: when set, from the
                    // lookup table; when clear, by stepping it according to the halfword at +22.
                    c.V0 = memory.ReadU8((c.A1 + 29u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    uint tmp100 = c.V0;
                    c.V0 = (c.V0 & 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, tmp100); }
                    if (c.V0 != 0u) {
                        // The byte at +31 indexes the table of signed halfwords at T2; doubling
                        // turns the index into a byte offset, so index 10 reads the entry 20 bytes
                        // in.
                        c.V0 = memory.ReadU8((c.A1 + 31u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint tmp101 = c.V0;
                        c.V0 = (c.V0 << 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, tmp101); }
                        uint tmp102 = c.V0;
                        uint tmp103 = c.T2;
                        c.V0 = (tmp102 + tmp103);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 10, c.V0, tmp102, tmp103); }
                        uint address1 = c.V0;
                        c.V0 = (uint)((short)(memory.ReadU16(address1)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address1, c.V0); }
                        // Adding 15 to negative values before the arithmetic shift makes the
                        // divide by 16 round toward zero. For example, -40 becomes -25 and then
                        // -2, where a bare shift of -40 would give -3; non-negative values shift
                        // directly, so 40 gives 2.
                        if ((int)(c.V0) < 0) {
                            uint tmp104 = c.V0;
                            c.V0 = (c.V0 + 15u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 15, c.V0, tmp104); }
                        }
                        uint tmp105 = c.V0;
                        c.V0 = (uint)(((int)(c.V0)) >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, tmp105); }
                    } else {
                        // With bit 0 clear, the signed halfword at +22 is divided by 16 the same
                        // toward-zero way, and only the sign of the result is used. A quotient
                        // above 0 (+22 of 16 or more) subtracts the step from +20, while any +22
                        // of 15 or less, negatives included, adds it.
                        c.V0 = (uint)((short)(memory.ReadU16((c.A1 + 22u))));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 22u, c.V0); }
                        if ((int)(c.V0) < 0) {
                            uint tmp106 = c.V0;
                            c.V0 = (c.V0 + 15u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 15, c.V0, tmp106); }
                        }
                        uint tmp107 = c.V0;
                        c.V0 = (uint)(((int)(c.V0)) >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, tmp107); }
                        if ((int)(c.V0) > 0) {
                            c.V0 = memory.ReadU16((c.A1 + 20u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 20u, c.V0); }
                            uint tmp108 = c.V0;
                            uint tmp109 = c.A3;
                            c.V0 = (tmp108 - tmp109);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 7, c.V0, tmp108, tmp109); }
                        } else {
                            c.V0 = memory.ReadU16((c.A1 + 20u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 20u, c.V0); }
                            uint tmp110 = c.V0;
                            uint tmp111 = c.A3;
                            c.V0 = (tmp110 + tmp111);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, tmp110, tmp111); }
                        }
                    }
                    // Both ways of rebuilding +20 in variant A meet here, and the low 16 bits of
                    // the result are stored.
                    memory.WriteU16((c.A1 + 20u), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 20u, c.V0); }
                    // Start of the clamp shared by every active mode. Halfword +6 is the upper
                    // half of the little-endian word at +4, so the clamp below edits it by
                    // rewriting that word.
                    c.V1 = (uint)((short)(memory.ReadU16((c.A1 + 6u))));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 6u, c.V1); }
                    uint tmp112 = c.V1;
                    c.V0 = ((int)(c.V1) < 201) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 201, c.V0, tmp112); }
                    if (c.V0 != 0u) {
                        // 13107200 is 200 << 16, the word whose upper halfword is 200. The arm for
                        // values up to 200 only loads it and writes nothing.
                        c.V0 = 13107200u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    } else {
                        c.V0 = 13107200u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint tmp113 = c.S1;
                        // A0 becomes the index of the next record, the first one that will receive
                        // the excess.
                        c.A0 = (c.S1 + 1u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 1, c.A0, tmp113); }
                        uint tmp114 = c.V1;
                        // This is the excess over 200: +6 = 230 gives 30.
                        c.V1 = (c.V1 - 200u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -200, c.V1, tmp114); }
                        // Writing 200 << 16 to +4 sets +6 to exactly 200 and also zeroes the lower
                        // halfword at +4.
                        memory.WriteU32((c.A1 + 4u), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 4u, c.V0); }
                        uint tmp115 = c.A0;
                        c.V0 = ((int)(c.A0) < 12) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 12, c.V0, tmp115); }
                        // If the clamped record is record 11, no later record exists, so the
                        // excess is only stored to the global halfword. Otherwise it is stored and
                        // then taken from every later record. The global thus ends up holding the
                        // excess of the last record clamped in this call, and keeps its old value
                        // when none was clamped.
                        if (c.V0 == 0u) {
                            memory.WriteU16((c.T1 - 18996u), (ushort)(c.V1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.T1 - 18996u, c.V1); }
                        } else {
                            memory.WriteU16((c.T1 - 18996u), (ushort)(c.V1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.T1 - 18996u, c.V1); }
                            uint tmp116 = c.V1;
                            // Shifting the excess into the upper halfword makes each 32-bit
                            // subtraction below lower only the later records' +6 halfword; their
                            // lower halfword at +4 never changes from it.
                            c.A2 = (c.V1 << 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 3, 16, c.A2, tmp116); }
                            uint tmp117 = c.A0;
                            // (A0 << 3) + A0 is A0 * 9, and the shift by 2 makes it A0 * 36, the
                            // record size. Added to the array base, this points V1 at the next
                            // record: A0 = 4 gives base + 144.
                            c.V0 = (c.A0 << 3);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 3, c.V0, tmp117); }
                            uint tmp118 = c.V0;
                            uint tmp119 = c.A0;
                            c.V0 = (tmp118 + tmp119);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp118, tmp119); }
                            uint tmp120 = c.V0;
                            c.V0 = (c.V0 << 2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp120); }
                            uint tmp121 = c.V0;
                            uint tmp122 = c.T0;
                            c.V1 = (tmp121 + tmp122);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 8, c.V1, tmp121, tmp122); }
                            // Lowers +6 of records A0 through 11 by the excess, one record per
                            // pass. For example, when record 3 holds 230 it becomes 200, and the
                            // eight records 4 to 11 each drop by 30.
                            while (true) {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU32((c.V1 + 4u));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
                                uint tmp123 = c.A0;
                                c.A0 = (c.A0 + 1u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, tmp123); }
                                uint tmp124 = c.V0;
                                uint tmp125 = c.A2;
                                c.V0 = (tmp124 - tmp125);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 6, c.V0, tmp124, tmp125); }
                                // The whole word is written back, so only its upper halfword
                                // differs from what was read.
                                memory.WriteU32((c.V1 + 4u), c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 4u, c.V0); }
                                uint tmp126 = c.A0;
                                c.V0 = ((int)(c.A0) < 12) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 12, c.V0, tmp126); }
                                if (c.V0 == 0u) {
                                    break;
                                }
                                uint tmp127 = c.V1;
                                c.V1 = (c.V1 + 36u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 36, c.V1, tmp127); }
                            }
                            uint tmp128 = c.V1;
                            c.V1 = (c.V1 + 36u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 36, c.V1, tmp128); }
                        }
                    }
                    // Moves to the next 36-byte record. The loop ends once the index reaches 12,
                    // before the step would be raised again.
                    uint tmp129 = c.A1;
                    c.A1 = (c.A1 + 36u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 36, c.A1, tmp129); }
                    uint tmp130 = c.S1;
                    c.S1 = (c.S1 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, tmp130); }
                    uint tmp131 = c.S1;
                    c.V0 = ((int)(c.S1) < 12) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 12, c.V0, tmp131); }
                    if (c.V0 == 0u) {
                        break;
                    }
                    uint tmp132 = c.A3;
                    // Variant A's step grows by 5 per record.
                    c.A3 = (c.A3 + 5u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 5, c.A3, tmp132); }
                }
                uint tmp133 = c.A3;
                c.A3 = (c.A3 + 5u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 5, c.A3, tmp133); }
            } else {
                // Variant B setup: T3 is the lookup table base and T1 the array base, used both as
                // the first record and for the clamp's catch-up loop. T0 is the record at offset
                // 396 = 11 * 36, the last one. T2 is the high half for the global excess halfword,
                // and A3 is the step, starting at 0.
                c.S1 = 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.V0 = 2147811328u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint tmp39 = c.V0;
                c.T3 = (c.V0 - 4304u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(11, 2, -4304, c.T3, tmp39); }
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint tmp40 = c.V0;
                c.T1 = (c.V0 - 18992u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(9, 2, -18992, c.T1, tmp40); }
                uint tmp41 = c.T1;
                c.T0 = (c.T1 + 396u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(8, 9, 396, c.T0, tmp41); }
                c.T2 = 2148663296u;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(10, c.T2); }
                c.A1 = c.T1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 9, c.A1); }
                c.A3 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 17, c.A3); }
                while (true) {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // A0 = S1 * 4 is the amount applied to +16 (20 for record 5). It is added in
                    // the first arm and subtracted in the second, with the arm picked by a signed
                    // test of the halfword at +18 shifted right by 8.
                    c.V0 = memory.ReadU16((c.A1 + 18u));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 18u, c.V0); }
                    c.V1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 0, c.V1); }
                    uint tmp42 = c.V0;
                    c.V0 = (c.V0 >> 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 8, c.V0, tmp42); }
                    uint tmp43 = c.V0;
                    uint tmp44 = c.V1;
                    c.V0 = ((int)(tmp43) < (int)(tmp44)) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, tmp43, tmp44); }
                    if (c.V0 == 0u) {
                        uint tmp45 = c.S1;
                        c.A0 = (c.S1 << 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 17, 2, c.A0, tmp45); }
                        c.V0 = memory.ReadU16((c.A1 + 16u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 16u, c.V0); }
                        uint tmp46 = c.V0;
                        uint tmp47 = c.A0;
                        c.V0 = (tmp46 + tmp47);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp46, tmp47); }
                    } else {
                        uint tmp48 = c.S1;
                        c.A0 = (c.S1 << 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 17, 2, c.A0, tmp48); }
                        c.V0 = memory.ReadU16((c.A1 + 16u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.A1 + 16u, c.V0); }
                        uint tmp49 = c.V0;
                        uint tmp50 = c.A0;
                        c.V0 = (tmp49 - tmp50);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 4, c.V0, tmp49, tmp50); }
                    }
                    // Stores the low 16 bits, which wrap the same way as variant A's +16 update.
                    memory.WriteU16((c.A1 + 16u), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 16u, c.V0); }
                    c.V0 = 11u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Records 0 to 10 take +20 from the table; record 11, the last, is stepped
                    // instead.
                    if (c.S1 != c.V0) {
                        c.V0 = memory.ReadU8((c.A1 + 31u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint tmp51 = c.V0;
                        uint tmp52 = c.A0;
                        // The table index is the byte at +31 plus S1 * 4, kept to 8 bits so it
                        // wraps: record 2 with a byte of 250 reads entry (250 + 8) & 255 = 2.
                        c.V0 = (tmp51 + tmp52);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp51, tmp52); }
                        uint tmp53 = c.V0;
                        c.V0 = (c.V0 & 255u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 255, c.V0, tmp53); }
                        uint tmp54 = c.V0;
                        c.V0 = (c.V0 << 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, tmp54); }
                        uint tmp55 = c.V0;
                        uint tmp56 = c.T3;
                        c.V0 = (tmp55 + tmp56);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 11, c.V0, tmp55, tmp56); }
                        uint address2 = c.V0;
                        c.V0 = (uint)((short)(memory.ReadU16(address2)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address2, c.V0); }
                        if ((int)(c.V0) < 0) {
                            uint tmp57 = c.V0;
                            c.V0 = (c.V0 + 15u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 15, c.V0, tmp57); }
                        }
                        uint tmp58 = c.V0;
                        c.V0 = (uint)(((int)(c.V0)) >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, tmp58); }
                        // The entry is divided by 16 rounding toward zero, as in variant A, and
                        // its low 16 bits replace +20.
                        memory.WriteU16((c.A1 + 20u), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.A1 + 20u, c.V0); }
                    } else {
                        // This branch runs only for record 11, where T0 and A1 point at the same
                        // record. The sign-extended high byte of +22 is built by the same shift
                        // pair as in variant A and then compared with the whole byte at +29.
                        c.V0 = memory.ReadU16((c.T0 + 22u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T0 + 22u, c.V0); }
                        c.V1 = memory.ReadU8((c.T0 + 29u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        uint tmp59 = c.V0;
                        c.V0 = (c.V0 << 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 16, c.V0, tmp59); }
                        uint tmp60 = c.V0;
                        c.V0 = (uint)(((int)(c.V0)) >> 24);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 24, c.V0, tmp60); }
                        uint tmp61 = c.V0;
                        uint tmp62 = c.V1;
                        c.V0 = ((int)(tmp61) < (int)(tmp62)) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 2, 3, c.V0, tmp61, tmp62); }
                        if (c.V0 != 0u) {
                            c.V0 = memory.ReadU16((c.T0 + 20u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T0 + 20u, c.V0); }
                            uint tmp63 = c.V0;
                            // A smaller high byte subtracts the step from +20; otherwise the step
                            // is added. The step reaching this record is 11 * 1024 = 11264, since
                            // it rose by 1024 after each of the eleven earlier records.
                            uint tmp64 = c.A3;
                            c.V0 = (tmp63 - tmp64);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 7, c.V0, tmp63, tmp64); }
                        } else {
                            c.V0 = memory.ReadU16((c.T0 + 20u));
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.T0 + 20u, c.V0); }
                            uint tmp65 = c.V0;
                            uint tmp66 = c.A3;
                            c.V0 = (tmp65 + tmp66);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 7, c.V0, tmp65, tmp66); }
                        }
                        memory.WriteU16((c.T0 + 20u), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.T0 + 20u, c.V0); }
                    }
                    // Same clamp and catch-up as in variant A, with the global reached through T2
                    // and the records through T1.
                    c.V1 = (uint)((short)(memory.ReadU16((c.A1 + 6u))));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 6u, c.V1); }
                    uint tmp67 = c.V1;
                    c.V0 = ((int)(c.V1) < 201) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 201, c.V0, tmp67); }
                    if (c.V0 != 0u) {
                        c.V0 = 13107200u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    } else {
                        c.V0 = 13107200u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        uint tmp68 = c.S1;
                        c.A0 = (c.S1 + 1u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 1, c.A0, tmp68); }
                        uint tmp69 = c.V1;
                        c.V1 = (c.V1 - 200u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -200, c.V1, tmp69); }
                        memory.WriteU32((c.A1 + 4u), c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 4u, c.V0); }
                        uint tmp70 = c.A0;
                        c.V0 = ((int)(c.A0) < 12) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 12, c.V0, tmp70); }
                        if (c.V0 == 0u) {
                            memory.WriteU16((c.T2 - 18996u), (ushort)(c.V1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.T2 - 18996u, c.V1); }
                        } else {
                            memory.WriteU16((c.T2 - 18996u), (ushort)(c.V1));
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.T2 - 18996u, c.V1); }
                            uint tmp71 = c.V1;
                            c.A2 = (c.V1 << 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 3, 16, c.A2, tmp71); }
                            uint tmp72 = c.A0;
                            c.V0 = (c.A0 << 3);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 3, c.V0, tmp72); }
                            uint tmp73 = c.V0;
                            uint tmp74 = c.A0;
                            c.V0 = (tmp73 + tmp74);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp73, tmp74); }
                            uint tmp75 = c.V0;
                            c.V0 = (c.V0 << 2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp75); }
                            uint tmp76 = c.V0;
                            uint tmp77 = c.T1;
                            c.V1 = (tmp76 + tmp77);
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 9, c.V1, tmp76, tmp77); }
                            while (true) {
                                RecompOne.Runtime.Interrupts.Poll(c, m);
                                c.V0 = memory.ReadU32((c.V1 + 4u));
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
                                uint tmp78 = c.A0;
                                c.A0 = (c.A0 + 1u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, tmp78); }
                                uint tmp79 = c.V0;
                                uint tmp80 = c.A2;
                                c.V0 = (tmp79 - tmp80);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 6, c.V0, tmp79, tmp80); }
                                memory.WriteU32((c.V1 + 4u), c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 4u, c.V0); }
                                uint tmp81 = c.A0;
                                c.V0 = ((int)(c.A0) < 12) ? 1u : 0u;
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 12, c.V0, tmp81); }
                                if (c.V0 == 0u) {
                                    break;
                                }
                                uint tmp82 = c.V1;
                                c.V1 = (c.V1 + 36u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 36, c.V1, tmp82); }
                            }
                            uint tmp83 = c.V1;
                            c.V1 = (c.V1 + 36u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 36, c.V1, tmp83); }
                        }
                    }
                    uint tmp84 = c.A1;
                    c.A1 = (c.A1 + 36u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 36, c.A1, tmp84); }
                    uint tmp85 = c.S1;
                    c.S1 = (c.S1 + 1u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, tmp85); }
                    uint tmp86 = c.S1;
                    c.V0 = ((int)(c.S1) < 12) ? 1u : 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 12, c.V0, tmp86); }
                    if (c.V0 == 0u) {
                        break;
                    }
                    uint tmp87 = c.A3;
                    // Variant B's step grows by 1024 per record.
                    c.A3 = (c.A3 + 1024u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1024, c.A3, tmp87); }
                }
                uint tmp88 = c.A3;
                c.A3 = (c.A3 + 1024u);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, 1024, c.A3, tmp88); }
            }
        } else {
            // Every mode other than 1 comes here. S0 is saved at this point because mode 0 uses it
            // as the record pointer across calls.
            memory.WriteU32((c.SP + 16u), c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 16u, c.S0); }
            tmp = c.V1;
            // Values below 2 split into mode 0 and the negative modes; 2 and above are tested for
            // exactly 2 in the else arm.
            c.V0 = ((int)(c.V1) < 2) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 2, c.V0, tmp); }
            if (c.V0 != 0u) {
                // Mode 0. This is the only path that calls out, so its base pointers and counters
                // live in S0–S4. Under the MIPS convention the callee keeps those registers intact
                // across func_801062D8, which is why the prologue saved them for this function's
                // own caller.
                if (c.V1 == 0u) {
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    c.V0 = 2147811328u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint tmp0 = c.V0;
                    // S2 is the lookup table base, S3 the array base for the catch-up loop, S4 the
                    // high half for the global excess halfword, and S0 the current record,
                    // starting at record 0.
                    c.S2 = (c.V0 - 4304u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 2, -4304, c.S2, tmp0); }
                    c.S4 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(20, c.S4); }
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint tmp1 = c.V0;
                    c.S3 = (c.V0 - 18992u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 2, -18992, c.S3, tmp1); }
                    c.S0 = c.S3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 19, c.S0); }
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // The byte at +30 indexes the signed table, and that entry divided by 16
                        // toward zero becomes the new +16.
                        c.V0 = memory.ReadU8((c.S0 + 30u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        uint tmp2 = c.V0;
                        c.V0 = (c.V0 << 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, tmp2); }
                        uint tmp3 = c.V0;
                        uint tmp4 = c.S2;
                        c.V0 = (tmp3 + tmp4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, tmp3, tmp4); }
                        uint address3 = c.V0;
                        c.V0 = (uint)((short)(memory.ReadU16(address3)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address3, c.V0); }
                        if ((int)(c.V0) < 0) {
                            uint tmp5 = c.V0;
                            c.V0 = (c.V0 + 15u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 15, c.V0, tmp5); }
                        }
                        // The byte at +31 picks a second entry, which becomes +20 below.
                        c.V1 = memory.ReadU8((c.S0 + 31u));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        uint tmp6 = c.V0;
                        c.V0 = (uint)(((int)(c.V0)) >> 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 4, c.V0, tmp6); }
                        memory.WriteU16((c.S0 + 16u), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 16u, c.V0); }
                        uint tmp7 = c.V1;
                        c.V1 = (c.V1 << 1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 1, c.V1, tmp7); }
                        uint tmp8 = c.V1;
                        uint tmp9 = c.S2;
                        c.V1 = (tmp8 + tmp9);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 18, c.V1, tmp8, tmp9); }
                        c.V0 = (uint)((short)(memory.ReadU16(c.V1)));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.V1, c.V0); }
                        // For a negative entry, 15 and 31 are added before the shifts so that both
                        // v / 16 and v / 32 round toward zero. A0 takes the first result and V0
                        // the second.
                        if ((int)(c.V0) >= 0) {
                            c.V1 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                        } else {
                            c.V1 = c.V0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
                            uint tmp10 = c.V0;
                            c.V1 = (c.V0 + 15u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, 15, c.V1, tmp10); }
                        }
                        if ((int)(c.V0) >= 0) {
                            uint tmp11 = c.V1;
                            c.A0 = (uint)(((int)(c.V1)) >> 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 4, c.A0, tmp11); }
                        } else {
                            uint tmp12 = c.V1;
                            c.A0 = (uint)(((int)(c.V1)) >> 4);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sra(4, 3, 4, c.A0, tmp12); }
                            uint tmp13 = c.V0;
                            c.V0 = (c.V0 + 31u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 31, c.V0, tmp13); }
                        }
                        uint tmp14 = c.V0;
                        c.V0 = (uint)(((int)(c.V0)) >> 5);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 5, c.V0, tmp14); }
                        c.V1 = (uint)((short)(memory.ReadU16((c.S0 + 6u))));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.S0 + 6u, c.V1); }
                        uint tmp15 = c.A0;
                        uint tmp16 = c.V0;
                        // +20 becomes v/16 + v/32, close to 3v/32: v = 100 gives 6 + 3 = 9, and v
                        // = -33 gives -2 + -1 = -3.
                        c.V0 = (tmp15 + tmp16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 4, 2, c.V0, tmp15, tmp16); }
                        memory.WriteU16((c.S0 + 20u), (ushort)(c.V0));
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S0 + 20u, c.V0); }
                        uint tmp17 = c.V1;
                        // Same clamp as in mode 1, with S3 as the array base for the catch-up loop
                        // and S4 addressing the global excess halfword.
                        c.V0 = ((int)(c.V1) < 201) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 201, c.V0, tmp17); }
                        if (c.V0 != 0u) {
                            uint tmp18 = c.S1;
                            c.A0 = (c.S1 + 1u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 1, c.A0, tmp18); }
                        } else {
                            uint tmp19 = c.S1;
                            c.A0 = (c.S1 + 1u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 1, c.A0, tmp19); }
                            uint tmp20 = c.V1;
                            c.V1 = (c.V1 - 200u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -200, c.V1, tmp20); }
                            c.V0 = 13107200u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            memory.WriteU32((c.S0 + 4u), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 4u, c.V0); }
                            uint tmp21 = c.A0;
                            c.V0 = ((int)(c.A0) < 12) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 12, c.V0, tmp21); }
                            if (c.V0 == 0u) {
                                memory.WriteU16((c.S4 - 18996u), (ushort)(c.V1));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S4 - 18996u, c.V1); }
                            } else {
                                memory.WriteU16((c.S4 - 18996u), (ushort)(c.V1));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S4 - 18996u, c.V1); }
                                uint tmp22 = c.V1;
                                c.A1 = (c.V1 << 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(5, 3, 16, c.A1, tmp22); }
                                uint tmp23 = c.A0;
                                c.V0 = (c.A0 << 3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 3, c.V0, tmp23); }
                                uint tmp24 = c.V0;
                                uint tmp25 = c.A0;
                                c.V0 = (tmp24 + tmp25);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp24, tmp25); }
                                uint tmp26 = c.V0;
                                c.V0 = (c.V0 << 2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp26); }
                                uint tmp27 = c.V0;
                                uint tmp28 = c.S3;
                                c.V1 = (tmp27 + tmp28);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 19, c.V1, tmp27, tmp28); }
                                while (true) {
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = memory.ReadU32((c.V1 + 4u));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
                                    uint tmp29 = c.A0;
                                    c.A0 = (c.A0 + 1u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, tmp29); }
                                    uint tmp30 = c.V0;
                                    uint tmp31 = c.A1;
                                    c.V0 = (tmp30 - tmp31);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 5, c.V0, tmp30, tmp31); }
                                    memory.WriteU32((c.V1 + 4u), c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 4u, c.V0); }
                                    uint tmp32 = c.A0;
                                    c.V0 = ((int)(c.A0) < 12) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 12, c.V0, tmp32); }
                                    if (c.V0 == 0u) {
                                        break;
                                    }
                                    uint tmp33 = c.V1;
                                    c.V1 = (c.V1 + 36u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 36, c.V1, tmp33); }
                                }
                                uint tmp34 = c.V1;
                                c.V1 = (c.V1 + 36u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 36, c.V1, tmp34); }
                            }
                        }
                        // func_801062D8 receives the index of the record just processed in A0,
                        // after that record's fields and any catch-up on later records are
                        // written. RA is loaded with a fixed return address first, which is why
                        // the caller's RA had to be saved in the prologue.
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.RA = 2148553224u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        func_801062D8(c, m);
                        // S1 and S0 still hold the index and record pointer because the callee
                        // preserves them. The loop then moves to the next record until the index
                        // reaches 12.
                        uint tmp35 = c.S1;
                        c.S1 = (c.S1 + 1u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, tmp35); }
                        uint tmp36 = c.S1;
                        c.V0 = ((int)(c.S1) < 12) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 12, c.V0, tmp36); }
                        if (c.V0 == 0u) {
                            break;
                        }
                        uint tmp37 = c.S0;
                        c.S0 = (c.S0 + 36u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 36, c.S0, tmp37); }
                    }
                    uint tmp38 = c.S0;
                    c.S0 = (c.S0 + 36u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 36, c.S0, tmp38); }
                } else {
                    // For negative mode values, S1 is zeroed and no record is touched; the
                    // epilogue then restores S1 from the stack anyway.
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                }
            } else {
                c.V0 = 2u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Mode 2 runs only the clamp over all 12 records. It uses T0 for the global excess
                // halfword, A3 as the array base for the catch-up loop and A1 as the record
                // pointer.
                if (c.V1 == c.V0) {
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    c.T0 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                    c.V0 = 2148663296u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                    uint tmp134 = c.V0;
                    c.A3 = (c.V0 - 18992u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 2, -18992, c.A3, tmp134); }
                    c.A1 = c.A3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 7, c.A1); }
                    while (true) {
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        // Records are checked in index order, so excess taken from an earlier
                        // record is already subtracted when a later one is tested. For example, if
                        // record 0 holds 250 and record 1 holds 260, record 0 is clamped with
                        // excess 50 and record 1 drops to 210. Record 1 is then clamped with
                        // excess 10, records 2 to 11 drop by 10, and the global ends at 10.
                        c.V1 = (uint)((short)(memory.ReadU16((c.A1 + 6u))));
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.A1 + 6u, c.V1); }
                        uint tmp135 = c.V1;
                        c.V0 = ((int)(c.V1) < 201) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 201, c.V0, tmp135); }
                        if (c.V0 != 0u) {
                            c.V0 = 13107200u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        } else {
                            c.V0 = 13107200u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                            uint tmp136 = c.S1;
                            c.A0 = (c.S1 + 1u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 17, 1, c.A0, tmp136); }
                            uint tmp137 = c.V1;
                            c.V1 = (c.V1 - 200u);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -200, c.V1, tmp137); }
                            memory.WriteU32((c.A1 + 4u), c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.A1 + 4u, c.V0); }
                            uint tmp138 = c.A0;
                            c.V0 = ((int)(c.A0) < 12) ? 1u : 0u;
                            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 12, c.V0, tmp138); }
                            if (c.V0 == 0u) {
                                memory.WriteU16((c.T0 - 18996u), (ushort)(c.V1));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.T0 - 18996u, c.V1); }
                            } else {
                                memory.WriteU16((c.T0 - 18996u), (ushort)(c.V1));
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.T0 - 18996u, c.V1); }
                                uint tmp139 = c.V1;
                                c.A2 = (c.V1 << 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(6, 3, 16, c.A2, tmp139); }
                                uint tmp140 = c.A0;
                                c.V0 = (c.A0 << 3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 3, c.V0, tmp140); }
                                uint tmp141 = c.V0;
                                uint tmp142 = c.A0;
                                c.V0 = (tmp141 + tmp142);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 4, c.V0, tmp141, tmp142); }
                                uint tmp143 = c.V0;
                                c.V0 = (c.V0 << 2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, tmp143); }
                                uint tmp144 = c.V0;
                                uint tmp145 = c.A3;
                                c.V1 = (tmp144 + tmp145);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 2, 7, c.V1, tmp144, tmp145); }
                                while (true) {
                                    RecompOne.Runtime.Interrupts.Poll(c, m);
                                    c.V0 = memory.ReadU32((c.V1 + 4u));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 4u, c.V0); }
                                    uint tmp146 = c.A0;
                                    c.A0 = (c.A0 + 1u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, 1, c.A0, tmp146); }
                                    uint tmp147 = c.V0;
                                    uint tmp148 = c.A2;
                                    c.V0 = (tmp147 - tmp148);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 6, c.V0, tmp147, tmp148); }
                                    memory.WriteU32((c.V1 + 4u), c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.V1 + 4u, c.V0); }
                                    uint tmp149 = c.A0;
                                    c.V0 = ((int)(c.A0) < 12) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 4, 12, c.V0, tmp149); }
                                    if (c.V0 == 0u) {
                                        break;
                                    }
                                    uint tmp150 = c.V1;
                                    c.V1 = (c.V1 + 36u);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 36, c.V1, tmp150); }
                                }
                                uint tmp151 = c.V1;
                                c.V1 = (c.V1 + 36u);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 36, c.V1, tmp151); }
                            }
                        }
                        uint tmp152 = c.S1;
                        c.S1 = (c.S1 + 1u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 1, c.S1, tmp152); }
                        uint tmp153 = c.S1;
                        c.V0 = ((int)(c.S1) < 12) ? 1u : 0u;
                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, 12, c.V0, tmp153); }
                        if (c.V0 == 0u) {
                            break;
                        }
                        uint tmp154 = c.A1;
                        c.A1 = (c.A1 + 36u);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 36, c.A1, tmp154); }
                    }
                    uint tmp155 = c.A1;
                    c.A1 = (c.A1 + 36u);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, 36, c.A1, tmp155); }
                } else {
                    // Modes 3 and above behave like the negative ones: S1 is zeroed and nothing
                    // else changes.
                    c.S1 = 0u;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                }
            }
        }
        // The epilogue, shared by all paths, reloads RA and S0–S4 from the slots written in the
        // prologue (SP+16 was filled on every path).
        c.RA = memory.ReadU32((c.SP + 36u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36u, c.RA); }
        c.S4 = memory.ReadU32((c.SP + 32u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 32u, c.S4); }
        c.S3 = memory.ReadU32((c.SP + 28u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 28u, c.S3); }
        c.S2 = memory.ReadU32((c.SP + 24u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 24u, c.S2); }
        c.S1 = memory.ReadU32((c.SP + 20u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 20u, c.S1); }
        c.S0 = memory.ReadU32((c.SP + 16u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 16u, c.S0); }
        uint tmp156 = c.SP;
        // Releases the 40-byte frame, so SP is back to its value on entry.
        c.SP = (c.SP + 40u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 40, c.SP, tmp156); }
        return;
    }
}
