/*
 * Draws two groups of sprites through GsSortFastSprite, using one sprite record built on the stack
 * at SP+16. It then reloads S0–S7, FP and RA from the frame and releases 184 bytes of stack. The
 * first loop reads one 6-byte group of byte columns per pass and turns it into texture
 * coordinates, size, and a position offset from the halfwords at SP+136 and SP+140. If the byte at
 * FP+5 is nonzero, a second loop updates four 16-byte records whose words start at FP+116. It
 * converts each record through func_80028638 into a position and sorts a 16x16 sprite from it.
 * When CpuTracking is on, every register and memory effect is mirrored into the PGXP tracker.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
namespace Recompiled 
{
    public static partial class CastlevaniaChronicles_stage3 
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void func_801034B8_stage3(CpuContext c, IMemory m) {
            // Every load and store below goes through this PSMemory view, so the IMemory passed in
            // must actually be a PSMemory or the cast throws.
            var psm = (PSMemory)m;
            uint tmp; uint tmp2; 
            while (true) {
                // Polled at the top of each pass so pending interrupts are serviced during the
                // loop rather than only after it.
                Interrupts.Poll(c, m);
                // A2 is the third argument of GsSortFastSprite; 9 is the sort priority for every
                // sprite in this first group.
                c.A2 = 9;
                // Each CpuTracking call repeats the operation just done, passing the MIPS register
                // numbers (for example 6 for A2), so the PGXP shadow values stay aligned with the
                // real registers.
                if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
                // T2, T1, T0 and V1 are formed from S0 plus the column offsets S7, S6, S5 and S4,
                // using the offsets' values before each is stepped by 6. So one pass reads one
                // 6-byte group, and the next pass reads the following group.
                tmp = c.S0;
                tmp2 = c.S7;
                c.T2 = tmp + tmp2;
                if (CpuTracking) { PgxpCpu.Add(10, 16, 23, c.T2, tmp, tmp2); }
                tmp = c.S7;
                c.S7 = c.S7 + 6;
                if (CpuTracking) { PgxpCpu.Addi(23, 23, 6, c.S7, tmp); }
                tmp = c.S0;
                tmp2 = c.S6;
                c.T1 = tmp + tmp2;
                if (CpuTracking) { PgxpCpu.Add(9, 16, 22, c.T1, tmp, tmp2); }
                tmp = c.S6;
                c.S6 = c.S6 + 6;
                if (CpuTracking) { PgxpCpu.Addi(22, 22, 6, c.S6, tmp); }
                tmp = c.S0;
                tmp2 = c.S5;
                c.T0 = tmp + tmp2;
                if (CpuTracking) { PgxpCpu.Add(8, 16, 21, c.T0, tmp, tmp2); }
                tmp = c.S5;
                c.S5 = c.S5 + 6;
                if (CpuTracking) { PgxpCpu.Addi(21, 21, 6, c.S5, tmp); }
                tmp = c.S0;
                tmp2 = c.S4;
                c.V1 = tmp + tmp2;
                if (CpuTracking) { PgxpCpu.Add(3, 16, 20, c.V1, tmp, tmp2); }
                // A1, the second argument, is reloaded from the frame each pass because the call
                // below may overwrite it.
                c.A1 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 184));
                if (CpuTracking) { PgxpCpu.Lw(5, /*ADDU */c.SP + 184, c.A1); }
                // The byte at S1 becomes the u texture byte at SP+30; S1 itself then steps by 6
                // like the offsets.
                c.V0 = psm.ReadU8((uint)(int)(/* MEM */c.S1));
                if (CpuTracking) { PgxpCpu.Invalidate(2); }
                tmp = c.S4;
                c.S4 = c.S4 + 6;
                if (CpuTracking) { PgxpCpu.Addi(20, 20, 6, c.S4, tmp); }
                // SP+30 and SP+31 are offsets 14 and 15 of the record at SP+16, the u and v bytes
                // in the GsSPRITE layout.
                psm.WriteU8((uint)(int)(/* STB */c.SP + 30), (byte)c.V0);
                if (CpuTracking) { PgxpCpu.InvalidateMem(/* STB */c.SP + 30, c.V0); }
                tmp = c.S0;
                tmp2 = c.S3;
                c.V0 = tmp + tmp2;
                if (CpuTracking) { PgxpCpu.Add(2, 16, 19, c.V0, tmp, tmp2); }
                c.V0 = psm.ReadU8((uint)(int)(/* MEM */c.V0));
                if (CpuTracking) { PgxpCpu.Invalidate(2); }
                tmp = c.S1;
                c.S1 = c.S1 + 6;
                if (CpuTracking) { PgxpCpu.Addi(17, 17, 6, c.S1, tmp); }
                psm.WriteU8((uint)(int)(/* STB */c.SP + 31), (byte)c.V0);
                if (CpuTracking) { PgxpCpu.InvalidateMem(/* STB */c.SP + 31, c.V0); }
                // The byte at S0+S4 is the x offset for this pass; V1 was computed before S4 was
                // stepped, so it still addresses the current group.
                c.A3 = psm.ReadU8((uint)(int)(/* MEM */c.V1));
                if (CpuTracking) { PgxpCpu.Invalidate(7); }
                // Halfwords are zero-extended here. The sums that follow wrap in 32 bits, and only
                // the low 16 bits reach the record.
                c.V1 = (ushort)psm.ReadU16((uint)(int)(/*ADDU */c.SP + 136));
                if (CpuTracking) { PgxpCpu.Lh(3, /*ADDU */c.SP + 136, c.V1); }
                c.V0 = (ushort)psm.ReadU16((uint)(int)(/* MEM */c.FP + 84));
                if (CpuTracking) { PgxpCpu.Lh(2, /* MEM */c.FP + 84, c.V0); }
                tmp = c.V1;
                tmp2 = c.A3;
                c.V1 = tmp + tmp2;
                if (CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, tmp, tmp2); }
                // Adds bit 2 of the halfword at FP+84, so x shifts by one pixel depending on that
                // bit.
                tmp = c.V0;
                c.V0 = c.V0 >> 2;
                if (CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, tmp); }
                tmp = c.V0;
                c.V0 = c.V0 & 1;
                if (CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, tmp); }
                tmp = c.V0;
                // x = base at SP+136 + column byte + bit - 8. For example, base 100, byte 10 and
                // FP+84 = 4 give 100 + 10 + 1 - 8 = 103.
                c.V0 = c.V0 - 8;
                if (CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, tmp); }
                c.A3 = (ushort)psm.ReadU16((uint)(int)(/*ADDU */c.SP + 140));
                if (CpuTracking) { PgxpCpu.Lh(7, /*ADDU */c.SP + 140, c.A3); }
                tmp = c.V1;
                tmp2 = c.V0;
                c.V1 = tmp + tmp2;
                if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, tmp, tmp2); }
                // SP+20 is offset 4 of the sprite record, the x field.
                psm.WriteU16((uint)(int)(/*ADDU */c.SP + 20), (ushort)c.V1);
                if (CpuTracking) { PgxpCpu.Sh(3, /*ADDU */c.SP + 20, c.V1); }
                c.V1 = psm.ReadU8((uint)(int)(/* MEM */c.T0));
                if (CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = (ushort)psm.ReadU16((uint)(int)(/* MEM */c.FP + 84));
                if (CpuTracking) { PgxpCpu.Lh(2, /* MEM */c.FP + 84, c.V0); }
                tmp = c.A3;
                // y = column byte + (halfword at SP+140 - 72) - (FP+84 >> 1). For example, byte 5,
                // base 120 and FP+84 = 4 give 5 + 48 - 2 = 51.
                c.A3 = c.A3 - 72;
                if (CpuTracking) { PgxpCpu.Addi(7, 7, -72, c.A3, tmp); }
                tmp = c.V1;
                tmp2 = c.A3;
                c.V1 = tmp + tmp2;
                if (CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, tmp, tmp2); }
                tmp = c.V0;
                c.V0 = c.V0 >> 1;
                if (CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, tmp); }
                tmp = c.V1;
                tmp2 = c.V0;
                c.V1 = tmp - tmp2;
                if (CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, tmp, tmp2); }
                // SP+22 is offset 6, the y field.
                psm.WriteU16((uint)(int)(/*ADDU */c.SP + 22), (ushort)c.V1);
                if (CpuTracking) { PgxpCpu.Sh(3, /*ADDU */c.SP + 22, c.V1); }
                c.V0 = psm.ReadU8((uint)(int)(/* MEM */c.T1));
                if (CpuTracking) { PgxpCpu.Invalidate(2); }
                tmp = c.S2;
                // S2 counts passes. It is stepped here, before the call, so the test after
                // GsSortFastSprite sees the new count.
                c.S2 = c.S2 + 1;
                if (CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, tmp); }
                // Width and height come straight from two more column bytes and go to offsets 8
                // and 10 (w and h).
                psm.WriteU16((uint)(int)(/*ADDU */c.SP + 24), (ushort)c.V0);
                if (CpuTracking) { PgxpCpu.Sh(2, /*ADDU */c.SP + 24, c.V0); }
                c.V0 = psm.ReadU8((uint)(int)(/* MEM */c.T2));
                if (CpuTracking) { PgxpCpu.Invalidate(2); }
                tmp = c.S3;
                c.S3 = c.S3 + 6;
                if (CpuTracking) { PgxpCpu.Addi(19, 19, 6, c.S3, tmp); }
                psm.WriteU16((uint)(int)(/*ADDU */c.SP + 26), (ushort)c.V0);
                if (CpuTracking) { PgxpCpu.Sh(2, /*ADDU */c.SP + 26, c.V0); }
                // RA is loaded with the address just after the call, as the MIPS calling
                // convention expects of a jal.
                c.RA = 0x80103558;
                if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // Sorts the record at A0 into the ordering table in A1 at priority A2. The
                // record's fields are rewritten each pass, so earlier sprites must already have
                // been consumed by this call.
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                tmp = c.S2;
                // This is a signed compare. The loop ends once the pass count reaches 4 or more;
                // if S2 starts at 0, that means four sprites.
                c.V0 = ((int)tmp < 4) ? 1u : 0;
                if (CpuTracking) { PgxpCpu.Slti(2, 18, 4, c.V0, tmp); }
                if (c.V0 == 0) break;
                tmp = c.SP;
                // A0 is reset for the next pass because the call may change it. The first pass
                // relies on the value A0 held on entry.
                c.A0 = c.SP + 16;
                if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, tmp); }
            }
            tmp = c.SP;
            // This repeats the loop's final A0 setup on the exit path, so A0 points at the record
            // whichever way the loop ended.
            c.A0 = c.SP + 16;
            if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, tmp); }
            // The byte at FP+5 gates the second group. If it is zero, S2 is cleared and the code
            // goes straight to the register restore.
            c.V0 = psm.ReadU8((uint)(int)(/* MEM */c.FP + 5));
            if (CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0) {
                c.S2 = c.V0;
                if (CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            } else {
                // These set up four records 16 bytes apart. S3, S5, S6 and S7 address word 0, 4, 8
                // and 12 of the current record, relative to FP, and all of them step by 16 per
                // pass.
                c.S2 = 0;
                if (CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
                c.S7 = 12;
                if (CpuTracking) { PgxpCpu.Const(23, c.S7); }
                c.S3 = c.FP;
                if (CpuTracking) { PgxpCpu.Move(19, 30, c.S3); }
                c.S6 = 8;
                if (CpuTracking) { PgxpCpu.Const(22, c.S6); }
                c.S5 = 4;
                if (CpuTracking) { PgxpCpu.Const(21, c.S5); }
                do {
                    Interrupts.Poll(c, m);
                    tmp = c.FP;
                    tmp2 = c.S5;
                    // S0 and S1 address words 1 and 2 of the record (at FP+S5+116 and FP+S6+116).
                    c.S0 = tmp + tmp2;
                    if (CpuTracking) { PgxpCpu.Add(16, 30, 21, c.S0, tmp, tmp2); }
                    tmp = c.FP;
                    tmp2 = c.S6;
                    c.S1 = tmp + tmp2;
                    if (CpuTracking) { PgxpCpu.Add(17, 30, 22, c.S1, tmp, tmp2); }
                    // Word 1 += word 2, then word 2 += 32. For example, 100 and 5 become 105 and
                    // 37; the next pass adds 37.
                    c.V0 = psm.ReadU32((uint)(int)(/* MEM */c.S0 + 116));
                    if (CpuTracking) { PgxpCpu.Lw(2, /* MEM */c.S0 + 116, c.V0); }
                    c.V1 = psm.ReadU32((uint)(int)(/* MEM */c.S1 + 116));
                    if (CpuTracking) { PgxpCpu.Lw(3, /* MEM */c.S1 + 116, c.V1); }
                    tmp = c.V0;
                    tmp2 = c.V1;
                    c.V0 = tmp + tmp2;
                    if (CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, tmp, tmp2); }
                    // The updated word 1 is stored before func_80028638 reads it back as its
                    // second argument.
                    psm.WriteU32((uint)(int)(/* STW */c.S0 + 116), c.V0);
                    if (CpuTracking) { PgxpCpu.Sw(2, /* STW */c.S0 + 116, c.V0); }
                    c.V0 = psm.ReadU32((uint)(int)(/* MEM */c.S1 + 116));
                    if (CpuTracking) { PgxpCpu.Lw(2, /* MEM */c.S1 + 116, c.V0); }
                    tmp = c.SP;
                    // A2 and A3 point at SP+136 and SP+140. Those slots are read back after the
                    // call as the sprite position, so the call has to fill them.
                    c.A2 = c.SP + 136;
                    if (CpuTracking) { PgxpCpu.Addi(6, 29, 136, c.A2, tmp); }
                    tmp = c.V0;
                    c.V0 = c.V0 + 32;
                    if (CpuTracking) { PgxpCpu.Addi(2, 2, 32, c.V0, tmp); }
                    psm.WriteU32((uint)(int)(/* STW */c.S1 + 116), c.V0);
                    if (CpuTracking) { PgxpCpu.Sw(2, /* STW */c.S1 + 116, c.V0); }
                    // A0 is word 0 and A1 the just-updated word 1 of this record.
                    c.A0 = psm.ReadU32((uint)(int)(/* MEM */c.S3 + 116));
                    if (CpuTracking) { PgxpCpu.Lw(4, /* MEM */c.S3 + 116, c.A0); }
                    c.A1 = psm.ReadU32((uint)(int)(/* MEM */c.S0 + 116));
                    if (CpuTracking) { PgxpCpu.Lw(5, /* MEM */c.S0 + 116, c.A1); }
                    tmp = c.SP;
                    c.A3 = c.SP + 140;
                    if (CpuTracking) { PgxpCpu.Addi(7, 29, 140, c.A3, tmp); }
                    c.RA = 0x801035C0;
                    if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    tmp = c.SP;
                    c.A0 = c.SP + 16;
                    if (CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, tmp); }
                    // Second-group sprites use priority 8, u = 0x60, and a fixed 16x16 size.
                    c.A2 = 8;
                    if (CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.V0 = 0x60;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.A1 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 184));
                    if (CpuTracking) { PgxpCpu.Lw(5, /*ADDU */c.SP + 184, c.A1); }
                    tmp = c.FP;
                    tmp2 = c.S7;
                    // S4 addresses word 3 of the record. That word selects the v texture row.
                    c.S4 = tmp + tmp2;
                    if (CpuTracking) { PgxpCpu.Add(20, 30, 23, c.S4, tmp, tmp2); }
                    psm.WriteU8((uint)(int)(/* STB */c.SP + 30), (byte)c.V0);
                    if (CpuTracking) { PgxpCpu.InvalidateMem(/* STB */c.SP + 30, c.V0); }
                    c.V1 = psm.ReadU32((uint)(int)(/* MEM */c.S4 + 116));
                    if (CpuTracking) { PgxpCpu.Lw(3, /* MEM */c.S4 + 116, c.V1); }
                    c.V0 = 0x10;
                    if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    psm.WriteU16((uint)(int)(/*ADDU */c.SP + 24), (ushort)c.V0);
                    if (CpuTracking) { PgxpCpu.Sh(2, /*ADDU */c.SP + 24, c.V0); }
                    psm.WriteU16((uint)(int)(/*ADDU */c.SP + 26), (ushort)c.V0);
                    if (CpuTracking) { PgxpCpu.Sh(2, /*ADDU */c.SP + 26, c.V0); }
                    c.V0 = (ushort)psm.ReadU16((uint)(int)(/*ADDU */c.SP + 136));
                    if (CpuTracking) { PgxpCpu.Lh(2, /*ADDU */c.SP + 136, c.V0); }
                    c.A3 = (ushort)psm.ReadU16((uint)(int)(/*ADDU */c.SP + 140));
                    if (CpuTracking) { PgxpCpu.Lh(7, /*ADDU */c.SP + 140, c.A3); }
                    tmp = c.V1;
                    // v = word 3 * 8 + 32, so 0 gives 32 and 1 gives 40. Only the low byte is
                    // stored.
                    c.V1 = c.V1 << 3;
                    if (CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, tmp); }
                    tmp = c.V1;
                    c.V1 = c.V1 + 32;
                    if (CpuTracking) { PgxpCpu.Addi(3, 3, 32, c.V1, tmp); }
                    psm.WriteU8((uint)(int)(/* STB */c.SP + 31), (byte)c.V1);
                    if (CpuTracking) { PgxpCpu.InvalidateMem(/* STB */c.SP + 31, c.V1); }
                    // x and y come from the halfwords that func_80028638 returned, unlike the
                    // first group, which adds offsets to them.
                    psm.WriteU16((uint)(int)(/*ADDU */c.SP + 20), (ushort)c.V0);
                    if (CpuTracking) { PgxpCpu.Sh(2, /*ADDU */c.SP + 20, c.V0); }
                    psm.WriteU16((uint)(int)(/*ADDU */c.SP + 22), (ushort)c.A3);
                    if (CpuTracking) { PgxpCpu.Sh(7, /*ADDU */c.SP + 22, c.A3); }
                    c.RA = 0x80103608;
                    if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    // Reads the whole word at SP+140, not the halfword used for y, and compares it
                    // as signed. Any value above 224 re-seeds the record.
                    c.V0 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 140));
                    if (CpuTracking) { PgxpCpu.Lw(2, /*ADDU */c.SP + 140, c.V0); }
                    tmp = c.V0;
                    c.V0 = ((int)(c.V0)) <= 224 ? 1u : 0;
                    if (CpuTracking) { PgxpCpu.Slti(2, 2, 225, c.V0, tmp); }
                    if (c.V0 == 0) {
                        c.RA = 0x80103624;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // Only the low 6 bits of the first func_80014754 result are used, giving
                        // 0–63.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        tmp = c.V0;
                        c.V0 = c.V0 & 63;
                        if (CpuTracking) { PgxpCpu.Andi(2, 2, 63, c.V0, tmp); }
                        c.V1 = (ushort)psm.ReadU16((uint)(int)(/* MEM */c.FP + 84));
                        if (CpuTracking) { PgxpCpu.Lh(3, /* MEM */c.FP + 84, c.V1); }
                        // Word 0 = word at FP+88 + (bit 2 of FP+84 + that 0–63 value) * 256.
                        c.A0 = psm.ReadU32((uint)(int)(/* MEM */c.FP + 88));
                        if (CpuTracking) { PgxpCpu.Lw(4, /* MEM */c.FP + 88, c.A0); }
                        tmp = c.V1;
                        c.V1 = c.V1 >> 2;
                        if (CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, tmp); }
                        tmp = c.V1;
                        c.V1 = c.V1 & 1;
                        if (CpuTracking) { PgxpCpu.Andi(3, 3, 1, c.V1, tmp); }
                        tmp = c.V1;
                        tmp2 = c.V0;
                        c.V1 = tmp + tmp2;
                        if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, tmp, tmp2); }
                        tmp = c.V1;
                        c.V1 = c.V1 << 8;
                        if (CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, tmp); }
                        tmp = c.A0;
                        tmp2 = c.V1;
                        c.A0 = tmp + tmp2;
                        if (CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, tmp, tmp2); }
                        psm.WriteU32((uint)(int)(/* STW */c.S3 + 116), c.A0);
                        if (CpuTracking) { PgxpCpu.Sw(4, /* STW */c.S3 + 116, c.A0); }
                        c.A0 = (ushort)psm.ReadU16((uint)(int)(/* MEM */c.FP + 84));
                        if (CpuTracking) { PgxpCpu.Lh(4, /* MEM */c.FP + 84, c.A0); }
                        // 0xAAAAAAAB is built from a lui and an ori because MIPS immediates are 16
                        // bits.
                        c.V1 = 0xAAAA0000;
                        if (CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        tmp = c.V1;
                        c.V1 = c.V1 | 43691;
                        if (CpuTracking) { PgxpCpu.Ori(3, 3, 43691, c.V1, tmp); }
                        tmp = c.A0;
                        tmp2 = c.V1;
                        // Unsigned multiply, then HI >> 1, gives floor(FP+84 / 3). For example, 30
                        // * 0xAAAAAAAB has HI = 20, and 20 >> 1 = 10.
                        ulong multResult = (ulong)tmp * (ulong)tmp2; c.LO = (uint)multResult; c.HI = (uint)(multResult >> 32);
                        if (CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, tmp, tmp2, false); }
                        c.T3 = c.HI;
                        if (CpuTracking) { PgxpCpu.Mfhi(11, c.T3, c.HI); }
                        tmp = c.T3;
                        c.V1 = c.T3 >> 1;
                        if (CpuTracking) { PgxpCpu.Srl(3, 11, 1, c.V1, tmp); }
                        tmp = c.V1;
                        c.V1 = c.V1 & 65535;
                        if (CpuTracking) { PgxpCpu.Andi(3, 3, 65535, c.V1, tmp); }
                        tmp = c.V1;
                        // V0 = random value - (FP+84 / 3 - 32). With 30 and a random value of 5: 5
                        // - (10 - 32) = 27.
                        c.V1 = c.V1 - 32;
                        if (CpuTracking) { PgxpCpu.Addi(3, 3, -32, c.V1, tmp); }
                        tmp = c.V0;
                        tmp2 = c.V1;
                        c.V0 = tmp - tmp2;
                        if (CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, tmp, tmp2); }
                        c.V1 = psm.ReadU32((uint)(int)(/* MEM */c.FP + 92));
                        if (CpuTracking) { PgxpCpu.Lw(3, /* MEM */c.FP + 92, c.V1); }
                        tmp = c.V0;
                        // Word 1 = word at FP+92 + V0 * 256. The example above adds 6912.
                        c.V0 = c.V0 << 8;
                        if (CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, tmp); }
                        tmp = c.V1;
                        tmp2 = c.V0;
                        c.V1 = tmp + tmp2;
                        if (CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, tmp, tmp2); }
                        c.V0 = 0xFFFFFFFF;
                        if (CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        psm.WriteU32((uint)(int)(/* STW */c.S0 + 116), c.V1);
                        if (CpuTracking) { PgxpCpu.Sw(3, /* STW */c.S0 + 116, c.V1); }
                        // Word 2 is reset to -1, so the first add of 32 on the next pass makes it
                        // 31.
                        psm.WriteU32((uint)(int)(/* STW */c.S1 + 116), c.V0);
                        if (CpuTracking) { PgxpCpu.Sw(2, /* STW */c.S1 + 116, c.V0); }
                        c.RA = 0x80103688;
                        if (CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // A second func_80014754 call supplies one bit, which picks v row 32 or 40
                        // through word 3.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        tmp = c.V0;
                        c.V0 = c.V0 & 1;
                        if (CpuTracking) { PgxpCpu.Andi(2, 2, 1, c.V0, tmp); }
                        psm.WriteU32((uint)(int)(/* STW */c.S4 + 116), c.V0);
                        if (CpuTracking) { PgxpCpu.Sw(2, /* STW */c.S4 + 116, c.V0); }
                    }
                    tmp = c.S7;
                    // Both exits of the pass step S5 by 16 as well, so all four record pointers
                    // stay 16 bytes apart whether or not the loop continues.
                    c.S7 = c.S7 + 16;
                    if (CpuTracking) { PgxpCpu.Addi(23, 23, 16, c.S7, tmp); }
                    tmp = c.S3;
                    c.S3 = c.S3 + 16;
                    if (CpuTracking) { PgxpCpu.Addi(19, 19, 16, c.S3, tmp); }
                    tmp = c.S6;
                    c.S6 = c.S6 + 16;
                    if (CpuTracking) { PgxpCpu.Addi(22, 22, 16, c.S6, tmp); }
                    tmp = c.S2;
                    c.S2 = c.S2 + 1;
                    if (CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, tmp); }
                    tmp = c.S2;
                    // Signed test again. S2 was cleared above, so this second loop always makes
                    // exactly four passes.
                    c.V0 = ((int)tmp < 4) ? 1u : 0;
                    if (CpuTracking) { PgxpCpu.Slti(2, 18, 4, c.V0, tmp); }
                    if (c.V0 == 0) {
                        tmp = c.S5;
                        c.S5 = c.S5 + 16;
                        if (CpuTracking) { PgxpCpu.Addi(21, 21, 16, c.S5, tmp); }
                        break;
                    }
                    tmp = c.S5;
                    c.S5 = c.S5 + 16;
                    if (CpuTracking) { PgxpCpu.Addi(21, 21, 16, c.S5, tmp); }
                } while(true);
            }
            // Reloads RA, FP and S0–S7 from SP+144..SP+180, the slots this frame's layout reserves
            // for them. This must happen before SP moves.
            c.RA = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 180));
            if (CpuTracking) { PgxpCpu.Lw(31, /*ADDU */c.SP + 180, c.RA); }
            c.FP = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 176));
            if (CpuTracking) { PgxpCpu.Lw(30, /*ADDU */c.SP + 176, c.FP); }
            c.S7 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 172));
            if (CpuTracking) { PgxpCpu.Lw(23, /*ADDU */c.SP + 172, c.S7); }
            c.S6 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 168));
            if (CpuTracking) { PgxpCpu.Lw(22, /*ADDU */c.SP + 168, c.S6); }
            c.S5 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 164));
            if (CpuTracking) { PgxpCpu.Lw(21, /*ADDU */c.SP + 164, c.S5); }
            c.S4 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 160));
            if (CpuTracking) { PgxpCpu.Lw(20, /*ADDU */c.SP + 160, c.S4); }
            c.S3 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 156));
            if (CpuTracking) { PgxpCpu.Lw(19, /*ADDU */c.SP + 156, c.S3); }
            c.S2 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 152));
            if (CpuTracking) { PgxpCpu.Lw(18, /*ADDU */c.SP + 152, c.S2); }
            c.S1 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 148));
            if (CpuTracking) { PgxpCpu.Lw(17, /*ADDU */c.SP + 148, c.S1); }
            c.S0 = psm.ReadU32((uint)(int)(/*ADDU */c.SP + 144));
            if (CpuTracking) { PgxpCpu.Lw(16, /*ADDU */c.SP + 144, c.S0); }
            tmp = c.SP;
            // Pops the 184-byte frame. SP+184 was read above as the ordering table, so that value
            // sits just past the frame.
            c.SP = c.SP + 184;
            if (CpuTracking) { PgxpCpu.Addi(29, 29, 184, c.SP, tmp); }
            return;
        }
    }
}
