/*
 * Draws sprites for the entry picked by the low seven bits of A2, using A1 as a pointer to a
 * record and passing A0 unchanged to every GsSortFlipSprite call. It first copies an 18-byte
 * halfword table into the stack frame and returns at once if bit 0 of the byte at A1+7 is set.
 * Otherwise it may remap the index, depending on a global halfword, and calls func_80028638 with
 * the words at A1+88 and A1+92 so that two halfword slots at SP+80 and SP+84 are filled. Indices
 * below 38 draw one sprite from a table of 18-byte entries, indices 38 to 49 draw up to eight
 * sprites from a table of 22-byte entries, and higher indices draw nothing. Each sprite is
 * assembled in a record at SP+16 and handed to GsSortFlipSprite with A2 = 14.
 */
using System;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A9B0(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The cast needs m to be a PSMemory, because the unaligned word helpers used below are
            // called on it; any other IMemory implementation throws InvalidCastException here.
            var e = (RecompOne.Runtime.Memory.PSMemory)m;
            // The frame is 112 bytes. Words 88 to 108 hold saved registers, 56 to 73 hold the
            // copied halfword table, 80 and 84 are the output slots for func_80028638, and 16 to
            // 43 hold the record passed to GsSortFlipSprite. The bytes below 16 are left free as
            // the callee argument area that the MIPS calling convention expects.
            uint d = c.SP; c.SP -= 112u;
            // Each emulated step is followed by a PgxpCpu call with MIPS register numbers (29 =
            // SP, 20 = S4, 19 = S3, 2 = V0 and so on), which runs only while CpuTracking is on. If
            // a step is changed, its tracking call has to change with it, or the tracked values
            // drift from the real registers.
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,-112,c.SP,d); }
            // S4 and then S3, RA, S2, S1 and S0 are saved before they are reused, because callers
            // expect these registers back unchanged. The restores at the end read the same
            // offsets.
            e.WriteU32(c.SP + 104u, c.S4);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20,c.SP + 104u,c.S4); }
            // A0 is moved into S4 because the A registers are overwritten by func_80028638 and by
            // the argument setup, while S4 has to survive every call until it is passed as A1 to
            // GsSortFlipSprite.
            c.S4 = c.A0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(20,4,c.S4); }
            e.WriteU32(c.SP + 100u, c.S3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19,c.SP + 100u,c.S3); }
            // S3 keeps the record pointer from A1 across the calls. Its bytes at +6 and +7 steer
            // the branches below, and its words at +88 and +92 become the first two arguments of
            // func_80028638.
            c.S3 = c.A1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(19,5,c.S3); }
            // V0 holds the high half 0x80100000. Adding 2248 on the next step gives the source
            // address of the 18 bytes that are copied into the frame.
            c.V0 = 2148532224u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
            e.WriteU32(c.SP + 108u, c.RA);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31,c.SP + 108u,c.RA); }
            e.WriteU32(c.SP + 96u, c.S2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18,c.SP + 96u,c.S2); }
            e.WriteU32(c.SP + 92u, c.S1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17,c.SP + 92u,c.S1); }
            e.WriteU32(c.SP + 88u, c.S0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16,c.SP + 88u,c.S0); }
            var f = c.V0; c.T3 = c.V0 + 2248u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(11,2,2248,c.T3,f); }
            // Each ReadWordLeft/ReadWordRight pair merges into the register's previous value and
            // builds the four bytes at T3..T3+3 whatever their alignment. The left half reads at
            // +3 and the right half at +0, so both calls of a pair are needed to get a whole word.
            c.T0 = e.ReadWordLeft(c.T0, c.T3 + 3u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8); }
            c.T0 = e.ReadWordRight(c.T0, c.T3 + 0u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8); }
            c.T1 = e.ReadWordLeft(c.T1, c.T3 + 7u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
            c.T1 = e.ReadWordRight(c.T1, c.T3 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(9); }
            c.T2 = e.ReadWordLeft(c.T2, c.T3 + 11u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10); }
            c.T2 = e.ReadWordRight(c.T2, c.T3 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(10); }
            // The three words are written back with the matching unaligned store pairs to
            // SP+56..SP+67, one pair per word (left at +3, right at +0). This keeps the copy
            // correct without any alignment assumption.
            e.WriteWordLeft(c.SP + 59u, c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 59u,c.T0); }
            e.WriteWordRight(c.SP + 56u, c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 56u,c.T0); }
            e.WriteWordLeft(c.SP + 63u, c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 63u,c.T1); }
            e.WriteWordRight(c.SP + 60u, c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 60u,c.T1); }
            e.WriteWordLeft(c.SP + 67u, c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 67u,c.T2); }
            e.WriteWordRight(c.SP + 64u, c.T2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 64u,c.T2); }
            // The last four bytes come in through one more unaligned pair, and the halfword at
            // T3+16 is read separately. Together the frame gets bytes SP+56..SP+73: nine
            // halfwords, indexed later by (index - 29) * 2 for indices 29 to 37.
            c.T0 = e.ReadWordLeft(c.T0, c.T3 + 15u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8); }
            c.T0 = e.ReadWordRight(c.T0, c.T3 + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(8); }
            // The halfword is sign-extended into T1, but only its low 16 bits are stored at SP+72,
            // so the sign extension does not affect the copy.
            c.T1 = (uint)(short)e.ReadU16(c.T3 + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(9,c.T3 + 16u,c.T1); }
            e.WriteWordLeft(c.SP + 71u, c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 71u,c.T0); }
            e.WriteWordRight(c.SP + 68u, c.T0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 68u,c.T0); }
            e.WriteU16(c.SP + 72u, (ushort)c.T1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(9,c.SP + 72u,c.T1); }
            // Bit 0 of the byte at A1+7 decides everything else. When it is set, the code takes
            // the path that jumps straight to the register restores, so nothing is drawn and
            // func_80028638 is not called.
            c.V0 = e.ReadU8(c.S3 + 7u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            var g = c.V0; c.V0 = c.V0 & 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2,2,1,c.V0,g); }
            if (c.V0 == 0u) goto L_8010AB50;
            // S0 = A2 & 127 is computed on both sides of the bit test so that it holds the index
            // whichever way the branch goes. Its value range is 0 to 127 before any remapping.
            var h = c.A2; c.S0 = c.A2 & 127u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16,6,127,c.S0,h); }
            goto L_8010B90C;
// This is the remap stage. It is skipped when the halfword at 0x80120000 - 19694 is zero. When
// that halfword is nonzero, indices 17 to 20 become 42 to 45, 21 becomes 46, and 23 and 24 become
// 46 and 47; every other index, including 22, is left as it is.
L_8010AB50:
            var i = c.A2; c.S0 = c.A2 & 127u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(16,6,127,c.S0,i); }
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
            // The halfword is read zero-extended, so any nonzero bit pattern turns remapping on.
            var address1 = c.V0 - 19694u;
            c.V0 = e.ReadU16(address1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,address1,c.V0); }
            if (c.V0 != 0u) goto L_8010ABA0;
            var j = c.S0; c.V0 = c.S0 - 17u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,16,-17,c.V0,j); }
            goto L_8010AC18;
L_8010ABA0:
            var k = c.S0; c.V0 = c.S0 - 17u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,16,-17,c.V0,k); }
            // The unsigned test (S0 - 17) < 4 catches exactly 17 to 20, because smaller indices
            // wrap to large unsigned values. For example, index 18 gives 1 < 4, so S0 becomes 18 +
            // 25 = 43.
            var l = c.V0; c.V0 = (uint)(c.V0 < 4u ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2,2,4,c.V0,l); }
            if (c.V0 != 0u) goto L_8010ABC0;
            c.V0 = 21u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            goto L_8010ABC8;
L_8010ABC0:
            c.V0 = 21u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            var mi = c.S0; c.S0 = c.S0 + 25u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16,16,25,c.S0,mi); }
// V0 is 21 on both paths that reach this label, so this compares the possibly already remapped S0
// with 21. Indices moved to 42 to 45 never match.
L_8010ABC8:
            if (c.S0 == c.V0) goto L_8010ABE8;
            var n = c.S0; c.V0 = c.S0 - 23u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,16,-23,c.V0,n); }
            goto L_8010ABF0;
// For index 21, S0 is set to 46. V0 is then recomputed from the new S0 as 46 - 23 = 23, so the
// unsigned < 2 test that follows fails and 46 is not shifted again.
L_8010ABE8:
            var o = c.S0; c.V0 = c.S0 - 23u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,16,-23,c.V0,o); }
            c.S0 = 46u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(16, c.S0); }
            var p = c.S0; c.V0 = c.S0 - 23u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,16,-23,c.V0,p); }
// The unsigned test (S0 - 23) < 2 catches only 23 and 24, which gain 23. For example, 24 gives V0
// = 1, so S0 becomes 47. An index of 22 gives V0 = 0xFFFFFFFF and is left unchanged.
L_8010ABF0:
            var q = c.V0; c.V0 = (uint)(c.V0 < 2u ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(2,2,2,c.V0,q); }
            if (c.V0 != 0u) goto L_8010AC0C;
            // Every path sets A2 to SP+80 before the call, so the remap branches only differ in
            // what they do to S0.
            var r = c.SP; c.A2 = c.SP + 80u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6,29,80,c.A2,r); }
            goto L_8010AC20;
L_8010AC0C:
            var s = c.SP; c.A2 = c.SP + 80u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6,29,80,c.A2,s); }
            var t = c.S0; c.S0 = c.S0 + 23u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16,16,23,c.S0,t); }
L_8010AC18:
            var u = c.SP; c.A2 = c.SP + 80u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6,29,80,c.A2,u); }
L_8010AC20:
            c.A0 = e.ReadU32(c.S3 + 88u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(4,c.S3 + 88u,c.A0); }
            c.A1 = e.ReadU32(c.S3 + 92u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5,c.S3 + 92u,c.A1); }
            var v = c.SP; c.A3 = c.SP + 84u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7,29,84,c.A3,v); }
            // RA is loaded before the call so that the callee sees the return address the MIPS
            // code would have.
            c.RA = 2148575888u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            // The code after this call relies on S0, S3 and S4 being unchanged, which follows the
            // MIPS rule that S registers are saved by the callee. func_80028638 is called for
            // every index that gets past the A1+7 check, including indices of 50 and above that go
            // on to draw nothing.
            CastlevaniaChronicles_main.func_80028638(c, m);
            // This is a signed compare of the final index against 38. Below 38 the single-sprite
            // path runs; 38 and above go to the multi-sprite checks at L_8010AE10.
            var x = c.S0; c.V0 = (uint)((int)c.S0 < 38 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,16,38,c.V0,x); }
            if (c.V0 != 0u) goto L_8010AC5C;
            c.V0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            goto L_8010AE10;
L_8010AC5C:
            c.V0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            // V1 = 0x80110000 - 6624 is the base of the table of 18-byte entries used for indices
            // below 38.
            c.V1 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3,c.V1); }
            var y = c.V1; c.V1 = c.V1 - 6624u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3,3,-6624,c.V1,y); }
            // The record's first word at SP+16 starts as 64. Some branches below rewrite it with
            // 0x800000 added, while indices below 17 keep 64.
            e.WriteU32(c.SP + 16u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2,c.SP + 16u,c.V0); }
            // The index times 18 is built as ((S0 << 3) + S0) << 1. For example, index 10 gives
            // (80 + 10) * 2 = 180, so the entry starts at base + 180. A3 takes the signed halfword
            // at entry+2 as the default amount to add to the SP+80 value.
            var z = c.S0; c.V0 = c.S0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,16,3,c.V0,z); }
            var aa = c.V0; var ab = c.S0;
            c.V0 = aa + ab;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,16,c.V0,aa,ab); }
            var ac = c.V0; c.V0 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,2,1,c.V0,ac); }
            var ad = c.V0; var ae = c.V1;
            c.V0 = ad + ae;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,3,c.V0,ad,ae); }
            c.A3 = (uint)(short)e.ReadU16(c.V0 + 2u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7,c.V0 + 2u,c.A3); }
            // There are three ranges: 0 to 16 keep the defaults, 17 to 28 test the global halfword
            // at 0x80120000 - 19532, and 29 to 37 take their rule from the byte at A1+6. The < 17
            // result is computed on both sides because the code at L_8010AD08 needs it.
            var af = c.S0; c.V0 = (uint)((int)c.S0 < 29 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,16,29,c.V0,af); }
            if (c.V0 == 0u) goto L_8010ACDC;
            var ag = c.S0; c.V0 = (uint)((int)c.S0 < 17 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,16,17,c.V0,ag); }
            goto L_8010AD08;
// This block handles indices 29 to 37. The first word is 64 | 0x800000 only when the byte at A1+6
// equals exactly 1; any other value leaves 64.
L_8010ACDC:
            var ah = c.S0; c.V0 = (uint)((int)c.S0 < 17 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,16,17,c.V0,ah); }
            c.V1 = e.ReadU8(c.S3 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            if (c.V1 == c.V0) goto L_8010AD2C;
            c.A0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            goto L_8010AD3C;
L_8010AD2C:
            c.A0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            c.A0 = 8388608u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4,c.A0); }
            var ai = c.A0; c.A0 = c.A0 | 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4,4,64,c.A0,ai); }
L_8010AD3C:
            e.WriteU32(c.SP + 16u, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4,c.SP + 16u,c.A0); }
            c.V0 = e.ReadU8(c.S3 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            // A nonzero byte at A1+6 (not only 1) replaces A3 with the halfword in the copied
            // frame table at SP+56 + (index - 29) * 2. For example, index 31 reads SP+60. A zero
            // byte keeps the entry+2 value.
            if (c.V0 != 0u) goto L_8010AD5C;
            var aj = c.S0; c.V0 = c.S0 - 29u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,16,-29,c.V0,aj); }
            goto L_8010ADC0;
L_8010AD5C:
            var ak = c.S0; c.V0 = c.S0 - 29u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,16,-29,c.V0,ak); }
            var al = c.V0; c.V0 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,2,1,c.V0,al); }
            var am = c.SP; var an = c.V0;
            c.V0 = am + an;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,29,2,c.V0,am,an); }
            c.A3 = (uint)(short)e.ReadU16(c.V0 + 56u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7,c.V0 + 56u,c.A3); }
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
            goto L_8010ADC4;
// V0 still holds index < 17. Indices 0 to 16 go straight to record filling with the defaults, and
// 17 to 28 continue at L_8010AD70.
L_8010AD08:
            if (c.V0 == 0u) goto L_8010AD70;
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
            goto L_8010ADC4;
// For indices 17 to 28, 0x800000 is added to the first word when bit 0x80 of the global halfword
// is set and the byte at A1+6 is 1. It is also added when that bit is clear and the byte is not 1.
// The two other combinations keep plain 64.
L_8010AD70:
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
            var address2 = c.V0 - 19532u;
            c.V0 = e.ReadU16(address2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,address2,c.V0); }
            var ao = c.V0; c.V0 = c.V0 & 128u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2,2,128,c.V0,ao); }
            if (c.V0 == 0u) goto L_8010AD98;
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            c.V1 = e.ReadU8(c.S3 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            if (c.V1 != c.V0) goto L_8010ADB0;
            c.A0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            c.A0 = 8388608u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4,c.A0); }
            goto L_8010ADB4;
L_8010AD98:
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            c.V1 = e.ReadU8(c.S3 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3); }
            if (c.V1 == c.V0) goto L_8010ADB0;
            c.A0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            c.A0 = 8388608u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4,c.A0); }
            goto L_8010ADB4;
// This label is reached from the two combinations that leave the first word at 64 without
// 0x800000.
L_8010ADB0:
            c.A0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0); }
            goto L_8010ADBC;
// This label is reached with A0 = 0x800000 from the two combinations that set that bit; OR-ing in
// 64 gives 0x800040.
L_8010ADB4:
            var ap = c.A0; c.A0 = c.A0 | 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Ori(4,4,64,c.A0,ap); }
L_8010ADBC:
            e.WriteU32(c.SP + 16u, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4,c.SP + 16u,c.A0); }
L_8010ADC0:
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
// V0 and V1 are rebuilt here, so every single-sprite path recomputes the entry address as base +
// index * 18, the same formula as earlier. The record is then filled from that entry.
L_8010ADC4:
            var aq = c.V0; c.V0 = c.V0 - 6624u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,2,-6624,c.V0,aq); }
            var ar = c.S0; c.V1 = c.S0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3,16,3,c.V1,ar); }
            var as_val = c.V1; var at = c.S0;
            c.V1 = as_val + at;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,3,16,c.V1,as_val,at); }
            var au = c.V1; c.V1 = c.V1 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3,3,1,c.V1,au); }
            var av = c.V1; var aw = c.V0;
            c.V1 = av + aw;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,3,2,c.V1,av,aw); }
            c.V0 = e.ReadU8(c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            // Record halfwords at SP+40 and SP+42 are always zeroed. The byte at entry+0 goes to
            // SP+28 as a halfword, entry+6 goes to SP+30, entry+8 to SP+31, and the halfword at
            // entry+14 to SP+32.
            e.WriteU16(c.SP + 42u, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0,c.SP + 42u,0u); }
            e.WriteU16(c.SP + 40u, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0,c.SP + 40u,0u); }
            e.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 28u,c.V0); }
            c.V0 = e.ReadU8(c.V1 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u,c.V0); }
            c.V0 = e.ReadU8(c.V1 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u,c.V0); }
            c.V0 = e.ReadU16(c.V1 + 14u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.V1 + 14u,c.V0); }
            e.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 32u,c.V0); }
            // SP+20 gets the SP+80 output slot plus A3, which is either entry+2 or the copied
            // frame table value. Only the low 16 bits are kept, so a sum past 65535 wraps.
            c.V0 = e.ReadU16(c.SP + 80u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.SP + 80u,c.V0); }
            c.A0 = e.ReadU16(c.V1 + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4,c.V1 + 16u,c.A0); }
            var ax = c.V0; var ay = c.A3;
            c.V0 = ax + ay;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,7,c.V0,ax,ay); }
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 20u,c.V0); }
            // SP+22 gets the SP+84 output slot plus the halfword at entry+4, and SP+34 gets
            // entry+16. Entry+10 and entry+12 are copied to SP+24 and SP+26 just below.
            c.V0 = e.ReadU16(c.SP + 84u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.SP + 84u,c.V0); }
            e.WriteU16(c.SP + 34u, (ushort)c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(4,c.SP + 34u,c.A0); }
            c.A1 = e.ReadU16(c.V1 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(5,c.V1 + 4u,c.A1); }
            // A2 = 14 is the third argument to GsSortFlipSprite on both drawing paths.
            c.A2 = 14u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
            var az = c.V0; var ba = c.A1;
            c.V0 = az + ba;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,5,c.V0,az,ba); }
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 22u,c.V0); }
            c.V0 = e.ReadU16(c.V1 + 10u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.V1 + 10u,c.V0); }
            // A0 points to the record at SP+16 and A1 is the saved A0 from entry. After the single
            // call, control goes to the register restores.
            var bb = c.SP; c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4,29,16,c.A0,bb); }
            e.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 24u,c.V0); }
            c.V0 = e.ReadU16(c.V1 + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.V1 + 12u,c.V0); }
            c.A1 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5,20,c.A1); }
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 26u,c.V0); }
            c.RA = 2148576236u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            goto L_8010B90C;
// Indices of 50 and above draw nothing and return. S1 is zeroed on both sides of this test because
// the loop below counts with it.
L_8010AE10:
            var bc = c.S0; c.V0 = (uint)((int)c.S0 < 50 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,16,50,c.V0,bc); }
            if (c.V0 != 0u) goto L_8010AF80;
            c.S1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17,0,c.S1); }
            goto L_8010B90C;
L_8010AF80:
            c.S1 = 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(17,0,c.S1); }
            // S2 = 0x80110000 - 5940 is the base of the table of 22-byte entries. Each index from
            // 38 to 49 owns a block of eight consecutive entries in it.
            c.V0 = 2148597760u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
            var bd = c.V0; c.S2 = c.V0 - 5940u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18,2,-5940,c.S2,bd); }
            var be = c.S0; c.V0 = c.S0 - 38u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2,16,-38,c.V0,be); }
            // S0 becomes the first entry number of the block, (index - 38) * 8. For example, index
            // 40 gives 16, so the loop starts at S2 + 16 * 22 = S2 + 352.
            var bf = c.V0; c.S0 = c.V0 << 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(16,2,3,c.S0,bf); }
// This is the loop head. It runs once per sprite, and S0 (entry number) and S1 (sprites drawn)
// both advance by one on each pass.
L_8010AFD8:
            RecompOne.Runtime.Interrupts.Poll(c, m);
            // The entry address S2 + S0 * 22 is built as ((S0 * 2 + S0) * 4 - S0) * 2. For
            // example, S0 = 16 gives (48 * 4 - 16) * 2 = 352.
            var bg = c.S0; c.V0 = c.S0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,16,1,c.V0,bg); }
            var bh = c.V0; var bi = c.S0;
            c.V0 = bh + bi;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,16,c.V0,bh,bi); }
            var bj = c.V0; c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,2,2,c.V0,bj); }
            var bk = c.V0; var bl = c.S0;
            c.V0 = bk - bl;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2,2,16,c.V0,bk,bl); }
            var bm = c.V0; c.V0 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,2,1,c.V0,bm); }
            var bn = c.V0; var bo = c.S2;
            c.V1 = bn + bo;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,2,18,c.V1,bn,bo); }
            c.V0 = e.ReadU8(c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            // A zero byte at entry+0 ends the block early and returns, so a block can draw
            // anywhere from zero to eight sprites.
            if (c.V0 == 0u) goto L_8010B90C;
            c.V0 = 64u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            // The first word is reset to 64 on every pass, so the 0x800000 bit set for one sprite
            // does not carry over to the next.
            e.WriteU32(c.SP + 16u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2,c.SP + 16u,c.V0); }
            // A0 ends up 1 when entry+20 is zero and the byte at A1+6 is zero, or when entry+20 is
            // nonzero and the byte at A1+6 is exactly 1. In those cases the word at SP+16 gets
            // 0x800000 OR-ed in.
            c.V0 = e.ReadU8(c.V1 + 20u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            if (c.V0 != 0u) goto L_8010B058;
            c.V0 = e.ReadU8(c.S3 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            var bp = c.V0; c.A0 = (uint)(c.V0 < 1u ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sltiu(4,2,1,c.A0,bp); }
            goto L_8010B08C;
L_8010B058:
            c.A0 = e.ReadU8(c.S3 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(4); }
L_8010B08C:
            c.V1 = e.ReadU32(c.SP + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3,c.SP + 16u,c.V1); }
            c.V0 = 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0); }
            if (c.A0 == c.V0) goto L_8010B0A8;
            c.V0 = 8388608u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
            goto L_8010B0C0;
L_8010B0A8:
            c.V0 = 8388608u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2,c.V0); }
            var bq = c.V1; var br = c.V0;
            c.V0 = bq | br;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2,3,2,c.V0,bq,br); }
            e.WriteU32(c.SP + 16u, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2,c.SP + 16u,c.V0); }
// A3 is chosen by the byte at A1+6: zero takes the signed halfword at entry+2, nonzero takes
// entry+4. Both branches recompute the entry address with the 22-byte stride.
L_8010B0C0:
            c.V0 = e.ReadU8(c.S3 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            if (c.V0 == 0u) goto L_8010B124;
            var bs = c.S0; c.V0 = c.S0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,16,1,c.V0,bs); }
            goto L_8010B154;
L_8010B124:
            var bt = c.S0; c.V0 = c.S0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,16,1,c.V0,bt); }
            var bu = c.V0; var bv = c.S0;
            c.V0 = bu + bv;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,16,c.V0,bu,bv); }
            var bw = c.V0; c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,2,2,c.V0,bw); }
            var bx = c.V0; var by = c.S0;
            c.V0 = bx - by;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2,2,16,c.V0,bx,by); }
            var bz = c.V0; c.V0 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,2,1,c.V0,bz); }
            var ca = c.V0; var cb = c.S2;
            c.V0 = ca + cb;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,18,c.V0,ca,cb); }
            c.A3 = (uint)(short)e.ReadU16(c.V0 + 2u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7,c.V0 + 2u,c.A3); }
            var cc = c.S0; c.V1 = c.S0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3,16,1,c.V1,cc); }
            goto L_8010B1A8;
L_8010B154:
            var cd = c.V0; var ce = c.S0;
            c.V0 = cd + ce;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,16,c.V0,cd,ce); }
            var cf = c.V0; c.V0 = c.V0 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,2,2,c.V0,cf); }
            var cg = c.V0; var ch = c.S0;
            c.V0 = cg - ch;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2,2,16,c.V0,cg,ch); }
            var ci = c.V0; c.V0 = c.V0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2,2,1,c.V0,ci); }
            var cj = c.V0; var ck = c.S2;
            c.V0 = cj + ck;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,18,c.V0,cj,ck); }
            c.A3 = (uint)(short)e.ReadU16(c.V0 + 4u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7,c.V0 + 4u,c.A3); }
            var cl = c.S0; c.V1 = c.S0 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3,16,1,c.V1,cl); }
// V1 is rebuilt to the same entry address. This table's layout differs from the 18-byte one:
// entry+0 goes to SP+28, entry+8 to SP+30, entry+10 to SP+31, entry+16 to SP+32, entry+18 to
// SP+34, entry+12 to SP+24 and entry+14 to SP+26.
L_8010B1A8:
            var cm = c.V1; var cn = c.S0;
            c.V1 = cm + cn;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,3,16,c.V1,cm,cn); }
            var co = c.V1; c.V1 = c.V1 << 2;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3,3,2,c.V1,co); }
            var cp = c.V1; var cq = c.S0;
            c.V1 = cp - cq;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3,3,16,c.V1,cp,cq); }
            var cr = c.V1; c.V1 = c.V1 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3,3,1,c.V1,cr); }
            var cs_val = c.V1; var ct = c.S2;
            c.V1 = cs_val + ct;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(3,3,18,c.V1,cs_val,ct); }
            c.V0 = e.ReadU8(c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            e.WriteU16(c.SP + 42u, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0,c.SP + 42u,0u); }
            e.WriteU16(c.SP + 40u, (ushort)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0,c.SP + 40u,0u); }
            e.WriteU16(c.SP + 28u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 28u,c.V0); }
            c.V0 = e.ReadU8(c.V1 + 8u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            e.WriteU8(c.SP + 30u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 30u,c.V0); }
            c.V0 = e.ReadU8(c.V1 + 10u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2); }
            e.WriteU8(c.SP + 31u, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.SP + 31u,c.V0); }
            c.V0 = e.ReadU16(c.V1 + 16u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.V1 + 16u,c.V0); }
            var cu = c.SP; c.A0 = c.SP + 16u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4,29,16,c.A0,cu); }
            e.WriteU16(c.SP + 32u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 32u,c.V0); }
            // SP+20 is the SP+80 slot plus A3, and SP+22 is the SP+84 slot plus the halfword at
            // entry+6. Both are truncated to 16 bits, as on the single-sprite path.
            c.V0 = e.ReadU16(c.SP + 80u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.SP + 80u,c.V0); }
            c.A2 = e.ReadU16(c.V1 + 18u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(6,c.V1 + 18u,c.A2); }
            var cv = c.V0; var cw = c.A3;
            c.V0 = cv + cw;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,7,c.V0,cv,cw); }
            e.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 20u,c.V0); }
            c.V0 = e.ReadU16(c.SP + 84u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.SP + 84u,c.V0); }
            c.A1 = c.S4;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Move(5,20,c.A1); }
            e.WriteU16(c.SP + 34u, (ushort)c.A2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(6,c.SP + 34u,c.A2); }
            c.A3 = e.ReadU16(c.V1 + 6u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(7,c.V1 + 6u,c.A3); }
            // S0 moves to the next entry before the call. This is safe because V1 already holds
            // the current entry's address and all remaining reads use V1.
            var cx = c.S0; c.S0 = c.S0 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16,16,1,c.S0,cx); }
            var cy = c.V0; var cz = c.A3;
            c.V0 = cy + cz;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Add(2,2,7,c.V0,cy,cz); }
            e.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 22u,c.V0); }
            c.V0 = e.ReadU16(c.V1 + 12u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.V1 + 12u,c.V0); }
            // S1 counts sprites drawn in this block and is checked after the call.
            var da = c.S1; c.S1 = c.S1 + 1u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17,17,1,c.S1,da); }
            e.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 24u,c.V0); }
            c.V0 = e.ReadU16(c.V1 + 14u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2,c.V1 + 14u,c.V0); }
            c.A2 = 14u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2); }
            e.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2,c.SP + 26u,c.V0); }
            // A0 was set to SP+16 above and A1 to the saved A0 from entry, so the callee receives
            // the same record address and list argument on every pass.
            c.RA = 2148576596u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // The loop repeats while fewer than eight sprites have been drawn. After the eighth
            // call S1 is 8 and control falls through to the restores.
            var db = c.S1; c.V0 = (uint)((int)c.S1 < 8 ? 1 : 0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2,17,8,c.V0,db); }
            if (c.V0 != 0u) goto L_8010AFD8;
// Every exit path reaches this label. RA and S0 to S4 are reloaded from the offsets they were
// saved to, so changing either the saves or these loads means changing both.
L_8010B90C:
            c.RA = e.ReadU32(c.SP + 108u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31,c.SP + 108u,c.RA); }
            c.S4 = e.ReadU32(c.SP + 104u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20,c.SP + 104u,c.S4); }
            c.S3 = e.ReadU32(c.SP + 100u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19,c.SP + 100u,c.S3); }
            c.S2 = e.ReadU32(c.SP + 96u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18,c.SP + 96u,c.S2); }
            c.S1 = e.ReadU32(c.SP + 92u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17,c.SP + 92u,c.S1); }
            c.S0 = e.ReadU32(c.SP + 88u);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16,c.SP + 88u,c.S0); }
            // Releasing the 112-byte frame returns SP to its value on entry.
            var dd = c.SP; /* jr */ c.SP += 112u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) { RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29,29,112,c.SP,dd); }
            return;
        }
    }
}
