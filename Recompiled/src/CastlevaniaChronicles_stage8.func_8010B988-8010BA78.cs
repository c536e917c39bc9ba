/*
 * Two routines run guest code on an emulated CPU context and memory, and each keeps its own stack
 * frame on the emulated stack. func_8010B988 tests a gate byte in the structure at A1. It then
 * uses a second byte there as an index into a word table and calls whichever routine that word
 * names. func_8010BA78 advances a word in the object at A0 and calls a helper. Depending on
 * another word of the object scaled down by 256, it either steps two small counters or makes eight
 * calls with a record built on the stack, followed by two more calls. When PGXP CPU tracking is
 * on, every register and memory step is mirrored into it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Reads the byte at A1+4 as a gate and the byte at A1+5 as a selector, then calls one routine
    /// chosen through a word table at 0x80100CFC. A0 and A1 are not touched, so each callee
    /// receives the caller's arguments; V0 and V1 are overwritten.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010B988(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        // Opens a 0x18-byte frame and saves RA at SP+0x10, because every call below overwrites
        // c.RA.
        uint prev = c.SP;
        c.SP = c.SP - (0x18u);
        // Each guarded PgxpCpu call repeats the step before it using MIPS register numbers (29 SP,
        // 31 RA, 2 V0, 3 V1). Byte loads carry no tracked value, so they only invalidate the
        // register.
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0xFFE8)), c.SP, prev); }
        mem.WriteU32(c.SP + (0x10u), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + (0x10u), c.RA); }
        c.V0 = mem.ReadU8(c.A1 + (0x4u));
        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
        // A zero gate byte goes straight to the epilogue and no routine is called.
        if (c.V0 != 0u) {
            c.V1 = mem.ReadU8(c.A1 + (0x5u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint prevT53 = c.V1;
            // The compare is unsigned, so selectors 11 through 255 fail it. They only do the shift
            // and then return without calling anything.
            c.V0 = (c.V1 < (0xBu)) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, 11, c.V0, prevT53); }
            uint prevT54;
            uint prevT55;
            if (c.V0 == 0u) {
                prevT54 = c.V1;
                c.V1 = c.V1 << ((int)((0x2u) & 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prevT54); }
            }
            else {
                prevT55 = c.V1;
                c.V1 = c.V1 << ((int)((0x2u) & 31));
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, prevT55); }
                // The table base is 0x80100000 + 0xCFC = 0x80100CFC, and each entry is one 4-byte
                // word, hence the shift left by 2 above.
                c.V0 = (0x80100000u);
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                uint prevV02;
                prevV02 = c.V0;
                c.V0 = c.V0 + ((0xCFCu));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xCFC), c.V0, prevV02); }
                uint prevV13;
                uint prevV04;
                prevV13 = c.V1;
                prevV04 = c.V0;
                c.V1 = prevV13 + prevV04;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, prevV13, prevV04); }
                // Worked example: selector 3 gives V1 = 12 and reads the word at 0x80100D08. If
                // that word is 0x8010BB00, the offset is 48 and func_8010C130 runs.
                c.V0 = mem.ReadU32(c.V1 + (0x0u));
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.V1 + 0x0u, c.V0); }
                // Targets sit 16 bytes apart, matching the labels below. Offset 152 is the
                // epilogue address itself, so a table entry holding it returns without a call.
                switch (c.V0 - 0x8010BAD0u) {
                    case 0u: goto L_8010BAD0;
                    case 16u: goto L_8010BAE0;
                    case 32u: goto L_8010BAF0;
                    case 48u: goto L_8010BB00;
                    case 64u: goto L_8010BB10;
                    case 80u: goto L_8010BB20;
                    case 96u: goto L_8010BB30;
                    case 112u: goto L_8010BB40;
                    case 128u: goto L_8010BB50;
                    case 144u: goto L_8010BB60;
                    case 152u: goto L_8010BB68;
                    default: break;
                }
                // A table word outside the listed targets is passed to Dispatcher.Call, and the
                // method returns as soon as that call comes back.
                if (true) { Dispatcher.Call(c, m, c.V0); return; }
                L_8010BAD0:;
                // Each case sets RA to the label address plus 8 before calling, the return address
                // the callee would see after a jal from that slot.
                c.RA = (0x8010BAD8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // This target is reached only by address through the dispatcher, not as a direct
                // C# call.
                Dispatcher.Call(c, m, (0x80109A14u));
                goto L_8010BB68;
                L_8010BAE0:;
                c.RA = (0x8010BAE8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010BC54(c, m);
                goto L_8010BB68;
                L_8010BAF0:;
                c.RA = (0x8010BAF8u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010BED8(c, m);
                goto L_8010BB68;
                L_8010BB00:;
                c.RA = (0x8010BB08u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010C130(c, m);
                goto L_8010BB68;
                L_8010BB10:;
                c.RA = (0x8010BB18u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010C390(c, m);
                goto L_8010BB68;
                L_8010BB20:;
                c.RA = (0x8010BB28u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_80109BB8(c, m);
                goto L_8010BB68;
                L_8010BB30:;
                c.RA = (0x8010BB38u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010A5D4(c, m);
                goto L_8010BB68;
                L_8010BB40:;
                c.RA = (0x8010BB48u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010AB90(c, m);
                goto L_8010BB68;
                L_8010BB50:;
                c.RA = (0x8010BB58u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010C4CC(c, m);
                goto L_8010BB68;
                L_8010BB60:;
                c.RA = (0x8010BB68u);
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                // The last case has no goto; it falls through into the epilogue.
                func_8010C694(c, m);
            }
        }
        // This is the shared exit for a zero gate, an out-of-range selector and every case: RA is
        // reloaded and the frame popped.
        L_8010BB68:;
        c.RA = mem.ReadU32(c.SP + (0x10u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + (0x10u), c.RA); }
        uint prevSP = c.SP;
        c.SP = c.SP + (0x18u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 24, c.SP, prevSP); }
        return;
    }

    /// <summary>
    /// Keeps the object pointer from A0 in S1 for the whole routine. It adds 0x4000 to the object's
    /// word at +0x64, calls func_8010C7FC, and then branches on the word at +0x5C divided by 256.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010BA78(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint prev = c.SP;
        c.SP = c.SP - (0x38u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(0xFFC8)), c.SP, prev); }
        // S0 through S4 are callee-saved under the MIPS convention. They are stored at
        // SP+0x20..0x30, with RA at +0x34, and reloaded at exit. S1 is overwritten only after its
        // own save.
        mem.WriteU32(c.SP + (0x24u), c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + (0x24u), c.S1); }
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
        mem.WriteU32(c.SP + (0x34u), c.RA);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + (0x34u), c.RA); }
        mem.WriteU32(c.SP + (0x30u), c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + (0x30u), c.S4); }
        mem.WriteU32(c.SP + (0x2Cu), c.S3);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(19, c.SP + (0x2Cu), c.S3); }
        mem.WriteU32(c.SP + (0x28u), c.S2);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + (0x28u), c.S2); }
        mem.WriteU32(c.SP + (0x20u), c.S0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + (0x20u), c.S0); }
        c.V0 = mem.ReadU32(c.S1 + (0x64u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x64u, c.V0); }
        uint prevV05;
        prevV05 = c.V0;
        // The add wraps modulo 2^32 and has no overflow check.
        c.V0 = c.V0 + ((0x4000u));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x4000), c.V0, prevV05); }
        mem.WriteU32(c.S1 + (0x64u), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 0x64u, c.V0); }
        c.RA = (0x8010BBACu);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // A0 still holds the object pointer, so func_8010C7FC works on the same object.
        func_8010C7FC(c, m);
        c.V0 = mem.ReadU32(c.S1 + (0x5Cu));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x5Cu, c.V0); }
        // Adding 0xFF before the arithmetic shift makes the division round toward zero. For
        // example, -1 becomes 254, which shifts to 0 instead of -1; 0x1FF shifts to 1.
        if ((int)c.V0 < 0) {
            uint prevV06 = c.V0;
            c.V0 = c.V0 + ((0xFFu));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xFF), c.V0, prevV06); }
        }
        uint prevV11;
        uint prevT57;
        prevV11 = c.V0;
        c.V0 = (uint)((int)c.V0 >> (int)((0x8u) & 31));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, prevV11); }
        prevT57 = c.V0;
        // This is a signed compare against 224. A word of 0xDFFF gives 223 and takes the counter
        // path; 0xE000 gives 224 and takes the loop path below.
        c.V0 = ((int)c.V0 < (int)((0xE0u))) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, unchecked((short)0xE0), c.V0, prevT57); }
        if (c.V0 != 0u) {
            c.S0 = 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
            // The halfword at +0x56 is incremented, masked to 0..31 and written back in both
            // branches. For example, 31 becomes 0.
            c.V0 = mem.ReadU16(c.S1 + (0x56u));
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S1 + 0x56u, c.V0); }
            uint prevV27;
            prevV27 = c.V0;
            c.V0 = c.V0 + ((0x1u));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, prevV27); }
            uint prevV3;
            prevV3 = c.V0;
            c.V1 = c.V0 & ((0x1Fu));
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 2, 31, c.V1, prevV3); }
            uint prevV08;
            prevV08 = c.V0;
            // Bit 2 of the incremented value decides whether byte +9 advances. It is set for 4..7,
            // 12..15 and so on, so the byte advances on four of every eight steps.
            c.V0 = c.V0 & ((0x4u));
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, 4, c.V0, prevV08); }
            if (c.V0 == 0u) {
                mem.WriteU16(c.S1 + (0x56u), (ushort)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S1 + 0x56u, c.V1); }
            }
            else {
                mem.WriteU16(c.S1 + (0x56u), (ushort)(c.V1));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.S1 + 0x56u, c.V1); }
                c.V0 = mem.ReadU8(c.S1 + (0x9u));
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint prevV19;
                prevV19 = c.V0;
                c.V0 = c.V0 + ((0x1u));
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0x1), c.V0, prevV19); }
                mem.WriteU8(c.S1 + (0x9u), (byte)(c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 0x9u, c.V0); }
            }
            // Byte +9 is checked on every pass of this path, even when it was not incremented. Any
            // value of 8 or more is reset to 0, so it cycles through 0..7.
            c.V0 = mem.ReadU8(c.S1 + (0x9u));
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            uint prevT48 = c.V0;
            c.V0 = (c.V0 < (0x8u)) ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 8, c.V0, prevT48); }
            if (c.V0 != 0u) {
                goto L_8010BC74;
            }
            mem.WriteU8(c.S1 + (0x9u), (byte)(0u));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S1 + 0x9u, 0u); }
            goto L_8010BC74;
        }
        // S0 counts loop passes, and S4, S3 and S2 hold constants that are written into the stack
        // record on each pass.
        c.S0 = 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 0, c.S0); }
        c.S4 = (0xA8u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
        c.S3 = (0x1u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
        c.S2 = (0xE7u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(18, c.S2); }
        // The loop head; Poll runs at the start of every pass.
        L_8010BC28:;
        Poll(c, m);
        // The record at SP+0x10 holds word +0 = object word +0x58 divided by 256 (rounded toward
        // zero), word +4 = 0xA8, byte +8 = 0xE7 and byte +9 = 1. Every field is rewritten and the
        // object word reread on each pass.
        mem.WriteU32(c.SP + (0x14u), c.S4);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(20, c.SP + (0x14u), c.S4); }
        mem.WriteU8(c.SP + (0x19u), (byte)(c.S3));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x19u, c.S3); }
        c.V0 = mem.ReadU32(c.S1 + (0x58u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 0x58u, c.V0); }
        if ((int)c.V0 >= 0) {
            uint prevSP2 = c.SP;
            // Both branches point A0 at the record; only the negative branch adds 0xFF for
            // rounding.
            c.A0 = c.SP + (0x10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, prevSP2); }
        }
        else {
            uint prevSP3 = c.SP;
            c.A0 = c.SP + (0x10u);
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, prevSP3); }
            uint prevV24;
            prevV24 = c.V0;
            c.V0 = c.V0 + ((0xFFu));
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)0xFF), c.V0, prevV24); }
        }
        uint prevV212;
        prevV212 = c.V0;
        c.V0 = (uint)((int)c.V0 >> (int)((0x8u) & 31));
        if (Pgxp.CpuTracking) { PgxpCpu.Sra(2, 2, 8, c.V0, prevV212); }
        mem.WriteU32(c.SP + (0x10u), c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.SP + (0x10u), c.V0); }
        mem.WriteU8(c.SP + (0x18u), (byte)(c.S2));
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 0x18u, c.S2); }
        c.RA = (0x8010BC50u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // func_8002921C receives the record pointer in A0.
        func_8002921C(c, m);
        uint prevS0;
        prevS0 = c.S0;
        c.S0 = c.S0 + ((0x1u));
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)0x1), c.S0, prevS0); }
        uint prevS01 = c.S0;
        // Only the low byte of the counter is compared, and the loop repeats for S0 = 1..7 after
        // each call. That gives exactly eight calls.
        c.V0 = c.S0 & ((0xFFu));
        if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 16, 255, c.V0, prevS01); }
        uint prevT31 = c.V0;
        c.V0 = (c.V0 < (0x8u)) ? 1u : 0u;
        if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 2, 8, c.V0, prevT31); }
        if (c.V0 != 0u) { goto L_8010BC28; }
        // After the loop, func_80015C88 is called with A0 = 9, then func_80029720 with the object
        // pointer.
        c.A0 = (0x9u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(4, c.A0); }
        c.RA = (0x8010BC6Cu);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80015C88(c, m);
        c.A0 = c.S1;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
        c.RA = (0x8010BC74u);
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        func_80029720(c, m);
        // The shared exit, also reached directly from the counter path: RA and S0 through S4 are
        // reloaded from the frame and 0x38 bytes are popped.
        L_8010BC74:;
        c.RA = mem.ReadU32(c.SP + (0x34u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + (0x34u), c.RA); }
        c.S4 = mem.ReadU32(c.SP + (0x30u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + (0x30u), c.S4); }
        c.S3 = mem.ReadU32(c.SP + (0x2Cu));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + (0x2Cu), c.S3); }
        c.S2 = mem.ReadU32(c.SP + (0x28u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + (0x28u), c.S2); }
        c.S1 = mem.ReadU32(c.SP + (0x24u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + (0x24u), c.S1); }
        c.S0 = mem.ReadU32(c.SP + (0x20u));
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + (0x20u), c.S0); }
        uint prevSP = c.SP;
        c.SP = c.SP + (0x38u);
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, prevSP); }
        return;
    }
}
