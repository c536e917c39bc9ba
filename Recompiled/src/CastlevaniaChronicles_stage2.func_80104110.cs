/*
 * Draws up to eight 16×16 sprites through GsSortFlipSprite, using the ordering-table pointer
 * passed in A0 and a descriptor passed in A1, and does this only when a global word is above a
 * fixed threshold and the descriptor's byte at +2 is nonzero. It first copies a 16-byte lookup
 * table onto the stack and calls func_80028638 to produce two halfwords at SP+72 and SP+76. It
 * then fills a stack sprite block at SP+16 with fixed fields. The descriptor's byte at +10 chooses
 * one of two loops. One loop draws a fixed vertical column of sprites. The other loop reads eight
 * per-entry indices and, for each entry, picks an attribute and a table byte from a 180-byte
 * record.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage2 {
    /// <summary>
    /// Takes the guest's A0 (ordering table, passed on unchanged as A1 to every sort call) and A1
    /// (descriptor pointer). It saves and restores RA and S0–S5, so the caller's saved registers
    /// come back unchanged on every path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80104110_stage2(CpuContext c, IMemory m) {
        // The cast requires the memory object to be a PSMemory, because the unaligned word helpers
        // used below exist only on that type.
        PSMemory e = (PSMemory)m;
        uint P = c.SP;
        // Layout of the 112-byte frame: the sprite block is at 16..43, the copied table at 56..71,
        // the two outputs of func_80028638 at 72 and 76, and the saved registers at 80..104.
        c.SP = c.SP - 112u;
        // Each guarded Pgxp call repeats the operation just done into the precision-tracking
        // shadow state. It does not change the values the game sees.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-112, c.SP, P);
        e.WriteU32((c.SP + 96u), c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 96u), c.S4);
        // S4 keeps the incoming A0 for the whole function, because A0 is reused for call
        // arguments.
        c.S4 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 4, c.S4);
        e.WriteU32((c.SP + 80u), c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 80u), c.S0);
        // V1 becomes 196608 | 32767 = 229375. Further down, this threshold is compared with the
        // global word loaded next.
        c.V1 = 196608u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
        uint p = c.V1;
        c.V1 = (c.V1 | 32767u);
        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)32767, c.V1, p);
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // This global word is read before the table copy, but it is only tested after the copy, so
        // the table is copied even when nothing is drawn.
        c.A0 = e.ReadU32((c.V0 - 22516u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.V0 - 22516u), c.A0);
        c.V0 = 2148532224u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        e.WriteU32((c.SP + 104u), c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 104u), c.RA);
        e.WriteU32((c.SP + 100u), c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 100u), c.S5);
        e.WriteU32((c.SP + 92u), c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 92u), c.S3);
        e.WriteU32((c.SP + 88u), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 88u), c.S2);
        e.WriteU32((c.SP + 84u), c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 84u), c.S1);
        uint u = c.V0;
        // T4 points at the 16-byte source table. Each left/right read pair loads one word that may
        // be unaligned, and the Invalidate calls drop shadow tracking for those registers.
        c.T4 = (c.V0 + 1808u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(12, 2, (short)1808, c.T4, u);
        c.T1 = e.ReadWordLeft(c.T1, (c.T4 + 3u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.T4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = e.ReadWordLeft(c.T2, (c.T4 + 7u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = e.ReadWordRight(c.T2, (c.T4 + 4u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T3 = e.ReadWordLeft(c.T3, (c.T4 + 11u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        c.T3 = e.ReadWordRight(c.T3, (c.T4 + 8u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
        // The copy stores the words in left/right pairs at SP+56..71. In this way the table keeps
        // its exact byte order whatever its alignment, and the second loop can index it byte by
        // byte.
        e.WriteWordLeft((c.SP + 59u), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 59u), c.T1);
        e.WriteWordRight((c.SP + 56u), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 56u), c.T1);
        e.WriteWordLeft((c.SP + 63u), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 63u), c.T2);
        e.WriteWordRight((c.SP + 60u), c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 60u), c.T2);
        e.WriteWordLeft((c.SP + 67u), c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 67u), c.T3);
        e.WriteWordRight((c.SP + 64u), c.T3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 64u), c.T3);
        // The fourth word is loaded and stored after the first three have been written, because T1
        // is reused for it.
        c.T1 = e.ReadWordLeft(c.T1, (c.T4 + 15u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, (c.T4 + 12u));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        e.WriteWordLeft((c.SP + 71u), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 71u), c.T1);
        e.WriteWordRight((c.SP + 68u), c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 68u), c.T1);
        uint v = c.V1;
        uint x = c.A0;
        // The compare is signed. For example, a global value of 229376 gives V1 = 1 and drawing
        // goes on, while 229375 or any negative value gives 0.
        c.V1 = (uint)(((int)v < (int)x) ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slt(3, 3, 4, c.V1, v, x);
        // These locals only keep pre-operation register values for the Pgxp calls. They do not
        // affect the guest state.
        uint y;
        uint @as;
        uint by;
        uint @do;
        uint id;
        uint @if;
        uint @in;
        uint @is;
        uint on;
        uint @or;
        uint @add;
        uint @and;
        uint cpu;
        uint dzi;
        uint dzj;
        uint dzk;
        uint dzl;
        uint dzm;
        uint dzn;
        uint dzo;
        uint dzp;
        uint dzq;
        uint dzr;
        uint dzs;
        uint dzt;
        uint dzu;
        uint dzv;
        uint dzw;
        uint dzx;
        uint dzy;
        uint dzz;
        uint eaa;
        uint eab;
        uint eac;
        // When the threshold test fails, S0 is set to the descriptor pointer and the function goes
        // straight to the epilogue, without any call.
        if ((c.V1 == 0u)) {
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        } else {
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            // A zero byte at descriptor+2 also skips all drawing. A2 is still set to SP+72, but
            // nothing reads it before return.
            c.V0 = e.ReadU8((c.S0 + 2u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if ((c.V0 == 0u)) {
                y = c.SP;
                c.A2 = (c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)72, c.A2, y);
            } else {
                @as = c.SP;
                c.A2 = (c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)72, c.A2, @as);
                // A0 and A1 come from descriptor+88 and +92, and A2/A3 point at the stack slots
                // SP+72 and SP+76. The first loop draws from these two slots, and its sprites take
                // their x and y from them.
                c.A0 = e.ReadU32((c.S0 + 88u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S0 + 88u), c.A0);
                c.A1 = e.ReadU32((c.S0 + 92u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S0 + 92u), c.A1);
                by = c.SP;
                c.A3 = (c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)76, c.A3, by);
                c.RA = 2148549052u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                // These sprite fields stay the same for every sprite drawn here: 8 at +40 and +42,
                // 29 at +28, 48 at +32 and 483 at +34. Neither loop overwrites them.
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16((c.SP + 42u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 42u), c.V0);
                e.WriteU16((c.SP + 40u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 40u), c.V0);
                c.V0 = 29u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16((c.SP + 28u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 28u), c.V0);
                c.V0 = 48u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16((c.SP + 32u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 32u), c.V0);
                c.V0 = 483u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16((c.SP + 34u), (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 34u), c.V0);
                c.V1 = e.ReadU8((c.S0 + 10u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if ((c.V1 == c.V0)) {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Column setup: the attribute word is 64, S0 counts the sprites from 0, S3 =
                    // 176 is written as the byte at +31, S2 = 16 is used for both halfwords +24
                    // and +26, and S1 = 8 is the first y offset.
                    e.WriteU32((c.SP + 16u), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16u), c.V0);
                    c.S0 = 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
                    c.S3 = 176u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                    c.S2 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                    c.S1 = 8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    // Each pass draws one sprite. x is taken from SP+72, and y is the halfword at
                    // SP+76 plus S1.
                    while (true) {
                        // The poll runs once per iteration, so pending interrupts are handled
                        // during the loop.
                        RecompOne.Runtime.Interrupts.Poll(c, m);
                        @do = c.SP;
                        c.A0 = (c.SP + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, @do);
                        c.A1 = c.S4;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                        c.A2 = 13u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.V1 = e.ReadU16((c.SP + 72u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 72u), c.V1);
                        c.V0 = e.ReadU16((c.SP + 76u));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 76u), c.V0);
                        id = c.S0;
                        // S0 is incremented before the sort call and tested after it. The loop
                        // therefore draws exactly 8 sprites: the break happens when S0 reaches 8.
                        c.S0 = (c.S0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, id);
                        // In this loop the byte at +30 is always 0. The second loop puts a table
                        // byte there instead.
                        e.WriteU8((c.SP + 30u), (byte)0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30u), 0u);
                        e.WriteU8((c.SP + 31u), (byte)c.S3);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31u), c.S3);
                        e.WriteU16((c.SP + 24u), (ushort)c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, (c.SP + 24u), c.S2);
                        e.WriteU16((c.SP + 26u), (ushort)c.S2);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(18, (c.SP + 26u), c.S2);
                        @if = c.V0;
                        @in = c.S1;
                        // For example, with SP+76 holding 40, the sprites land at y = 48, 60, 72
                        // and so on up to 40 + 8 + 12×7 = 132, a 12-pixel spacing.
                        c.V0 = (@if + @in);
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, @if, @in);
                        e.WriteU16((c.SP + 20u), (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 20u), c.V1);
                        e.WriteU16((c.SP + 22u), (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 22u), c.V0);
                        c.RA = 2148549180u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // RA is set to a fixed guest return address before each call, which gives
                        // the callee the same link register as the guest call would.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        @is = c.S0;
                        c.V0 = (uint)(((int)c.S0 < 8) ? 1 : 0);
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)8, c.V0, @is);
                        if ((c.V0 == 0u)) {
                            break;
                        }
                        on = c.S1;
                        c.S1 = (c.S1 + 12u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)12, c.S1, on);
                    }
                    // This final step moves S1 forward once more, but S1 is restored from the
                    // frame at L1 right after.
                    @or = c.S1;
                    c.S1 = (c.S1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)12, c.S1, @or);
                    goto L1;
                }
                // Per-entry setup: S2 counts 0..7, S5 is the base of an array of 180-byte records,
                // S3 = 64 is the default attribute, and S1 walks the descriptor from its start.
                c.S2 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                @add = c.V0;
                c.S5 = (c.V0 - 22456u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, (short)-22456, c.S5, @add);
                c.S3 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
                c.S1 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);
                do {
                    RecompOne.Runtime.Interrupts.Poll(c, m);
                    // The record index is a signed halfword at S1+18. Because S1 advances by 8
                    // each pass, the eight indices are read from descriptor+18, +26, … , +74.
                    c.S0 = ((uint)((short)e.ReadU16((c.S1 + 18u))));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(16, (c.S1 + 18u), c.S0);
                    @and = c.S0;
                    // The steps that follow multiply the index by 180 without a multiply
                    // instruction. For index 2: 2×2+2 = 6, 6<<4 = 96, 96−6 = 90, 90<<2 = 360 =
                    // 180×2. V1 ends up pointing at that record.
                    c.V1 = (c.S0 << 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 16, 1, c.V1, @and);
                    cpu = c.V1;
                    dzi = c.S0;
                    c.V1 = (cpu + dzi);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 16, c.V1, cpu, dzi);
                    dzj = c.V1;
                    c.V0 = (c.V1 << 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, dzj);
                    dzk = c.V0;
                    dzl = c.V1;
                    c.V0 = (dzk - dzl);
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, dzk, dzl);
                    dzm = c.V0;
                    c.V0 = (c.V0 << 2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, dzm);
                    dzn = c.V0;
                    dzo = c.S5;
                    c.V1 = (dzn + dzo);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 2, 21, c.V1, dzn, dzo);
                    c.V0 = e.ReadU16((c.V1 + 86u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.V1 + 86u), c.V0);
                    dzp = c.V0;
                    // The record's halfword at +86 becomes a 0..15 slot: subtract 68, shift right
                    // arithmetically by 3, then mask with 15. For example, 132 gives 64>>3 = 8,
                    // and 60 gives −8>>3 = −1, which masks to 15.
                    c.V0 = (c.V0 - 68u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-68, c.V0, dzp);
                    dzq = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, dzq);
                    dzr = c.V0;
                    c.S0 = (c.V0 & 15u);
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(16, 2, (ushort)15, c.S0, dzr);
                    c.V0 = 7u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    if ((c.S0 == c.V0)) {
                        c.V0 = 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 15u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        if ((c.S0 == c.V0)) {
                            dzs = c.S0;
                            c.V0 = (uint)(((int)c.S0 < 7) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)7, c.V0, dzs);
                        } else {
                            dzt = c.S0;
                            c.V0 = (uint)(((int)c.S0 < 7) ? 1 : 0);
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)7, c.V0, dzt);
                            if ((c.V0 == 0u)) {
                                c.V0 = 8388608u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            } else {
                                c.V0 = 8388608u;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                dzu = c.V0;
                                c.V0 = (c.V0 | 64u);
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, dzu);
                                e.WriteU32((c.SP + 16u), c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16u), c.V0);
                                goto L2;
                            }
                        }
                    }
                    // The 8388608 left in V0 for slots 8..14 is not used. Those slots end up here
                    // with the plain value 64 from S3.
                    e.WriteU32((c.SP + 16u), c.S3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 16u), c.S3);
                    L2: ;
                    dzv = c.SP;
                    c.A2 = (c.SP + 72u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)72, c.A2, dzv);
                    dzw = c.SP;
                    c.A3 = (c.SP + 76u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)76, c.A3, dzw);
                    dzx = c.S1;
                    // S1 is advanced before the next halfword read at the top of the loop, so the
                    // eight indices are taken in order.
                    c.S1 = (c.S1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)8, c.S1, dzx);
                    // The same record supplies func_80028638's inputs from +88 and +92. Each
                    // sprite therefore gets its own x and y in SP+72 and SP+76, which are read
                    // back after the call.
                    c.A0 = e.ReadU32((c.V1 + 88u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.V1 + 88u), c.A0);
                    c.A1 = e.ReadU32((c.V1 + 92u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.V1 + 92u), c.A1);
                    dzy = c.S2;
                    c.S2 = (c.S2 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, dzy);
                    c.RA = 2148549344u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    dzz = c.SP;
                    c.A0 = (c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, dzz);
                    c.A1 = c.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                    c.A2 = 13u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    eaa = c.SP;
                    eab = c.S0;
                    c.V0 = (eaa + eab);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 16, c.V0, eaa, eab);
                    // T0 is the copied table's byte at SP+56+slot. Since the slot is masked to
                    // 0..15, this read stays inside the 16 copied bytes. T0 is written as the byte
                    // at +30.
                    c.T0 = e.ReadU8((c.V0 + 56u));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.V1 = e.ReadU16((c.SP + 72u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 72u), c.V1);
                    c.A3 = e.ReadU16((c.SP + 76u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(7, (c.SP + 76u), c.A3);
                    c.V0 = 176u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // These fields are written again on every pass, because the first loop's
                    // values may differ: 176 at +31, and 16 at +24 and +26.
                    e.WriteU8((c.SP + 31u), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31u), c.V0);
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU16((c.SP + 24u), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 24u), c.V0);
                    e.WriteU16((c.SP + 26u), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 26u), c.V0);
                    e.WriteU8((c.SP + 30u), (byte)c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30u), c.T0);
                    e.WriteU16((c.SP + 20u), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 20u), c.V1);
                    e.WriteU16((c.SP + 22u), (ushort)c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, (c.SP + 22u), c.A3);
                    c.RA = 2148549408u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    eac = c.S2;
                    // The test uses S2 after its increment, so the loop body runs for S2 = 0..7,
                    // which is eight sprites.
                    c.V0 = (uint)(((int)c.S2 < 8) ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)8, c.V0, eac);
                } while ((c.V0 != 0u));
            }
        }
        // Both loops and both early skips join here. The callee-saved registers and RA are
        // reloaded from the same frame slots they were stored in at entry.
        L1: ;
        c.RA = e.ReadU32((c.SP + 104u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 104u), c.RA);
        c.S5 = e.ReadU32((c.SP + 100u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 100u), c.S5);
        c.S4 = e.ReadU32((c.SP + 96u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 96u), c.S4);
        c.S3 = e.ReadU32((c.SP + 92u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 92u), c.S3);
        c.S2 = e.ReadU32((c.SP + 88u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 88u), c.S2);
        c.S1 = e.ReadU32((c.SP + 84u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 84u), c.S1);
        c.S0 = e.ReadU32((c.SP + 80u));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 80u), c.S0);
        uint ead = c.SP;
        // Releasing the 112-byte frame must come after the reloads, because those read the saved
        // values relative to the current SP.
        c.SP = (c.SP + 112u);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)112, c.SP, ead);
    }
}
