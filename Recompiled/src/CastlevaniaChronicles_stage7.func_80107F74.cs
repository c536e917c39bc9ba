/*
 * Works one object whose base address arrives in A1, and forwards A0 unchanged as the second
 * argument of every GsSortFlipSprite call. The method runs a MIPS routine on CpuContext registers
 * and a PSMemory view. It builds a 136-byte frame and saves RA and S0–S6. It then asks
 * func_80027134 whether to go on, turns the object's words at +88/+92 into two stack halfwords
 * through func_80028638, and fills a block at SP+16 for GsSortFlipSprite. The object's word at
 * +132 picks a handler through a ten-entry address table. Handlers patch that block, walk a
 * 36-entry table, or update fields of the object held in S5 and finish in a shared countdown tail.
 * Each "if (CpuTracking) PgxpCpu..." line repeats the operation just before it, using MIPS
 * register numbers (2 = V0, 3 = V1, 4–7 = A0–A3, 16–22 = S0–S6, 29 = SP, 31 = RA), and must stay
 * next to that operation.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// Results are left only in memory: the stack blocks handed to GsSortFlipSprite, the object
        /// fields at +5, +86, +100, +124, +132, +140 and +144, and a few global words. The
        /// registers saved at entry are reloaded before each normal return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80107F74(CpuContext c, IMemory m) {
            // ps is the same memory object seen as PSMemory; the cast throws InvalidCastException
            // if m is some other IMemory implementation.
            var ps = (PSMemory)m;
            // t and t2 keep an operand's value from before an operation, because the tracking
            // calls take both the old and the new value.
            uint t, t2;
            // The 136-byte frame holds a block at SP+16..SP+43, a second block at SP+56..SP+83,
            // the two words at SP+96/SP+100 handed to func_80028638, and saved registers at
            // SP+104..SP+132.
            t = c.SP;
            c.SP -= 136;
            if (CpuTracking) PgxpCpu.Addi(29, 29, -136, c.SP, t);
            // Callee-saved registers are stored before they are overwritten; the main exit reloads
            // them from these same slots in the same layout.
            ps.WriteU32(c.SP + 128, c.S6);
            if (CpuTracking) PgxpCpu.Sw(22, c.SP + 128, c.S6);
            // S6 keeps the first argument across every call below; it is passed on as A1 to each
            // GsSortFlipSprite call.
            c.S6 = c.A0;
            if (CpuTracking) PgxpCpu.Move(22, 4, c.S6);
            ps.WriteU32(c.SP + 120, c.S4);
            if (CpuTracking) PgxpCpu.Sw(20, c.SP + 120, c.S4);
            // S4 keeps the object base from A1 across the calls, and it is also copied into A0 as
            // the only argument of func_80027134.
            c.S4 = c.A1;
            if (CpuTracking) PgxpCpu.Move(20, 5, c.S4);
            c.A0 = c.S4;
            if (CpuTracking) PgxpCpu.Move(4, 20, c.A0);
            // RA must be saved here because each call below overwrites it with its own return
            // address.
            ps.WriteU32(c.SP + 132, c.RA);
            if (CpuTracking) PgxpCpu.Sw(31, c.SP + 132, c.RA);
            ps.WriteU32(c.SP + 124, c.S5);
            if (CpuTracking) PgxpCpu.Sw(21, c.SP + 124, c.S5);
            ps.WriteU32(c.SP + 116, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.SP + 116, c.S3);
            ps.WriteU32(c.SP + 112, c.S2);
            if (CpuTracking) PgxpCpu.Sw(18, c.SP + 112, c.S2);
            ps.WriteU32(c.SP + 108, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.SP + 108, c.S1);
            ps.WriteU32(c.SP + 104, c.S0);
            if (CpuTracking) PgxpCpu.Sw(16, c.SP + 104, c.S0);
            // Before each call RA is loaded with the address that follows the call site, as a MIPS
            // jal would set it.
            c.RA = 0x80107FA8;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80027134(c, m);
            // A result of -1 from func_80027134 skips the whole body and goes straight to the
            // register restore. The compare is an exact equality, so other negative results still
            // continue.
            c.V1 = 0xFFFFFFFF;
            if (CpuTracking) PgxpCpu.Const(3, c.V1);
            if ((int)c.V0 != (int)c.V1)
            {
                t = c.SP;
                // A2 and A3 point at SP+96 and SP+100. After func_80028638 returns, the halfwords
                // at these two addresses serve as the base values for the block offsets below.
                c.A2 = c.SP + 96;
                if (CpuTracking) PgxpCpu.Addi(6, 29, 96, c.A2, t);
                // The object's words at +88 and +92 are the first two arguments of func_80028638.
                c.A0 = ps.ReadU32(c.S4 + 88);
                if (CpuTracking) PgxpCpu.Lw(4, c.S4 + 88, c.A0);
                c.A1 = ps.ReadU32(c.S4 + 92);
                if (CpuTracking) PgxpCpu.Lw(5, c.S4 + 92, c.A1);
                t = c.SP;
                c.A3 = c.SP + 100;
                if (CpuTracking) PgxpCpu.Addi(7, 29, 100, c.A3, t);
                c.RA = 0x80107FC8;
                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                // A zero byte at object+2 ends the routine here. No block is built and
                // GsSortFlipSprite is not called.
                c.V0 = ps.ReadU8(c.S4 + 2);
                if (CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 == 0)
                {
                    // V0 is set to 0x1A on both sides of this branch, but only the else side goes
                    // on to store it.
                    c.V0 = 0x1A;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                }
                else
                {
                    c.V0 = 0x1A;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    // A0 takes the object's word at +140. Nothing writes A0 again before the table
                    // dispatch, so several handlers below use it as an index.
                    c.A0 = ps.ReadU32(c.S4 + 140);
                    if (CpuTracking) PgxpCpu.Lw(4, c.S4 + 140, c.A0);
                    // The byte at object+6 becomes the top bits of the block's first word. Its
                    // maximum, 255 << 23, is 0x7F800000, so no bit is shifted out.
                    c.V1 = ps.ReadU8(c.S4 + 6);
                    if (CpuTracking) PgxpCpu.Invalidate(3);
                    // Default block at SP+16: halfword +12 = 0x1A, +16 = 0x30, +18 = 0x1E5; bytes
                    // +14 = 0x10, +15 = 0xD0; halfwords +8 and +10 = 0xF; +24 and +26 = 0. The
                    // handlers below overwrite only some of these fields.
                    ps.WriteU16(c.SP + 28, (ushort)c.V0);
                    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
                    c.V0 = 0x30;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 32, (ushort)c.V0);
                    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                    c.V0 = 0x1E5;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    c.V0 = 0x10;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 30, (byte)c.V0);
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    c.V0 = 0xD0;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU8(c.SP + 31, (byte)c.V0);
                    if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    c.V0 = 0xF;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    ps.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                    ps.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    // The halfwords are read zero-extended. Subtracting and storing back as ushort
                    // keeps the same low 16 bits that a signed subtraction would give.
                    c.V0 = ps.ReadU16(c.SP + 96);
                    if (CpuTracking) PgxpCpu.Lh(2, c.SP + 96, c.V0);
                    ps.WriteU16(c.SP + 42, 0);
                    if (CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
                    ps.WriteU16(c.SP + 40, 0);
                    if (CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
                    // First word = (object byte +6) << 23 | 0x40. For example, a byte of 1 gives
                    // 0x00800040 and a byte of 3 gives 0x01800040.
                    t = c.V1;
                    c.V1 = c.V1 << 23;
                    if (CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, t);
                    t = c.V1;
                    c.V1 = c.V1 | 0x40;
                    if (CpuTracking) PgxpCpu.Ori(3, 3, 0x40, c.V1, t);
                    ps.WriteU32(c.SP + 16, c.V1);
                    if (CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                    c.V1 = ps.ReadU16(c.SP + 100);
                    if (CpuTracking) PgxpCpu.Lh(3, c.SP + 100, c.V1);
                    // Block halfwords +4 and +6 become the two func_80028638 halfwords minus 8 and
                    // minus 7. For example, 160 and 120 become 152 and 113.
                    t = c.V0;
                    c.V0 = c.V0 - 8;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t);
                    ps.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    t = c.V1;
                    c.V1 = c.V1 - 7;
                    if (CpuTracking) PgxpCpu.Addi(3, 3, -7, c.V1, t);
                    ps.WriteU16(c.SP + 22, (ushort)c.V1);
                    if (CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                    // The object's word at +132 selects the handler. The compare is unsigned, so
                    // 10 and up and any negative value such as -1 skip the table.
                    c.V1 = ps.ReadU32(c.S4 + 132);
                    if (CpuTracking) PgxpCpu.Lw(3, c.S4 + 132, c.V1);
                    t = c.V1;
                    c.V0 = (c.V1 < 10) ? 1u : 0u;
                    if (CpuTracking) PgxpCpu.Sltiu(2, 3, 10, c.V0, t);
                    if (c.V0 == 0)
                    {
                        // When the table is skipped, V1 still holds the out-of-range value. The
                        // test against 9 below therefore fails, and the default block is passed to
                        // GsSortFlipSprite with third argument 0xD.
                        c.V0 = 0x80100000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    else
                    {
                        // The entry address is 0x80100C60 + index * 4; for example, index 3 reads
                        // the word at 0x80100C6C. The word read there is a code address, not data.
                        c.V0 = 0x80100000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        t = c.V0;
                        c.V0 = c.V0 + 0xC60;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 0xC60, c.V0, t);
                        t = c.V1;
                        c.V1 = c.V1 << 2;
                        if (CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, t);
                        t = c.V1;
                        t2 = c.V0;
                        c.V1 = t + t2;
                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, t2);
                        c.V0 = ps.ReadU32(c.V1);
                        if (CpuTracking) PgxpCpu.Lw(2, c.V1, c.V0);
                        // Each known code address jumps to its label below. Any other value goes
                        // through Dispatcher.Call, after which this method returns at once.
                        switch (c.V0)
                        {
                            case 0x8010806C:
                                goto L_8010806C;
                            case 0x80108100:
                                goto L_80108100;
                            case 0x80108108:
                                goto L_80108108;
                            case 0x80108120:
                                goto L_80108120;
                            case 0x80108140:
                                goto L_80108140;
                            case 0x80108180:
                                goto L_80108180;
                            case 0x801081A8:
                                goto L_801081A8;
                            case 0x80108258:
                                goto L_80108258;
                            case 0x801085D4:
                                goto L_801085D4;
                            case 0x801086B4:
                                goto L_801086B4;
                            case 0x80108780:
                                goto L_80108780;
                            case 0x80108790:
                                goto L_80108790;
                            case 0x801087A0:
                                goto L_801087A0;
                            case 0x801087E8:
                                goto L_801087E8;
                            default: Dispatcher.Call(c, m, c.V0); return;
                        }
                        // Two-pass case. The first pass uses A2 = 0xE with a 0x10-wide, 0x20-high
                        // area, bytes 0x70/0xD0 at +14/+15, halfwords 0x30/0x1ED at +16/+18, and
                        // offsets -8/-24 from the base halfwords. S0–S2 keep values that the
                        // second pass reuses.
                        L_8010806C:
                        t = c.SP;
                        c.A0 = c.SP + 16;
                        if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
                        c.A1 = c.S6;
                        if (CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                        c.A2 = 0xE;
                        if (CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.S2 = 0x30;
                        if (CpuTracking) PgxpCpu.Const(18, c.S2);
                        c.S1 = 0x1ED;
                        if (CpuTracking) PgxpCpu.Const(17, c.S1);
                        c.V0 = 0x70;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 30, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        c.V0 = 0xD0;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 31, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = 0x20;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        c.V0 = ps.ReadU16(c.SP + 96);
                        if (CpuTracking) PgxpCpu.Lh(2, c.SP + 96, c.V0);
                        c.V1 = ps.ReadU16(c.SP + 100);
                        if (CpuTracking) PgxpCpu.Lh(3, c.SP + 100, c.V1);
                        c.S0 = 0x10;
                        if (CpuTracking) PgxpCpu.Const(16, c.S0);
                        ps.WriteU16(c.SP + 32, (ushort)c.S2);
                        if (CpuTracking) PgxpCpu.Sh(18, c.SP + 32, c.S2);
                        ps.WriteU16(c.SP + 34, (ushort)c.S1);
                        if (CpuTracking) PgxpCpu.Sh(17, c.SP + 34, c.S1);
                        ps.WriteU16(c.SP + 24, (ushort)c.S0);
                        if (CpuTracking) PgxpCpu.Sh(16, c.SP + 24, c.S0);
                        t = c.V0;
                        c.V0 = c.V0 - 8;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t);
                        t = c.V1;
                        // For example, base halfwords 160 and 120 put this first pass at 152 and
                        // 96.
                        c.V1 = c.V1 - 24;
                        if (CpuTracking) PgxpCpu.Addi(3, 3, -24, c.V1, t);
                        ps.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        ps.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        c.RA = 0x801080C4;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        // This call passes the block with 0xE. The call at the common exit passes
                        // the same block again with 0xD.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                        // The second pass rewrites the block: 0xF by 0xF, byte +14 = 0x10 (from
                        // S0), +15 = 0xE0, the same +16/+18, and offsets -8/-7. It then joins the
                        // common exit, which passes the block with 0xD unless the state is 9.
                        c.V0 = 0xE0;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 31, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = 0xF;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        ps.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        c.V0 = ps.ReadU16(c.SP + 96);
                        if (CpuTracking) PgxpCpu.Lh(2, c.SP + 96, c.V0);
                        c.V1 = ps.ReadU16(c.SP + 100);
                        if (CpuTracking) PgxpCpu.Lh(3, c.SP + 100, c.V1);
                        ps.WriteU16(c.SP + 32, (ushort)c.S2);
                        if (CpuTracking) PgxpCpu.Sh(18, c.SP + 32, c.S2);
                        ps.WriteU16(c.SP + 34, (ushort)c.S1);
                        if (CpuTracking) PgxpCpu.Sh(17, c.SP + 34, c.S1);
                        ps.WriteU8(c.SP + 30, (byte)c.S0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.S0);
                        t = c.V0;
                        c.V0 = c.V0 - 8;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, t);
                        t = c.V1;
                        c.V1 = c.V1 - 7;
                        if (CpuTracking) PgxpCpu.Addi(3, 3, -7, c.V1, t);
                        ps.WriteU16(c.SP + 20, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        ps.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        goto L_80108258;
                        // Fixed byte 0x40 at block+14. This case shares the store below with the
                        // next handler.
                        L_80108100:
                        c.V0 = 0x40;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L_StoreU;
                        L_80108108:
                        t = c.A0;
                        c.V0 = c.A0 << 4;
                        if (CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, t);
                        t = c.V0;
                        c.V0 = c.V0 + 0x10;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 0x10, c.V0, t);
                        // Both cases above also set byte +15 to 0xD0 before reaching the common
                        // exit.
                        L_StoreU:
                        ps.WriteU8(c.SP + 30, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        c.V0 = 0xD0;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 31, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        goto L_80108258;
                        L_80108120:
                        c.V0 = 0x80110000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        t = c.V0;
                        c.V0 = c.V0 + 0x7904;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 0x7904, c.V0, t);
                        t = c.A0;
                        t2 = c.V0;
                        c.V0 = t + t2;
                        if (CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t, t2);
                        c.V1 = ps.ReadU8(c.V0);
                        if (CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0xE0;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 31, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = 3;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        goto L_CheckLast;
                        L_80108140:
                        c.V0 = 0x30;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.SP + 32, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                        c.V0 = 0x1EB;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.SP + 34, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                        c.V0 = 0x80110000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        t = c.V0;
                        c.V0 = c.V0 + 0x7908;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 0x7908, c.V0, t);
                        t = c.A0;
                        t2 = c.V0;
                        c.V0 = t + t2;
                        if (CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, t, t2);
                        c.V1 = ps.ReadU8(c.V0);
                        if (CpuTracking) PgxpCpu.Invalidate(3);
                        c.V0 = 0xF0;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 31, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        c.V0 = 7;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        L_CheckLast:
                        if (c.A0 != c.V0)
                        {
                            ps.WriteU8(c.SP + 30, (byte)c.V1);
                            if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                        }
                        else
                        {
                            ps.WriteU8(c.SP + 30, (byte)c.V1);
                            if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V1);
                            c.V0 = 0xFF;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            ps.WriteU32(c.S4 + 144, c.V0);
                            if (CpuTracking) PgxpCpu.Sw(2, c.S4 + 144, c.V0);
                        }
                        goto L_80108258;
                        L_80108180:
                        c.V0 = 0x30;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.SP + 32, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                        c.V0 = 0x1EB;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU16(c.SP + 34, (ushort)c.V0);
                        if (CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                        t = c.A0;
                        c.V0 = c.A0 << 4;
                        if (CpuTracking) PgxpCpu.Sll(2, 4, 4, c.V0, t);
                        t = c.V0;
                        c.V0 = c.V0 + 0x50;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 0x50, c.V0, t);
                        ps.WriteU8(c.SP + 30, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                        c.V0 = 0xF0;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                        ps.WriteU8(c.SP + 31, (byte)c.V0);
                        if (CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                        goto L_80108258;
                        L_801081A8:
                        t = c.SP;
                        c.S5 = c.SP + 56;
                        if (CpuTracking) PgxpCpu.Addi(21, 29, 56, c.S5, t);
                        c.S2 = 1;
                        if (CpuTracking) PgxpCpu.Const(18, c.S2);
                        c.V0 = 0x80110000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        t = c.V0;
                        c.S3 = c.V0 + 0x7580;
                        if (CpuTracking) PgxpCpu.Addi(19, 2, 0x7580, c.S3, t);
                        c.S0 = c.S3;
                        if (CpuTracking) PgxpCpu.Move(16, 19, c.S0);
                        do
                        {
                            // Interrupts.Poll is called once at the top of every entry, skipped or
                            // not.
                            Interrupts.Poll(c, m);
                            // An entry whose word at +20 is zero is skipped; the second block is
                            // not written and GsSortFlipSprite is not called for it.
                            c.V0 = ps.ReadU32(c.S0 + 20);
                            if (CpuTracking) PgxpCpu.Lw(2, c.S0 + 20, c.V0);
                            if (c.V0 == 0)
                            {
                                c.V0 = 3;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            }
                            else
                            {
                                c.V0 = 3;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                // The entry's first byte picks the action. Types 1 and 3 call
                                // func_80107C40, type 8 calls func_80107A78, and any other type
                                // calls nothing. Every entry that is not skipped has halfword +12
                                // of the second block set to 0x1A.
                                c.V1 = ps.ReadU8(c.S0);
                                if (CpuTracking) PgxpCpu.Invalidate(3);
                                if (c.V1 == c.V0)
                                {
                                    t = c.V1;
                                    // The byte is read unsigned, so the signed compare with 4
                                    // simply splits the types into 0–3 and 4–255.
                                    c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                                    if (CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, t);
                                }
                                else
                                {
                                    t = c.V1;
                                    c.V0 = ((int)c.V1 < 4) ? 1u : 0u;
                                    if (CpuTracking) PgxpCpu.Slti(2, 3, 4, c.V0, t);
                                    if (c.V0 == 0)
                                    {
                                        c.V0 = 8;
                                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                    }
                                    else
                                    {
                                        c.V0 = 8;
                                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                        // Among types 0–3 (3 was taken above), only 1 calls a
                                        // helper; 0 and 2 store 0x1A and go straight to the flag
                                        // clearing.
                                        if (c.V1 == c.S2)
                                        {
                                            c.V0 = 0x1A;
                                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                            goto L_CallC40;
                                        }
                                        c.V0 = 0x1A;
                                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                        ps.WriteU16(c.S5 + 12, (ushort)c.V0);
                                        if (CpuTracking) PgxpCpu.Sh(2, c.S5 + 12, c.V0);
                                        goto L_ClearFlags;
                                    }
                                    // Among types 4–255, everything except 8 stores 0x1A and calls
                                    // nothing.
                                    if (c.V1 != c.V0)
                                    {
                                        c.V0 = 0x1A;
                                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                        goto L_StoreClut;
                                    }
                                    c.V0 = 0x1A;
                                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                    c.A0 = c.S0;
                                    if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                    t = c.SP;
                                    c.A1 = c.SP + 56;
                                    if (CpuTracking) PgxpCpu.Addi(5, 29, 56, c.A1, t);
                                    c.RA = 0x80108208;
                                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                                    // func_80107A78 gets the entry in A0 and the second block in
                                    // A1. Its V0 result is kept in S1 for the draw decision below.
                                    func_80107A78(c, m);
                                    c.S1 = c.V0;
                                    if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                                    goto L_SetClut;
                                }
                                L_CallC40:
                                c.A0 = c.S0;
                                if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                                t = c.SP;
                                c.A1 = c.SP + 56;
                                if (CpuTracking) PgxpCpu.Addi(5, 29, 56, c.A1, t);
                                c.RA = 0x8010821C;
                                if (CpuTracking) PgxpCpu.Const(31, c.RA);
                                // func_80107C40 is called the same way, with the entry in A0 and
                                // SP+56 in A1, and its result also goes into S1.
                                func_80107C40(c, m);
                                c.S1 = c.V0;
                                if (CpuTracking) PgxpCpu.Move(17, 2, c.S1);
                                L_SetClut:
                                c.V0 = 0x1A;
                                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                                L_StoreClut:
                                ps.WriteU16(c.S5 + 12, (ushort)c.V0);
                                if (CpuTracking) PgxpCpu.Sh(2, c.S5 + 12, c.V0);
                                L_ClearFlags:
                                ps.WriteU16(c.SP + 82, 0);
                                if (CpuTracking) PgxpCpu.Sh(0, c.SP + 82, 0);
                                // The second block is passed to GsSortFlipSprite with third
                                // argument 0xD only when S1 equals 1. For types that call no
                                // helper, S1 is not written in this iteration, so the test uses
                                // whatever S1 held before.
                                if (c.S1 != c.S2)
                                {
                                    ps.WriteU16(c.SP + 80, 0);
                                    if (CpuTracking) PgxpCpu.Sh(0, c.SP + 80, 0);
                                }
                                else
                                {
                                    ps.WriteU16(c.SP + 80, 0);
                                    if (CpuTracking) PgxpCpu.Sh(0, c.SP + 80, 0);
                                    t = c.SP;
                                    c.A0 = c.SP + 56;
                                    if (CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, t);
                                    c.A1 = c.S6;
                                    if (CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                                    c.A2 = 0xD;
                                    if (CpuTracking) PgxpCpu.Const(6, c.A2);
                                    c.RA = 0x80108244;
                                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                                }
                            }
                            // Advance 24 bytes. Both addresses are negative as int, so the signed
                            // compare still orders them. The last entry handled is at 0x801178C8,
                            // and the loop stops at 0x801178E0.
                            t = c.S0;
                            c.S0 = c.S0 + 0x18;
                            if (CpuTracking) PgxpCpu.Addi(16, 16, 0x18, c.S0, t);
                            t = c.S3;
                            c.V0 = c.S3 + 0x360;
                            if (CpuTracking) PgxpCpu.Addi(2, 19, 0x360, c.V0, t);
                            t = c.S0;
                            t2 = c.V0;
                            c.V0 = ((int)t < (int)t2) ? 1u : 0u;
                            if (CpuTracking) PgxpCpu.Slt(2, 16, 2, c.V0, t, t2);
                        } while (c.V0 != 0);
                        L_80108258:
                        c.V1 = ps.ReadU32(c.S4 + 132);
                        if (CpuTracking) PgxpCpu.Lw(3, c.S4 + 132, c.V1);
                    }
                    c.V0 = 9;
                    if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    // With state 9 only A0 is set up, and nothing is passed. Every other state
                    // passes the block at SP+16 with third argument 0xD.
                    if (c.V1 == c.V0)
                    {
                        t = c.SP;
                        c.A0 = c.SP + 16;
                        if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
                    }
                    else
                    {
                        t = c.SP;
                        c.A0 = c.SP + 16;
                        if (CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, t);
                        c.A1 = c.S6;
                        if (CpuTracking) PgxpCpu.Move(5, 22, c.A1);
                        c.A2 = 0xD;
                        if (CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 0x80108274;
                        if (CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    }
                }
            }
            // Normal exit: reload RA and S0–S6 from the slots written at entry, then release the
            // 136-byte frame.
            c.RA = ps.ReadU32(c.SP + 132);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 132, c.RA);
            c.S6 = ps.ReadU32(c.SP + 128);
            if (CpuTracking) PgxpCpu.Lw(22, c.SP + 128, c.S6);
            c.S5 = ps.ReadU32(c.SP + 124);
            if (CpuTracking) PgxpCpu.Lw(21, c.SP + 124, c.S5);
            c.S4 = ps.ReadU32(c.SP + 120);
            if (CpuTracking) PgxpCpu.Lw(20, c.SP + 120, c.S4);
            c.S3 = ps.ReadU32(c.SP + 116);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 116, c.S3);
            c.S2 = ps.ReadU32(c.SP + 112);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 112, c.S2);
            c.S1 = ps.ReadU32(c.SP + 108);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 108, c.S1);
            c.S0 = ps.ReadU32(c.SP + 104);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 104, c.S0);
            t = c.SP;
            c.SP = c.SP + 136;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 136, c.SP, t);
            return;

            L_801085D4:
            c.V1 = ps.ReadU32(c.S5 + 88);
            if (CpuTracking) PgxpCpu.Lw(3, c.S5 + 88, c.V1);
            // Adding 0xFF before the arithmetic shift makes negative values round toward zero. For
            // example, -0x180 becomes -0x81, which shifts to -1, where a plain shift would give
            // -2.
            if ((int)c.V1 >= 0)
            {
                c.V0 = 0x80060000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            else
            {
                c.V0 = 0x80060000;
                if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                t = c.V1;
                c.V1 = c.V1 + 0xFF;
                if (CpuTracking) PgxpCpu.Addi(3, 3, 0xFF, c.V1, t);
            }
            // 0x80060000 - 0x57F8 is the global word at 0x8005A808; its sign gets the same +0xFF
            // treatment.
            var address = c.V0 - 0x57F8;
            c.V0 = ps.ReadU32(address);
            if (CpuTracking) PgxpCpu.Lw(2, address, c.V0);
            if ((int)c.V0 >= 0)
            {
                t = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t);
            }
            else
            {
                t = c.V1;
                c.V1 = (uint)((int)c.V1 >> 8);
                if (CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, t);
                t = c.V0;
                c.V0 = c.V0 + 0xFF;
                if (CpuTracking) PgxpCpu.Addi(2, 2, 0xFF, c.V0, t);
            }
            t = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, t);
            t = c.V1;
            t2 = c.V0;
            // SP+20 keeps the signed difference and SP+16 its absolute value, with negation done
            // as ~x + 1.
            c.V0 = t - t2;
            if (CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, t, t2);
            ps.WriteU32(c.SP + 16, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            if ((int)c.V0 >= 0)
            {
                ps.WriteU32(c.SP + 20, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
            }
            else
            {
                ps.WriteU32(c.SP + 20, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.SP + 20, c.V0);
                t = 0;
                t2 = c.V0;
                c.V0 = ~(t | t2);
                if (CpuTracking) PgxpCpu.Bitwise(2, 0, 2, c.V0, t, t2);
                t = c.V0;
                c.V0 = c.V0 + 1;
                if (CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, t);
                ps.WriteU32(c.SP + 16, c.V0);
                if (CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
            }
            c.V0 = ps.ReadU32(c.SP + 16);
            if (CpuTracking) PgxpCpu.Lw(2, c.SP + 16, c.V0);
            t = c.V0;
            // A distance of 104 or more goes straight to L_Tail. For example, +88 = 0x5000 against
            // 0x2000 gives 80 - 32 = 48, which is below 104 and runs the setup below.
            c.V0 = ((int)c.V0 < 104) ? 1u : 0u;
            if (CpuTracking) PgxpCpu.Slti(2, 2, 104, c.V0, t);
            if (c.V0 == 0)
            {
                c.V0 = 1;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_Tail;
            }
            c.V0 = 1;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            c.A0 = c.S5;
            if (CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            // Setup: byte +5 = 1, +100 = 0xFFFE0000, +132 = 2, +140 = 0, +144 = the byte at
            // 0x80117571, and the global words 0x8011FDD4 = 1, 0x8011FDD8 = 3 and 0x8011FDD0 = 0.
            ps.WriteU8(c.S5 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 5, c.V0);
            c.V0 = 0xFFFE0000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S1 = 2;
            if (CpuTracking) PgxpCpu.Const(17, c.S1);
            ps.WriteU32(c.S5 + 100, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S5 + 100, c.V0);
            c.V0 = 0x80120000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.S3 = 1;
            if (CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S2 = 0x80120000;
            if (CpuTracking) PgxpCpu.Lui(18, c.S2);
            c.S4 = 3;
            if (CpuTracking) PgxpCpu.Const(20, c.S4);
            ps.WriteU32(c.V0 - 0x22C, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.V0 - 0x22C, c.S3);
            c.V0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            ps.WriteU32(c.S5 + 132, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.S5 + 132, c.S1);
            ps.WriteU32(c.S5 + 140, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.S5 + 140, 0);
            c.V0 = ps.ReadU8(c.V0 + 0x7571);
            if (CpuTracking) PgxpCpu.Invalidate(2);
            c.S0 = 0x80120000;
            if (CpuTracking) PgxpCpu.Lui(16, c.S0);
            ps.WriteU32(c.S2 - 0x228, c.S4);
            if (CpuTracking) PgxpCpu.Sw(20, c.S2 - 0x228, c.S4);
            ps.WriteU32(c.S0 - 0x230, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.S0 - 0x230, 0);
            // The byte at 0x80117571 is the second byte of the state-2 entry in the two-byte table
            // at 0x8011756C, the same byte L_Tail reloads +144 from in state 2.
            ps.WriteU32(c.S5 + 144, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S5 + 144, c.V0);
            c.RA = 0x8010867C;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // 0x80107218 is called four times with A0 = S5. Before each call the pair (0x8011FDD8,
            // 0x8011FDD0) is set to (3,0), (2,1), (2,2) and (2,3) in turn. S1 = 2, S3 = 1 and S4 =
            // 3 hold these constants across the calls.
            Dispatcher.Call(c, m, 0x80107218);
            c.A0 = c.S5;
            if (CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            ps.WriteU32(c.S2 - 0x228, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.S2 - 0x228, c.S1);
            ps.WriteU32(c.S0 - 0x230, c.S3);
            if (CpuTracking) PgxpCpu.Sw(19, c.S0 - 0x230, c.S3);
            c.RA = 0x8010868C;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 0x80107218);
            c.A0 = c.S5;
            if (CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            ps.WriteU32(c.S0 - 0x230, c.S1);
            if (CpuTracking) PgxpCpu.Sw(17, c.S0 - 0x230, c.S1);
            c.RA = 0x80108698;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 0x80107218);
            c.A0 = c.S5;
            if (CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            ps.WriteU32(c.S0 - 0x230, c.S4);
            if (CpuTracking) PgxpCpu.Sw(20, c.S0 - 0x230, c.S4);
            c.RA = 0x801086A4;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 0x80107218);
            c.A0 = 0x11;
            if (CpuTracking) PgxpCpu.Const(4, c.A0);
            c.RA = 0x801086AC;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            // After the four calls, func_80015C88 runs with A0 = 0x11, and then the countdown tail
            // follows.
            CastlevaniaChronicles_main.func_80015C88(c, m);
            goto L_Tail;

            L_801086B4:
            c.V0 = ps.ReadU32(c.S5 + 88);
            if (CpuTracking) PgxpCpu.Lw(2, c.S5 + 88, c.V0);
            t = c.V0;
            c.A0 = c.V0 + 0x800;
            if (CpuTracking) PgxpCpu.Addi(4, 2, 0x800, c.A0, t);
            // When x + 0x800 is negative, the total becomes x + 0xFFF so that the shift truncates
            // toward zero. For example, x = -4096 gives -1 >> 11 = -1.
            if ((int)c.A0 < 0)
            {
                t = c.V0;
                c.A0 = c.V0 + 0xFFF;
                if (CpuTracking) PgxpCpu.Addi(4, 2, 0xFFF, c.A0, t);
            }
            c.A1 = ps.ReadU32(c.S5 + 92);
            if (CpuTracking) PgxpCpu.Lw(5, c.S5 + 92, c.A1);
            if ((int)c.A1 >= 0)
            {
                t = c.A0;
                c.S0 = (uint)((int)c.A0 >> 11);
                if (CpuTracking) PgxpCpu.Sra(16, 4, 11, c.S0, t);
            }
            else
            {
                t = c.A0;
                c.S0 = (uint)((int)c.A0 >> 11);
                if (CpuTracking) PgxpCpu.Sra(16, 4, 11, c.S0, t);
                t = c.A1;
                c.A1 = c.A1 + 0x7FF;
                if (CpuTracking) PgxpCpu.Addi(5, 5, 0x7FF, c.A1, t);
            }
            c.A0 = c.S0;
            if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            t = c.A1;
            c.A1 = (uint)((int)c.A1 >> 11);
            if (CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, t);
            c.RA = 0x801086EC;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028780(c, m);
            c.V1 = 1;
            if (CpuTracking) PgxpCpu.Const(3, c.V1);
            // A result other than 1 only adds 0x2000 to the +100 word. A result of 1 starts a loop
            // that keeps S0 fixed and lowers +92 by 128 on each pass.
            if (c.V0 != c.V1)
            {
                c.S1 = c.V1;
                if (CpuTracking) PgxpCpu.Move(17, 3, c.S1);
            }
            else
            {
                c.S1 = c.V1;
                if (CpuTracking) PgxpCpu.Move(17, 3, c.S1);
                while (true)
                {
                    // Each pass polls interrupts, recomputes +92 / 2048, and calls func_80028780
                    // again with the same S0.
                    Interrupts.Poll(c, m);
                    c.A1 = ps.ReadU32(c.S5 + 92);
                    if (CpuTracking) PgxpCpu.Lw(5, c.S5 + 92, c.A1);
                    if ((int)c.A1 >= 0)
                    {
                        c.A0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                    }
                    else
                    {
                        c.A0 = c.S0;
                        if (CpuTracking) PgxpCpu.Move(4, 16, c.A0);
                        t = c.A1;
                        c.A1 = c.A1 + 0x7FF;
                        if (CpuTracking) PgxpCpu.Addi(5, 5, 0x7FF, c.A1, t);
                    }
                    t = c.A1;
                    c.A1 = (uint)((int)c.A1 >> 11);
                    if (CpuTracking) PgxpCpu.Sra(5, 5, 11, c.A1, t);
                    c.RA = 0x80108714;
                    if (CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028780(c, m);
                    if (c.V0 != c.S1)
                    {
                        c.V0 = ps.ReadU32(c.S5 + 92);
                        if (CpuTracking) PgxpCpu.Lw(2, c.S5 + 92, c.V0);
                        t = c.V0;
                        c.V1 = (uint)((int)c.V0 >> 8);
                        if (CpuTracking) PgxpCpu.Sra(3, 2, 8, c.V1, t);
                        if ((int)c.V1 >= 0)
                        {
                            c.V0 = c.V1;
                            if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                        }
                        else
                        {
                            c.V0 = c.V1;
                            if (CpuTracking) PgxpCpu.Move(2, 3, c.V0);
                            t = c.V1;
                            c.V0 = c.V1 + 7;
                            if (CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, t);
                        }
                        t = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 3);
                        if (CpuTracking) PgxpCpu.Sra(2, 2, 3, c.V0, t);
                        t = c.V0;
                        c.V0 = c.V0 << 3;
                        if (CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, t);
                        // The loop ends only when the call returns something other than 1 and (+92
                        // >> 8) is a multiple of 8, that is, when bits 8–10 are clear. For
                        // example, 0x1180 gives 17, 0x1100 gives 17, and 0x1080 gives 16, which
                        // stops the loop.
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 2;
                            if (CpuTracking) PgxpCpu.Const(2, c.V0);
                            break;
                        }
                        c.V0 = 2;
                        if (CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    c.V0 = ps.ReadU32(c.S5 + 92);
                    if (CpuTracking) PgxpCpu.Lw(2, c.S5 + 92, c.V0);
                    t = c.V0;
                    // The 128 is subtracted only when the loop does not stop, so +92 keeps the
                    // value that passed the test.
                    c.V0 = c.V0 - 128;
                    if (CpuTracking) PgxpCpu.Addi(2, 2, -128, c.V0, t);
                    ps.WriteU32(c.S5 + 92, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S5 + 92, c.V0);
                }
                // After the loop: byte +5 = 2 (V0 still holds 2 from the break), halfword +86 =
                // 16, and +100 = 0.
                ps.WriteU8(c.S5 + 5, (byte)c.V0);
                if (CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 5, c.V0);
                c.V0 = 16;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                ps.WriteU16(c.S5 + 86, (ushort)c.V0);
                if (CpuTracking) PgxpCpu.Sh(2, c.S5 + 86, c.V0);
                ps.WriteU32(c.S5 + 100, 0);
                if (CpuTracking) PgxpCpu.Sw(0, c.S5 + 100, 0);
                goto L_Tail;
            }
            c.V0 = ps.ReadU32(c.S5 + 100);
            if (CpuTracking) PgxpCpu.Lw(2, c.S5 + 100, c.V0);
            t = c.V0;
            c.V0 = c.V0 + 0x2000;
            if (CpuTracking) PgxpCpu.Addi(2, 2, 0x2000, c.V0, t);
            ps.WriteU32(c.S5 + 100, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S5 + 100, c.V0);
            goto L_Tail;

            L_80108780:
            c.A0 = c.S5;
            if (CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.RA = 0x80108788;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010756C(c, m);
            goto L_Tail;

            L_80108790:
            c.A0 = c.S5;
            if (CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.RA = 0x80108798;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            Dispatcher.Call(c, m, 0x80107754);
            goto L_Tail;

            L_801087A0:
            c.V1 = ps.ReadU32(c.S5 + 140);
            if (CpuTracking) PgxpCpu.Lw(3, c.S5 + 140, c.V1);
            c.V0 = 3;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.V0 = 2;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                goto L_Tail;
            }
            c.V0 = 2;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.S5 + 5, (byte)c.V0);
            if (CpuTracking) PgxpCpu.InvalidateMem(c.S5 + 5, c.V0);
            c.V0 = 16;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU16(c.S5 + 86, (ushort)c.V0);
            if (CpuTracking) PgxpCpu.Sh(2, c.S5 + 86, c.V0);
            c.V0 = 2;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU32(c.S5 + 132, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S5 + 132, c.V0);
            c.V0 = 0x80110000;
            if (CpuTracking) PgxpCpu.Lui(2, c.V0);
            ps.WriteU32(c.S5 + 140, 0);
            if (CpuTracking) PgxpCpu.Sw(0, c.S5 + 140, 0);
            c.V1 = ps.ReadU8(c.V0 + 0x7571);
            if (CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = ps.ReadU32(c.S5 + 124);
            if (CpuTracking) PgxpCpu.Lw(2, c.S5 + 124, c.V0);
            t = c.V0;
            c.V0 = c.V0 | 0x8000;
            if (CpuTracking) PgxpCpu.Ori(2, 2, 0x8000, c.V0, t);
            ps.WriteU32(c.S5 + 144, c.V1);
            if (CpuTracking) PgxpCpu.Sw(3, c.S5 + 144, c.V1);
            ps.WriteU32(c.S5 + 124, c.V0);
            if (CpuTracking) PgxpCpu.Sw(2, c.S5 + 124, c.V0);
            goto L_Tail;

            L_801087E8:
            c.A0 = c.S5;
            if (CpuTracking) PgxpCpu.Move(4, 21, c.A0);
            c.RA = 0x801087F0;
            if (CpuTracking) PgxpCpu.Const(31, c.RA);
            func_801078F4(c, m);

            // Countdown tail, skipped when +132 is -1 or +144 is 0xFF. A positive +144 is
            // decremented. When it is zero or below, the two-byte entry at 0x8011756C + state * 2
            // gives a limit (first byte) at which +140 wraps, and a reload value (second byte) for
            // +144.
            L_Tail:
            c.V1 = ps.ReadU32(c.S5 + 132);
            if (CpuTracking) PgxpCpu.Lw(3, c.S5 + 132, c.V1);
            c.V0 = 0xFFFFFFFF;
            if (CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0)
            {
                c.V0 = 0xFF;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 0xFF;
                if (CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A0 = ps.ReadU32(c.S5 + 144);
                if (CpuTracking) PgxpCpu.Lw(4, c.S5 + 144, c.A0);
                if (c.A0 != c.V0)
                {
                    if ((int)c.A0 > 0)
                    {
                        t = c.A0;
                        c.V0 = c.A0 - 1;
                        if (CpuTracking) PgxpCpu.Addi(2, 4, -1, c.V0, t);
                    }
                    else
                    {
                        t = c.A0;
                        c.V0 = c.A0 - 1;
                        if (CpuTracking) PgxpCpu.Addi(2, 4, -1, c.V0, t);
                        // Example: state 2 uses the entry at 0x80117570. With a limit of 4, +140
                        // steps 0, 1, 2, 3, 0, one step each time the count runs out.
                        c.V0 = 0x80110000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        t = c.V0;
                        c.V0 = c.V0 + 0x756C;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 0x756C, c.V0, t);
                        t = c.V1;
                        c.V1 = c.V1 << 1;
                        if (CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, t);
                        t = c.V1;
                        t2 = c.V0;
                        c.V1 = t + t2;
                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, t2);
                        // The byte is unsigned, 0–255. With a limit of 0 or 1, the test below
                        // always fails and +140 is reset to 0.
                        c.A0 = ps.ReadU32(c.S5 + 140);
                        if (CpuTracking) PgxpCpu.Lw(4, c.S5 + 140, c.A0);
                        c.V0 = ps.ReadU8(c.V1);
                        if (CpuTracking) PgxpCpu.Invalidate(2);
                        t = c.A0;
                        c.A0 = c.A0 + 1;
                        if (CpuTracking) PgxpCpu.Addi(4, 4, 1, c.A0, t);
                        t = c.A0;
                        t2 = c.V0;
                        c.V0 = ((int)t < (int)t2) ? 1u : 0u;
                        if (CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, t, t2);
                        if (c.V0 != 0)
                        {
                            ps.WriteU32(c.S5 + 140, c.A0);
                            if (CpuTracking) PgxpCpu.Sw(4, c.S5 + 140, c.A0);
                        }
                        else
                        {
                            ps.WriteU32(c.S5 + 140, 0);
                            if (CpuTracking) PgxpCpu.Sw(0, c.S5 + 140, 0);
                        }
                        c.V0 = 0x80110000;
                        if (CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // +132 is read again because V1 was doubled above.
                        c.V1 = ps.ReadU32(c.S5 + 132);
                        if (CpuTracking) PgxpCpu.Lw(3, c.S5 + 132, c.V1);
                        t = c.V0;
                        c.V0 = c.V0 + 0x756C;
                        if (CpuTracking) PgxpCpu.Addi(2, 2, 0x756C, c.V0, t);
                        t = c.V1;
                        c.V1 = c.V1 << 1;
                        if (CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, t);
                        t = c.V1;
                        t2 = c.V0;
                        c.V1 = t + t2;
                        if (CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t, t2);
                        c.V0 = ps.ReadU8(c.V1 + 1);
                        if (CpuTracking) PgxpCpu.Invalidate(2);
                    }
                    // Stores either the decremented count or the reload byte.
                    ps.WriteU32(c.S5 + 144, c.V0);
                    if (CpuTracking) PgxpCpu.Sw(2, c.S5 + 144, c.V0);
                }
            }
            // Exit for the S5 handlers: reloads RA and S0–S5 from SP+24..SP+48 and adds 56 to SP.
            c.RA = ps.ReadU32(c.SP + 48);
            if (CpuTracking) PgxpCpu.Lw(31, c.SP + 48, c.RA);
            c.S5 = ps.ReadU32(c.SP + 44);
            if (CpuTracking) PgxpCpu.Lw(21, c.SP + 44, c.S5);
            c.S4 = ps.ReadU32(c.SP + 40);
            if (CpuTracking) PgxpCpu.Lw(20, c.SP + 40, c.S4);
            c.S3 = ps.ReadU32(c.SP + 36);
            if (CpuTracking) PgxpCpu.Lw(19, c.SP + 36, c.S3);
            c.S2 = ps.ReadU32(c.SP + 32);
            if (CpuTracking) PgxpCpu.Lw(18, c.SP + 32, c.S2);
            c.S1 = ps.ReadU32(c.SP + 28);
            if (CpuTracking) PgxpCpu.Lw(17, c.SP + 28, c.S1);
            c.S0 = ps.ReadU32(c.SP + 24);
            if (CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            t = c.SP;
            c.SP = c.SP + 56;
            if (CpuTracking) PgxpCpu.Addi(29, 29, 56, c.SP, t);
        }
    }
}
