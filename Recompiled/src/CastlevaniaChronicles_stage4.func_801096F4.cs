/*
 * Queues one or four sprites for a record through GsSortFlipSprite, working on the emulated CPU
 * registers and memory. It saves the callee-saved registers in a 96-byte stack frame, then
 * branches on the byte at offset 5 of the record passed in A1. Each sprite's screen point comes
 * from func_80028638, which is given two words from the record plus the stack addresses SP+56 and
 * SP+60; the halves at those slots are read back after it returns. One sprite block at SP+16 is
 * filled and reused for every sort call, and the A0 passed in is kept in S5 as each call's second
 * argument. Every register step is mirrored into the Pgxp CPU tracker when tracking is on.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801096F4(CpuContext c, IMemory m) {
            // All loads and stores go through the concrete PSMemory, while the untouched m is what
            // gets handed on to the callees.
            PSMemory r = (PSMemory)m;
            // t keeps the SP from before the decrement so the tracker can record the source value
            // of the adjustment.
            uint t = c.SP;
            // Frame layout: SP+16 to SP+43 is the sprite block, SP+56 and SP+60 receive the point
            // from func_80028638, and SP+64 to SP+91 hold S0-S5 and RA; these offsets must match
            // the restores at the end.
            c.SP = c.SP - 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-96, c.SP, t);
            // S1 is saved before it is overwritten with A1, the record pointer that every later
            // field read is relative to.
            r.WriteU32((c.SP + 68u), (uint)(c.S1));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (c.SP + 68u), c.S1);
            c.S1 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(17, 5, c.S1);
            r.WriteU32((c.SP + 88u), (uint)(c.RA));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (c.SP + 88u), c.RA);
            r.WriteU32((c.SP + 84u), (uint)(c.S5));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(21, (c.SP + 84u), c.S5);
            r.WriteU32((c.SP + 80u), (uint)(c.S4));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(20, (c.SP + 80u), c.S4);
            r.WriteU32((c.SP + 76u), (uint)(c.S3));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(19, (c.SP + 76u), c.S3);
            r.WriteU32((c.SP + 72u), (uint)(c.S2));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, (c.SP + 72u), c.S2);
            r.WriteU32((c.SP + 64u), (uint)(c.S0));
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (c.SP + 64u), c.S0);
            // The byte at record+5 selects the path: zero queues a single sprite with priority 12;
            // any other value queues one with priority 13 and then three more with priority 12.
            c.V0 = r.ReadU8((c.S1 + 5u));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == (uint)(0)) {
                // A0 is parked in S5 because A0 is reused for call arguments; S5 survives the
                // calls and is passed as the second argument to every GsSortFlipSprite.
                c.S5 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
                uint u = c.SP;
                c.A2 = (c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, u);
                c.V0 = 29u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // Offsets in the block follow the GsSPRITE layout counted from SP+16: attribute
                // +0, x +4, y +6, w +8, h +10, tpage +12, u +14, v +15, cx +16, cy +18, mx +24, my
                // +26. This half is tpage, and the two zero halves that follow are my and mx.
                r.WriteU16((c.SP + 28u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 28u), c.V0);
                r.WriteU16((c.SP + 42u), (ushort)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.SP + 42u), (uint)0u);
                r.WriteU16((c.SP + 40u), (ushort)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.SP + 40u), (uint)0u);
                c.V1 = r.ReadU8((c.S1 + 6u));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                c.V0 = 832u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                r.WriteU16((c.SP + 32u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 32u), c.V0);
                c.V0 = 496u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                r.WriteU16((c.SP + 34u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 34u), c.V0);
                // The attribute is the byte at record+6 shifted left by 23 and ORed with 64; a
                // byte of 1 gives 8388608 | 64 = 8388672, whereas the other path stores plain 64.
                var v = c.V1;
                c.V1 = (uint)(c.V1 << 23);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, v);
                var w = c.V1;
                c.V1 = c.V1 | 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)64, c.V1, w);
                r.WriteU32((c.SP + 16u), (uint)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (c.SP + 16u), c.V1);
                // func_80028638 gets the words at record+88 and record+92 in A0 and A1, and the
                // slot addresses SP+56 and SP+60 in A2 and A3.
                c.A0 = r.ReadU32((c.S1 + 88u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S1 + 88u), c.A0);
                c.A1 = r.ReadU32((c.S1 + 92u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S1 + 92u), c.A1);
                var x = c.SP;
                c.A3 = (c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)60, c.A3, x);
                // RA is loaded with a fixed return address before each call so the callee sees
                // that value; control itself comes back through the C# call.
                c.RA = 2148570988u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                var y = c.SP;
                c.A0 = (c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, y);
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                // Priority 12 goes in A2 as the sort call's third argument.
                c.A2 = 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V1 = r.ReadU32((c.S1 + 120u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 120u), c.V1);
                c.V0 = 208u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                r.WriteU8((c.SP + 31u), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31u), c.V0);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                r.WriteU16((c.SP + 24u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 24u), c.V0);
                r.WriteU16((c.SP + 26u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 26u), c.V0);
                // x and y are the returned halves minus 8, which puts the point at the middle of
                // the 16-pixel-wide sprite; a returned x of 100 gives 92.
                c.V0 = r.ReadU16((c.SP + 56u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 56u), c.V0);
                var aa = c.V1;
                c.V1 = (uint)(c.V1 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, aa);
                var ab = c.V1;
                // u is the word at record+120 times 16 minus 112, kept as a byte: a word of 9
                // gives 144 - 112 = 32, and a word of 5 gives -32, stored as 224.
                c.V1 = (uint)(c.V1 - 112u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-112, c.V1, ab);
                r.WriteU8((c.SP + 30u), (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30u), c.V1);
                c.V1 = r.ReadU16((c.SP + 60u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 60u), c.V1);
                var ac = c.V0;
                // ReadU16 zero-extends, but only the low 16 bits are stored back, so the
                // subtraction wraps to the same bits a signed result would have: a returned 4 is
                // written as 65532, which reads as -4 when treated as signed.
                c.V0 = (uint)(c.V0 - 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8, c.V0, ac);
                r.WriteU16((c.SP + 20u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 20u), c.V0);
                var ad = c.V1;
                c.V1 = (uint)(c.V1 - 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-8, c.V1, ad);
                r.WriteU16((c.SP + 22u), (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22u), c.V1);
                c.RA = 2148571064u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            } else {
                c.S5 = c.A0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(21, 4, c.S5);
                var ae = c.SP;
                c.A2 = (c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, ae);
                var af = c.SP;
                c.A3 = (c.SP + 60u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)60, c.A3, af);
                // S3 counts loop passes, S4 holds the 16 used for w and h, and S0 and S2 are
                // running offsets into the record for the loop's two call arguments. They sit in
                // saved registers so they survive the calls.
                c.S3 = 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                c.S4 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
                c.S2 = 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
                c.V0 = 29u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                r.WriteU16((c.SP + 28u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 28u), c.V0);
                // Unlike the other path, the attribute here is plain 64, with no bits taken from
                // record+6.
                c.V0 = 64u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                r.WriteU32((c.SP + 16u), (uint)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (c.SP + 16u), c.V0);
                c.V0 = 832u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                r.WriteU16((c.SP + 32u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 32u), c.V0);
                // cy is 502 on this path against 496 on the other; V0 keeps it across the two zero
                // stores, which write r0 rather than V0.
                c.V0 = 502u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                r.WriteU16((c.SP + 42u), (ushort)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.SP + 42u), (uint)0u);
                r.WriteU16((c.SP + 40u), (ushort)(0u));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, (c.SP + 40u), (uint)0u);
                r.WriteU16((c.SP + 34u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 34u), c.V0);
                c.A0 = r.ReadU32((c.S1 + 88u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.S1 + 88u), c.A0);
                c.A1 = r.ReadU32((c.S1 + 92u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.S1 + 92u), c.A1);
                c.S0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(16, c.S0);
                c.RA = 2148571148u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                var ag = c.SP;
                c.A0 = (c.SP + 16u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, ag);
                c.A1 = c.S5;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                // This first sprite is queued with priority 13; the three loop sprites use 12.
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V1 = r.ReadU32((c.S1 + 120u));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 120u), c.V1);
                c.V0 = 176u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                r.WriteU8((c.SP + 31u), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31u), c.V0);
                c.V0 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 20, c.V0);
                r.WriteU16((c.SP + 24u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 24u), c.V0);
                r.WriteU16((c.SP + 26u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 26u), c.V0);
                c.V0 = r.ReadU16((c.SP + 56u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 56u), c.V0);
                var ah = c.V1;
                c.V1 = (uint)(c.V1 << 4);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, ah);
                var ai = c.V1;
                // Here u is the word times 16 plus 80, kept as a byte: 2 gives 112, and 11 gives
                // 256, which wraps to 0.
                c.V1 = (uint)(c.V1 + 80u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)80, c.V1, ai);
                r.WriteU8((c.SP + 30u), (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30u), c.V1);
                c.V1 = r.ReadU16((c.SP + 60u));
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 60u), c.V1);
                var aj = c.V0;
                c.V0 = (uint)(c.V0 - 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8, c.V0, aj);
                r.WriteU16((c.SP + 20u), (ushort)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 20u), c.V0);
                var ak = c.V1;
                c.V1 = (uint)(c.V1 - 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-8, c.V1, ak);
                r.WriteU16((c.SP + 22u), (ushort)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22u), c.V1);
                c.RA = 2148571224u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                // A2 was 13 for the sort call, so it is pointed back at SP+56 before the first
                // func_80028638 call in the loop.
                var al = c.SP;
                c.A2 = (c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, al);
                // Runs three passes: S3 goes 1, 2, 3, and the loop exits once it reaches 3. Each
                // pass reads a new pair of record words, gets a point and queues one more sprite.
                while (true) {
                    // Polls for pending interrupts on each pass, before any of the pass's work is
                    // done.
                    Interrupts.Poll(c, m);
                    var bl = c.SP;
                    c.A3 = (c.SP + 60u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)60, c.A3, bl);
                    // The first argument comes from the S0 offset and the second from the S2
                    // offset, and both step by 8. Pass 1 reads record+124 and record+128, pass 2
                    // reads +132 and +136, and pass 3 reads +140 and +144.
                    var am = c.S1;
                    var an = c.S2;
                    c.V1 = (uint)(am + an);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 17, 18, c.V1, am, an);
                    var ao = c.S2;
                    c.S2 = (uint)(c.S2 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, c.S2, ao);
                    var ap = c.S1;
                    var aq = c.S0;
                    c.V0 = (uint)(ap + aq);
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 17, 16, c.V0, ap, aq);
                    var ar = c.S0;
                    c.S0 = (uint)(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)8, c.S0, ar);
                    c.A0 = r.ReadU32((c.V0 + 116u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (c.V0 + 116u), c.A0);
                    c.A1 = r.ReadU32((c.V1 + 116u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (c.V1 + 116u), c.A1);
                    var as_ = c.S3;
                    c.S3 = (uint)(c.S3 + 1u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, as_);
                    c.RA = 2148571264u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    var at = c.SP;
                    c.A0 = (c.SP + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, at);
                    c.A1 = c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 21, c.A1);
                    // Only u, v, w, h, x, y and the priority are rewritten on each pass;
                    // attribute, tpage, cx, cy, mx and my keep the values written before the first
                    // sprite on this path.
                    c.V1 = r.ReadU32((c.S1 + 120u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (c.S1 + 120u), c.V1);
                    c.V0 = 176u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    r.WriteU8((c.SP + 31u), (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 31u), c.V0);
                    c.V0 = r.ReadU16((c.SP + 56u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (c.SP + 56u), c.V0);
                    c.A2 = 12u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    r.WriteU16((c.SP + 24u), (ushort)(c.S4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, (c.SP + 24u), c.S4);
                    r.WriteU16((c.SP + 26u), (ushort)(c.S4));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, (c.SP + 26u), c.S4);
                    var au = c.V1;
                    c.V1 = (uint)(c.V1 << 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, au);
                    var av = c.V1;
                    c.V1 = (uint)(c.V1 + 80u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)80, c.V1, av);
                    r.WriteU8((c.SP + 30u), (byte)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 30u), c.V1);
                    c.V1 = r.ReadU16((c.SP + 60u));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, (c.SP + 60u), c.V1);
                    var aw = c.V0;
                    c.V0 = (uint)(c.V0 - 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8, c.V0, aw);
                    r.WriteU16((c.SP + 20u), (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (c.SP + 20u), c.V0);
                    var ax = c.V1;
                    c.V1 = (uint)(c.V1 - 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)-8, c.V1, ax);
                    r.WriteU16((c.SP + 22u), (ushort)(c.V1));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (c.SP + 22u), c.V1);
                    c.RA = 2148571336u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // Signed comparison of the pass count against 3; the loop leaves when it is no
                    // longer below 3.
                    c.V0 = (uint)((int)c.S3 < 3 ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)3, c.V0, (uint)(c.S3));
                    if (c.V0 == (uint)(0)) {
                        break;
                    }
                    // A2 was just set to 12 for the sort call, so it is reset to SP+56 for the
                    // next pass's func_80028638 call.
                    var ay = c.SP;
                    c.A2 = (c.SP + 56u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, ay);
                }
                var az = c.SP;
                c.A2 = (c.SP + 56u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, az);
            }
            // Restores RA and S0-S5 from the slots they were saved to, then releases the 96-byte
            // frame. V0, V1 and A0-A3 are left as the last steps set them.
            c.RA = r.ReadU32((c.SP + 88u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (c.SP + 88u), c.RA);
            c.S5 = r.ReadU32((c.SP + 84u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (c.SP + 84u), c.S5);
            c.S4 = r.ReadU32((c.SP + 80u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (c.SP + 80u), c.S4);
            c.S3 = r.ReadU32((c.SP + 76u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (c.SP + 76u), c.S3);
            c.S2 = r.ReadU32((c.SP + 72u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (c.SP + 72u), c.S2);
            c.S1 = r.ReadU32((c.SP + 68u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (c.SP + 68u), c.S1);
            c.S0 = r.ReadU32((c.SP + 64u));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (c.SP + 64u), c.S0);
            var ba = c.SP;
            c.SP = (uint)(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)96, c.SP, ba);
            return;
        }
    }
}
