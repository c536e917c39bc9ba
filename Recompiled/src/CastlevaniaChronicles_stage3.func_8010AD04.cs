/*
 * Updates four entries of a shared table, spaced 180 bytes apart, on behalf of the record whose
 * address the caller leaves in S2. It works on the MIPS registers held in CpuContext and on
 * PSMemory. The record's words at offsets 116, 120, 124 and 128 name the four entries, and six
 * loops walk those slots in order. When the record's byte 6 is 1, a first loop marks every entry
 * and moves its word 148 by 16383; when the record's countdown word 136 has reached zero, a
 * distance test and several flag checks can switch the record's byte 5 to 2 and reset all four
 * entries. Every call then adds word 160 of the third slot's entry into word 152 of each entry
 * whose flag bit 32 is clear, rebuilds those entries' word 148 through func_8001468C, calls
 * func_8010A1B8, derives word 96 from word 148, calls func_8010A300, func_8010A4BC and
 * func_8010A774 in that order, and sets byte 2 of every entry to 255.
 */
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage3
    {
        /// <summary>
        /// Expects S2 to hold the record's address on entry. S2 is read here without being set, and
        /// the caller's value is saved and put back at the end, along with S0, S1, S3, S4 and RA.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_8010AD04_stage3(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The cast throws InvalidCastException if m is any IMemory other than PSMemory. Every
            // read and write below goes through psmem, while m is only passed on to
            // Interrupts.Poll and to the called methods.
            var psmem = (RecompOne.Runtime.Memory.PSMemory)m;
            uint cs0 = c.SP;
            // Opens a 64-byte frame. The saved registers take offsets 40 to 63, the words at SP+16
            // to SP+28 are read by the reset loop, and the addresses SP+32 and SP+34 are handed to
            // func_8001468C.
            c.SP = c.SP - 64u;
            // When Pgxp.CpuTracking is on, each register step is reported to PgxpCpu with its MIPS
            // register numbers (29 for SP, 31 for RA, 16 to 20 for S0 to S4) and the values before
            // and after. Byte loads and byte stores only invalidate the tracked register or
            // memory.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, -64, c.SP, cs0);
            // Saves each S register the body overwrites, plus RA, which every call below replaces.
            // The epilogue reloads them from these same offsets.
            psmem.WriteU32(c.SP + 48, c.S2); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 48, c.S2);
            psmem.WriteU32(c.SP + 44, c.S1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 44, c.S1);
            psmem.WriteU32(c.SP + 40, c.S0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 40, c.S0);
            psmem.WriteU32(c.SP + 60, c.RA); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 60, c.RA);
            psmem.WriteU32(c.SP + 56, c.S4); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, c.SP + 56, c.S4);
            psmem.WriteU32(c.SP + 52, c.S3); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 52, c.S3);
            // The first block runs only when byte 6 of the record equals 1. For any other value,
            // control goes straight to the countdown check on word 136.
            c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            c.V1 = psmem.ReadU8(c.S2 + 6); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            if (c.V1 == c.V0) {
            c.V0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // Byte 5 of the record becomes 1 here. The word-96 loop near the end tests this byte
            // against 1, and the reset path further down may change it to 2.
            psmem.WriteU8(c.S2 + 5, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
            // A0 is the value stored into word 124 of each entry, stepping 0, 16, 32, 48 across
            // the four passes. S1, shifted from zero, is the pass counter.
            c.A0 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 0, c.A0);
            c.S1 = c.A0 << 16; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 4, c.S1);
            // A3 is the table base used by this loop's entry lookups. Later loops rebuild it from
            // the same two constants instead of keeping it.
            c.V0 = 2147876864u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint cs1 = c.V0;
            c.A3 = c.V0 - 22456u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, -22456, c.A3, cs1);
            c.A2 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            // A1 walks the record's four slot words at offsets 116, 120, 124 and 128, moving 4
            // bytes per pass.
            c.A1 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
            while (true) {
                // Polls the runtime's interrupts once per pass. All six loops in this method begin
                // the same way.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // The slot is read as the signed 16-bit value at the start of the slot word. The
                // reset path reads slots the same way, while the four later loops read the full
                // 32-bit word instead.
                c.V0 = (uint)(short)psmem.ReadU16(c.A1 + 116); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A1 + 116, c.V0);
                uint cs2 = c.V0;
                // The shift, add, shift, subtract and shift steps multiply the index by 180: first
                // 3v, then 48v minus 3v gives 45v, then times 4. Index 2 gives 360, so S0 ends 360
                // bytes past the table base; a negative index lands below it.
                c.V1 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, cs2);
                uint cs3 = c.V1;
                uint ct0 = c.V0;
                c.V1 = cs3 + ct0;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, cs3, ct0);
                uint cs4 = c.V1;
                c.V0 = c.V1 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, cs4);
                uint cs5 = c.V0;
                uint ct1 = c.V1;
                c.V0 = cs5 - ct1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, cs5, ct1);
                uint cs6 = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, cs6);
                uint cs7 = c.V0;
                uint ct2 = c.A3;
                c.S0 = cs7 + ct2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 7, c.S0, cs7, ct2);
                // The flag word at entry offset 144 is read first, because it is rewritten below
                // with bit 32 added and later masked.
                c.V0 = psmem.ReadU32(c.S0 + 144); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                // Each entry gets byte 5 set to 1 from A2 and byte 8 cleared, and its word 124
                // takes the running A0 value.
                psmem.WriteU8(c.S0 + 5, (byte)(c.A2 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.A2);
                psmem.WriteU8(c.S0 + 8, (byte)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 8, 0);
                psmem.WriteU32(c.S0 + 124, c.A0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.S0 + 124, c.A0);
                uint cs8 = c.V0;
                // Bit 32 is set in the stored flags. The mask of 63 applied at the end of the pass
                // keeps bit 32, so it stays set after this block.
                c.V0 = c.V0 | 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 32, c.V0, cs8);
                psmem.WriteU32(c.S0 + 144, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                uint cs9 = c.V0;
                // Flag bit 16 picks the direction of the change to word 148: clear adds 16383, set
                // subtracts it. With word 148 at 100000, bit 16 clear gives 116383 and bit 16 set
                // gives 83617. The arithmetic is unsigned, so it wraps without trapping.
                c.V0 = c.V0 & 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 16, c.V0, cs9);
                if (c.V0 == 0u) {
                c.V0 = psmem.ReadU32(c.S0 + 148); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                uint cs10 = c.V0;
                c.V0 = c.V0 + 16383u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, 16383, c.V0, cs10);
                } else {
                c.V0 = psmem.ReadU32(c.S0 + 148); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                uint cs11 = c.V0;
                c.V0 = c.V0 - 16383u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -16383, c.V0, cs11);
                }
                psmem.WriteU32(c.S0 + 148, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                uint cs12 = c.A0;
                // Moves on to the next pass: A0 grows by 16, A1 by one slot word and S1 by one.
                c.A0 = c.A0 + 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16, c.A0, cs12);
                uint cs13 = c.A1;
                c.A1 = c.A1 + 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 4, c.A1, cs13);
                uint cs14 = c.S1;
                c.S1 = c.S1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, cs14);
                // Both words are read again from memory after the update, so word 156 is derived
                // from the adjusted word 148.
                c.V0 = psmem.ReadU32(c.S0 + 148); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 148, c.V0);
                c.V1 = psmem.ReadU32(c.S0 + 144); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 144, c.V1);
                uint cs15 = c.V0;
                // An arithmetic shift right by 5 divides by 32, rounding toward negative infinity:
                // 116383 gives 3636 and -100 gives -4. The result is stored in word 156.
                c.V0 = (uint)((int)c.V0 >> 5);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 5, c.V0, cs15);
                uint cs16 = c.V1;
                // Masking with 63 keeps bits 0 to 5 only. Tracing flags of 144: adding bit 32
                // gives 176; bit 16 is set, so 16383 is subtracted from word 148; the masked flags
                // come out as 48.
                c.V1 = c.V1 & 63u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 63, c.V1, cs16);
                psmem.WriteU32(c.S0 + 156, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                uint cs17 = c.S1;
                // S1 has already been incremented, so the passes see 1, 2, 3, 4 and the loop ends
                // after the fourth. The masked flags are stored before looping again and, for the
                // last pass, just after the exit.
                c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 17, 4, c.V0, cs17);
            if (c.V0 == 0u) break;
                psmem.WriteU32(c.S0 + 144, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 144, c.V1);
            }
            // Stores the fourth entry's masked flags, which the break skipped inside the loop.
            psmem.WriteU32(c.S0 + 144, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 144, c.V1);
            }
            // Word 136 of the record works as a countdown. A nonzero value is decremented and
            // nothing else in this chain runs. Only at zero are the distance test and the reset
            // path tried, and that branch does not write word 136 itself.
            c.V0 = psmem.ReadU32(c.S2 + 136); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 136, c.V0);
            if (c.V0 != 0u) {
            uint cs18 = c.V0;
            c.V0 = c.V0 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, cs18);
            psmem.WriteU32(c.S2 + 136, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 136, c.V0);
            } else {
            uint cs19 = c.V0;
            c.V0 = c.V0 - 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -1, c.V0, cs19);
            // A1 takes the table base. V1 keeps the upper constant, so subtracting 22520 reaches a
            // word 64 bytes below the table base.
            c.V0 = 2147876864u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint cs20 = c.V0;
            c.A1 = c.V0 - 22456u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 2, -22456, c.A1, cs20);
            c.V1 = 2147876864u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            // Word 88 of the record is compared with that word 64 bytes below the table base.
            c.V0 = psmem.ReadU32(c.S2 + 88); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 88, c.V0);
            c.A0 = psmem.ReadU32(c.V1 - 22520u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V1 - 22520u, c.A0);
            uint cs21 = c.V0;
            uint ct3 = c.A0;
            // The difference is made absolute before the test, so only the distance counts. Word
            // 88 at 5000 and the other word at 20000 give -15000, turned into 15000, which is
            // under 16384 and lets the reset path be considered.
            c.V0 = cs21 - ct3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 4, c.V0, cs21, ct3);
            if ((int)c.V0 < 0) {
            uint cs22 = 0u;
            uint ct4 = c.V0;
            c.V0 = cs22 - ct4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, cs22, ct4);
            }
            uint cs23 = c.V0;
            c.V0 = (uint)((int)c.V0 < 16384 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 2, 16384, c.V0, cs23);
            // At a distance of 16384 or more, only V1 is adjusted, and control falls through to
            // the accumulation loop with nothing else changed.
            if (c.V0 == 0u) {
            uint cs24 = c.V1;
            c.V1 = c.V1 - 22520u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -22520, c.V1, cs24);
            } else {
            uint cs25 = c.V1;
            c.V1 = c.V1 - 22520u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, -22520, c.V1, cs25);
            // The byte 36 bytes past that same word is compared with byte 6 of the record. Equal
            // values skip the rest of the reset path.
            c.V1 = psmem.ReadU8(c.V1 + 36); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
            c.V0 = psmem.ReadU8(c.S2 + 6); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V1 != c.V0) {
            // Looks up the entry named by the fourth slot, at offset 128, using the same times-180
            // step as the loops.
            c.V0 = (uint)(short)psmem.ReadU16(c.S2 + 128); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 128, c.V0);
            uint cs26 = c.V0;
            c.V1 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, cs26);
            uint cs27 = c.V1;
            uint ct5 = c.V0;
            c.V1 = cs27 + ct5;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, cs27, ct5);
            uint cs28 = c.V1;
            c.V0 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, cs28);
            uint cs29 = c.V0;
            uint ct6 = c.V1;
            c.V0 = cs29 - ct6;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, cs29, ct6);
            uint cs30 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, cs30);
            uint cs31 = c.V0;
            uint ct7 = c.A1;
            c.S0 = cs31 + ct7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 5, c.S0, cs31, ct7);
            // The reset goes on only if flag bit 128 of that entry is set. Otherwise V0 is just
            // loaded with 2 and nothing is written.
            c.V0 = psmem.ReadU32(c.S0 + 144); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 144, c.V0);
            uint cs32 = c.V0;
            c.V0 = c.V0 & 128u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 128, c.V0, cs32);
            if (c.V0 == 0u) {
            c.V0 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            } else {
            c.V0 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // Byte 5 of the record changes to 2 and byte 8 is cleared. With byte 5 no longer 1,
            // the word-96 loop later applies the 16383 adjustment instead of only shifting word
            // 148.
            psmem.WriteU8(c.S2 + 5, (byte)(c.V0 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
            c.V0 = 2147876864u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            psmem.WriteU8(c.S2 + 8, (byte)0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 8, 0);
            // A byte at another fixed address decides A2. When that byte is zero, A2 stays 0;
            // otherwise A2 comes from the value func_80014754 leaves in V0.
            c.V0 = psmem.ReadU8(c.V0 - 27924u); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
            if (c.V0 == 0u) {
            c.A2 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            } else {
            c.A2 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            // RA is replaced before the call, which is why the prologue saved it. At the call, A0
            // still holds the word read 64 bytes below the table base, A1 holds the table base and
            // A2 holds zero.
            c.RA = 2148576884u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            // Multiplying by this constant, taking HI and subtracting the sign word in A0 gives
            // the quotient of V0 by 3, truncated toward zero. V0 minus three times that quotient
            // is then the remainder.
            c.V1 = 1431633920u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            uint cs33 = c.V1;
            c.V1 = c.V1 | 21846u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, 21846, c.V1, cs33);
            uint cs34 = c.V0;
            uint ct8 = c.V1;
            long product = (long)(int)cs34 * (long)(int)ct8;
            c.LO = (uint)product;
            c.HI = (uint)(product >> 32);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, cs34, ct8, true);
            uint cs35 = c.V0;
            c.A0 = (uint)((int)c.V0 >> 31);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 2, 31, c.A0, cs35);
            c.T2 = c.HI; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(10, c.T2, c.HI);
            uint cs36 = c.T2;
            uint ct9 = c.A0;
            c.A0 = cs36 - ct9;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(4, 10, 4, c.A0, cs36, ct9);
            uint cs37 = c.A0;
            c.V1 = c.A0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 4, 1, c.V1, cs37);
            uint cs38 = c.V1;
            uint ct10 = c.A0;
            c.V1 = cs38 + ct10;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, cs38, ct10);
            uint cs39 = c.V0;
            uint ct11 = c.V1;
            c.V0 = cs39 - ct11;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, cs39, ct11);
            // A2 becomes 1 for any nonzero remainder, negative ones included, because 0 is
            // compared unsigned. V0 of 7 gives quotient 2, remainder 1 and A2 of 1; V0 of 9 gives
            // remainder 0 and A2 of 0; V0 of -7 gives quotient -2, remainder -1 and A2 of 1.
            uint cs40 = 0u;
            uint ct12 = c.V0;
            c.A2 = (uint)(cs40 < ct12 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sltu(6, 0, 2, c.A2, cs40, ct12);
            }
            // Sets up the four-entry reset loop. S1 counts passes and A3 is the table base. T1
            // holds 2 for each entry's byte 5, and T0 holds 1, used both as a stored value and as
            // the value A2 is compared against. A1 points at the stack words from SP+16 to SP+28.
            c.S1 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 0, c.S1);
            c.V0 = 2147876864u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint cs41 = c.V0;
            c.V0 = c.V0 - 22456u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -22456, c.V0, cs41);
            c.A3 = c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(7, 2, c.A3);
            c.T1 = 2u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(9, c.T1);
            c.T0 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(8, c.T0);
            uint cs42 = c.SP;
            c.A1 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 16, c.A1, cs42);
            // Before the loop, only the entry named by the first slot, at offset 116, gets fixed
            // values: word 120 is 1, word 132 is 8, word 116 is 0, word 136 is 4 and word 140 is
            // 0. The shift amount here comes from T0, which is 1.
            c.V0 = (uint)(short)psmem.ReadU16(c.S2 + 116); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.S2 + 116, c.V0);
            c.A0 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            uint cs43 = c.T0;
            uint ct13 = c.V0;
            c.V1 = ct13 << ((int)cs43 & 31);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, (int)cs43 & 31, c.V1, ct13);
            uint cs44 = c.V1;
            uint ct14 = c.V0;
            c.V1 = cs44 + ct14;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, cs44, ct14);
            uint cs45 = c.V1;
            c.V0 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, cs45);
            uint cs46 = c.V0;
            uint ct15 = c.V1;
            c.V0 = cs46 - ct15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, cs46, ct15);
            uint cs47 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, cs47);
            uint cs48 = c.V0;
            uint ct16 = c.A3;
            c.S0 = cs48 + ct16;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 7, c.S0, cs48, ct16);
            c.V1 = psmem.ReadU32(c.S0 + 144); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 144, c.V1);
            c.V0 = c.T0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(2, 8, c.V0);
            psmem.WriteU32(c.S0 + 120, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 120, c.V0);
            c.V0 = 8u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            psmem.WriteU32(c.S0 + 132, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 132, c.V0);
            c.V0 = 4u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            psmem.WriteU32(c.S0 + 116, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 116, 0u);
            psmem.WriteU32(c.S0 + 136, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 136, c.V0);
            psmem.WriteU32(c.S0 + 140, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 140, 0u);
            uint cs49 = c.V1;
            // Masking with 247 clears bit 8 and every bit from 256 up, keeping the other bits of
            // the low byte. For example, flags of 425 become 161.
            c.V1 = c.V1 & 247u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(3, 3, 247, c.V1, cs49);
            psmem.WriteU32(c.S0 + 144, c.V1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 144, c.V1);
            // Each of the four entries gets byte 5 set to 2 and bit 32 set in its flags. Bit 32,
            // set here as in the first block, is what the next two loops test to skip an entry.
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = (uint)(short)psmem.ReadU16(c.A0 + 116); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.A0 + 116, c.V0);
                uint cs50 = c.V0;
                c.V1 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, cs50);
                uint cs51 = c.V1;
                uint ct17 = c.V0;
                c.V1 = cs51 + ct17;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, cs51, ct17);
                uint cs52 = c.V1;
                c.V0 = c.V1 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, cs52);
                uint cs53 = c.V0;
                uint ct18 = c.V1;
                c.V0 = cs53 - ct18;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, cs53, ct18);
                uint cs54 = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, cs54);
                uint cs55 = c.V0;
                uint ct19 = c.A3;
                c.S0 = cs55 + ct19;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 7, c.S0, cs55, ct19);
                c.V0 = psmem.ReadU32(c.S0 + 144); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                psmem.WriteU8(c.S0 + 5, (byte)(c.T1 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, c.T1);
                uint cs56 = c.V0;
                c.V0 = c.V0 | 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 2, 32, c.V0, cs56);
                // When A2 is anything other than 1, the entry's words 156 and 100 both take the
                // word at SP+16 plus 4 per pass. When A2 equals 1, both are cleared. A2 is 0 when
                // the fixed byte was zero or the remainder by 3 was zero.
                if (c.A2 != c.T0) {
                psmem.WriteU32(c.S0 + 144, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                c.V0 = psmem.ReadU32(c.A1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A1, c.V0);
                psmem.WriteU32(c.S0 + 156, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 156, c.V0);
                psmem.WriteU32(c.S0 + 100, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 100, c.V0);
                } else {
                psmem.WriteU32(c.S0 + 144, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 144, c.V0);
                psmem.WriteU32(c.S0 + 156, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 156, 0u);
                psmem.WriteU32(c.S0 + 100, 0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(0, c.S0 + 100, 0u);
                }
                // A1 steps through the stack words in step with the slot, and S1 counts to four.
                // A0, the slot pointer, advances only when the loop continues, plus once more
                // after it ends.
                uint cs57 = c.A1;
                c.A1 = c.A1 + 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 4, c.A1, cs57);
                uint cs58 = c.S1;
                c.S1 = c.S1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 1, c.S1, cs58);
                uint cs59 = c.S1;
                c.V0 = (uint)((int)c.S1 < 4 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 17, 4, c.V0, cs59);
            if (c.V0 == 0u) break;
                uint cs60 = c.A0;
                c.A0 = c.A0 + 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 4, c.A0, cs60);
            }
            uint cs61 = c.A0;
            c.A0 = c.A0 + 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 4, c.A0, cs61);
            }
            }
            }
            }
            // From here on the code runs on every call, whichever branches were taken above. A3
            // becomes word 160 of the entry named by the third slot, at offset 124, read as a full
            // word. That single value is added to every qualifying entry below.
            c.A2 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            c.V0 = 2147876864u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint cs62 = c.V0;
            c.V0 = c.V0 - 22456u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, -22456, c.V0, cs62);
            c.T0 = c.V0; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(8, 2, c.T0);
            c.A0 = psmem.ReadU32(c.S2 + 124); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S2 + 124, c.A0);
            c.A1 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
            uint cs63 = c.A0;
            c.V1 = c.A0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 4, 1, c.V1, cs63);
            uint cs64 = c.V1;
            uint ct20 = c.A0;
            c.V1 = cs64 + ct20;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 4, c.V1, cs64, ct20);
            uint cs65 = c.V1;
            c.V0 = c.V1 << 4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, cs65);
            uint cs66 = c.V0;
            uint ct21 = c.V1;
            c.V0 = cs66 - ct21;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, cs66, ct21);
            uint cs67 = c.V0;
            c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, cs67);
            uint cs68 = c.V0;
            uint ct22 = c.T0;
            c.V1 = cs68 + ct22;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 8, c.V1, cs68, ct22);
            c.A3 = psmem.ReadU32(c.V1 + 160); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(7, c.V1 + 160, c.A3);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // This loop and the ones after it read each slot as a full 32-bit word, unlike the
                // halfword reads used earlier.
                c.A0 = psmem.ReadU32(c.A1 + 116); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A1 + 116, c.A0);
                uint cs69 = c.A0;
                c.V0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, cs69);
                uint cs70 = c.V0;
                uint ct23 = c.A0;
                c.V0 = cs70 + ct23;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, cs70, ct23);
                uint cs71 = c.V0;
                c.V1 = c.V0 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, cs71);
                uint cs72 = c.V1;
                uint ct24 = c.V0;
                c.V1 = cs72 - ct24;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, cs72, ct24);
                uint cs73 = c.V1;
                c.V1 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, cs73);
                uint cs74 = c.V1;
                uint ct25 = c.T0;
                c.V1 = cs74 + ct25;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 8, c.V1, cs74, ct25);
                c.V0 = psmem.ReadU32(c.V1 + 144); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 144, c.V0);
                uint cs75 = c.V0;
                c.V0 = c.V0 & 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 32, c.V0, cs75);
                // Entries with flag bit 32 clear get A3 added to word 152; entries with the bit
                // set are left alone. With word 152 at 1000 and A3 at 50, the entry ends at 1050.
                if (c.V0 == 0u) {
                c.V0 = psmem.ReadU32(c.V1 + 152); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 152, c.V0);
                uint cs76 = c.V0;
                uint ct26 = c.A3;
                c.V0 = cs76 + ct26;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 7, c.V0, cs76, ct26);
                psmem.WriteU32(c.V1 + 152, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 152, c.V0);
                }
                // A2 counts passes up to four. A1 moves to the next slot only when another pass
                // follows, plus one step after the loop.
                uint cs77 = c.A2;
                c.A2 = c.A2 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 1, c.A2, cs77);
                uint cs78 = c.A2;
                c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 6, 4, c.V0, cs78);
            if (c.V0 == 0u) break;
                uint cs79 = c.A1;
                c.A1 = c.A1 + 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 4, c.A1, cs79);
            }
            uint cs80 = c.A1;
            c.A1 = c.A1 + 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 4, c.A1, cs80);
            // Loop state is kept in S1, S3, S4 and S0 because func_8001468C is called inside the
            // loop. The MIPS calling convention has a callee preserve these registers, the same
            // convention this method keeps for its own caller through its prologue and epilogue.
            c.S3 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
            c.V0 = 2147876864u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint cs81 = c.V0;
            c.S4 = c.V0 - 22456u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(20, 2, -22456, c.S4, cs81);
            c.S1 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(17, 18, c.S1);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.V0 = psmem.ReadU32(c.S1 + 116); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S1 + 116, c.V0);
                uint cs82 = c.V0;
                c.V1 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, cs82);
                uint cs83 = c.V1;
                uint ct27 = c.V0;
                c.V1 = cs83 + ct27;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, cs83, ct27);
                uint cs84 = c.V1;
                c.V0 = c.V1 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, cs84);
                uint cs85 = c.V0;
                uint ct28 = c.V1;
                c.V0 = cs85 - ct28;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, cs85, ct28);
                uint cs86 = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, cs86);
                uint cs87 = c.V0;
                uint ct29 = c.S4;
                c.S0 = cs87 + ct29;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(16, 2, 20, c.S0, cs87, ct29);
                c.V0 = psmem.ReadU32(c.S0 + 144); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                uint cs88 = c.V0;
                c.V0 = c.V0 & 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 32, c.V0, cs88);
                // An entry with flag bit 32 set only gets A1 pointed at SP+32, with no call and no
                // write. An entry with the bit clear is handed to func_8001468C.
                if (c.V0 != 0u) {
                uint cs89 = c.SP;
                c.A1 = c.SP + 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 32, c.A1, cs89);
                } else {
                uint cs90 = c.SP;
                c.A1 = c.SP + 32u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 29, 32, c.A1, cs90);
                // Passes word 152 shifted right arithmetically by 8 in A0, so 70000 becomes 273
                // and -256 becomes -1. The stack addresses SP+32 and SP+34 go in A1 and A2.
                c.A0 = psmem.ReadU32(c.S0 + 152); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.S0 + 152, c.A0);
                uint cs91 = c.SP;
                c.A2 = c.SP + 34u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, 34, c.A2, cs91);
                uint cs92 = c.A0;
                c.A0 = (uint)((int)c.A0 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(4, 4, 8, c.A0, cs92);
                c.RA = 2148578448u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // After the call the flags are read again, and bit 16 fixes the sign of the
                // halfword at SP+32: clear makes it non-negative, set makes it non-positive.
                c.V0 = psmem.ReadU32(c.S0 + 144); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S0 + 144, c.V0);
                uint cs93 = c.V0;
                c.V0 = c.V0 & 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 16, c.V0, cs93);
                if (c.V0 == 0u) {
                c.V0 = (uint)(short)psmem.ReadU16(c.SP + 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 32, c.V0);
                // With bit 16 clear, a negative value is negated and stored back, so -300 becomes
                // 300. Zero and positive values are stored unchanged.
                if ((int)c.V0 < 0) {
                uint cs94 = 0u;
                uint ct30 = c.V0;
                c.V0 = cs94 - ct30;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, cs94, ct30);
                }
                psmem.WriteU16(c.SP + 32, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 32, c.V0);
                } else {
                c.V0 = (uint)(short)psmem.ReadU16(c.SP + 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 32, c.V0);
                // With bit 16 set, a positive value is negated and stored, so 300 becomes -300.
                // For zero or a negative value, the negation goes only to V0 and memory keeps the
                // original, which the read below picks up.
                if ((int)c.V0 <= 0) {
                uint cs95 = 0u;
                uint ct31 = c.V0;
                c.V0 = cs95 - ct31;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, cs95, ct31);
                } else {
                uint cs96 = 0u;
                uint ct32 = c.V0;
                c.V0 = cs96 - ct32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 0, 2, c.V0, cs96, ct32);
                psmem.WriteU16(c.SP + 32, (ushort)c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.SP + 32, c.V0);
                }
                }
                // Word 148 of the entry takes the halfword, sign-extended to 32 bits.
                c.V0 = (uint)(short)psmem.ReadU16(c.SP + 32); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, c.SP + 32, c.V0);
                psmem.WriteU32(c.S0 + 148, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 148, c.V0);
                }
                uint cs97 = c.S3;
                c.S3 = c.S3 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, 1, c.S3, cs97);
                uint cs98 = c.S3;
                c.V0 = (uint)((int)c.S3 < 4 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, 4, c.V0, cs98);
            if (c.V0 == 0u) break;
                uint cs99 = c.S1;
                c.S1 = c.S1 + 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 4, c.S1, cs99);
            }
            uint cs100 = c.S1;
            c.S1 = c.S1 + 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, 4, c.S1, cs100);
            // func_8010A1B8 receives the record address in A0 and runs only after this loop has
            // rebuilt word 148 for every entry with bit 32 clear.
            c.A0 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2148578552u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8010A1B8(c, m);
            c.A2 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(6, 0, c.A2);
            c.V0 = 2147876864u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint cs101 = c.V0;
            c.T0 = c.V0 - 22456u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(8, 2, -22456, c.T0, cs101);
            // A3 holds 1, the byte-5 value that selects the plain shift below.
            c.A3 = 1u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(7, c.A3);
            c.A1 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 18, c.A1);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A0 = psmem.ReadU32(c.A1 + 116); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.A1 + 116, c.A0);
                uint cs102 = c.A0;
                c.V0 = c.A0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 4, 1, c.V0, cs102);
                uint cs103 = c.V0;
                uint ct33 = c.A0;
                c.V0 = cs103 + ct33;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 4, c.V0, cs103, ct33);
                uint cs104 = c.V0;
                c.V1 = c.V0 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 4, c.V1, cs104);
                uint cs105 = c.V1;
                uint ct34 = c.V0;
                c.V1 = cs105 - ct34;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 3, 2, c.V1, cs105, ct34);
                uint cs106 = c.V1;
                c.V1 = c.V1 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 2, c.V1, cs106);
                uint cs107 = c.V1;
                uint ct35 = c.T0;
                c.V1 = cs107 + ct35;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 8, c.V1, cs107, ct35);
                // Byte 5 of the record, not of the entry, picks the formula for each entry's word
                // 96. It is 1 after the first block, and the reset path sets it to 2.
                c.V0 = psmem.ReadU8(c.S2 + 5); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                c.A0 = psmem.ReadU32(c.V1 + 148); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4, c.V1 + 148, c.A0);
                // When byte 5 equals 1, word 96 is word 148 shifted right arithmetically by 4, so
                // 32768 gives 2048.
                if (c.V0 == c.A3) {
                uint cs108 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 4, c.V0, cs108);
                } else {
                uint cs109 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 4, c.V0, cs109);
                c.V0 = psmem.ReadU32(c.V1 + 144); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.V1 + 144, c.V0);
                uint cs110 = c.V0;
                c.V0 = c.V0 & 16u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, 16, c.V0, cs110);
                // Any other byte 5 value applies the same bit-16 rule as the first block before
                // shifting: bit 16 clear adds 16383, set subtracts it. Word 148 at 32768 with bit
                // 16 clear gives 49151, which shifts to 3071. Word 148 itself is not changed.
                if (c.V0 == 0u) {
                uint cs111 = c.A0;
                c.A0 = c.A0 + 16383u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 16383, c.A0, cs111);
                } else {
                uint cs112 = c.A0;
                c.A0 = c.A0 - 16383u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, -16383, c.A0, cs112);
                }
                uint cs113 = c.A0;
                c.V0 = (uint)((int)c.A0 >> 4);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 4, 4, c.V0, cs113);
                }
                psmem.WriteU32(c.V1 + 96, c.V0); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.V1 + 96, c.V0);
                uint cs114 = c.A2;
                c.A2 = c.A2 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 6, 1, c.A2, cs114);
                uint cs115 = c.A2;
                c.V0 = (uint)((int)c.A2 < 4 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 6, 4, c.V0, cs115);
            if (c.V0 == 0u) break;
                uint cs116 = c.A1;
                c.A1 = c.A1 + 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 4, c.A1, cs116);
            }
            uint cs117 = c.A1;
            c.A1 = c.A1 + 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 4, c.A1, cs117);
            c.A0 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2148578684u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The three helpers run in this fixed order, each given the record address in A0,
            // after word 96 of every entry has been set.
            func_8010A300(c, m);
            c.A0 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2148578692u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8010A4BC(c, m);
            c.A0 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            c.RA = 2148578700u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            func_8010A774(c, m);
            // In the last loop, byte 2 of each of the four entries is set to 255. A1 is
            // incremented before the test, so the passes see 1 to 4 and exactly four entries are
            // written.
            c.A1 = 0u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 0, c.A1);
            c.V0 = 2147876864u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            uint cs118 = c.V0;
            c.A3 = c.V0 - 22456u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 2, -22456, c.A3, cs118);
            c.A2 = 255u; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
            c.A0 = c.S2; if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                // Reads each slot as a full word and finds its entry with the same times-180 step
                // as the earlier loops.
                c.V0 = psmem.ReadU32(c.A0 + 116); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.A0 + 116, c.V0);
                uint cs119 = c.A1;
                c.A1 = c.A1 + 1u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(5, 5, 1, c.A1, cs119);
                uint cs120 = c.V0;
                c.V1 = c.V0 << 1;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 2, 1, c.V1, cs120);
                uint cs121 = c.V1;
                uint ct36 = c.V0;
                c.V1 = cs121 + ct36;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, cs121, ct36);
                uint cs122 = c.V1;
                c.V0 = c.V1 << 4;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, cs122);
                uint cs123 = c.V0;
                uint ct37 = c.V1;
                c.V0 = cs123 - ct37;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, cs123, ct37);
                uint cs124 = c.V0;
                c.V0 = c.V0 << 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 2, c.V0, cs124);
                uint cs125 = c.V0;
                uint ct38 = c.A3;
                c.V0 = cs125 + ct38;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(2, 2, 7, c.V0, cs125, ct38);
                psmem.WriteU8(c.V0 + 2, (byte)(c.A2 & 0xFF)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.V0 + 2, c.A2);
                uint cs126 = c.A1;
                c.V0 = (uint)((int)c.A1 < 4 ? 1 : 0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 5, 4, c.V0, cs126);
            if (c.V0 == 0u) break;
                uint cs127 = c.A0;
                c.A0 = c.A0 + 4u;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 4, c.A0, cs127);
            }
            uint cs128 = c.A0;
            c.A0 = c.A0 + 4u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 4, 4, c.A0, cs128);
            // Restores RA and the S registers from the offsets the prologue used, then releases
            // the 64-byte frame, so the caller gets back its SP and S2.
            c.RA = psmem.ReadU32(c.SP + 60); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 60, c.RA);
            c.S4 = psmem.ReadU32(c.SP + 56); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, c.SP + 56, c.S4);
            c.S3 = psmem.ReadU32(c.SP + 52); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 52, c.S3);
            c.S2 = psmem.ReadU32(c.SP + 48); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 48, c.S2);
            c.S1 = psmem.ReadU32(c.SP + 44); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 44, c.S1);
            c.S0 = psmem.ReadU32(c.SP + 40); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 40, c.S0);
            uint cs129 = c.SP;
            c.SP = c.SP + 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, 64, c.SP, cs129);
        }
    }
}
