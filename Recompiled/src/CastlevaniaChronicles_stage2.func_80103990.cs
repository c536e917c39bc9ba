/*
 * Fills up to eight slots of the object whose address arrives in A0 with 180-byte table entries,
 * then sets or clears the object's byte at offset 10 to show whether all eight were filled. If
 * that byte is already 1, the function returns at once. Otherwise it calls func_8002921C
 * repeatedly, each time getting back an entry index. It records each index in the object at offset
 * 18 plus 8 per slot, and seeds the entry with the object's position and fixed defaults. A
 * negative result ends filling early; entries already filled are then walked back in reverse and
 * their byte at offset 1 is cleared.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage2 {
/* 923990 80103990 27BDFFC0 */ [MethodImpl(MethodImplOptions.NoInlining)] public static void func_80103990_stage2(CpuContext c, IMemory m) {
    var mem = (PSMemory)m;
    // When PGXP tracking is on, every register and memory step below is mirrored into the tracker.
    // Byte loads and stores only invalidate the tracked value, because the tracker follows
    // halfwords and words.
    bool pgxp = Pgxp.CpuTracking;
    uint sp = c.SP;
    // The 64-byte frame keeps the saved RA and S0–S6 at offsets 32–60. It also holds a small
    // argument block at offsets 16–23 for the callee.
    c.SP = c.SP - 64;
    if (pgxp) { PgxpCpu.Addi(29, 29, unchecked((short)-64), c.SP, sp); }
    mem.WriteU32(c.SP + 48, c.S4);
    if (pgxp) { PgxpCpu.Sw(20, c.SP + 48, c.S4); }
    // S4 keeps the object pointer across the calls, because A0 is reused as the callee argument.
    c.S4 = c.A0;
    if (pgxp) { PgxpCpu.Move(20, 4, c.S4); }
    mem.WriteU32(c.SP + 60, c.RA);
    if (pgxp) { PgxpCpu.Sw(31, c.SP + 60, c.RA); }
    mem.WriteU32(c.SP + 56, c.S6);
    if (pgxp) { PgxpCpu.Sw(22, c.SP + 56, c.S6); }
    mem.WriteU32(c.SP + 52, c.S5);
    if (pgxp) { PgxpCpu.Sw(21, c.SP + 52, c.S5); }
    mem.WriteU32(c.SP + 44, c.S3);
    if (pgxp) { PgxpCpu.Sw(19, c.SP + 44, c.S3); }
    mem.WriteU32(c.SP + 40, c.S2);
    if (pgxp) { PgxpCpu.Sw(18, c.SP + 40, c.S2); }
    mem.WriteU32(c.SP + 36, c.S1);
    if (pgxp) { PgxpCpu.Sw(17, c.SP + 36, c.S1); }
    mem.WriteU32(c.SP + 32, c.S0);
    if (pgxp) { PgxpCpu.Sw(16, c.SP + 32, c.S0); }
    // A value of 1 at offset 10 means the slots were already filled, so all the work is skipped.
    c.V1 = mem.ReadU8(c.S4 + 10);
    if (pgxp) { PgxpCpu.Invalidate(3); }
    c.V0 = 1;
    if (pgxp) { PgxpCpu.Const(2, c.V0); }
    // S0 counts slots filled so far. It stays 0 on the early-return path.
    c.S0 = 0;
    if (pgxp) { PgxpCpu.Move(16, 0, c.S0); }
    if (c.V1 != c.V0) {
        c.V0 = 0x80060000u;
        if (pgxp) { PgxpCpu.Lui(2, c.V0); }
        var t3 = c.V0;
        // S6 is the base of the 180-byte entry table, formed as 0x80060000 minus 22456; the
        // rollback rebuilds the same base in A3.
        c.S6 = c.V0 - 22456;
        if (pgxp) { PgxpCpu.Addi(22, 2, unchecked((short)-22456), c.S6, t3); }
        c.S5 = 1;
        if (pgxp) { PgxpCpu.Const(21, c.S5); }
        // S1 walks the object's slot array, moving 8 bytes per filled slot.
        c.S1 = c.S4;
        if (pgxp) { PgxpCpu.Move(17, 20, c.S1); }
        // S3 and S2 are the object's two position words from offsets 104 and 108. The second gets
        // 2048 added before being copied into every entry.
        c.S3 = mem.ReadU32(c.S4 + 104);
        if (pgxp) { PgxpCpu.Lw(19, c.S4 + 104, c.S3); }
        c.V1 = mem.ReadU32(c.S4 + 108);
        if (pgxp) { PgxpCpu.Lw(3, c.S4 + 108, c.V1); }
        c.V0 = 11;
        if (pgxp) { PgxpCpu.Const(2, c.V0); }
        // The callee gets a pointer to SP+16, and the word at SP+20 is set to 11 just once, before
        // the loop. The rollback below checks entries for the same value 11.
        mem.WriteU32(c.SP + 20, c.V0);
        if (pgxp) { PgxpCpu.Sw(2, c.SP + 20, c.V0); }
        var t5 = c.V1;
        c.S2 = c.V1 + 2048;
        if (pgxp) { PgxpCpu.Addi(18, 3, unchecked((short)2048), c.S2, t5); }
        while (true) {
            // Interrupts are polled on each pass, so a long run of calls still lets pending events
            // be serviced.
            Interrupts.Poll(c, m);
            var t6 = c.SP;
            c.A0 = c.SP + 16;
            if (pgxp) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, t6); }
            c.RA = 0x801039F4u;
            if (pgxp) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_8002921C(c, m);
            c.A0 = c.V0;
            if (pgxp) { PgxpCpu.Move(4, 2, c.A0); }
            // A non-negative result is an entry index; a negative one stops filling.
            if ((int)c.A0 >= 0) {
                var t7 = c.A0;
                // These shifts and adds compute index×180 without a multiply: i×3, then ×15 (x<<4
                // minus x), then ×4. For example, index 2 gives 6, then 90, then 360, so V1 is the
                // table base plus 360.
                c.V1 = (uint)(int)c.A0 << 1;
                if (pgxp) { PgxpCpu.Sll(3, 4, 1, c.V1, t7); }
                var t8 = c.V1;
                var t9 = c.A0;
                c.V1 = t8 + t9;
                if (pgxp) { PgxpCpu.Add(3, 3, 4, c.V1, t8, t9); }
                var ta = c.V1;
                c.V0 = (uint)(int)c.V1 << 4;
                if (pgxp) { PgxpCpu.Sll(2, 3, 4, c.V0, ta); }
                var tb = c.V0;
                var tc = c.V1;
                c.V0 = tb - tc;
                if (pgxp) { PgxpCpu.Sub(2, 2, 3, c.V0, tb, tc); }
                var td = c.V0;
                c.V0 = (uint)(int)c.V0 << 2;
                if (pgxp) { PgxpCpu.Sll(2, 2, 2, c.V0, td); }
                var te = c.V0;
                var tf = c.S6;
                c.V1 = te + tf;
                if (pgxp) { PgxpCpu.Add(3, 2, 22, c.V1, te, tf); }
                // The index goes into the current slot as a halfword, which is later read back as
                // signed in the rollback.
                mem.WriteU16(c.S1 + 18, (ushort)c.A0);
                if (pgxp) { PgxpCpu.Sh(4, c.S1 + 18, c.A0); }
                var t10 = c.S1;
                c.S1 = c.S1 + 8;
                if (pgxp) { PgxpCpu.Addi(17, 17, unchecked((short)8), c.S1, t10); }
                // The entry's byte at offset 5 records its slot number 0–7, taken before S0 is
                // incremented.
                mem.WriteU8(c.V1 + 5, (byte)c.S0);
                if (pgxp) { PgxpCpu.InvalidateMem(c.V1 + 5, c.S0); }
                var t11 = c.S0;
                c.S0 = c.S0 + 1;
                if (pgxp) { PgxpCpu.Addi(16, 16, unchecked((short)1), c.S0, t11); }
                var t12 = c.S3;
                // Offsets 136 and 140 get the position words shifted left by 8. For example, 100
                // becomes 25600. Offsets 88 and 92 get the same words unshifted.
                c.V0 = (uint)(int)c.S3 << 8;
                if (pgxp) { PgxpCpu.Sll(2, 19, 8, c.V0, t12); }
                mem.WriteU32(c.V1 + 136, c.V0);
                if (pgxp) { PgxpCpu.Sw(2, c.V1 + 136, c.V0); }
                var tg = c.S2;
                c.V0 = (uint)(int)c.S2 << 8;
                if (pgxp) { PgxpCpu.Sll(2, 18, 8, c.V0, tg); }
                mem.WriteU32(c.V1 + 140, c.V0);
                if (pgxp) { PgxpCpu.Sw(2, c.V1 + 140, c.V0); }
                c.V0 = 255;
                if (pgxp) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU8(c.V1 + 2, (byte)c.V0);
                if (pgxp) { PgxpCpu.InvalidateMem(c.V1 + 2, c.V0); }
                c.V0 = 128;
                if (pgxp) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU16(c.V1 + 86, (ushort)c.V0);
                if (pgxp) { PgxpCpu.Sh(2, c.V1 + 86, c.V0); }
                c.V0 = 7;
                if (pgxp) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU32(c.V1 + 116, c.V0);
                if (pgxp) { PgxpCpu.Sw(2, c.V1 + 116, c.V0); }
                // The constant is truncated to the halfword 0xFFFB, that is −5 as a signed short,
                // for offsets 18 and 20.
                c.V0 = 0xFFFFFFFBu;
                if (pgxp) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU16(c.V1 + 18, (ushort)c.V0);
                if (pgxp) { PgxpCpu.Sh(2, c.V1 + 18, c.V0); }
                mem.WriteU16(c.V1 + 20, (ushort)c.V0);
                if (pgxp) { PgxpCpu.Sh(2, c.V1 + 20, c.V0); }
                c.V0 = 10;
                if (pgxp) { PgxpCpu.Const(2, c.V0); }
                mem.WriteU16(c.V1 + 22, (ushort)c.V0);
                if (pgxp) { PgxpCpu.Sh(2, c.V1 + 22, c.V0); }
                mem.WriteU16(c.V1 + 24, (ushort)c.V0);
                if (pgxp) { PgxpCpu.Sh(2, c.V1 + 24, c.V0); }
                var th = c.S0;
                // This compare is done before the remaining stores, and its result in V0 decides
                // the branch below. The loop runs again only while fewer than 8 slots are filled.
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                if (pgxp) { PgxpCpu.Slti(2, 16, unchecked((short)8), c.V0, th); }
                mem.WriteU32(c.V1 + 88, c.S3);
                if (pgxp) { PgxpCpu.Sw(19, c.V1 + 88, c.S3); }
                mem.WriteU32(c.V1 + 92, c.S2);
                if (pgxp) { PgxpCpu.Sw(18, c.V1 + 92, c.S2); }
                // These six words are cleared so that nothing left from an earlier use of the
                // entry remains.
                mem.WriteU32(c.V1 + 100, 0);
                if (pgxp) { PgxpCpu.Sw(0, c.V1 + 100, 0); }
                mem.WriteU32(c.V1 + 96, 0);
                if (pgxp) { PgxpCpu.Sw(0, c.V1 + 96, 0); }
                mem.WriteU32(c.V1 + 120, 0);
                if (pgxp) { PgxpCpu.Sw(0, c.V1 + 120, 0); }
                mem.WriteU32(c.V1 + 124, 0);
                if (pgxp) { PgxpCpu.Sw(0, c.V1 + 124, 0); }
                mem.WriteU32(c.V1 + 128, 0);
                if (pgxp) { PgxpCpu.Sw(0, c.V1 + 128, 0); }
                mem.WriteU32(c.V1 + 132, 0);
                if (pgxp) { PgxpCpu.Sw(0, c.V1 + 132, 0); }
                mem.WriteU8(c.V1 + 4, (byte)c.S5);
                if (pgxp) { PgxpCpu.InvalidateMem(c.V1 + 4, c.S5); }
                mem.WriteU8(c.V1 + 3, (byte)c.S5);
                if (pgxp) { PgxpCpu.InvalidateMem(c.V1 + 3, c.S5); }
                // Both branches store 1 at offset 16. They differ only in whether the loop
                // continues, which happens while S0 < 8.
                if (c.V0 != 0) {
                    mem.WriteU8(c.V1 + 16, (byte)c.S5);
                    if (pgxp) { PgxpCpu.InvalidateMem(c.V1 + 16, c.S5); }
                    continue;
                }
                // Reaching this point means the eighth slot was just filled, so the loop ends with
                // S0 = 8.
                mem.WriteU8(c.V1 + 16, (byte)c.S5);
                if (pgxp) { PgxpCpu.InvalidateMem(c.V1 + 16, c.S5); }
            } else {
                // V1 is computed here but not read again before the function ends.
                var tx = c.A0;
                c.V1 = (uint)(int)c.A0 << 1;
                if (pgxp) { PgxpCpu.Sll(3, 4, 1, c.V1, tx); }
            }
            break;
        }
        c.V0 = 8;
        if (pgxp) { PgxpCpu.Const(2, c.V0); }
        // When all eight slots were filled, the object is marked complete with a 1 at offset 10.
        if (c.S0 == c.V0) {
            c.V0 = 1;
            if (pgxp) { PgxpCpu.Const(2, c.V0); }
            mem.WriteU8(c.S4 + 10, (byte)c.V0);
            if (pgxp) { PgxpCpu.InvalidateMem(c.S4 + 10, c.V0); }
        } else {
            c.V0 = 1;
            if (pgxp) { PgxpCpu.Const(2, c.V0); }
            c.V0 = 0x80060000u;
            if (pgxp) { PgxpCpu.Lui(2, c.V0); }
            // With a partial fill, entries are visited from the last slot back to the first. When
            // S0 is 0, no entry is touched and only the flag is cleared.
            if ((int)c.S0 > 0) {
                var ti = c.V0;
                c.A3 = c.V0 - 22456;
                if (pgxp) { PgxpCpu.Addi(7, 2, unchecked((short)-22456), c.A3, ti); }
                c.A2 = 11;
                if (pgxp) { PgxpCpu.Const(6, c.A2); }
                while (true) {
                    Interrupts.Poll(c, m);
                    var tj = c.S0;
                    // A1 is the slot being undone. Its index is read from the object at offset 18
                    // + A1×8.
                    c.A1 = c.S0 - 1;
                    if (pgxp) { PgxpCpu.Addi(5, 16, unchecked((short)-1), c.A1, tj); }
                    var tk = c.A1;
                    c.V0 = (uint)(int)c.A1 << 3;
                    if (pgxp) { PgxpCpu.Sll(2, 5, 3, c.V0, tk); }
                    var tl = c.S4;
                    var tm = c.V0;
                    c.V0 = tl + tm;
                    if (pgxp) { PgxpCpu.Add(2, 20, 2, c.V0, tl, tm); }
                    // The stored index is sign-extended and then scaled by 180 in the same way as
                    // above.
                    c.A0 = (uint)(int)(short)mem.ReadU16(c.V0 + 18);
                    if (pgxp) { PgxpCpu.Lh(4, c.V0 + 18, c.A0); }
                    var tn = c.A0;
                    c.V1 = (uint)(int)c.A0 << 1;
                    if (pgxp) { PgxpCpu.Sll(3, 4, 1, c.V1, tn); }
                    var to = c.V1;
                    var tp = c.A0;
                    c.V1 = to + tp;
                    if (pgxp) { PgxpCpu.Add(3, 3, 4, c.V1, to, tp); }
                    var tq = c.V1;
                    c.V0 = (uint)(int)c.V1 << 4;
                    if (pgxp) { PgxpCpu.Sll(2, 3, 4, c.V0, tq); }
                    var tr = c.V0;
                    var ts = c.V1;
                    c.V0 = tr - ts;
                    if (pgxp) { PgxpCpu.Sub(2, 2, 3, c.V0, tr, ts); }
                    var tt = c.V0;
                    c.V0 = (uint)(int)c.V0 << 2;
                    if (pgxp) { PgxpCpu.Sll(2, 2, 2, c.V0, tt); }
                    var tu = c.V0;
                    var tv = c.A3;
                    c.V1 = tu + tv;
                    if (pgxp) { PgxpCpu.Add(3, 2, 7, c.V1, tu, tv); }
                    c.V0 = mem.ReadU8(c.V1 + 1);
                    if (pgxp) { PgxpCpu.Invalidate(2); }
                    // The walk stops at the first entry whose byte at offset 1 is not 11. That
                    // entry and all earlier slots are left unchanged. S0 still drops to A1.
                    if (c.V0 != c.A2) {
                        c.S0 = c.A1;
                        if (pgxp) { PgxpCpu.Move(16, 5, c.S0); }
                        break;
                    }
                    c.S0 = c.A1;
                    if (pgxp) { PgxpCpu.Move(16, 5, c.S0); }
                    // For example, with two slots holding indexes 3 and 5, the walk clears
                    // base+900 and then base+540. It ends when S0 reaches 0.
                    if ((int)c.S0 <= 0) {
                        mem.WriteU8(c.V1 + 1, (byte)0);
                        if (pgxp) { PgxpCpu.InvalidateMem(c.V1 + 1, 0); }
                        break;
                    }
                    mem.WriteU8(c.V1 + 1, (byte)0);
                    if (pgxp) { PgxpCpu.InvalidateMem(c.V1 + 1, 0); }
                }
            }
            // A partial fill leaves offset 10 at 0, so the next call tries again.
            mem.WriteU8(c.S4 + 10, (byte)0);
            if (pgxp) { PgxpCpu.InvalidateMem(c.S4 + 10, 0); }
        }
    }
    // The saved registers are restored from the same frame offsets, and then the 64-byte frame is
    // released.
    c.RA = mem.ReadU32(c.SP + 60);
    if (pgxp) { PgxpCpu.Lw(31, c.SP + 60, c.RA); }
    c.S6 = mem.ReadU32(c.SP + 56);
    if (pgxp) { PgxpCpu.Lw(22, c.SP + 56, c.S6); }
    c.S5 = mem.ReadU32(c.SP + 52);
    if (pgxp) { PgxpCpu.Lw(21, c.SP + 52, c.S5); }
    c.S4 = mem.ReadU32(c.SP + 48);
    if (pgxp) { PgxpCpu.Lw(20, c.SP + 48, c.S4); }
    c.S3 = mem.ReadU32(c.SP + 44);
    if (pgxp) { PgxpCpu.Lw(19, c.SP + 44, c.S3); }
    c.S2 = mem.ReadU32(c.SP + 40);
    if (pgxp) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
    c.S1 = mem.ReadU32(c.SP + 36);
    if (pgxp) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
    c.S0 = mem.ReadU32(c.SP + 32);
    if (pgxp) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
    var tw = c.SP;
    c.SP = c.SP + 64;
    if (pgxp) { PgxpCpu.Addi(29, 29, unchecked((short)64), c.SP, tw); }
    return;
}
}
