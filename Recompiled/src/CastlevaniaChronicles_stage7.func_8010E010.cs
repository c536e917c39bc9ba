/*
 * Queues a set of sprites for the record whose address arrives in A1, working only through the
 * emulated MIPS registers in CpuContext and the memory in PSMemory. It first copies two fixed
 * tables into its 1280-byte stack frame: 32 bytes to SP+1152 and 39 bytes to SP+1184. It then asks
 * func_80027134 whether to go on, and func_80028638 for a base X and Y at SP+1224 and SP+1228.
 * Bytes +2, +5, +6, +8 and +116 of the record choose among a 13-step table loop, seven-step loops
 * over 84-byte groups filled by func_8010ED98, or a fixed set of small sprites. Every sprite is
 * built in one record at SP+16 and handed to GsSortFlipSprite or GsSortFastSprite, with the
 * caller's A0 as second argument. Some paths also write layout values into the record at +16 to
 * +32 or clear its counters, and the saved registers and SP are restored at the end.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010E010(CpuContext c, IMemory m)
    {
        // The cast assumes the memory object is a PSMemory; any other IMemory implementation makes
        // this line throw InvalidCastException before the frame is touched.
        PSMemory ms = (PSMemory)m;
        // savedSP holds the old SP only so the Pgxp call can be given the value from before the
        // step; it is reused the same way before every SP-relative address below and never
        // restores SP.
        uint savedSP = c.SP;
            // Reserves 1280 bytes. SP+16 to SP+43 is the sprite record. SP+56, SP+312 and SP+816
            // are the three buffers given to func_8010ED98, and SP+1152 and SP+1184 hold the
            // copied tables. SP+1224 and SP+1228 hold the base coordinates, SP+1232 is a spill
            // slot, and SP+1240 to SP+1279 keep the saved registers.
            c.SP -= 1280;
            // Every Pgxp.CpuTracking line repeats the step above it for the PgxpCpu tracker,
            // naming registers by their MIPS numbers (2 is V0, 4 to 7 are A0 to A3, 16 to 23 are
            // S0 to S7, 29 is SP, 31 is RA) and passing new and old values. If an operation
            // changes, its mirror line must change to match, or the tracker's view drifts from the
            // registers.
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-1280), c.SP, savedSP); }
            // S3 is saved before the next step replaces it with A1; swapping the two would lose
            // the caller's S3, which the epilogue reloads from this slot.
            ms.WriteU32(c.SP + 1252, c.S3);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, (uint)(c.SP + 1252), c.S3); }
            // From here S3 holds the record pointer for the whole method; every record access is
            // S3-relative and nothing below changes S3 until the epilogue.
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 5, c.S3); }
            // V0 receives a fixed base address; both table copies below address their sources as
            // offsets 3660 and 3692 from it.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            // A0 is parked at SP+1280, just above this frame, because the A0 register is
            // overwritten before almost every call; each sprite call reloads the caller's value
            // from here into A1.
            ms.WriteU32(c.SP + 1280, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, (uint)(c.SP + 1280), c.A0); }
            // RA, FP and S7 down to S0 go to SP+1240 through SP+1276 so the epilogue can put them
            // back; FP and S7 are changed only in the byte +5 equal 1 path, but they are saved on
            // every call.
            ms.WriteU32(c.SP + 1276, c.RA);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, (uint)(c.SP + 1276), c.RA); }
            ms.WriteU32(c.SP + 1272, c.FP);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(30, (uint)(c.SP + 1272), c.FP); }
            ms.WriteU32(c.SP + 1268, c.S7);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(23, (uint)(c.SP + 1268), c.S7); }
            ms.WriteU32(c.SP + 1264, c.S6);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(22, (uint)(c.SP + 1264), c.S6); }
            ms.WriteU32(c.SP + 1260, c.S5);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(21, (uint)(c.SP + 1260), c.S5); }
            ms.WriteU32(c.SP + 1256, c.S4);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 1256), c.S4); }
            ms.WriteU32(c.SP + 1248, c.S2);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 1248), c.S2); }
            ms.WriteU32(c.SP + 1244, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, (uint)(c.SP + 1244), c.S1); }
            ms.WriteU32(c.SP + 1240, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, (uint)(c.SP + 1240), c.S0); }
            // These locals keep an operand's value from before a step so the matching Pgxp call
            // can receive both old and new values, and some steps also compute their result from
            // them; none carries meaning from one step to the next.
            uint prevAt;
            uint originalRs;
            uint originalRt;
            prevAt = c.V0;
            // T4 points 3660 bytes past the fixed base; the 32 bytes there are copied to SP+1152,
            // where later code indexes them as 4-byte entries.
            c.T4 = (uint)(c.V0 + 3660);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(12, 2, (short)3660, c.T4, prevAt); }
            // Each ReadWordLeft/ReadWordRight pair, at +3 and +0 of the same word, builds one
            // 32-bit value from an address that need not be a multiple of four. The register's old
            // value is passed in because each half keeps the bytes the other half supplies.
            c.T1 = ms.ReadWordLeft(c.T1, c.T4 + 3);
            // Unaligned and byte loads are reported to the tracker only as Invalidate of the
            // target register, so it drops what it held for that register instead of recording a
            // value.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = ms.ReadWordRight(c.T1, c.T4 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = ms.ReadWordLeft(c.T2, c.T4 + 7);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = ms.ReadWordRight(c.T2, c.T4 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = ms.ReadWordLeft(c.T3, c.T4 + 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T3 = ms.ReadWordRight(c.T3, c.T4 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            // The stores mirror the loads: WriteWordLeft at +3 and WriteWordRight at +0 together
            // write the whole word, so T1, T2 and T3 land intact at SP+1152, SP+1156 and SP+1160
            // whatever the alignment.
            ms.WriteWordLeft(c.SP + 1155, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1155), (uint)c.T1); }
            ms.WriteWordRight(c.SP + 1152, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1152), (uint)c.T1); }
            ms.WriteWordLeft(c.SP + 1159, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1159), (uint)c.T2); }
            ms.WriteWordRight(c.SP + 1156, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1156), (uint)c.T2); }
            ms.WriteWordLeft(c.SP + 1163, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1163), (uint)c.T3); }
            ms.WriteWordRight(c.SP + 1160, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1160), (uint)c.T3); }
            // Second batch: three more words from T4+12 to T4+23, stored at SP+1164 to SP+1175.
            c.T1 = ms.ReadWordLeft(c.T1, c.T4 + 15);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = ms.ReadWordRight(c.T1, c.T4 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = ms.ReadWordLeft(c.T2, c.T4 + 19);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = ms.ReadWordRight(c.T2, c.T4 + 16);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = ms.ReadWordLeft(c.T3, c.T4 + 23);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T3 = ms.ReadWordRight(c.T3, c.T4 + 20);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            ms.WriteWordLeft(c.SP + 1167, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1167), (uint)c.T1); }
            ms.WriteWordRight(c.SP + 1164, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1164), (uint)c.T1); }
            ms.WriteWordLeft(c.SP + 1171, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1171), (uint)c.T2); }
            ms.WriteWordRight(c.SP + 1168, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1168), (uint)c.T2); }
            ms.WriteWordLeft(c.SP + 1175, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1175), (uint)c.T3); }
            ms.WriteWordRight(c.SP + 1172, c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1172), (uint)c.T3); }
            // The third batch carries only two words, so this copy totals 8 words (32 bytes,
            // SP+1152 to SP+1183). Later code reads it as 8 entries of 4 bytes, in the byte +5
            // equal 0 loop and in the byte +5 equal 3 sprite.
            c.T1 = ms.ReadWordLeft(c.T1, c.T4 + 27);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = ms.ReadWordRight(c.T1, c.T4 + 24);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T2 = ms.ReadWordLeft(c.T2, c.T4 + 31);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T2 = ms.ReadWordRight(c.T2, c.T4 + 28);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            ms.WriteWordLeft(c.SP + 1179, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1179), (uint)c.T1); }
            ms.WriteWordRight(c.SP + 1176, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1176), (uint)c.T1); }
            ms.WriteWordLeft(c.SP + 1183, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1183), (uint)c.T2); }
            ms.WriteWordRight(c.SP + 1180, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 1180), (uint)c.T2); }
            // V1 becomes the start of the second table, 3692 bytes past the same base and directly
            // after the first table's 32 bytes (3660 + 32). 39 bytes from here are copied to
            // SP+1184.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            prevAt = c.V0;
            c.V1 = (uint)(c.V0 + 3692);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)3692, c.V1, prevAt); }
            uint oldV1 = c.V1;
            // Only the low two bits of the source address decide the path. With both clear, the
            // copy uses plain 32-bit reads and writes; otherwise it uses the left/right pairs.
            // Both paths copy the same bytes to the same place.
            c.V0 = c.V1 & 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, (ushort)3, c.V0, oldV1); }
            if (c.V0 == 0)
            {
                savedSP = c.SP;
                // A0 is the destination cursor, starting at SP+1184.
                c.A0 = (uint)(c.SP + 1184);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)1184, c.A0, savedSP); }
                prevAt = c.V1;
                // V0 is set to the source start plus 32 as the stop value, so the loop below runs
                // exactly twice and copies 16 bytes each time.
                c.V0 = (uint)(c.V1 + 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)32, c.V0, prevAt); }
                do
                {
                    // Interrupts.Poll(c, m) opens every pass of every loop in this method, so the
                    // runtime's interrupt check runs between copy steps as well as between
                    // sprites.
                    Interrupts.Poll(c, m);
                    // All four aligned words are read into T1 to T4 before any is written, so the
                    // whole 16-byte block is in registers when the stores start.
                    c.T1 = ms.ReadU32((uint)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, (uint)c.V1, c.T1); }
                    c.T2 = ms.ReadU32((uint)(c.V1 + 4));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, (uint)(c.V1 + 4), c.T2); }
                    c.T3 = ms.ReadU32((uint)(c.V1 + 8));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, (uint)(c.V1 + 8), c.T3); }
                    c.T4 = ms.ReadU32((uint)(c.V1 + 12));
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(12, (uint)(c.V1 + 12), c.T4); }
                    ms.WriteU32(c.A0, c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A0, c.T1); }
                    ms.WriteU32((uint)(c.A0 + 4), c.T2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, (uint)(c.A0 + 4), c.T2); }
                    ms.WriteU32((uint)(c.A0 + 8), c.T3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, (uint)(c.A0 + 8), c.T3); }
                    ms.WriteU32((uint)(c.A0 + 12), c.T4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(12, (uint)(c.A0 + 12), c.T4); }
                    prevAt = c.V1;
                    c.V1 = (uint)(c.V1 + 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, prevAt); }
                    // The exit test comes after V1 advances but before A0 does, so the last pass
                    // leaves A0 16 short and the add after the loop makes up for it. Trace with
                    // source start S: pass one ends with V1 = S+16 and A0 = SP+1200; pass two
                    // reaches V1 = S+32 and stops; the add then sets A0 = SP+1216.
                    if (c.V1 == c.V0) { break; }
                    prevAt = c.A0;
                    c.A0 = (uint)(c.A0 + 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16, c.A0, prevAt); }
                } while (true);
                // This brings A0 to SP+1216, where the 7-byte tail below is written.
                prevAt = c.A0;
                c.A0 = (uint)(c.A0 + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16, c.A0, prevAt); }
            }
            else
            {
                // Same two-pass loop as the aligned path, with the same start, stop value and
                // cursor; only the reads and writes use left/right pairs.
                savedSP = c.SP;
                c.A0 = (uint)(c.SP + 1184);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)1184, c.A0, savedSP); }
                prevAt = c.V1;
                c.V0 = (uint)(c.V1 + 32);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, (short)32, c.V0, prevAt); }
                do
                {
                    Interrupts.Poll(c, m);
                    // Four unaligned words are assembled into T1 to T4, one pair of partial reads
                    // each, before any store.
                    c.T1 = ms.ReadWordLeft(c.T1, c.V1 + 3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                    c.T1 = ms.ReadWordRight(c.T1, c.V1 + 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                    c.T2 = ms.ReadWordLeft(c.T2, c.V1 + 7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                    c.T2 = ms.ReadWordRight(c.T2, c.V1 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                    c.T3 = ms.ReadWordLeft(c.T3, c.V1 + 11);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                    c.T3 = ms.ReadWordRight(c.T3, c.V1 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                    c.T4 = ms.ReadWordLeft(c.T4, c.V1 + 15);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                    c.T4 = ms.ReadWordRight(c.T4, c.V1 + 12);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
                    // Each WriteWordLeft at +3 plus WriteWordRight at +0 stores one full word, at
                    // A0, A0+4, A0+8 and A0+12 in turn.
                    ms.WriteWordLeft(c.A0 + 3, c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 3), (uint)c.T1); }
                    ms.WriteWordRight(c.A0 + 0, c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 0), (uint)c.T1); }
                    ms.WriteWordLeft(c.A0 + 7, c.T2);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 7), (uint)c.T2); }
                    ms.WriteWordRight(c.A0 + 4, c.T2);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 4), (uint)c.T2); }
                    ms.WriteWordLeft(c.A0 + 11, c.T3);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 11), (uint)c.T3); }
                    ms.WriteWordRight(c.A0 + 8, c.T3);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 8), (uint)c.T3); }
                    ms.WriteWordLeft(c.A0 + 15, c.T4);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 15), (uint)c.T4); }
                    ms.WriteWordRight(c.A0 + 12, c.T4);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 12), (uint)c.T4); }
                    prevAt = c.V1;
                    c.V1 = (uint)(c.V1 + 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, prevAt); }
                    if (c.V1 == c.V0) { break; }
                    prevAt = c.A0;
                    c.A0 = (uint)(c.A0 + 16);
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16, c.A0, prevAt); }
                } while (true);
                // As in the aligned path, the cursor moves past the last block written, so both
                // paths reach the tail with A0 at SP+1216 and V1 at the source start plus 32.
                prevAt = c.A0;
                c.A0 = (uint)(c.A0 + 16);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, (short)16, c.A0, prevAt); }
            }
            // The tail copies the final 7 bytes, one word and three single bytes, so the table at
            // SP+1184 to SP+1222 is 32 + 7 = 39 bytes long. It is read later as 13 records of 3
            // bytes.
            c.T1 = ms.ReadWordLeft(c.T1, c.V1 + 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = ms.ReadWordRight(c.T1, c.V1 + 0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            // These byte loads sign-extend into T2 to T4, but the byte stores below keep only the
            // low 8 bits, so every byte value is copied exactly.
            c.T2 = (uint)(sbyte)ms.ReadU8((uint)(c.V1 + 4));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
            c.T3 = (uint)(sbyte)ms.ReadU8((uint)(c.V1 + 5));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
            c.T4 = (uint)(sbyte)ms.ReadU8((uint)(c.V1 + 6));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(12); }
            ms.WriteWordLeft(c.A0 + 3, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 3), (uint)c.T1); }
            ms.WriteWordRight(c.A0 + 0, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 0), (uint)c.T1); }
            ms.WriteU8(c.A0 + 4, (byte)c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 4), c.T2); }
            ms.WriteU8(c.A0 + 5, (byte)c.T3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 5), c.T3); }
            ms.WriteU8(c.A0 + 6, (byte)c.T4);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.A0 + 6), c.T4); }
            // func_80027134 receives the record pointer in A0, and its V0 result decides whether
            // anything after this call happens.
            c.A0 = c.S3;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 19, c.A0); }
            // RA is set to a fixed value before each call, as a MIPS jal would set it; control
            // itself comes back here through the ordinary C# call.
            c.RA = 2148589976;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148589976); }
            CastlevaniaChronicles_main.func_80027134(c, m);
            // S0 holds -1 (4294967295) so that a later result from func_800273D0 can be compared
            // against it; the test just below compares with the constant directly.
            c.S0 = 4294967295;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, 4294967295); }
            // A result of -1 skips all drawing and all writes to the record and goes straight to
            // the register restore.
            if (c.V0 == 4294967295)
            {
                savedSP = c.SP;
                c.A2 = (uint)(c.SP + 1224);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)1224, c.A2, savedSP); }
            }
            else
            {
                // Any other result: fetch the base coordinates, then choose a drawing path.
                savedSP = c.SP;
                c.A2 = (uint)(c.SP + 1224);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)1224, c.A2, savedSP); }
                // func_80028638 gets the words at record +88 and +92 in A0 and A1, and the
                // addresses SP+1224 and SP+1228 in A2 and A3. This method writes nothing to those
                // two slots before the call and afterwards reads them as the base X and base Y.
                c.A0 = ms.ReadU32((uint)(c.S3 + 88));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.S3 + 88), c.A0); }
                c.A1 = ms.ReadU32((uint)(c.S3 + 92));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.S3 + 92), c.A1); }
                savedSP = c.SP;
                c.A3 = (uint)(c.SP + 1228);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)1228, c.A3, savedSP); }
                c.RA = 2148590004;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148590004); }
                CastlevaniaChronicles_main.func_80028638(c, m);
                // The Y word is lowered by 8 and written back, so every later read of SP+1228 sees
                // the lowered value, while A2 keeps the value from before the subtraction.
                // Example: a stored 100 becomes 92 in memory and A2 stays 100.
                c.A2 = ms.ReadU32((uint)(c.SP + 1228));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(6, (uint)(c.SP + 1228), c.A2); }
                prevAt = c.A2;
                c.V0 = (uint)(c.A2 - 8);
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 6, (short)(-8), c.V0, prevAt); }
                ms.WriteU32(c.SP + 1228, c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 1228), c.V0); }
                // Byte +2 picks the branch. Zero leads to the func_800273D0 call; nonzero leads to
                // func_8010ED98 and the sprite loops. On either branch, byte +8 equal to 255 sends
                // control to the drawIcons block after this if/else instead.
                c.V0 = ms.ReadU8(c.S3 + 2);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // drawIcons is set only where byte +8 is 255; the block it guards runs after the
                // whole if/else and draws around the base X and Y.
                bool drawIcons = false;
                if (c.V0 == 0)
                {
                    c.V0 = 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 255); }
                    // Byte +8 is compared with the 255 loaded into V0; any other value, including
                    // 0, takes the else branch.
                    c.V1 = ms.ReadU8(c.S3 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    if (c.V1 == c.V0)
                    {
                        prevAt = c.A2;
                        c.A2 = c.A2 - 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)(-16), c.A2, prevAt); }
                        drawIcons = true;
                    }
                    else
                    {
                        prevAt = c.A2;
                        // A2 drops by 16 from the pre-adjustment Y; with the earlier example it
                        // becomes 84 while the stored Y is 92.
                        c.A2 = c.A2 - 16;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 6, (short)(-16), c.A2, prevAt); }
                        // func_800273D0 gets the caller's A0 from SP+1280 in A0, with the values
                        // built below in A1 and A3.
                        c.A0 = ms.ReadU32(c.SP + 1280);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, (uint)(c.SP + 1280), c.A0); }
                        c.A1 = ms.ReadU32(c.SP + 1224);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1224), c.A1); }
                        c.A3 = ms.ReadU16(c.S3 + 84);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, (uint)(c.S3 + 84), c.A3); }
                        // A1 is the base X word minus 8; unlike Y, the X stored at SP+1224 is not
                        // lowered, only this argument is.
                        originalRs = c.A1;
                        c.A1 = originalRs - 8;
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, (short)(-8), c.A1, originalRs); }
                        originalRs = c.A3;
                        // ReadU16 zero-extends, so the logical shift right by 2 gives 0 to 16383.
                        // A stored 10 yields 2, and 65535 yields 16383.
                        c.A3 = (uint)(originalRs >> 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Srl(7, 7, 2, c.A3, originalRs); }
                        c.RA = 2148592184;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592184); }
                        // func_800273D0 reports through V0. This branch draws no sprites here.
                        CastlevaniaChronicles_main.func_800273D0(c, m);
                        // Only a -1 result (the value kept in S0) clears byte +1, the halfword at
                        // +84 and byte +4; any other result leaves the record as it was.
                        if (c.V0 == c.S0)
                        {
                            ms.WriteU8(c.S3 + 1, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S3 + 1), 0); }
                            ms.WriteU16(c.S3 + 84, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.S3 + 84), 0); }
                            ms.WriteU8(c.S3 + 4, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S3 + 4), 0); }
                        }
                    }
                }
                else
                {
                    // Nonzero byte +2: byte +8 is tested against 255 in the same way as on the
                    // other branch.
                    c.V0 = 255;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 255); }
                    c.V1 = ms.ReadU8(c.S3 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    if (c.V1 == c.V0)
                    {
                        savedSP = c.SP;
                        c.A0 = (uint)(c.SP + 56);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)56, c.A0, savedSP); }
                        drawIcons = true;
                    }
                    else
                    {
                        // func_8010ED98 receives three stack buffers, SP+56, SP+312 and SP+816, in
                        // A0 to A2. S1 keeps SP+312 across the call, as S registers are preserved
                        // by callees under the MIPS convention this code follows; the mode 1 path
                        // reads it afterwards.
                        savedSP = c.SP;
                        c.A0 = (uint)(c.SP + 56);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)56, c.A0, savedSP); }
                        savedSP = c.SP;
                        c.S1 = (uint)(c.SP + 312);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 29, (short)312, c.S1, savedSP); }
                        c.A1 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
                        savedSP = c.SP;
                        c.A2 = (uint)(c.SP + 816);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)816, c.A2, savedSP); }
                        c.RA = 2148590068;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148590068); }
                        // After the call, the three buffers are only read by the loops below,
                        // apart from the in-place edits that modes 1 and 2 make to the entries' +8
                        // halfwords.
                        func_8010ED98(c, m);
                        // The record at SP+16 follows the libgs GsSPRITE layout: word attribute at
                        // +16, x and y at +20 and +22, w and h at +24 and +26, tpage at +28, u and
                        // v at +30 and +31, cx and cy at +32 and +34, r, g and b at +36 to +38, mx
                        // and my at +40 and +42.
                        c.V1 = 26;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, 26); }
                        c.V0 = ms.ReadU8(c.S3 + 6);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        c.A0 = 48;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, 48); }
                        // tpage 26, cx 48 and cy 480 are set once for modes 1 and 2; mode 0
                        // rewrites tpage and cy before its first loop.
                        ms.WriteU16(c.SP + 28, (ushort)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 28), c.V1); }
                        c.V1 = 480;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, 480); }
                        ms.WriteU16(c.SP + 32, (ushort)c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, (uint)(c.SP + 32), c.A0); }
                        ms.WriteU16(c.SP + 34, (ushort)c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 34), c.V1); }
                        // The attribute is byte +6 shifted left 23 and ORed with 64, so only bit 6
                        // and bits 23 and up can be set. Example: byte +6 = 1 gives 8388608 | 64 =
                        // 8388672; byte +6 = 0 gives 64.
                        prevAt = c.V0;
                        c.V0 = c.V0 << 23;
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 23, c.V0, prevAt); }
                        prevAt = c.V0;
                        c.V0 = c.V0 | 64;
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prevAt); }
                        // The attribute is stored before byte +5 is read, so modes 1 and 2 start
                        // from it; mode 0 overwrites it before drawing.
                        ms.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0); }
                        // Byte +5 selects the mode. Value 0 runs a 13-step table loop and then a
                        // 7-step fast-sprite loop over SP+56. Value 1 runs a 7-step flip loop over
                        // SP+312, and value 2 a 7-step flip loop over SP+816. Any other value only
                        // zeroes S0 and draws nothing on this branch.
                        c.V1 = ms.ReadU8(c.S3 + 5);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                        if (c.V1 != 0)
                        {
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 1); }
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 2); }
                                if (c.V1 != c.V0)
                                {
                                    c.S0 = 0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                                }
                                else
                                {
                                    // Mode 2. S5 = 2 and S4 = 1 are fixed comparison values: S5 is
                                    // compared with the group index, and S4 with the step counter
                                    // or with byte +6.
                                    c.S0 = 0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                                    c.S5 = c.V0;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Move(21, 2, c.S5); }
                                    c.S4 = 1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(20, 1); }
                                    // The same byte +116 is kept twice: sign-extended in S1 as the
                                    // group index, and zero-extended in S6 for the switch after
                                    // the loop.
                                    c.S1 = (uint)(sbyte)ms.ReadU8(c.S3 + 116);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(17); }
                                    c.S6 = ms.ReadU8(c.S3 + 116);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(22); }
                                    // Builds S2 = 84 × index without a multiply: index × 4, plus
                                    // index, × 4, plus index, × 4. For index 2 the steps give 8,
                                    // 10, 40, 42 and 168, so the group starts at SP+816+168 =
                                    // SP+984. Each group is 7 entries of 12 bytes.
                                    originalRs = c.V0;
                                    originalRt = c.S1;
                                    c.V0 = originalRt << ((int)originalRs & 31);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 17, (int)originalRs & 31, c.V0, originalRt); }
                                    originalRs = c.V0;
                                    originalRt = c.S1;
                                    c.V0 = originalRs + originalRt;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, originalRs, originalRt); }
                                    prevAt = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prevAt); }
                                    originalRs = c.V0;
                                    originalRt = c.S1;
                                    c.V0 = originalRs + originalRt;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 17, c.V0, originalRs, originalRt); }
                                    prevAt = c.V0;
                                    c.S2 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(18, 2, 2, c.S2, prevAt); }
                                    // Seven passes, S0 from 0 to 6. Each pass handles the 12-byte
                                    // entry at SP+816+S2, and S2 grows by 12 per pass.
                                    do
                                    {
                                        Interrupts.Poll(c, m);
                                        // A pass draws unless it is step 1 while the index is not
                                        // 2. So index 2 draws all 7 entries and every other index
                                        // draws 6, skipping entry 1; S0 and S2 still advance on
                                        // the skipped pass.
                                        if (c.S1 == c.S5 || c.S0 != c.S4)
                                        {
                                            // Only step 0 of index 2 ORs 146800640 into the
                                            // attribute. Every other drawn pass rebuilds the
                                            // attribute from byte +6, which also discards this OR
                                            // and any AND applied on an earlier pass.
                                            if (c.S0 == 0 && c.S1 == c.S5)
                                            {
                                                c.V1 = 146800640;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                                // The OR reads the attribute back from SP+16, so at
                                                // step 0 it builds on the value stored just before
                                                // the loop.
                                                c.V0 = ms.ReadU32(c.SP + 16);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.SP + 16), c.V0); }
                                                originalRs = c.V0;
                                                originalRt = c.V1;
                                                c.V0 = originalRs | originalRt;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, originalRs, originalRt); }
                                            }
                                            else
                                            {
                                                if (c.S0 == 0)
                                                {
                                                    c.V1 = 146800640;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                                }
                                                c.V0 = ms.ReadU8(c.S3 + 6);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                                prevAt = c.V0;
                                                // The rebuild repeats the pre-loop formula: byte +6
                                                // shifted left 23, ORed with 64.
                                                c.V0 = c.V0 << 23;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 23, c.V0, prevAt); }
                                                prevAt = c.V0;
                                                c.V0 = c.V0 | 64;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prevAt); }
                                            }
                                            // The attribute is stored before the edits below, so
                                            // the index-2 step-0 AND can read it back and store
                                            // the narrowed value.
                                            ms.WriteU32(c.SP + 16, c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0); }
                                            savedSP = c.SP;
                                            c.A0 = (uint)(c.SP + 816);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)816, c.A0, savedSP); }
                                            // V1 = SP+816 + S2 is the current entry. A0 stays at
                                            // SP+816, the first entry of group 0, which the
                                            // index-0 edit uses.
                                            originalRs = c.A0;
                                            originalRt = c.S2;
                                            c.V1 = originalRs + originalRt;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 4, 18, c.V1, originalRs, originalRt); }
                                            // u comes from entry byte 0 and v from entry byte 2;
                                            // byte 1 is not read here.
                                            c.V0 = ms.ReadU8(c.V1);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                            // u and v are single bytes at SP+30 and SP+31, so only
                                            // the low 8 bits of the loaded values matter.
                                            ms.WriteU8(c.SP + 30, (byte)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.V0); }
                                            c.V0 = ms.ReadU8(c.V1 + 2);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                            ms.WriteU8(c.SP + 31, (byte)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.V0); }
                                            // Only byte +6 equal to 1 applies the in-place edits
                                            // below. Each edit changes a signed +8 halfword of an
                                            // entry in the SP+816 buffer before the x calculation
                                            // reads it. With any other value, the entries are
                                            // drawn as func_8010ED98 left them.
                                            c.V0 = ms.ReadU8(c.S3 + 6);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                            if (c.V0 != c.S4)
                                            {
                                                savedSP = c.SP;
                                                c.A2 = (uint)(c.SP + 816);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)816, c.A2, savedSP); }
                                            }
                                            else
                                            {
                                                savedSP = c.SP;
                                                c.A2 = (uint)(c.SP + 816);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)816, c.A2, savedSP); }
                                                // The +8 halfword is sign-extended and negated; the
                                                // store keeps the low 16 bits, so 20 becomes -20
                                                // (65516).
                                                c.V0 = (uint)(short)ms.ReadU16(c.V1 + 8);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.V1 + 8), c.V0); }
                                                originalRt = c.V0;
                                                c.V0 = 0 - originalRt;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0, originalRt); }
                                                // Both branches store the negated value. When the
                                                // index is 0, step 0 also subtracts 16 at A0+8, the
                                                // same entry because S2 is 0 there; 20 ends as -36.
                                                if (c.S1 != 0)
                                                {
                                                    ms.WriteU16(c.V1 + 8, (ushort)c.V0);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); }
                                                }
                                                else
                                                {
                                                    ms.WriteU16(c.V1 + 8, (ushort)c.V0);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); }
                                                    if (c.S0 == 0)
                                                    {
                                                        // ReadU16 zero-extends, but subtracting 16 and
                                                        // keeping the low half gives the same 16 bits as a
                                                        // signed subtraction.
                                                        c.V0 = ms.ReadU16(c.A0 + 8);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A0 + 8), c.V0); }
                                                        prevAt = c.V0;
                                                        c.V0 = c.V0 - 16;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-16), c.V0, prevAt); }
                                                        ms.WriteU16(c.A0 + 8, (ushort)c.V0);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.A0 + 8), c.V0); }
                                                    }
                                                }
                                                // For index 1 at step 0, SP+900 = SP+816+84 is that
                                                // group's first entry, the current one, so its
                                                // negated +8 value rises by 16: 20 → -20 → -4.
                                                if (c.S1 == c.S4)
                                                {
                                                    if (c.S0 != 0)
                                                    {
                                                        savedSP = c.SP;
                                                        c.V1 = (uint)(c.SP + 900);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)900, c.V1, savedSP); }
                                                    }
                                                    else
                                                    {
                                                        savedSP = c.SP;
                                                        c.V1 = (uint)(c.SP + 900);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)900, c.V1, savedSP); }
                                                        c.V0 = ms.ReadU16(c.V1 + 8);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.V1 + 8), c.V0); }
                                                        prevAt = c.V0;
                                                        c.V0 = c.V0 + 16;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, prevAt); }
                                                        ms.WriteU16(c.V1 + 8, (ushort)c.V0);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); }
                                                    }
                                                }
                                                // For index 2 at step 0, V1 is built as 4286513152 |
                                                // 65535, a mask with only bits 16 to 22 clear, and
                                                // ANDed into the stored attribute. Then the current
                                                // entry at SP+984 gains 16. Every path leaves V0 = 3
                                                // for the index-3 test that follows.
                                                if (c.S1 != c.S5)
                                                {
                                                    c.V0 = 3;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 3); }
                                                }
                                                else
                                                {
                                                    c.V0 = 3;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 3); }
                                                    if (c.S0 != 0)
                                                    {
                                                        c.V1 = 4286513152;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                                    }
                                                    else
                                                    {
                                                        c.V1 = 4286513152;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                                        c.V0 = ms.ReadU32(c.SP + 16);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.SP + 16), c.V0); }
                                                        prevAt = c.V1;
                                                        c.V1 = c.V1 | 65535;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)65535, c.V1, prevAt); }
                                                        originalRs = c.V0;
                                                        originalRt = c.V1;
                                                        // Since the AND runs after this pass's OR, the
                                                        // stored attribute keeps bits 0 to 15 and bits 23 to
                                                        // 31 of the ORed value.
                                                        c.V0 = originalRs & originalRt;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, originalRs, originalRt); }
                                                        savedSP = c.SP;
                                                        c.V1 = (uint)(c.SP + 984);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)984, c.V1, savedSP); }
                                                        ms.WriteU32(c.SP + 16, c.V0);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0); }
                                                        c.V0 = ms.ReadU16(c.V1 + 8);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.V1 + 8), c.V0); }
                                                        prevAt = c.V0;
                                                        c.V0 = c.V0 + 16;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, prevAt); }
                                                        ms.WriteU16(c.V1 + 8, (ushort)c.V0);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); }
                                                        c.V0 = 3;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 3); }
                                                    }
                                                }
                                                // For index 3 at step 0, SP+1068 = SP+816+252 is the
                                                // current entry, and it gains 8.
                                                if (c.S1 == c.V0)
                                                {
                                                    if (c.S0 != 0)
                                                    {
                                                        savedSP = c.SP;
                                                        c.V1 = (uint)(c.SP + 1068);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)1068, c.V1, savedSP); }
                                                    }
                                                    else
                                                    {
                                                        savedSP = c.SP;
                                                        c.V1 = (uint)(c.SP + 1068);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)1068, c.V1, savedSP); }
                                                        c.V0 = ms.ReadU16(c.V1 + 8);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.V1 + 8), c.V0); }
                                                        prevAt = c.V0;
                                                        c.V0 = c.V0 + 8;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)8, c.V0, prevAt); }
                                                        ms.WriteU16(c.V1 + 8, (ushort)c.V0);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); }
                                                    }
                                                }
                                                // V0 = S0 - 3 prepares the range test. For index 2
                                                // at step 1, SP+996 = SP+816+168+12 is the current
                                                // entry and gains 24; V0 is then recomputed because
                                                // it was reused.
                                                if (c.S1 != c.S5)
                                                {
                                                    originalRs = c.S0;
                                                    c.V0 = originalRs - 3;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, (short)(-3), c.V0, originalRs); }
                                                }
                                                else
                                                {
                                                    originalRs = c.S0;
                                                    c.V0 = originalRs - 3;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, (short)(-3), c.V0, originalRs); }
                                                    if (c.S0 == c.S4)
                                                    {
                                                        prevAt = c.V0;
                                                        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, prevAt); }
                                                        savedSP = c.SP;
                                                        c.V1 = (uint)(c.SP + 996);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)996, c.V1, savedSP); }
                                                        c.V0 = ms.ReadU16(c.V1 + 8);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.V1 + 8), c.V0); }
                                                        prevAt = c.V0;
                                                        c.V0 = c.V0 + 24;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)24, c.V0, prevAt); }
                                                        ms.WriteU16(c.V1 + 8, (ushort)c.V0);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); }
                                                        originalRs = c.S0;
                                                        c.V0 = originalRs - 3;
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, (short)(-3), c.V0, originalRs); }
                                                    }
                                                }
                                                // The unsigned compare turns S0 - 3 < 2 into S0
                                                // being 3 or 4: for steps 0 to 2 the subtraction
                                                // wraps to 4294967293 or above. Example: S0 = 1
                                                // gives 4294967294, which fails.
                                                prevAt = c.V0;
                                                c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, prevAt); }
                                                bool raiseSprite = true;
                                                if (c.V0 != 0)
                                                {
                                                    savedSP = c.SP;
                                                    c.V1 = (uint)(c.SP + 816);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)816, c.V1, savedSP); }
                                                }
                                                else
                                                {
                                                    savedSP = c.SP;
                                                    c.V1 = (uint)(c.SP + 816);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)816, c.V1, savedSP); }
                                                    // Besides steps 3 and 4, step 6 is the only other
                                                    // step that raises its entry.
                                                    c.V0 = 6;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 6); }
                                                    raiseSprite = c.S0 == c.V0;
                                                    savedSP = c.SP;
                                                    c.A2 = (uint)(c.SP + 816);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)816, c.A2, savedSP); }
                                                    if (raiseSprite)
                                                    {
                                                        savedSP = c.SP;
                                                        c.V1 = (uint)(c.SP + 816);
                                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)816, c.V1, savedSP); }
                                                    }
                                                }
                                                // raiseSprite is true for steps 3, 4 and 6 and false
                                                // for 0, 1, 2 and 5. V1 is SP+816 on every path
                                                // reaching here, so adding S2 gives the current
                                                // entry, whose +8 gains 24.
                                                if (raiseSprite)
                                                {
                                                    originalRs = c.V1;
                                                    originalRt = c.S2;
                                                    c.V1 = originalRs + originalRt;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 18, c.V1, originalRs, originalRt); }
                                                    c.V0 = ms.ReadU16(c.V1 + 8);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.V1 + 8), c.V0); }
                                                    prevAt = c.V0;
                                                    c.V0 = c.V0 + 24;
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)24, c.V0, prevAt); }
                                                    ms.WriteU16(c.V1 + 8, (ushort)c.V0);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); }
                                                    savedSP = c.SP;
                                                    c.A2 = (uint)(c.SP + 816);
                                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, (short)816, c.A2, savedSP); }
                                                }
                                            }
                                            // A2 is SP+816 on every path reaching here, so adding
                                            // S2 gives the entry that supplies position and size.
                                            originalRs = c.A2;
                                            originalRt = c.S2;
                                            c.A2 = (uint)(originalRs + originalRt);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 6, 18, c.A2, originalRs, originalRt); }
                                            // x = base X + entry +8 - 24, computed on 16-bit
                                            // halves. Only the low 16 bits are stored, so zero-
                                            // versus sign-extension of the halves does not matter.
                                            // Example: X 160 and a +8 value of -20 give 116.
                                            c.V0 = ms.ReadU16(c.SP + 1224);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                                            c.V1 = ms.ReadU16(c.A2 + 8);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.A2 + 8), c.V1); }
                                            originalRs = c.V0;
                                            originalRt = c.V1;
                                            c.V0 = originalRs + originalRt;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, originalRs, originalRt); }
                                            originalRs = c.V0;
                                            c.V0 = originalRs - 24;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-24), c.V0, originalRs); }
                                            ms.WriteU16(c.SP + 20, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                                            // y = base Y (already lowered by 8) + entry +10 - 15.
                                            // Example: a stored Y of 92 and a +10 value of 30 give
                                            // 107.
                                            c.V0 = ms.ReadU16(c.SP + 1228);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1228), c.V0); }
                                            c.V1 = ms.ReadU16((uint)(c.A2 + 10));
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.A2 + 10), c.V1); }
                                            // A1 is reloaded with the caller's A0 from SP+1280 for
                                            // the sprite call.
                                            c.A1 = ms.ReadU32(c.SP + 1280);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                                            originalRs = c.V0;
                                            originalRt = c.V1;
                                            c.V0 = originalRs + originalRt;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, originalRs, originalRt); }
                                            originalRs = c.V0;
                                            c.V0 = originalRs - 15;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-15), c.V0, originalRs); }
                                            ms.WriteU16(c.SP + 22, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 22), c.V0); }
                                            // w and h come from the entry's halfwords at +4 and
                                            // +6.
                                            c.V0 = ms.ReadU16((uint)(c.A2 + 4));
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A2 + 4), c.V0); }
                                            savedSP = c.SP;
                                            c.A0 = (uint)(c.SP + 16);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                                            ms.WriteU16(c.SP + 24, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0); }
                                            c.V0 = ms.ReadU16(c.A2 + 6);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A2 + 6), c.V0); }
                                            // A2 = 13 is the third argument for this mode's
                                            // GsSortFlipSprite calls.
                                            c.A2 = 13;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 13); }
                                            ms.WriteU16(c.SP + 42, 0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 42), 0); }
                                            ms.WriteU16(c.SP + 40, 0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 40), 0); }
                                            // h is the last field written, so the record at SP+16
                                            // is complete when A0 points GsSortFlipSprite at it.
                                            ms.WriteU16(c.SP + 26, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0); }
                                            c.RA = 2148591716;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148591716); }
                                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                        }
                                        // S0 counts passes, and the loop ends once S0 reaches 7.
                                        // S2 advances only when the loop continues.
                                        originalRs = c.S0;
                                        c.S0 = (uint)(c.S0 + 1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, originalRs); }
                                        originalRs = c.S0;
                                        // The compare is signed, but S0 only takes values 1 to 7
                                        // here, so signedness does not change the outcome.
                                        c.V0 = (uint)((int)originalRs < 7 ? 1 : 0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)7, c.V0, originalRs); }
                                        if (c.V0 == 0) { break; }
                                        prevAt = c.S2;
                                        c.S2 = c.S2 + 12;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)12, c.S2, prevAt); }
                                    } while (true);
                                    prevAt = c.S2;
                                    c.S2 = c.S2 + 12;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, (short)12, c.S2, prevAt); }
                                    // After the loop, flipped tests byte +6 for any nonzero value,
                                    // unlike the loop's test for exactly 1, and byte +16 of the
                                    // record is set to 2 before the switch.
                                    c.V1 = ms.ReadU8(c.S3 + 6);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                    c.V0 = 2;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 2); }
                                    bool flipped = c.V1 != 0;
                                    ms.WriteU8(c.S3 + 16, (byte)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S3 + 16), c.V0); }
                                    // Shifting S6 left 24 and then arithmetic right 24 re-signs
                                    // the index byte, so 255 becomes -1 and matches none of the
                                    // cases 0 to 3.
                                    prevAt = c.S6;
                                    c.V0 = c.S6 << 24;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 22, 24, c.V0, prevAt); }
                                    prevAt = c.V0;
                                    c.V1 = (uint)((int)c.V0 >> 24);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sra(3, 2, 24, c.V1, prevAt); }
                                    // Index 0 writes eight halfwords at +18 to +32, each keeping
                                    // the low 16 bits of a negative constant. +18 gets -24 when
                                    // flipped and -8 otherwise, +20 gets -28, +22 gets 24 and +24
                                    // gets 48.
                                    if (c.V1 == 0)
                                    {
                                        // flipped changes only the constants stored, never which
                                        // fields are written.
                                        c.V0 = flipped ? 4294967272 : 4294967288;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                        ms.WriteU16(c.S3 + 18, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 18), c.V0); }
                                        c.V0 = 4294967268;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967268); }
                                        ms.WriteU16(c.S3 + 20, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 20), c.V0); }
                                        c.V0 = 24;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 24); }
                                        ms.WriteU16(c.S3 + 22, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 22), c.V0); }
                                        c.V0 = 48;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 48); }
                                        ms.WriteU16(c.S3 + 24, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 24), c.V0); }
                                        // +26 gets 3 when flipped and -27 otherwise. +28 gets -31,
                                        // and +30 and +32 both get 16.
                                        c.V0 = flipped ? 3u : 4294967269;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                        ms.WriteU16(c.S3 + 26, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 26), c.V0); }
                                        c.V0 = 4294967265;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967265); }
                                        ms.WriteU16(c.S3 + 28, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 28), c.V0); }
                                        c.V0 = 16;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 16); }
                                        ms.WriteU16(c.S3 + 30, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 30), c.V0); }
                                        ms.WriteU16(c.S3 + 32, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 32), c.V0); }
                                    }
                                    else if (c.V1 == 1)
                                    {
                                        c.V0 = flipped ? 4294967272 : 4294967288;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                        ms.WriteU16(c.S3 + 18, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 18), c.V0); }
                                        c.V0 = 4294967268;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967268); }
                                        ms.WriteU16(c.S3 + 20, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 20), c.V0); }
                                        c.V0 = 24;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 24); }
                                        ms.WriteU16(c.S3 + 22, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 22), c.V0); }
                                        c.V0 = 48;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 48); }
                                        // V1 is 1 in this branch, so storing it as a byte sets
                                        // byte +16 to 1, replacing the 2 written before the
                                        // switch.
                                        ms.WriteU8(c.S3 + 16, (byte)c.V1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S3 + 16), c.V1); }
                                        ms.WriteU16(c.S3 + 24, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 24), c.V0); }
                                    }
                                    else if (c.V1 == 2 || c.V1 == 3)
                                    {
                                        // For indexes 2 and 3, only +26 depends on the index:
                                        // index 2 gives -35 when flipped or 10 otherwise, and
                                        // index 3 gives -17 or -7. Both write -54 to +28, 16 to
                                        // +30 and 24 to +32, unlike index 0.
                                        uint offsetY = c.V1 == 2 ? (flipped ? 4294967261 : 10u) : (flipped ? 4294967279 : 4294967289);
                                        c.V0 = flipped ? 4294967272 : 4294967288;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                        ms.WriteU16(c.S3 + 18, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 18), c.V0); }
                                        c.V0 = 4294967268;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967268); }
                                        c.V1 = 24;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, 24); }
                                        ms.WriteU16(c.S3 + 20, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 20), c.V0); }
                                        c.V0 = 48;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 48); }
                                        ms.WriteU16(c.S3 + 24, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 24), c.V0); }
                                        c.V0 = offsetY;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                        ms.WriteU16(c.S3 + 26, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 26), c.V0); }
                                        c.V0 = 4294967242;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967242); }
                                        ms.WriteU16(c.S3 + 28, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 28), c.V0); }
                                        c.V0 = 16;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 16); }
                                        // V1 still holds 24, so it supplies both +22 and +32.
                                        ms.WriteU16(c.S3 + 22, (ushort)c.V1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 22), c.V1); }
                                        ms.WriteU16(c.S3 + 30, (ushort)c.V0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 30), c.V0); }
                                        ms.WriteU16(c.S3 + 32, (ushort)c.V1);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.S3 + 32), c.V1); }
                                    }
                                    else
                                    {
                                        c.V0 = flipped ? 4294967272 : 4294967288;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                                    }
                                }
                            }
                            else
                            {
                                // Mode 1. S4 takes SP+312, the second buffer filled by
                                // func_8010ED98, and the group index again comes from byte +116.
                                c.V0 = 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 2); }
                                c.S0 = 0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                                // This works because S1 still holds SP+312 from before the
                                // func_8010ED98 call.
                                c.S4 = c.S1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(20, 17, c.S4); }
                                c.S2 = (uint)(sbyte)ms.ReadU8(c.S3 + 116);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(18); }
                                c.S6 = ms.ReadU8(c.S3 + 116);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(22); }
                                // The same shift-and-add multiply as mode 2 gives 84 × index in
                                // V0. S5, T0, FP and S7 then point at entries 0, 1, 2 and 5 of the
                                // group (+0, +12, +24, +60). Example: index 1 gives 84, so S5 =
                                // SP+396, T0 = SP+408, FP = SP+420 and S7 = SP+456.
                                prevAt = c.S2;
                                c.V0 = c.S2 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 18, 2, c.V0, prevAt); }
                                originalRs = c.V0;
                                originalRt = c.S2;
                                c.V0 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, originalRs, originalRt); }
                                prevAt = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prevAt); }
                                originalRs = c.V0;
                                originalRt = c.S2;
                                c.V0 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 18, c.V0, originalRs, originalRt); }
                                prevAt = c.V0;
                                c.V0 = c.V0 << 2;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, prevAt); }
                                originalRs = c.S4;
                                originalRt = c.V0;
                                c.S5 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(21, 20, 2, c.S5, originalRs, originalRt); }
                                prevAt = c.V0;
                                c.V1 = (uint)(c.V0 + 12);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)12, c.V1, prevAt); }
                                originalRs = c.S4;
                                originalRt = c.V1;
                                c.T0 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(8, 20, 3, c.T0, originalRs, originalRt); }
                                prevAt = c.V0;
                                c.V1 = (uint)(c.V0 + 24);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)24, c.V1, prevAt); }
                                originalRs = c.S4;
                                originalRt = c.V1;
                                c.FP = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(30, 20, 3, c.FP, originalRs, originalRt); }
                                prevAt = c.V0;
                                c.V1 = (uint)(c.V0 + 60);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, (short)60, c.V1, prevAt); }
                                originalRs = c.S4;
                                originalRt = c.V1;
                                c.S7 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(23, 20, 3, c.S7, originalRs, originalRt); }
                                // S1 starts as the group's byte offset and gains 12 per pass, so
                                // S4 + S1 always addresses the current entry.
                                c.S1 = c.V0;
                                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 2, c.S1); }
                                originalRs = c.S4;
                                originalRt = c.S1;
                                c.A0 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 20, 17, c.A0, originalRs, originalRt); }
                                // Seven passes, every one of which draws; A0 is the current entry.
                                do
                                {
                                    Interrupts.Poll(c, m);
                                    // u and v again come from entry bytes 0 and 2.
                                    c.V0 = ms.ReadU8(c.A0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                    ms.WriteU8(c.SP + 30, (byte)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.V0); }
                                    c.V0 = ms.ReadU8(c.A0 + 2);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                    ms.WriteU8(c.SP + 31, (byte)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.V0); }
                                    // Byte +6 equal to 1 again enables the in-place edits, all of
                                    // them to entries of the SP+312 buffer.
                                    c.V1 = ms.ReadU8(c.S3 + 6);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                    c.V0 = 1;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 1); }
                                    if (c.V1 == c.V0)
                                    {
                                        // The entry's +8 halfword is negated and stored. At step
                                        // 0, S5 is the current entry, so that entry then gains 8.
                                        c.V0 = (uint)(short)ms.ReadU16(c.A0 + 8);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A0 + 8), c.V0); }
                                        originalRt = c.V0;
                                        c.V0 = 0 - originalRt;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 0, 2, c.V0, 0, originalRt); }
                                        if (c.S0 != 0)
                                        {
                                            ms.WriteU16(c.A0 + 8, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.A0 + 8), c.V0); }
                                        }
                                        else
                                        {
                                            ms.WriteU16(c.A0 + 8, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.A0 + 8), c.V0); }
                                            c.V0 = ms.ReadU16(c.S5 + 8);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.S5 + 8), c.V0); }
                                            prevAt = c.V0;
                                            c.V0 = c.V0 + 8;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)8, c.V0, prevAt); }
                                            ms.WriteU16(c.S5 + 8, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S5 + 8), c.V0); }
                                        }
                                        c.V0 = 2;
                                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 2); }
                                        // Only index 2 at step 0 touches SP+480 = SP+312+168, that
                                        // group's first entry, adding 4. Both branches leave V0 =
                                        // 1 when S6 is below 2 and 0 otherwise.
                                        if (c.S2 != c.V0)
                                        {
                                            prevAt = c.S6;
                                            c.V0 = (uint)(c.S6 < 2 ? 1 : 0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 22, (ushort)2, c.V0, prevAt); }
                                        }
                                        else
                                        {
                                            prevAt = c.S6;
                                            c.V0 = (uint)(c.S6 < 2 ? 1 : 0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 22, (ushort)2, c.V0, prevAt); }
                                            if (c.S0 != 0)
                                            {
                                                savedSP = c.SP;
                                                c.V1 = (uint)(c.SP + 480);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)480, c.V1, savedSP); }
                                            }
                                            else
                                            {
                                                savedSP = c.SP;
                                                c.V1 = (uint)(c.SP + 480);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)480, c.V1, savedSP); }
                                                c.V0 = ms.ReadU16((uint)(c.V1 + 8));
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.V1 + 8), c.V0); }
                                                prevAt = c.V0;
                                                c.V0 = c.V0 + 4;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, prevAt); }
                                                ms.WriteU16((uint)(c.V1 + 8), (ushort)c.V0);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); }
                                                prevAt = c.S6;
                                                c.V0 = (uint)(c.S6 < 2 ? 1 : 0);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 22, (ushort)2, c.V0, prevAt); }
                                            }
                                        }
                                        // shiftFirst is true when S6 is 0 or 1, or when the signed
                                        // index is 3 or 4. Index 2, 5, 6 and the rest, including
                                        // negative indexes, leave it false. Every path reaches the
                                        // step checks below with V0 = 1.
                                        bool shiftFirst = true;
                                        if (c.V0 != 0)
                                        {
                                            c.V0 = 3;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 3); }
                                        }
                                        else
                                        {
                                            c.V0 = 3;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 3); }
                                            if (c.S2 == c.V0)
                                            {
                                                c.V0 = 4;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4); }
                                            }
                                            else
                                            {
                                                c.V0 = 4;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4); }
                                                shiftFirst = c.S2 == c.V0;
                                                c.V0 = 1;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 1); }
                                            }
                                        }
                                        // For those indexes, step 0 adds another 12 at S5+8. Trace
                                        // for index 0 with a start value of 20: negate to -20, +8
                                        // to -12, then +12 to 0.
                                        if (shiftFirst)
                                        {
                                            if (c.S0 != 0)
                                            {
                                                c.V0 = 1;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 1); }
                                            }
                                            else
                                            {
                                                c.V0 = 1;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 1); }
                                                c.V0 = ms.ReadU16(c.S5 + 8);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.S5 + 8), c.V0); }
                                                originalRs = c.V0;
                                                c.V0 = originalRs + 12;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)12, c.V0, originalRs); }
                                                ms.WriteU16(c.S5 + 8, (ushort)c.V0);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S5 + 8), c.V0); }
                                                c.V0 = 1;
                                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 1); }
                                            }
                                        }
                                        // V0 is 1 here, so this matches step 1 only; V0 becomes 2
                                        // for the next test.
                                        if (c.S0 != c.V0)
                                        {
                                            c.V0 = 2;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 2); }
                                        }
                                        else
                                        {
                                            c.V0 = 2;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 2); }
                                            // At step 1, T0 equals S4 + S1, so this edits the
                                            // current entry after its negation: 20 → -20 → 8.
                                            c.V0 = ms.ReadU16(c.T0 + 8);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.T0 + 8), c.V0); }
                                            originalRs = c.V0;
                                            c.V0 = originalRs + 28;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)28, c.V0, originalRs); }
                                            ms.WriteU16(c.T0 + 8, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.T0 + 8), c.V0); }
                                            c.V0 = 2;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 2); }
                                        }
                                        // V0 is 2 here, so this matches step 2; V0 becomes 5
                                        // afterwards.
                                        if (c.S0 != c.V0)
                                        {
                                            c.V0 = 5;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 5); }
                                        }
                                        else
                                        {
                                            c.V0 = 5;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 5); }
                                            // At step 2, FP is the current entry: 20 → -20 → -16.
                                            c.V0 = ms.ReadU16(c.FP + 8);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.FP + 8), c.V0); }
                                            originalRs = c.V0;
                                            c.V0 = originalRs + 4;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, originalRs); }
                                            ms.WriteU16(c.FP + 8, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.FP + 8), c.V0); }
                                            c.V0 = 5;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 5); }
                                        }
                                        // V0 is 5 here, so this matches step 5; V0 then becomes S0
                                        // - 3 for the range test.
                                        if (c.S0 != c.V0)
                                        {
                                            originalRs = c.S0;
                                            c.V0 = originalRs - 3;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, (short)(-3), c.V0, originalRs); }
                                        }
                                        else
                                        {
                                            originalRs = c.S0;
                                            c.V0 = originalRs - 3;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, (short)(-3), c.V0, originalRs); }
                                            // At step 5, S7 is the current entry: 20 → -20 → -4.
                                            c.V0 = ms.ReadU16(c.S7 + 8);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.S7 + 8), c.V0); }
                                            originalRs = c.V0;
                                            c.V0 = originalRs + 16;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, originalRs); }
                                            ms.WriteU16(c.S7 + 8, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S7 + 8), c.V0); }
                                            originalRs = c.S0;
                                            c.V0 = originalRs - 3;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 16, (short)(-3), c.V0, originalRs); }
                                        }
                                        // As in mode 2, the unsigned compare picks steps 3 and 4,
                                        // and the equality below adds step 6. Those entries gain
                                        // 28, and V0 ends as 5 on every path.
                                        prevAt = c.V0;
                                        c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                                        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, prevAt); }
                                        bool raiseRow = true;
                                        if (c.V0 != 0)
                                        {
                                            originalRs = c.S4;
                                            originalRt = c.S1;
                                            c.V1 = (uint)(originalRs + originalRt);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 20, 17, c.V1, originalRs, originalRt); }
                                        }
                                        else
                                        {
                                            originalRs = c.S4;
                                            originalRt = c.S1;
                                            c.V1 = (uint)(originalRs + originalRt);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 20, 17, c.V1, originalRs, originalRt); }
                                            c.V0 = 6;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 6); }
                                            raiseRow = c.S0 == c.V0;
                                            c.V0 = 5;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 5); }
                                            if (raiseRow)
                                            {
                                                originalRs = c.S4;
                                                originalRt = c.S1;
                                                c.V1 = (uint)(originalRs + originalRt);
                                                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 20, 17, c.V1, originalRs, originalRt); }
                                            }
                                        }
                                        if (raiseRow)
                                        {
                                            // Example at step 3: 20 → -20 → 8.
                                            c.V0 = ms.ReadU16(c.V1 + 8);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.V1 + 8), c.V0); }
                                            prevAt = c.V0;
                                            c.V0 = c.V0 + 28;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)28, c.V0, prevAt); }
                                            ms.WriteU16(c.V1 + 8, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); }
                                            c.V0 = 5;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 5); }
                                        }
                                        // Index 5 at step 0 adds 4 at SP+732 = SP+312+420, that
                                        // group's first entry. The A0 and A3 set here are set
                                        // again before the draw.
                                        if (c.S2 == c.V0 && c.S0 == 0)
                                        {
                                            savedSP = c.SP;
                                            c.A0 = (uint)(c.SP + 16);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                                            originalRs = c.S4;
                                            originalRt = c.S1;
                                            c.A3 = (uint)(originalRs + originalRt);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 20, 17, c.A3, originalRs, originalRt); }
                                            savedSP = c.SP;
                                            c.V1 = (uint)(c.SP + 732);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)732, c.V1, savedSP); }
                                            c.V0 = ms.ReadU16(c.V1 + 8);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.V1 + 8), c.V0); }
                                            prevAt = c.V0;
                                            c.V0 = c.V0 + 4;
                                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)4, c.V0, prevAt); }
                                            ms.WriteU16(c.V1 + 8, (ushort)c.V0);
                                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.V1 + 8), c.V0); }
                                        }
                                    }
                                    // The sprite fields come from the current entry as in mode 2:
                                    // u and v from bytes 0 and 2, x = X + +8 - 24, y = Y + +10 -
                                    // 15, w and h from +4 and +6. The attribute at SP+16 keeps the
                                    // value built before the loop.
                                    savedSP = c.SP;
                                    c.A0 = (uint)(c.SP + 16);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                                    originalRs = c.S4;
                                    originalRt = c.S1;
                                    // A3 is recomputed from S4 and S1, so the position reads see
                                    // any edit made above in this pass.
                                    c.A3 = originalRs + originalRt;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 20, 17, c.A3, originalRs, originalRt); }
                                    c.V0 = ms.ReadU16(c.SP + 1224);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                                    c.V1 = ms.ReadU16(c.A3 + 8);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.A3 + 8), c.V1); }
                                    // A2 = 13, as in mode 2; the mode 0 loops pass 15 and the
                                    // drawIcons block passes 12.
                                    c.A2 = 13;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 13); }
                                    originalRs = c.V0;
                                    originalRt = c.V1;
                                    c.V0 = originalRs + originalRt;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, originalRs, originalRt); }
                                    originalRs = c.V0;
                                    c.V0 = originalRs - 24;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-24), c.V0, originalRs); }
                                    ms.WriteU16(c.SP + 20, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                                    c.V0 = ms.ReadU16(c.SP + 1228);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1228), c.V0); }
                                    c.V1 = ms.ReadU16((uint)(c.A3 + 10));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.A3 + 10), c.V1); }
                                    c.A1 = ms.ReadU32(c.SP + 1280);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                                    originalRs = c.V0;
                                    originalRt = c.V1;
                                    c.V0 = originalRs + originalRt;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, originalRs, originalRt); }
                                    originalRs = c.V0;
                                    c.V0 = originalRs - 15;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-15), c.V0, originalRs); }
                                    ms.WriteU16(c.SP + 22, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 22), c.V0); }
                                    c.V0 = ms.ReadU16((uint)(c.A3 + 4));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A3 + 4), c.V0); }
                                    // S1 moves to the next entry, and S0 counts the pass, before
                                    // the call, so the test and address step after the call use
                                    // the updated values.
                                    originalRs = c.S1;
                                    c.S1 = (uint)(c.S1 + 12);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)12, c.S1, originalRs); }
                                    ms.WriteU16(c.SP + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0); }
                                    c.V0 = ms.ReadU16((uint)(c.A3 + 6));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A3 + 6), c.V0); }
                                    originalRs = c.S0;
                                    c.S0 = (uint)(c.S0 + 1);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, originalRs); }
                                    ms.WriteU16(c.SP + 42, 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 42), 0); }
                                    ms.WriteU16(c.SP + 40, 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 40), 0); }
                                    // T0 is stored at SP+1232 and reloaded after the call, because
                                    // T0 is not preserved across calls under the MIPS convention
                                    // and the step-1 edit on a later pass needs it.
                                    ms.WriteU32(c.SP + 1232, c.T0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, (uint)(c.SP + 1232), c.T0); }
                                    ms.WriteU16(c.SP + 26, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0); }
                                    c.RA = 2148591108;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148591108); }
                                    // GsSortFlipSprite receives the record at SP+16 in A0, the
                                    // caller's A0 in A1 and 13 in A2.
                                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                    originalRs = c.S0;
                                    c.V0 = (uint)((int)originalRs < 7 ? 1 : 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)7, c.V0, originalRs); }
                                    c.T0 = ms.ReadU32(c.SP + 1232);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, (uint)(c.SP + 1232), c.T0); }
                                    // The loop exits once S0 reaches 7.
                                    if (c.V0 == 0) { break; }
                                    originalRs = c.S4;
                                    originalRt = c.S1;
                                    c.A0 = (uint)(originalRs + originalRt);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 20, 17, c.A0, originalRs, originalRt); }
                                } while (true);
                                originalRs = c.S4;
                                originalRt = c.S1;
                                c.A0 = (uint)(originalRs + originalRt);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 20, 17, c.A0, originalRs, originalRt); }
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 1); }
                                // After the loop, byte +16 is set to 1, and then two unsigned
                                // range tests on S6 choose which layout values are written.
                                ms.WriteU8(c.S3 + 16, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.S3 + 16), c.V0); }
                                // S6 from 0 to 2 writes -12, -20, 24 and 48 at +18, +20, +22 and
                                // +24.
                                originalRs = c.S6;
                                c.V0 = (uint)(c.S6 < 3 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 22, (ushort)3, c.V0, originalRs); }
                                if (c.V0 == 0)
                                {
                                    c.V0 = 4294967284;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967284); }
                                }
                                else
                                {
                                    c.V0 = 4294967284;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967284); }
                                    // Each constant keeps only its low 16 bits when stored, so
                                    // 4294967284 lands as -12 and 4294967276 as -20.
                                    ms.WriteU16(c.S3 + 18, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 18), c.V0); }
                                    c.V0 = 4294967276;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967276); }
                                    ms.WriteU16(c.S3 + 20, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 20), c.V0); }
                                    c.V0 = 24;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 24); }
                                    ms.WriteU16(c.S3 + 22, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 22), c.V0); }
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 48); }
                                    ms.WriteU16(c.S3 + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 24), c.V0); }
                                }
                                // S6 - 3 < 3 (unsigned) selects 3 to 5, which write -12 at both
                                // +18 and +20, 24 at +22 and 40 at +24. Smaller values wrap high
                                // and fail this test. S6 of 6 or more, including 128 to 255,
                                // writes nothing.
                                originalRs = c.S6;
                                c.V0 = (uint)(c.S6 - 3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 22, (short)(-3), c.V0, originalRs); }
                                originalRs = c.V0;
                                c.V0 = (uint)(c.V0 < 3 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)3, c.V0, originalRs); }
                                if (c.V0 == 0)
                                {
                                    c.V0 = 4294967284;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967284); }
                                }
                                else
                                {
                                    c.V0 = 4294967284;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 4294967284); }
                                    ms.WriteU16(c.S3 + 18, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 18), c.V0); }
                                    ms.WriteU16(c.S3 + 20, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 20), c.V0); }
                                    c.V0 = 24;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 24); }
                                    ms.WriteU16(c.S3 + 22, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 22), c.V0); }
                                    c.V0 = 40;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 40); }
                                    ms.WriteU16(c.S3 + 24, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.S3 + 24), c.V0); }
                                }
                            }
                        }
                        else
                        {
                            // Mode 0. S0 counts passes, and S1 is the byte offset into the 39-byte
                            // table.
                            c.V0 = 1;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 1); }
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                            c.S1 = c.S0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
                            c.V0 = 27;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 27); }
                            // tpage 27, cy 497 and zero mx and my are set once for the whole loop,
                            // and cx keeps the 48 written earlier.
                            ms.WriteU16(c.SP + 28, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 28), c.V0); }
                            c.V0 = 497;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 497); }
                            ms.WriteU16(c.SP + 34, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 34), c.V0); }
                            ms.WriteU16(c.SP + 42, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 42), 0); }
                            ms.WriteU16(c.SP + 40, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 40), 0); }
                            savedSP = c.SP;
                            // V0 = SP+1184, the 3-byte records copied at the start; V0 is reset to
                            // this at the end of each pass because it is reused inside.
                            c.V0 = (uint)(c.SP + 1184);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)1184, c.V0, savedSP); }
                            do
                            {
                                Interrupts.Poll(c, m);
                                originalRs = c.V0;
                                originalRt = c.S1;
                                // A2 addresses record S0 (offset S1 = 3 × S0). Its byte 0 selects
                                // a table entry and the attribute bit; bytes 1 and 2 offset the
                                // position.
                                c.A2 = (uint)(originalRs + originalRt);
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(6, 2, 17, c.A2, originalRs, originalRt); }
                                c.V0 = 2147876864;
                                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                                c.A0 = ms.ReadU8(c.A2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                                // The halfword at a fixed address, 27876 below the value just
                                // loaded into V0, decides the colour setup on every pass.
                                uint address = (uint)(c.V0 - 27876);
                                c.V0 = ms.ReadU16(address);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, address, c.V0); }
                                c.S2 = 64;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(18, 64); }
                                // S2 = 64 is written as the attribute in both cases. When the
                                // halfword is nonzero, r, g and b are set to 112, 80 and 48. When
                                // it is zero, r, g and b keep whatever the stack held from earlier
                                // passes or before.
                                if (c.V0 == 0)
                                {
                                    ms.WriteU32(c.SP + 16, c.S2);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 16), c.S2); }
                                }
                                else
                                {
                                    ms.WriteU32(c.SP + 16, c.S2);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 16), c.S2); }
                                    c.V0 = 112;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 112); }
                                    ms.WriteU8(c.SP + 36, (byte)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 36), c.V0); }
                                    c.V0 = 80;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 80); }
                                    ms.WriteU8(c.SP + 37, (byte)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 37), c.V0); }
                                    c.V0 = 48;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 48); }
                                    // The zero store follows the colour bytes and replaces the 64
                                    // written just above, so a nonzero halfword leaves the
                                    // attribute at 0 before the bit-23 test.
                                    ms.WriteU32(c.SP + 16, 0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, (uint)(c.SP + 16), 0); }
                                    ms.WriteU8(c.SP + 38, (byte)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 38), c.V0); }
                                }
                                // (byte 0 - 5) & 255 is below 2 only for bytes 5 and 6, which set
                                // bit 23 (8388608) in the attribute. Example: byte 4 gives 255 and
                                // fails; byte 6 gives 1 and passes.
                                originalRs = c.A0;
                                c.V0 = (uint)(originalRs - 5);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 4, (short)(-5), c.V0, originalRs); }
                                uint tempV0 = c.V0;
                                c.V0 = c.V0 & 255;
                                if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)255, c.V0, tempV0); }
                                tempV0 = c.V0;
                                c.V0 = (uint)(c.V0 < 2 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, (ushort)2, c.V0, tempV0); }
                                if (c.V0 == 0)
                                {
                                    c.V1 = 8388608;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                }
                                else
                                {
                                    c.V1 = 8388608;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                                    // The OR reads the attribute back from SP+16, so it applies to
                                    // either 64 or 0 from the step above; 64 becomes 8388672.
                                    c.V0 = ms.ReadU32((uint)(c.SP + 16));
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.SP + 16), c.V0); }
                                    originalRs = c.V0;
                                    originalRt = c.V1;
                                    c.V0 = originalRs | originalRt;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, originalRs, originalRt); }
                                    ms.WriteU32(c.SP + 16, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0); }
                                }
                                // Shifting byte 0 left 24 and then arithmetic right 22
                                // sign-extends it and multiplies by 4, so A3 = SP+1152 + 4 × byte.
                                // Example: 3 gives SP+1164, and 255 gives SP+1148.
                                originalRs = c.A0;
                                c.V0 = originalRs << 24;
                                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 4, 24, c.V0, originalRs); }
                                tempV0 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 22);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 22, c.V0, tempV0); }
                                savedSP = c.SP;
                                c.A3 = (uint)(c.SP + 1152);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)1152, c.A3, savedSP); }
                                originalRs = c.A3;
                                originalRt = c.V0;
                                c.A3 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 2, c.A3, originalRs, originalRt); }
                                // The 4-byte table entry supplies u and v from its bytes 0 and 1,
                                // and further down w and h from bytes 2 and 3.
                                c.V0 = ms.ReadU8(c.A3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                ms.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.V0); }
                                c.V0 = ms.ReadU8(c.A3 + 1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                savedSP = c.SP;
                                c.A0 = (uint)(c.SP + 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                                ms.WriteU8(c.SP + 31, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.V0); }
                                // x = base X + record byte 1 - 30 and y = base Y + record byte 2 -
                                // 26, using unsigned bytes. Example: X 160 and byte 1 of 40 give
                                // 170.
                                c.V1 = ms.ReadU8((uint)(c.A2 + 1));
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                c.V0 = ms.ReadU16(c.SP + 1224);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                                originalRs = c.S1;
                                // S1 moves to the next 3-byte record; A2 still points at the
                                // current one for the remaining byte read.
                                c.S1 = (uint)(c.S1 + 3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)3, c.S1, originalRs); }
                                originalRs = c.V0;
                                originalRt = c.V1;
                                c.V0 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, originalRs, originalRt); }
                                originalRs = c.V0;
                                c.V0 = originalRs - 30;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-30), c.V0, originalRs); }
                                ms.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                                c.V1 = ms.ReadU8((uint)(c.A2 + 2));
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                                c.V0 = ms.ReadU16(c.SP + 1228);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1228), c.V0); }
                                c.A1 = ms.ReadU32(c.SP + 1280);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                                originalRs = c.V0;
                                originalRt = c.V1;
                                c.V0 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, originalRs, originalRt); }
                                originalRs = c.V0;
                                c.V0 = originalRs - 26;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-26), c.V0, originalRs); }
                                ms.WriteU16(c.SP + 22, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 22), c.V0); }
                                c.V0 = ms.ReadU8(c.A3 + 2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                originalRs = c.S0;
                                // S0 counts the pass before the call, so the test after the call
                                // compares the updated count.
                                c.S0 = (uint)(c.S0 + 1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, originalRs); }
                                ms.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0); }
                                c.V0 = ms.ReadU8(c.A3 + 3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                // A2 = 15 is the third argument for this loop's GsSortFlipSprite
                                // calls.
                                c.A2 = 15;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 15); }
                                ms.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0); }
                                c.RA = 2148590368;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148590368); }
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                // Thirteen passes, one per 3-byte record: 13 × 3 = 39, the length
                                // of the copied table.
                                originalRs = c.S0;
                                c.V0 = (uint)((int)originalRs < 13 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)13, c.V0, originalRs); }
                                if (c.V0 == 0) { break; }
                                savedSP = c.SP;
                                c.V0 = (uint)(c.SP + 1184);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)1184, c.V0, savedSP); }
                            } while (true);
                            savedSP = c.SP;
                            c.V0 = (uint)(c.SP + 1184);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 29, (short)1184, c.V0, savedSP); }
                            // A second loop follows over the first func_8010ED98 buffer at SP+56.
                            // S0 restarts at 0, tpage goes back to 26 and cy to 480, cx is
                            // rewritten as 48, and the attribute is set from S2, which is 64 here.
                            c.S0 = 0;
                            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
                            c.V0 = 26;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 26); }
                            ms.WriteU16(c.SP + 28, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 28), c.V0); }
                            c.V0 = 48;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 48); }
                            ms.WriteU16(c.SP + 32, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 32), c.V0); }
                            c.V0 = 480;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 480); }
                            ms.WriteU32(c.SP + 16, c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, (uint)(c.SP + 16), c.S2); }
                            ms.WriteU16(c.SP + 34, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 34), c.V0); }
                            // S1 = 84 × signed byte +116, by the same shift-and-add steps,
                            // selecting a group of seven 12-byte entries in the SP+56 buffer.
                            c.V1 = (uint)(sbyte)ms.ReadU8(c.S3 + 116);
                            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                            // S2 is set to 64 again to serve as the colour value in the loop
                            // below.
                            c.S2 = 64;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, 64); }
                            originalRs = c.V1;
                            c.V0 = (uint)(c.V1 << 2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 2, c.V0, originalRs); }
                            uint origV0 = c.V0;
                            originalRs = c.V1;
                            c.V0 = origV0 + originalRs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, origV0, originalRs); }
                            origV0 = c.V0;
                            c.V0 = (uint)(c.V0 << 2);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 2, c.V0, origV0); }
                            origV0 = c.V0;
                            originalRs = c.V1;
                            c.V0 = origV0 + originalRs;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, origV0, originalRs); }
                            origV0 = c.V0;
                            c.S1 = c.V0 << 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Sll(17, 2, 2, c.S1, origV0); }
                            // V1 = 4294967231 has every bit set except bit 6 (value 64). It is
                            // reloaded at the end of each pass, because V1 is reused for entry
                            // halfwords inside the loop.
                            c.V1 = 4294967231;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, 4294967231); }
                            do
                            {
                                Interrupts.Poll(c, m);
                                savedSP = c.SP;
                                // A3 = SP+56 + S1 is the current entry.
                                c.A3 = (uint)(c.SP + 56);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, (short)56, c.A3, savedSP); }
                                c.V0 = ms.ReadU32(c.SP + 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.SP + 16), c.V0); }
                                originalRs = c.A3;
                                originalRt = c.S1;
                                c.A3 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(7, 7, 17, c.A3, originalRs, originalRt); }
                                // r, g and b are all set to 64 on every pass.
                                ms.WriteU8(c.SP + 38, (byte)c.S2);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 38), c.S2); }
                                ms.WriteU8(c.SP + 37, (byte)c.S2);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 37), c.S2); }
                                ms.WriteU8(c.SP + 36, (byte)c.S2);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 36), c.S2); }
                                // Clearing bit 6 turns the starting attribute 64 into 0 on the
                                // first pass, and later passes store 0 again.
                                originalRs = c.V0;
                                originalRt = c.V1;
                                c.V0 = originalRs & originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 3, c.V0, originalRs, originalRt); }
                                ms.WriteU32(c.SP + 16, c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0); }
                                // The sprite fields follow the same entry layout as modes 1 and 2:
                                // u and v from bytes 0 and 2, halfwords +8 and +10 added to the
                                // base X and Y with -24 and -15, and w and h from +4 and +6.
                                c.V0 = ms.ReadU8(c.A3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                ms.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.V0); }
                                c.V0 = ms.ReadU8(c.A3 + 2);
                                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                                savedSP = c.SP;
                                c.A0 = (uint)(c.SP + 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                                ms.WriteU8(c.SP + 31, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.V0); }
                                c.V0 = ms.ReadU16(c.SP + 1224);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                                c.V1 = ms.ReadU16(c.A3 + 8);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.A3 + 8), c.V1); }
                                // A2 = 15 here, and this loop calls GsSortFastSprite instead of
                                // the flip variant.
                                c.A2 = 15;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 15); }
                                originalRs = c.V0;
                                originalRt = c.V1;
                                c.V0 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, originalRs, originalRt); }
                                originalRs = c.V0;
                                c.V0 = originalRs - 24;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-24), c.V0, originalRs); }
                                ms.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                                c.V0 = ms.ReadU16(c.SP + 1228);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1228), c.V0); }
                                c.V1 = ms.ReadU16(c.A3 + 10);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.A3 + 10), c.V1); }
                                c.A1 = ms.ReadU32(c.SP + 1280);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                                originalRs = c.V0;
                                originalRt = c.V1;
                                c.V0 = originalRs + originalRt;
                                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, originalRs, originalRt); }
                                originalRs = c.V0;
                                c.V0 = originalRs - 15;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-15), c.V0, originalRs); }
                                ms.WriteU16(c.SP + 22, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 22), c.V0); }
                                c.V0 = ms.ReadU16(c.A3 + 4);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A3 + 4), c.V0); }
                                originalRs = c.S1;
                                c.S1 = (uint)(c.S1 + 12);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)12, c.S1, originalRs); }
                                ms.WriteU16(c.SP + 24, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0); }
                                c.V0 = ms.ReadU16(c.A3 + 6);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.A3 + 6), c.V0); }
                                originalRs = c.S0;
                                c.S0 = (uint)(c.S0 + 1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, (short)1, c.S0, originalRs); }
                                ms.WriteU16(c.SP + 26, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0); }
                                c.RA = 2148590576;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148590576); }
                                // GsSortFastSprite takes the same three arguments as the flip
                                // calls: the record at SP+16, the caller's A0 and the value in A2.
                                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                                originalRs = c.S0;
                                c.V0 = (uint)((int)originalRs < 7 ? 1 : 0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 16, (short)7, c.V0, originalRs); }
                                // Seven passes. This mode makes no in-place edits to the entries.
                                if (c.V0 == 0) { break; }
                                c.V1 = 4294967231;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(3, 4294967231); }
                            } while (true);
                            c.V1 = 4294967231;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(3, 4294967231); }
                        }
                    }
                }
                // The drawIcons block runs only when byte +8 was 255 on either byte +2 branch. It
                // sets tpage 27, attribute 64, cx 48, cy 497 and zero mx and my, then draws fixed
                // 16 by 16 sprites around the base X and Y with A2 = 12.
                if (drawIcons)
                {
                    // S4 = 64 serves as the u value of several sprites below; A3 = 48 supplies cx
                    // and, for one sprite, u.
                    c.S4 = 64;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(20, 64); }
                    c.V0 = 27;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 27); }
                    c.A3 = 48;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(7, 48); }
                    ms.WriteU16(c.SP + 28, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 28), c.V0); }
                    c.V0 = 497;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 497); }
                    ms.WriteU32(c.SP + 16, c.S4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, (uint)(c.SP + 16), c.S4); }
                    ms.WriteU16(c.SP + 32, (ushort)c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, (uint)(c.SP + 32), c.A3); }
                    ms.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 34), c.V0); }
                    ms.WriteU16(c.SP + 42, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 42), 0); }
                    ms.WriteU16(c.SP + 40, 0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, (uint)(c.SP + 40), 0); }
                    // Sprites are drawn here only when byte +5 is 1. The halfword at +84 then
                    // picks the set: 1 draws six sprites, 2 draws two fast sprites, 3 draws one
                    // fast and one flip sprite, and any other value draws nothing.
                    c.A0 = ms.ReadU8(c.S3 + 5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 1); }
                    // A0 keeps byte +5 and is then compared with the halfword at +84 as well, so a
                    // halfword of 1 matches A0's value 1.
                    if (c.A0 == c.V0)
                    {
                        c.V1 = ms.ReadU16(c.S3 + 84);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.S3 + 84), c.V1); }
                        if (c.V1 != c.A0)
                        {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 2); }
                            if (c.V1 != c.V0)
                            {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 3); }
                                if (c.V1 != c.V0)
                                {
                                    savedSP = c.SP;
                                    c.A0 = (uint)(c.SP + 16);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                                }
                                else
                                {
                                    // Value 3: a fast sprite at (X, Y) with u 48 and v 224, then a
                                    // flip sprite at (X, Y+16) with u 64 and v 208.
                                    savedSP = c.SP;
                                    c.A0 = (uint)(c.SP + 16);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                                    c.A2 = 12;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                                    c.A1 = ms.ReadU32(c.SP + 1280);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                                    c.V0 = 224;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 224); }
                                    ms.WriteU8(c.SP + 31, (byte)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.V0); }
                                    c.V0 = ms.ReadU16(c.SP + 1224);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                                    c.V1 = ms.ReadU16(c.SP + 1228);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 1228), c.V1); }
                                    c.S0 = 16;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(16, 16); }
                                    // A3 still holds 48 from the block setup, so u for this sprite
                                    // is 48.
                                    ms.WriteU8(c.SP + 30, (byte)c.A3);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.A3); }
                                    ms.WriteU16(c.SP + 24, (ushort)c.S0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 24), c.S0); }
                                    ms.WriteU16(c.SP + 26, (ushort)c.S0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 26), c.S0); }
                                    ms.WriteU16(c.SP + 20, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                                    ms.WriteU16(c.SP + 22, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
                                    c.RA = 2148592828;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592828); }
                                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                                    savedSP = c.SP;
                                    c.A0 = (uint)(c.SP + 16);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                                    c.A2 = 12;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                                    c.A1 = ms.ReadU32(c.SP + 1280);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                                    c.V0 = 208;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 208); }
                                    ms.WriteU8(c.SP + 31, (byte)c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.V0); }
                                    // The attribute is read back from SP+16, where it is still 64,
                                    // so ORing bit 22 (4194304) gives 4194368. The stored value
                                    // stays set for any sprite drawn later in this call.
                                    c.V0 = ms.ReadU32(c.SP + 16);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.SP + 16), c.V0); }
                                    c.T0 = ms.ReadU16(c.SP + 1224);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, (uint)(c.SP + 1224), c.T0); }
                                    c.V1 = ms.ReadU16(c.SP + 1228);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 1228), c.V1); }
                                    c.A3 = 4194304;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
                                    ms.WriteU8(c.SP + 30, (byte)c.S4);
                                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.S4); }
                                    ms.WriteU16(c.SP + 24, (ushort)c.S0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 24), c.S0); }
                                    ms.WriteU16(c.SP + 26, (ushort)c.S0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 26), c.S0); }
                                    originalRs = c.V0;
                                    originalRt = c.A3;
                                    c.V0 = originalRs | originalRt;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 7, c.V0, originalRs, originalRt); }
                                    prevAt = c.V1;
                                    c.V1 = c.V1 + 16;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, prevAt); }
                                    ms.WriteU32(c.SP + 16, c.V0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0); }
                                    ms.WriteU16(c.SP + 20, (ushort)c.T0);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, (uint)(c.SP + 20), c.T0); }
                                    ms.WriteU16(c.SP + 22, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
                                    c.RA = 2148592900;
                                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592900); }
                                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                }
                            }
                            else
                            {
                                // Value 2: two fast sprites with u 64 and 80 and v 208, at (X, Y)
                                // and (X, Y+16).
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 3); }
                                savedSP = c.SP;
                                c.A0 = (uint)(c.SP + 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                                c.A2 = 12;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                                c.S1 = 208;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(17, 208); }
                                c.A1 = ms.ReadU32(c.SP + 1280);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                                c.V0 = ms.ReadU16(c.SP + 1224);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                                c.V1 = ms.ReadU16(c.SP + 1228);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 1228), c.V1); }
                                c.S0 = 16;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(16, 16); }
                                ms.WriteU8(c.SP + 30, (byte)c.S4);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.S4); }
                                ms.WriteU8(c.SP + 31, (byte)c.S1);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.S1); }
                                ms.WriteU16(c.SP + 24, (ushort)c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 24), c.S0); }
                                ms.WriteU16(c.SP + 26, (ushort)c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 26), c.S0); }
                                ms.WriteU16(c.SP + 20, (ushort)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                                ms.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
                                c.RA = 2148592704;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592704); }
                                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                                savedSP = c.SP;
                                c.A0 = (uint)(c.SP + 16);
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                                c.A2 = 12;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                                c.A1 = ms.ReadU32(c.SP + 1280);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                                c.A3 = ms.ReadU16(c.SP + 1224);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, (uint)(c.SP + 1224), c.A3); }
                                c.V1 = ms.ReadU16(c.SP + 1228);
                                if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 1228), c.V1); }
                                c.V0 = 80;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 80); }
                                ms.WriteU8(c.SP + 30, (byte)c.V0);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.V0); }
                                ms.WriteU8(c.SP + 31, (byte)c.S1);
                                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.S1); }
                                ms.WriteU16(c.SP + 24, (ushort)c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 24), c.S0); }
                                ms.WriteU16(c.SP + 26, (ushort)c.S0);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 26), c.S0); }
                                prevAt = c.V1;
                                c.V1 = c.V1 + 16;
                                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, prevAt); }
                                ms.WriteU16(c.SP + 20, (ushort)c.A3);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, (uint)(c.SP + 20), c.A3); }
                                ms.WriteU16(c.SP + 22, (ushort)c.V1);
                                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
                                c.RA = 2148592760;
                                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592760); }
                                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            }
                        }
                        else
                        {
                            // Value 1: the base X and Y words at SP+1224 and SP+1228 are first
                            // lowered by 16 in place, then six sprites are drawn around that new
                            // point (X', Y'). Example: X 160 and Y 92 become 144 and 76.
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 2); }
                            savedSP = c.SP;
                            c.A0 = (uint)(c.SP + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                            c.A2 = 12;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                            c.S2 = 224;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(18, 224); }
                            c.A1 = ms.ReadU32(c.SP + 1280);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                            // The subtractions work on whole words and are stored back, so every
                            // later halfword read in this branch sees the lowered values.
                            c.V0 = ms.ReadU32(c.SP + 1224);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.SP + 1224), c.V0); }
                            c.V1 = ms.ReadU32(c.SP + 1228);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, (uint)(c.SP + 1228), c.V1); }
                            prevAt = c.V0;
                            c.V0 = c.V0 - 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)(-16), c.V0, prevAt); }
                            ms.WriteU32(c.SP + 1224, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 1224), c.V0); }
                            c.V0 = ms.ReadU16(c.SP + 1224);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                            prevAt = c.V1;
                            c.V1 = c.V1 - 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)(-16), c.V1, prevAt); }
                            ms.WriteU32(c.SP + 1228, c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, (uint)(c.SP + 1228), c.V1); }
                            c.V1 = ms.ReadU16(c.SP + 1228);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 1228), c.V1); }
                            c.S0 = 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(16, 16); }
                            // First sprite: u 64, v 224 at (X', Y').
                            ms.WriteU8(c.SP + 30, (byte)c.S4);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.S4); }
                            ms.WriteU8(c.SP + 31, (byte)c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.S2); }
                            ms.WriteU16(c.SP + 24, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 24), c.S0); }
                            ms.WriteU16(c.SP + 26, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 26), c.S0); }
                            ms.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                            ms.WriteU16(c.SP + 22, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
                            c.RA = 2148592360;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592360); }
                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            savedSP = c.SP;
                            c.A0 = (uint)(c.SP + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                            c.A2 = 12;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                            c.A1 = ms.ReadU32(c.SP + 1280);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                            c.V0 = ms.ReadU16(c.SP + 1224);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                            c.V1 = ms.ReadU16(c.SP + 1228);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 1228), c.V1); }
                            c.S1 = 208;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(17, 208); }
                            ms.WriteU8(c.SP + 30, (byte)c.S4);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.S4); }
                            ms.WriteU8(c.SP + 31, (byte)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.S1); }
                            ms.WriteU16(c.SP + 24, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 24), c.S0); }
                            ms.WriteU16(c.SP + 26, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 26), c.S0); }
                            // Second sprite: v 208 at (X'+12, Y'+4), with u still 64.
                            originalRs = c.V0;
                            originalRt = c.A2;
                            c.V0 = originalRs + originalRt;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, originalRs, originalRt); }
                            prevAt = c.V1;
                            c.V1 = c.V1 + 4;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)4, c.V1, prevAt); }
                            ms.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                            ms.WriteU16(c.SP + 22, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
                            c.RA = 2148592420;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592420); }
                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            savedSP = c.SP;
                            c.A0 = (uint)(c.SP + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                            c.A1 = ms.ReadU32(c.SP + 1280);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                            // Here V1 takes X' and V0 takes Y', the reverse of the sprites around
                            // it. The stores put V1 into x and V0 + 16 into y, so this sprite
                            // lands at (X', Y'+16) with u 0.
                            c.V1 = ms.ReadU16(c.SP + 1224);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 1224), c.V1); }
                            c.V0 = ms.ReadU16(c.SP + 1228);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1228), c.V0); }
                            c.A2 = 12;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                            ms.WriteU8(c.SP + 30, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), 0); }
                            ms.WriteU8(c.SP + 31, (byte)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.S1); }
                            ms.WriteU16(c.SP + 24, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 24), c.S0); }
                            ms.WriteU16(c.SP + 26, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 26), c.S0); }
                            prevAt = c.V0;
                            c.V0 = c.V0 + 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, prevAt); }
                            ms.WriteU16(c.SP + 20, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 20), c.V1); }
                            ms.WriteU16(c.SP + 22, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 22), c.V0); }
                            c.RA = 2148592472;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592472); }
                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            savedSP = c.SP;
                            c.A0 = (uint)(c.SP + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                            c.A1 = ms.ReadU32(c.SP + 1280);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                            c.V0 = ms.ReadU16(c.SP + 1224);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                            c.V1 = ms.ReadU16(c.SP + 1228);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 1228), c.V1); }
                            c.A2 = 12;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                            ms.WriteU8(c.SP + 30, 0);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), 0); }
                            ms.WriteU8(c.SP + 31, (byte)c.S1);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.S1); }
                            ms.WriteU16(c.SP + 24, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 24), c.S0); }
                            ms.WriteU16(c.SP + 26, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 26), c.S0); }
                            // Fourth sprite: u 0, v 208 at (X'+16, Y'+16).
                            prevAt = c.V0;
                            c.V0 = c.V0 + 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, (short)16, c.V0, prevAt); }
                            prevAt = c.V1;
                            c.V1 = c.V1 + 16;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)16, c.V1, prevAt); }
                            ms.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                            ms.WriteU16(c.SP + 22, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
                            c.RA = 2148592528;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592528); }
                            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                            savedSP = c.SP;
                            c.A0 = (uint)(c.SP + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                            c.A2 = 12;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                            c.A1 = ms.ReadU32(c.SP + 1280);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                            c.V0 = ms.ReadU32(c.SP + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, (uint)(c.SP + 16), c.V0); }
                            c.T0 = ms.ReadU16(c.SP + 1224);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(8, (uint)(c.SP + 1224), c.T0); }
                            c.V1 = ms.ReadU16(c.SP + 1228);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 1228), c.V1); }
                            // Fifth sprite: bit 22 is ORed into the attribute and u 64, v 224 are
                            // set; GsSortFlipSprite draws it at (X', Y'+32).
                            c.A3 = 4194304;
                            if (Pgxp.CpuTracking) { PgxpCpu.Lui(7, c.A3); }
                            ms.WriteU8(c.SP + 30, (byte)c.S4);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.S4); }
                            ms.WriteU8(c.SP + 31, (byte)c.S2);
                            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.S2); }
                            ms.WriteU16(c.SP + 24, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 24), c.S0); }
                            ms.WriteU16(c.SP + 26, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 26), c.S0); }
                            originalRs = c.V0;
                            originalRt = c.A3;
                            c.V0 = originalRs | originalRt;
                            if (Pgxp.CpuTracking) { PgxpCpu.Bitwise(2, 2, 7, c.V0, originalRs, originalRt); }
                            prevAt = c.V1;
                            c.V1 = c.V1 + 32;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)32, c.V1, prevAt); }
                            ms.WriteU32(c.SP + 16, c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0); }
                            ms.WriteU16(c.SP + 20, (ushort)c.T0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(8, (uint)(c.SP + 20), c.T0); }
                            ms.WriteU16(c.SP + 22, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
                            c.RA = 2148592596;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592596); }
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            // The last sprite writes neither u, v nor the attribute. It therefore
                            // reuses u 64, v 224 and the bit-22 attribute from the fifth sprite,
                            // drawn at (X'+12, Y'+32).
                            savedSP = c.SP;
                            c.A0 = (uint)(c.SP + 16);
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                            c.A1 = ms.ReadU32(c.SP + 1280);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                            c.V0 = ms.ReadU16(c.SP + 1224);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                            c.V1 = ms.ReadU16(c.SP + 1228);
                            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, (uint)(c.SP + 1228), c.V1); }
                            c.A2 = 12;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                            ms.WriteU16(c.SP + 24, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 24), c.S0); }
                            ms.WriteU16(c.SP + 26, (ushort)c.S0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(16, (uint)(c.SP + 26), c.S0); }
                            originalRs = c.V0;
                            originalRt = c.A2;
                            c.V0 = originalRs + originalRt;
                            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 6, c.V0, originalRs, originalRt); }
                            prevAt = c.V1;
                            c.V1 = c.V1 + 32;
                            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, (short)32, c.V1, prevAt); }
                            ms.WriteU16(c.SP + 20, (ushort)c.V0);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                            ms.WriteU16(c.SP + 22, (ushort)c.V1);
                            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, (uint)(c.SP + 22), c.V1); }
                            c.RA = 2148592900;
                            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148592900); }
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        }
                    }
                    // Byte +5 is read again; only the value 3 draws one more fast sprite here,
                    // whereas the sets above needed the value 1.
                    c.V1 = ms.ReadU8(c.S3 + 5);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, 3); }
                    if (c.V1 != c.V0)
                    {
                        savedSP = c.SP;
                        c.V1 = (uint)(c.SP + 1152);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)1152, c.V1, savedSP); }
                    }
                    else
                    {
                        savedSP = c.SP;
                        c.V1 = (uint)(c.SP + 1152);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, (short)1152, c.V1, savedSP); }
                        // Byte +9 plus 4 selects a 4-byte entry of the SP+1152 table. Its bytes 0
                        // and 1 give u and v, bytes 2 and 3 give w and h, and the sprite sits at
                        // the base X and Y with A2 = 12. Example: byte +9 = 2 selects entry 6 at
                        // SP+1176.
                        c.V0 = ms.ReadU8(c.S3 + 9);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        c.A1 = ms.ReadU16(c.SP + 1228);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(5, (uint)(c.SP + 1228), c.A1); }
                        originalRs = c.V0;
                        c.S0 = (uint)(originalRs + 4);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 2, (short)4, c.S0, originalRs); }
                        originalRt = c.S0;
                        c.V0 = (uint)(originalRt << 2);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 16, 2, c.V0, originalRt); }
                        originalRs = c.V1;
                        originalRt = c.V0;
                        c.V1 = (uint)(originalRs + originalRt);
                        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, originalRs, originalRt); }
                        c.V0 = ms.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        ms.WriteU8(c.SP + 30, (byte)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 30), c.V0); }
                        c.A2 = ms.ReadU8((uint)(c.V1 + 1));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(6); }
                        c.V0 = ms.ReadU16(c.SP + 1224);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, (uint)(c.SP + 1224), c.V0); }
                        // The y store uses A1 before A1 is reloaded with the caller's A0 for the
                        // call.
                        ms.WriteU16(c.SP + 22, (ushort)c.A1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(5, (uint)(c.SP + 22), c.A1); }
                        c.A1 = ms.ReadU32(c.SP + 1280);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, (uint)(c.SP + 1280), c.A1); }
                        ms.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 20), c.V0); }
                        ms.WriteU8(c.SP + 31, (byte)c.A2);
                        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem((uint)(c.SP + 31), c.A2); }
                        c.V0 = ms.ReadU8((uint)(c.V1 + 2));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        savedSP = c.SP;
                        c.A0 = (uint)(c.SP + 16);
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, (short)16, c.A0, savedSP); }
                        ms.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0); }
                        c.V0 = ms.ReadU8((uint)(c.V1 + 3));
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        c.A2 = 12;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(6, 12); }
                        ms.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0); }
                        c.RA = 2148593000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, 2148593000); }
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    }
                }
            }
            // RA, FP and S7 to S0 are restored from the slots written at entry. S3 in particular
            // gets the caller's value back in place of the record pointer.
            c.RA = ms.ReadU32(c.SP + 1276);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, (uint)(c.SP + 1276), c.RA); }
            c.FP = ms.ReadU32(c.SP + 1272);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, (uint)(c.SP + 1272), c.FP); }
            c.S7 = ms.ReadU32(c.SP + 1268);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, (uint)(c.SP + 1268), c.S7); }
            c.S6 = ms.ReadU32(c.SP + 1264);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, (uint)(c.SP + 1264), c.S6); }
            c.S5 = ms.ReadU32(c.SP + 1260);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, (uint)(c.SP + 1260), c.S5); }
            c.S4 = ms.ReadU32(c.SP + 1256);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, (uint)(c.SP + 1256), c.S4); }
            c.S3 = ms.ReadU32(c.SP + 1252);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, (uint)(c.SP + 1252), c.S3); }
            c.S2 = ms.ReadU32(c.SP + 1248);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, (uint)(c.SP + 1248), c.S2); }
            c.S1 = ms.ReadU32(c.SP + 1244);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, (uint)(c.SP + 1244), c.S1); }
            c.S0 = ms.ReadU32(c.SP + 1240);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, (uint)(c.SP + 1240), c.S0); }
            // Releases the 1280-byte frame, so SP matches its entry value.
            savedSP = c.SP;
            c.SP = (uint)(c.SP + 1280);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)1280, c.SP, savedSP); }
    }
}
