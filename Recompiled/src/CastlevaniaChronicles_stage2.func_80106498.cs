/*
 * Builds a sprite record at c.SP+64 and sorts it up to fourteen times for the record addressed by
 * c.A1, passing c.A0 as the second argument of every GsSortFlipSprite and GsSortFastSprite call.
 * Three byte tables are first copied from 0x801007A8 onto the frame. Record bytes +2, +5 and +10
 * then choose between sorting nothing, one entry with fixed fields, or a longer sequence. Before
 * each sort, func_80028638 fills halfwords at c.SP+112 and c.SP+116 that, plus table offsets,
 * become the halfwords at c.SP+68 and c.SP+70. The longer sequence walks two chains of 180-byte
 * records, five links each, via their byte +8.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106498(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException if m is any other IMemory implementation, so
            // callers must pass a PSMemory instance; every read and write below goes through ps.
            var ps = (PSMemory)m;
            // pre keeps the old c.SP only so the tracking call can record the source value. The
            // 152 bytes below hold the saved values at +120..+148, the three tables at +16..+63,
            // the sprite record from +64, and the two result slots at +112 and +116.
            uint pre = c.SP;
            c.SP = c.SP - 152;
            // Every `if (Pgxp.CpuTracking)` line repeats the preceding operation for PgxpCpu by
            // register number: 29 here, 31 for c.RA, 16 to 22 for c.S0 to c.S6, 2 to 7 for c.V0 to
            // c.A3. These calls take plain values rather than c or m, and byte and unaligned loads
            // are followed by Invalidate instead of a value-carrying call.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -152, c.SP, pre);

            // Each saved value is stored before its slot is reused. S5 and S3 go first because
            // they are overwritten at once with the incoming c.A0 and c.A1. RA, S6, S4, S2, S1 and
            // S0 follow and are reloaded from the same offsets by the exit sequence.
            ps.WriteU32(c.SP + 140, c.S5);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 140, c.S5);
            // c.A0 and c.A1 are moved into S5 and S3 because every later call rebuilds the A
            // values. The code relies on the S values surviving those calls, as it does for S0,
            // S1, S2, S4 and S6 further on.
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
            ps.WriteU32(c.SP + 132, c.S3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 132, c.S3);
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 5, c.S3);
            // 0x80100000. The three tables sit at +1960, +1984 and +2000 from it, that is
            // 0x801007A8, 0x801007C0 and 0x801007D0, which are 48 contiguous source bytes.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            ps.WriteU32(c.SP + 148, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 148, c.RA);
            ps.WriteU32(c.SP + 144, c.S6);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 144, c.S6);
            ps.WriteU32(c.SP + 136, c.S4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 136, c.S4);
            ps.WriteU32(c.SP + 128, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 128, c.S2);
            ps.WriteU32(c.SP + 124, c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 124, c.S1);
            ps.WriteU32(c.SP + 120, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 120, c.S0);
            uint t17 = c.V0;
            c.T5 = c.V0 + 1960;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, 1960, c.T5, t17);
            // Each ReadWordLeft(+3) / ReadWordRight(+0) pair assembles one little-endian 32-bit
            // word from an address that may be unaligned. The old value is passed in so that the
            // bytes one half does not cover are merged from it, and together the two halves yield
            // the whole word whatever the alignment.
            c.T2 = ps.ReadWordLeft(c.T2, c.T5 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ps.ReadWordRight(c.T2, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = ps.ReadWordLeft(c.T3, c.T5 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = ps.ReadWordRight(c.T3, c.T5 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T4 = ps.ReadWordLeft(c.T4, c.T5 + 11);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            c.T4 = ps.ReadWordRight(c.T4, c.T5 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            // The matching WriteWordLeft/WriteWordRight pairs store those three words to
            // c.SP+16..+27. Table A, 24 bytes at c.SP+16, is built in two rounds of three words.
            ps.WriteWordLeft(c.SP + 19, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 19, c.T2);
            ps.WriteWordRight(c.SP + 16, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 16, c.T2);
            ps.WriteWordLeft(c.SP + 23, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 23, c.T3);
            ps.WriteWordRight(c.SP + 20, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 20, c.T3);
            ps.WriteWordLeft(c.SP + 27, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 27, c.T4);
            ps.WriteWordRight(c.SP + 24, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 24, c.T4);
            // Second round: source bytes +12..+23 go to c.SP+28..+39, completing table A. Later
            // code reads its 24 bytes as eight 3-byte entries, with entry n starting at
            // c.SP+16+3n.
            c.T2 = ps.ReadWordLeft(c.T2, c.T5 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ps.ReadWordRight(c.T2, c.T5 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = ps.ReadWordLeft(c.T3, c.T5 + 19);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = ps.ReadWordRight(c.T3, c.T5 + 16);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T4 = ps.ReadWordLeft(c.T4, c.T5 + 23);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            c.T4 = ps.ReadWordRight(c.T4, c.T5 + 20);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            ps.WriteWordLeft(c.SP + 31, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.T2);
            ps.WriteWordRight(c.SP + 28, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 28, c.T2);
            ps.WriteWordLeft(c.SP + 35, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 35, c.T3);
            ps.WriteWordRight(c.SP + 32, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 32, c.T3);
            ps.WriteWordLeft(c.SP + 39, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 39, c.T4);
            ps.WriteWordRight(c.SP + 36, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36, c.T4);
            // Table B takes the 16 source bytes at +1984..+1999 and stores them to c.SP+40..+55.
            // Later code reads it as eight 2-byte entries, with entry n at c.SP+40+2n, sometimes
            // using byte 0 of an entry and sometimes byte 1.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t18 = c.V0;
            c.T5 = c.V0 + 1984;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, 1984, c.T5, t18);
            c.T2 = ps.ReadWordLeft(c.T2, c.T5 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ps.ReadWordRight(c.T2, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = ps.ReadWordLeft(c.T3, c.T5 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = ps.ReadWordRight(c.T3, c.T5 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T4 = ps.ReadWordLeft(c.T4, c.T5 + 11);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            c.T4 = ps.ReadWordRight(c.T4, c.T5 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            ps.WriteWordLeft(c.SP + 43, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 43, c.T2);
            ps.WriteWordRight(c.SP + 40, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 40, c.T2);
            ps.WriteWordLeft(c.SP + 47, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 47, c.T3);
            ps.WriteWordRight(c.SP + 44, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 44, c.T3);
            ps.WriteWordLeft(c.SP + 51, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 51, c.T4);
            ps.WriteWordRight(c.SP + 48, c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 48, c.T4);
            c.T2 = ps.ReadWordLeft(c.T2, c.T5 + 15);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ps.ReadWordRight(c.T2, c.T5 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            // The fourth table B word needs only T2, so table B takes four words where table A
            // took six.
            ps.WriteWordLeft(c.SP + 55, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 55, c.T2);
            ps.WriteWordRight(c.SP + 52, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 52, c.T2);
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint t19 = c.SP;
            // S0 and S6 keep the addresses of tables A and B (c.SP+16 and c.SP+40) across the
            // coming calls. S4 gets table C's address, c.SP+56, on both sides of the byte +2 test.
            c.S0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 16, c.S0, t19);
            uint t20 = c.SP;
            c.S6 = c.SP + 40;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 29, 40, c.S6, t20);
            uint t21 = c.V0;
            // Table C: 8 bytes from +2000 go to c.SP+56..+63, one signed byte per entry. All three
            // tables therefore hold eight entries, and indexes 0..7 stay inside the copied bytes.
            c.T5 = c.V0 + 2000;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, 2000, c.T5, t21);
            c.T2 = ps.ReadWordLeft(c.T2, c.T5 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = ps.ReadWordRight(c.T2, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = ps.ReadWordLeft(c.T3, c.T5 + 7);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T3 = ps.ReadWordRight(c.T3, c.T5 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            ps.WriteWordLeft(c.SP + 59, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.T2);
            ps.WriteWordRight(c.SP + 56, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.T2);
            ps.WriteWordLeft(c.SP + 63, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63, c.T3);
            ps.WriteWordRight(c.SP + 60, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.T3);
            // The halfwords at c.SP+88 and c.SP+90 are zeroed once here, and no later line writes
            // them, so every sort call sees them as 0. The remaining sprite fields are filled
            // separately on each path.
            ps.WriteU16(c.SP + 90, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 90, 0);
            ps.WriteU16(c.SP + 88, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 88, 0);
            // Record byte +2 gates everything. When it is 0, nothing is sorted and control goes
            // straight to the restore sequence.
            c.V0 = ps.ReadU8(c.S3 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // Both sides point S4 at table C (c.SP+56). The nonzero side later reads table C
            // through c.S4 + c.S2 before S4 is reassigned to 32.
            if (c.V0 == 0u) {
                uint t22 = c.SP;
                c.S4 = c.SP + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, 56, c.S4, t22);
            } else {
                uint t23 = c.SP;
                c.S4 = c.SP + 56;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 29, 56, c.S4, t23);
                // Record byte +5 picks the mode. 255 sorts nothing, 10 sorts one entry with
                // constant fields, and any other value defers to record byte +10.
                c.V1 = ps.ReadU8(c.S3 + 5);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 255;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 == c.V0) {
                    // For 255, only c.V0 is set to 10 before control falls through to the restore
                    // sequence.
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 10;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if (c.V1 == c.V0) {
                        // Mode 10: func_80028638 gets the sum of record words +88 and +128 in
                        // c.A0, word +92 in c.A1, and the addresses c.SP+112 and c.SP+116 in c.A2
                        // and c.A3. Only the low halfwords of those two slots are read afterwards.
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        uint t24 = c.SP;
                        c.A2 = c.SP + 112;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 112, c.A2, t24);
                        uint t25 = c.SP;
                        c.A3 = c.SP + 116;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 116, c.A3, t25);
                        c.V0 = ps.ReadU32(c.S3 + 88);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S3 + 88, c.V0);
                        c.A0 = ps.ReadU32(c.S3 + 128);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 128, c.A0);
                        c.A1 = ps.ReadU32(c.S3 + 92);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 92, c.A1);
                        uint t26 = c.V0;
                        uint t27 = c.A0;
                        // Plain uint addition, so the sum wraps modulo 2^32. For example, words
                        // 0x100 and 0x20 give 0x120.
                        c.A0 = t26 + t27;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 2, 4, c.A0, t26, t27);
                        // c.RA is set to a fixed value before each call. The caller's own c.RA was
                        // saved at c.SP+148 and is reloaded at exit.
                        c.RA = 2148558324u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80028638(c, m);
                        uint t28 = c.SP;
                        // After the call, c.A0 to c.A3 are rebuilt: c.A0 points at the sprite
                        // record at c.SP+64, c.A1 is the forwarded S5, and c.A2 becomes 13. c.A3 =
                        // 16 is also stored as the halfwords at c.SP+72, c.SP+74 and c.SP+80.
                        c.A0 = c.SP + 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 64, c.A0, t28);
                        c.A1 = c.S5;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                        c.V0 = 30;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.A3 = 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                        // Constant fields of mode 10, as offsets from c.SP: halfword +76 = 30, +80
                        // = 16, +82 = 481, byte +78 = 32 and byte +79 = 192. The other path writes
                        // 29, 48 and 482 into the same three halfwords.
                        ps.WriteU16(c.SP + 76, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 76, c.V0);
                        c.V0 = 481;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.SP + 80, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 80, c.A3);
                        ps.WriteU16(c.SP + 82, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 82, c.V0);
                        // Record byte +6 is read here so it can be shifted into word +64 once the
                        // constant fields are out of the way.
                        c.V1 = ps.ReadU8(c.S3 + 6);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 32;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 78, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 78, c.V0);
                        c.V0 = 192;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 79, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79, c.V0);
                        c.V0 = ps.ReadU16(c.SP + 112);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 112, c.V0);
                        c.A2 = 13;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        ps.WriteU16(c.SP + 72, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 72, c.A3);
                        ps.WriteU16(c.SP + 74, (ushort)c.A3);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 74, c.A3);
                        // Word +64 is record byte +6 shifted left 23 bits, with bit 6 set. Byte 1
                        // gives 0x00800040 and byte 0 gives 0x40. A byte of 2 or more also sets
                        // bits above bit 23, since no mask is applied.
                        uint t29 = c.V1;
                        c.V1 = c.V1 << 23;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, t29);
                        uint t30 = c.V1;
                        c.V1 = c.V1 | 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, t30);
                        ps.WriteU32(c.SP + 64, c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 64, c.V1);
                        // Both result halfwords are pulled back by 8 before storing, so 100 and 50
                        // from func_80028638 become 92 and 42 at c.SP+68 and c.SP+70. ReadU16
                        // zero-extends, but only the low 16 bits are stored, so a result of 5
                        // still stores 0xFFFD, the same bits as -3.
                        c.V1 = ps.ReadU16(c.SP + 116);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 116, c.V1);
                        uint t31 = c.V0;
                        c.V0 = c.V0 - 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t31);
                        ps.WriteU16(c.SP + 68, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 68, c.V0);
                        uint t32 = c.V1;
                        c.V1 = c.V1 - 8;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, t32);
                        ps.WriteU16(c.SP + 70, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 70, c.V1);
                        c.RA = 2148558428u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // This sort ends mode 10. Nothing else in that branch runs, and control
                        // goes to the restore sequence.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    } else {
                        c.V0 = 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // Record byte +10 must equal 1 for anything to be sorted here. S1 keeps
                        // that 1 across the next calls, so the later compares against S1 (c.S2 !=
                        // c.S1, byte +10 != c.S1) test against 1.
                        c.S1 = ps.ReadU8(c.S3 + 10);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
                        if (c.S1 != c.V0) {
                            uint t33 = c.SP;
                            c.A2 = c.SP + 112;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 112, c.A2, t33);
                        } else {
                            uint t35 = c.SP;
                            c.A2 = c.SP + 112;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 112, c.A2, t35);
                            // Unlike mode 10, c.A0 is record word +88 alone. c.A1 is word +92, and
                            // the results again land at c.SP+112 and c.SP+116.
                            c.A0 = ps.ReadU32(c.S3 + 88);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 88, c.A0);
                            c.A1 = ps.ReadU32(c.S3 + 92);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S3 + 92, c.A1);
                            uint t36 = c.SP;
                            c.A3 = c.SP + 116;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 116, c.A3, t36);
                            c.RA = 2148558468u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80028638(c, m);
                            // 0x00800000 | 64 = 0x00800040 is the word stored at +64 for this
                            // first sprite. It is stored before c.V1 is reused for the index
                            // arithmetic.
                            c.V1 = 8388608;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            uint t37 = c.V1;
                            c.V1 = c.V1 | 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, t37);
                            // S2 = record word +116 is the entry index for all three tables and
                            // survives the calls. It is compared with 1 twice further on, and is
                            // replaced by the record-table base only after its last use.
                            c.S2 = ps.ReadU32(c.S3 + 116);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.S3 + 116, c.S2);
                            c.V0 = 29;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Fixed fields for this path, as offsets from c.SP: halfword +76 = 29,
                            // +80 = 48, +82 = 482. No later line changes them, so every remaining
                            // sort in this branch reuses them.
                            ps.WriteU16(c.SP + 76, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 76, c.V0);
                            c.V0 = 48;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU16(c.SP + 80, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 80, c.V0);
                            c.V0 = 482;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            c.A1 = c.S5;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                            c.A2 = 13;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            ps.WriteU16(c.SP + 82, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 82, c.V0);
                            ps.WriteU32(c.SP + 64, c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 64, c.V1);
                            // Table A entry address: c.V1 = 2*S2, then c.A3 = 3*S2 + c.S0
                            // (c.SP+16). For S2 = 2 that is c.SP+22. Its bytes 0 and 1 become
                            // bytes +78 and +79, and its byte 2 feeds halfword +72.
                            uint t38 = c.S2;
                            c.V1 = c.S2 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, t38);
                            uint t39 = c.V1;
                            uint t40 = c.S2;
                            c.A3 = t39 + t40;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 3, 18, c.A3, t39, t40);
                            uint t41 = c.S0;
                            uint t42 = c.A3;
                            c.A3 = t41 + t42;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 16, 7, c.A3, t41, t42);
                            uint t43 = c.SP;
                            // S0 is reassigned to the sprite record address c.SP+64 once table A's
                            // address has been consumed into c.A3. From here on, table A is
                            // reached only by fixed c.SP offsets.
                            c.S0 = c.SP + 64;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, 64, c.S0, t43);
                            c.V0 = ps.ReadU8(c.A3);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.A0 = c.S0;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                            ps.WriteU8(c.SP + 78, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 78, c.V0);
                            c.V0 = ps.ReadU8(c.A3 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            // c.V1 = S6 + 2*S2 addresses the table B entry, and byte 1 of it is
                            // read; for S2 = 2 that is c.SP+45. The second-chain flip sprite later
                            // reads byte 0 of the same entry instead.
                            uint t44 = c.S6;
                            uint t45 = c.V1;
                            c.V1 = t44 + t45;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 22, 3, c.V1, t44, t45);
                            ps.WriteU8(c.SP + 79, (byte)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79, c.V0);
                            c.V1 = ps.ReadU8(c.V1 + 1);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = ps.ReadU16(c.SP + 112);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 112, c.V0);
                            // Shifting left 24 and then arithmetic-right 24 sign-extends the byte,
                            // so 0xF8 becomes -8 and 0x08 stays 8. The signed offset is added to
                            // halfword c.SP+112, and the low 16 bits are stored at c.SP+68.
                            uint t46 = c.V1;
                            c.V1 = c.V1 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, t46);
                            uint t47 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, t47);
                            uint t48 = c.V0;
                            uint t49 = c.V1;
                            c.V0 = t48 + t49;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t48, t49);
                            ps.WriteU16(c.SP + 68, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 68, c.V0);
                            // c.S4 + c.S2 indexes table C directly, one byte per entry at
                            // c.SP+56+S2. Its signed value is added to halfword c.SP+116, and the
                            // result is stored at c.SP+70.
                            uint t50 = c.S4;
                            uint t51 = c.S2;
                            c.V0 = t50 + t51;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 18, c.V0, t50, t51);
                            c.V1 = ps.ReadU8(c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                            c.V0 = ps.ReadU16(c.SP + 116);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 116, c.V0);
                            uint t52 = c.V1;
                            c.V1 = c.V1 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, t52);
                            uint t53 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, t53);
                            uint t54 = c.V0;
                            uint t55 = c.V1;
                            c.V0 = t54 + t55;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t54, t55);
                            ps.WriteU16(c.SP + 70, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 70, c.V0);
                            // Byte 2 of the table A entry, sign-extended, becomes halfword +72,
                            // and +74 is 32. S4 takes that 32, so it no longer holds table C's
                            // address, and later +74 stores reuse it.
                            c.V0 = ps.ReadU8(c.A3 + 2);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            c.S4 = 32;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                            ps.WriteU16(c.SP + 74, (ushort)c.S4);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 74, c.S4);
                            uint t56 = c.V0;
                            c.V0 = c.V0 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, t56);
                            uint t57 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 24);
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, t57);
                            ps.WriteU16(c.SP + 72, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 72, c.V0);
                            c.RA = 2148558636u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                            // When the index is 1, a second flip sprite is sorted from fixed
                            // cells. These are table A's last entry (c.SP+37..+39), table C entry
                            // 1 (c.SP+57), and table B byte 14 plus record byte +6. Word +64 and
                            // halfwords +76, +80 and +82 still hold the first sprite's values.
                            if (c.S2 != c.S1) {
                                c.V0 = 64;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            } else {
                                c.V0 = 64;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.A0 = c.S0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                c.A1 = c.S5;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                                c.A2 = 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                // T0 is table C entry 1, sign-extended. c.V0 and c.V1 take table A
                                // bytes 21 and 22 for +78 and +79, and c.A3 takes byte 23,
                                // sign-extended, for +72.
                                c.T0 = ps.ReadU8(c.SP + 57);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                c.V0 = ps.ReadU8(c.SP + 37);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = ps.ReadU8(c.SP + 38);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.A3 = ps.ReadU8(c.SP + 39);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                uint t58 = c.T0;
                                c.T0 = c.T0 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 24, c.T0, t58);
                                uint t59 = c.T0;
                                c.T0 = (uint)((int)c.T0 >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 24, c.T0, t59);
                                uint t60 = c.A3;
                                c.A3 = c.A3 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 24, c.A3, t60);
                                ps.WriteU8(c.SP + 78, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 78, c.V0);
                                ps.WriteU8(c.SP + 79, (byte)c.V1);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79, c.V1);
                                // c.V1 = c.S6 + record byte +6, then the load adds 14. Byte 0
                                // reads c.SP+54 and byte 1 reads c.SP+55, the two bytes of table
                                // B's last entry. The signed result offsets halfword c.SP+112 into
                                // +68.
                                c.V1 = ps.ReadU8(c.S3 + 6);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.V0 = ps.ReadU16(c.SP + 116);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 116, c.V0);
                                uint t61 = c.S6;
                                uint t62 = c.V1;
                                c.V1 = t61 + t62;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 22, 3, c.V1, t61, t62);
                                c.V1 = ps.ReadU8(c.V1 + 14);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                uint t63 = c.V0;
                                uint t64 = c.T0;
                                c.V0 = t63 + t64;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 8, c.V0, t63, t64);
                                ps.WriteU16(c.SP + 70, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 70, c.V0);
                                c.V0 = ps.ReadU16(c.SP + 112);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 112, c.V0);
                                uint t65 = c.A3;
                                c.A3 = (uint)((int)c.A3 >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 24, c.A3, t65);
                                ps.WriteU16(c.SP + 72, (ushort)c.A3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 72, c.A3);
                                ps.WriteU16(c.SP + 74, (ushort)c.S4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 74, c.S4);
                                uint t66 = c.V1;
                                c.V1 = c.V1 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, t66);
                                uint t67 = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, t67);
                                uint t68 = c.V0;
                                uint t69 = c.V1;
                                c.V0 = t68 + t69;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t68, t69);
                                ps.WriteU16(c.SP + 68, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 68, c.V0);
                                c.RA = 2148558752u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                c.V0 = 64;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            // From here on, every sprite uses 64 as word +64, dropping the
                            // 0x00800000 bit the first flip sprite carried. c.V0 was set to 64 on
                            // both sides of the index test, so this store needs no branch.
                            ps.WriteU32(c.SP + 64, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 64, c.V0);
                            // Record byte +10 is read again after the sort calls and compared with
                            // S1, which is still 1. If it no longer equals 1, both chains are
                            // skipped and S1 is cleared.
                            c.V0 = ps.ReadU8(c.S3 + 10);
                            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            if (c.V0 != c.S1) {
                                c.S1 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                            } else {
                                c.S1 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                                // Record byte +8 is the index of the first chain element. c.S6
                                // becomes 0x80060000 - 22456 = 0x8005A848, the base of the
                                // 180-byte records, replacing the table B address S6 held.
                                c.A0 = ps.ReadU8(c.S3 + 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                c.V0 = 2147876864;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                uint t70 = c.V0;
                                c.S6 = c.V0 - 22456;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, -22456, c.S6, t70);
                                uint t71 = c.A0;
                                // The index is multiplied by 180 in steps: 2i, +i = 3i, <<4 = 48i,
                                // -3i = 45i, <<2 = 180i. For i = 2 that gives 4, 6, 96, 90, 360,
                                // so S0 = 0x8005A848 + 360. c.V1 starts at 2i here and again at
                                // the bottom of each pass, so the loop body can finish the
                                // product.
                                c.V1 = c.A0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, t71);
                                // Exactly five passes run. S1 is incremented before the sort, and
                                // the loop stops once S1 reaches 5, so passes run with S1 = 1..5.
                                // Interrupts.Poll is called with c and m at the top of each pass,
                                // and each pass follows byte +8 of the record it just drew to find
                                // the next one.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    uint t72 = c.V1;
                                    uint t73 = c.A0;
                                    c.V1 = t72 + t73;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t72, t73);
                                    uint t74 = c.V1;
                                    c.V0 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t74);
                                    uint t75 = c.V0;
                                    uint t76 = c.V1;
                                    c.V0 = t75 - t76;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t75, t76);
                                    uint t77 = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t77);
                                    uint t78 = c.V0;
                                    uint t79 = c.S6;
                                    c.S0 = t78 + t79;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 22, c.S0, t78, t79);
                                    uint t80 = c.SP;
                                    c.A2 = c.SP + 112;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 112, c.A2, t80);
                                    uint t81 = c.SP;
                                    c.A3 = c.SP + 116;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 116, c.A3, t81);
                                    // Record words +88 and +92, the same offsets read from the
                                    // argument record, go to func_80028638 together with the
                                    // result slots c.SP+112 and c.SP+116. S0 keeps the record
                                    // address across the call for the byte +8 read after the sort.
                                    c.A0 = ps.ReadU32(c.S0 + 88);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                                    c.A1 = ps.ReadU32(c.S0 + 92);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
                                    uint t82 = c.S1;
                                    c.S1 = c.S1 + 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, t82);
                                    c.RA = 2148558836u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80028638(c, m);
                                    uint t83 = c.SP;
                                    c.A0 = c.SP + 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 64, c.A0, t83);
                                    c.A1 = c.S5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                                    c.A2 = 13;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    // All five chain sprites use table A entry 5 (c.SP+31..+33):
                                    // bytes 0 and 1 go to +78 and +79, byte 2 is sign-extended
                                    // into +72, and +74 is 32. Fields +64, +76, +80 and +82 keep
                                    // the values written earlier.
                                    c.A3 = ps.ReadU8(c.SP + 33);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                    c.V0 = ps.ReadU8(c.SP + 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.V1 = ps.ReadU8(c.SP + 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.S4 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                                    ps.WriteU16(c.SP + 74, (ushort)c.S4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 74, c.S4);
                                    ps.WriteU8(c.SP + 78, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 78, c.V0);
                                    c.V0 = ps.ReadU16(c.SP + 112);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 112, c.V0);
                                    uint t84 = c.A3;
                                    c.A3 = c.A3 << 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 24, c.A3, t84);
                                    ps.WriteU8(c.SP + 79, (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79, c.V1);
                                    c.V1 = ps.ReadU16(c.SP + 116);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 116, c.V1);
                                    uint t85 = c.A3;
                                    c.A3 = (uint)((int)c.A3 >> 24);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 24, c.A3, t85);
                                    ps.WriteU16(c.SP + 72, (ushort)c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 72, c.A3);
                                    uint t86 = c.V0;
                                    // Halfword +68 is the first result minus 16, and +70 is the
                                    // second result unchanged, so results 120 and 60 store 104 and
                                    // 60. Unlike the flip sprites, no table B or C offset is
                                    // added.
                                    c.V0 = c.V0 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, t86);
                                    ps.WriteU16(c.SP + 68, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 68, c.V0);
                                    ps.WriteU16(c.SP + 70, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 70, c.V1);
                                    c.RA = 2148558912u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // This sort uses GsSortFastSprite with the same c.A0, c.A1 and
                                    // c.A2 pattern as the flip sorts.
                                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                                    uint t87 = c.S1;
                                    // The next index is read from the current record before the
                                    // count test. After the fifth pass, c.A0 holds that record's
                                    // successor, and the code after the loop then overwrites it
                                    // with record byte +9.
                                    c.V0 = ((int)c.S1 < 5) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 5, c.V0, t87);
                                    c.A0 = ps.ReadU8(c.S0 + 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    if (c.V0 == 0u) break;
                                    uint t88 = c.A0;
                                    c.V1 = c.A0 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, t88);
                                }
                                uint t89 = c.A0;
                                c.V1 = c.A0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, t89);
                                // Record byte +9 names the head of the second chain. It is scaled
                                // by 180 the same way (3j, 45j, 180j), and that record's words +88
                                // and +92 go to func_80028638. S3 still holds the argument record
                                // address for this read.
                                c.A0 = ps.ReadU8(c.S3 + 9);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                uint t90 = c.SP;
                                c.A2 = c.SP + 112;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 112, c.A2, t90);
                                uint t91 = c.A0;
                                c.V0 = c.A0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, t91);
                                uint t92 = c.V0;
                                uint t93 = c.A0;
                                c.V0 = t92 + t93;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, t92, t93);
                                uint t94 = c.V0;
                                c.V1 = c.V0 << 4;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, t94);
                                uint t95 = c.V1;
                                uint t96 = c.V0;
                                c.V1 = t95 - t96;
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, t95, t96);
                                uint t97 = c.V1;
                                c.V1 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t97);
                                // c.S6 is recomputed to the same 0x8005A848. S6 keeps this base
                                // through the second flip sprite and is then copied into S2 for
                                // the second chain.
                                c.V0 = 2147876864;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                uint t98 = c.V0;
                                c.S6 = c.V0 - 22456;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, -22456, c.S6, t98);
                                uint t99 = c.V1;
                                uint t100 = c.S6;
                                c.S0 = t99 + t100;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 3, 22, c.S0, t99, t100);
                                c.A0 = ps.ReadU32(c.S0 + 88);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                                c.A1 = ps.ReadU32(c.S0 + 92);
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
                                uint t101 = c.SP;
                                c.A3 = c.SP + 116;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 116, c.A3, t101);
                                c.RA = 2148558984u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80028638(c, m);
                                // S3 now holds 64, the value stored as word +64 below. The
                                // argument record's address is no longer in S3 and comes back only
                                // from c.SP+132 in the exit sequence, so nothing after this line
                                // may read the record through S3.
                                c.S3 = 64;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                                uint t102 = c.S2;
                                c.V1 = c.S2 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 18, 1, c.V1, t102);
                                uint t103 = c.V1;
                                uint t104 = c.S2;
                                c.V0 = t103 + t104;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 18, c.V0, t103, t104);
                                uint t105 = c.SP;
                                // c.A2 = c.SP+16 + 3*S2 is the table A entry for the same index as
                                // the first flip sprite. S1 = c.SP+64 keeps the sprite record
                                // address for this sort and the optional one after it.
                                c.A2 = c.SP + 16;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 16, c.A2, t105);
                                uint t106 = c.A2;
                                uint t107 = c.V0;
                                c.A2 = t106 + t107;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(6, 6, 2, c.A2, t106, t107);
                                uint t108 = c.SP;
                                uint t109 = c.S3;
                                c.S1 = t108 + t109;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 29, 19, c.S1, t108, t109);
                                ps.WriteU32(c.SP + 64, c.S3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 64, c.S3);
                                // Table A entry bytes 0 and 1 go to +78 and +79, exactly as for
                                // the first flip sprite.
                                c.V0 = ps.ReadU8(c.A2);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.A0 = c.S1;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                ps.WriteU8(c.SP + 78, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 78, c.V0);
                                c.V0 = ps.ReadU8(c.A2 + 1);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.A1 = c.S5;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                                ps.WriteU8(c.SP + 79, (byte)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79, c.V0);
                                // c.SP + 2*S2 + 40 reads byte 0 of the table B entry, where the
                                // first flip sprite read byte 1. For S2 = 3 the two bytes are
                                // c.SP+46 and c.SP+47. Table C is read the same way, at
                                // c.SP+56+S2.
                                uint t110 = c.SP;
                                uint t111 = c.V1;
                                c.V0 = t110 + t111;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 3, c.V0, t110, t111);
                                c.V1 = ps.ReadU8(c.V0 + 40);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.V0 = ps.ReadU16(c.SP + 112);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 112, c.V0);
                                uint t112 = c.V1;
                                c.V1 = c.V1 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, t112);
                                uint t113 = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, t113);
                                uint t114 = c.V0;
                                uint t115 = c.V1;
                                c.V0 = t114 + t115;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t114, t115);
                                ps.WriteU16(c.SP + 68, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 68, c.V0);
                                uint t116 = c.SP;
                                uint t117 = c.S2;
                                c.V0 = t116 + t117;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 18, c.V0, t116, t117);
                                c.V1 = ps.ReadU8(c.V0 + 56);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                c.V0 = ps.ReadU16(c.SP + 116);
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 116, c.V0);
                                uint t118 = c.V1;
                                c.V1 = c.V1 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 24, c.V1, t118);
                                uint t119 = c.V1;
                                c.V1 = (uint)((int)c.V1 >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 24, c.V1, t119);
                                uint t120 = c.V0;
                                uint t121 = c.V1;
                                c.V0 = t120 + t121;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, t120, t121);
                                ps.WriteU16(c.SP + 70, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 70, c.V0);
                                // Byte 2 of the table A entry is read through c.A2 before c.A2 is
                                // reset to 13 for the sort call.
                                c.V0 = ps.ReadU8(c.A2 + 2);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.A2 = 13;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                ps.WriteU16(c.SP + 74, (ushort)c.S4);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 74, c.S4);
                                uint t122 = c.V0;
                                c.V0 = c.V0 << 24;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, t122);
                                uint t123 = c.V0;
                                c.V0 = (uint)((int)c.V0 >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, t123);
                                ps.WriteU16(c.SP + 72, (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 72, c.V0);
                                c.RA = 2148559120u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Index 1 again adds a second sprite from fixed cells. This time
                                // it uses table B byte 14 (c.SP+54) instead of 14 plus record byte
                                // +6. c.A0 = S1 is set on both sides.
                                if (c.S2 != c.V0) {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                } else {
                                    c.A0 = c.S1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 17, c.A0);
                                    c.A1 = c.S5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                                    // T1 and T0 carry the signed table B and table C offsets,
                                    // which are added to the two result halfwords once both are
                                    // loaded. Table A's last entry supplies bytes +78 and +79 and
                                    // halfword +72.
                                    c.T1 = ps.ReadU8(c.SP + 54);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                                    c.T0 = ps.ReadU8(c.SP + 57);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                                    c.A3 = ps.ReadU8(c.SP + 39);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                    c.V0 = ps.ReadU8(c.SP + 37);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.V1 = ps.ReadU8(c.SP + 38);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A2 = 13;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    ps.WriteU16(c.SP + 74, (ushort)c.S4);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 74, c.S4);
                                    uint t124 = c.T1;
                                    c.T1 = c.T1 << 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(9, 9, 24, c.T1, t124);
                                    uint t125 = c.T1;
                                    c.T1 = (uint)((int)c.T1 >> 24);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(9, 9, 24, c.T1, t125);
                                    uint t126 = c.T0;
                                    c.T0 = c.T0 << 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(8, 8, 24, c.T0, t126);
                                    uint t127 = c.T0;
                                    c.T0 = (uint)((int)c.T0 >> 24);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(8, 8, 24, c.T0, t127);
                                    ps.WriteU8(c.SP + 78, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 78, c.V0);
                                    c.V0 = ps.ReadU16(c.SP + 112);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 112, c.V0);
                                    uint t128 = c.A3;
                                    c.A3 = c.A3 << 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 24, c.A3, t128);
                                    ps.WriteU8(c.SP + 79, (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79, c.V1);
                                    c.V1 = ps.ReadU16(c.SP + 116);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 116, c.V1);
                                    uint t129 = c.A3;
                                    c.A3 = (uint)((int)c.A3 >> 24);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 24, c.A3, t129);
                                    ps.WriteU16(c.SP + 72, (ushort)c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 72, c.A3);
                                    uint t130 = c.V0;
                                    uint t131 = c.T1;
                                    c.V0 = t130 + t131;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 9, c.V0, t130, t131);
                                    uint t132 = c.V1;
                                    uint t133 = c.T0;
                                    c.V1 = t132 + t133;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 8, c.V1, t132, t133);
                                    ps.WriteU16(c.SP + 68, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 68, c.V0);
                                    ps.WriteU16(c.SP + 70, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 70, c.V1);
                                    c.RA = 2148559228u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                }
                                // Second chain setup: S1 restarts the pass counter at 0, S2 takes
                                // the record-table base from S6 (its index is no longer needed),
                                // and word +64 is set to 64 again. The first element walked is
                                // byte +8 of the second head record, not the head itself.
                                c.S1 = 0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
                                c.S2 = c.S6;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 22, c.S2);
                                ps.WriteU32(c.SP + 64, c.S3);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 64, c.S3);
                                c.A0 = ps.ReadU8(c.S0 + 8);
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                uint t134 = c.A0;
                                c.V1 = c.A0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, t134);
                                // Same five-pass walk as the first chain, except the base comes
                                // from S2 and +74 is written from a fresh constant 32 rather than
                                // from S4; both give 32.
                                while (true) {
                                    Interrupts.Poll(c, m);
                                    uint t135 = c.V1;
                                    uint t136 = c.A0;
                                    c.V1 = t135 + t136;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, t135, t136);
                                    uint t137 = c.V1;
                                    c.V0 = c.V1 << 4;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, t137);
                                    uint t138 = c.V0;
                                    uint t139 = c.V1;
                                    c.V0 = t138 - t139;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, t138, t139);
                                    uint t140 = c.V0;
                                    c.V0 = c.V0 << 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t140);
                                    uint t141 = c.V0;
                                    uint t142 = c.S2;
                                    c.S0 = t141 + t142;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(16, 2, 18, c.S0, t141, t142);
                                    uint t143 = c.SP;
                                    c.A2 = c.SP + 112;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 112, c.A2, t143);
                                    uint t144 = c.SP;
                                    c.A3 = c.SP + 116;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 116, c.A3, t144);
                                    c.A0 = ps.ReadU32(c.S0 + 88);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88, c.A0);
                                    c.A1 = ps.ReadU32(c.S0 + 92);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92, c.A1);
                                    uint t145 = c.S1;
                                    c.S1 = c.S1 + 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 1, c.S1, t145);
                                    c.RA = 2148559296u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.func_80028638(c, m);
                                    uint t146 = c.SP;
                                    c.A0 = c.SP + 64;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 64, c.A0, t146);
                                    c.A1 = c.S5;
                                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                                    c.A3 = ps.ReadU8(c.SP + 33);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                                    c.V0 = 32;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                    ps.WriteU16(c.SP + 74, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 74, c.V0);
                                    c.V0 = ps.ReadU8(c.SP + 31);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.V1 = ps.ReadU8(c.SP + 32);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.A2 = 13;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                                    ps.WriteU8(c.SP + 78, (byte)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 78, c.V0);
                                    c.V0 = ps.ReadU16(c.SP + 112);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 112, c.V0);
                                    uint t147 = c.A3;
                                    c.A3 = c.A3 << 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 24, c.A3, t147);
                                    ps.WriteU8(c.SP + 79, (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79, c.V1);
                                    c.V1 = ps.ReadU16(c.SP + 116);
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 116, c.V1);
                                    uint t148 = c.A3;
                                    c.A3 = (uint)((int)c.A3 >> 24);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 7, 24, c.A3, t148);
                                    ps.WriteU16(c.SP + 72, (ushort)c.A3);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 72, c.A3);
                                    uint t149 = c.V0;
                                    c.V0 = c.V0 - 16;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -16, c.V0, t149);
                                    ps.WriteU16(c.SP + 68, (ushort)c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 68, c.V0);
                                    ps.WriteU16(c.SP + 70, (ushort)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 70, c.V1);
                                    c.RA = 2148559372u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                                    uint t150 = c.S1;
                                    // Same count test as the first chain: five passes with S1 =
                                    // 1..5. The next index is read before the break.
                                    c.V0 = ((int)c.S1 < 5) ? 1u : 0u;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, 5, c.V0, t150);
                                    c.A0 = ps.ReadU8(c.S0 + 8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    if (c.V0 == 0u) break;
                                    uint t151 = c.A0;
                                    c.V1 = c.A0 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, t151);
                                }
                                uint t152 = c.A0;
                                c.V1 = c.A0 << 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, t152);
                            }
                        }
                    }
                }
            }

            // Every path reaches this reload of the saved values from c.SP+120..+148, including
            // the early exits for byte +2 = 0, byte +5 = 255 and byte +10 != 1.
            c.RA = ps.ReadU32(c.SP + 148);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 148, c.RA);
            c.S6 = ps.ReadU32(c.SP + 144);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 144, c.S6);
            c.S5 = ps.ReadU32(c.SP + 140);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 140, c.S5);
            c.S4 = ps.ReadU32(c.SP + 136);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 136, c.S4);
            c.S3 = ps.ReadU32(c.SP + 132);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 132, c.S3);
            c.S2 = ps.ReadU32(c.SP + 128);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 128, c.S2);
            c.S1 = ps.ReadU32(c.SP + 124);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 124, c.S1);
            c.S0 = ps.ReadU32(c.SP + 120);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 120, c.S0);
            uint t153 = c.SP;
            // c.SP is raised by the same 152 it was lowered by, so the caller's frame is as
            // before. The tables and sprite record left below it are not cleared.
            c.SP = c.SP + 152;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 152, c.SP, t153);
        }
    }
}
