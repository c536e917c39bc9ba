/*
 * Moves and draws a set of 16-byte records in a table at FP+116, one record per loop pass, and
 * sends each one back to its start once it has moved too far. Each pass adds the record's +8 word
 * to its +4 word and then adds 32 to the +8 word, so the +4 word changes by a growing amount every
 * pass. The record's +0 and +4 words go to func_80028638, which writes two results into the stack
 * slots SP+136 and SP+140. Those results become the x and y of a 16×16 sprite that is built at
 * SP+16 and queued through GsSortFastSprite. A y of 225 or more resets the record from
 * func_80014754 results and the base words at FP+88 and FP+92. On entry the code expects FP, S2
 * and S7 to be set and a 184-byte frame to be on the stack already; it restores the saved
 * registers from that frame and pops it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    /// <summary>
    /// Recompiled functions for overlay: stage3
    /// </summary>
    public static partial class CastlevaniaChronicles_stage3 {
        /// <summary>
        /// Address: <c>0x80103578</c>
        /// Stack Size: <c>0xB8</c>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103578_stage3(CpuContext c, IMemory m) {
            PSMemory e = (PSMemory)m;
            c.S3 = c.FP;
            // Each PgxpCpu call repeats the operation just above it for geometry tracking, using
            // MIPS register numbers (30 is FP, 19 is S3 and so on), and runs only while
            // CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 30, c.S3);
            // S3, S5 and S6 start at the byte offsets 0, 4 and 8 of the first record. Each pass
            // adds 16 to them, so they stay on the same three fields of the next record.
            c.S6 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
            c.S5 = 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
            uint lhs, rhs, prev;
            ulong product;
            while (true) {
                // Poll interrupts
                Interrupts.Poll(c, m);
                lhs = c.FP;
                rhs = c.S5;
                // S0 and S1 are the base addresses of the record's +4 and +8 fields. The +116 in
                // every access below is added on top of them.
                c.S0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(16, 30, 21, c.S0, lhs, rhs);
                lhs = c.FP;
                rhs = c.S6;
                c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 30, 22, c.S1, lhs, rhs);
                c.V0 = e.ReadU32(c.S0 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 116u, c.V0);
                c.V1 = e.ReadU32(c.S1 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S1 + 116u, c.V1);
                lhs = c.V0;
                rhs = c.V1;
                // The +4 word grows by the current +8 word. For example, 100 with a +8 word of 5
                // becomes 105.
                c.V0 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                e.WriteU32(c.S0 + 116u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 116u, c.V0);
                c.V0 = e.ReadU32(c.S1 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + 116u, c.V0);
                prev = c.SP;
                c.A2 = c.SP + 136u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)136, c.A2, prev);
                prev = c.V0;
                // The +8 word is raised by 32 after it has been added in, so the next pass moves
                // the +4 word by 32 more than this one did.
                c.V0 = c.V0 + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, prev);
                e.WriteU32(c.S1 + 116u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                // The arguments are the record's +0 word, its updated +4 word, and pointers to
                // SP+136 and SP+140. Both slots are read back after the call, so func_80028638 has
                // to fill them.
                c.A0 = e.ReadU32(c.S3 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S3 + 116u, c.A0);
                c.A1 = e.ReadU32(c.S0 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 116u, c.A1);
                prev = c.SP;
                c.A3 = c.SP + 140u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)140, c.A3, prev);
                c.RA = 0x801035C0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_80028638(c, m);
                prev = c.SP;
                // A0 is the sprite built at SP+16, A1 is the word passed in the caller's slot at
                // SP+184, and A2 is the priority 8. This follows the argument order of
                // GsSortFastSprite (sprite, ordering table, priority).
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
                c.A2 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.V0 = 96u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.A1 = e.ReadU32(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 184u, c.A1);
                lhs = c.FP;
                rhs = c.S7;
                // S4 points at the record field at offset S7. Its word chooses the texture row
                // below.
                c.S4 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(20, 30, 23, c.S4, lhs, rhs);
                // The byte at sprite+14 (the u coordinate) is always 96. The halfwords at +8 and
                // +10 set the width and height to 16 each.
                e.WriteU8(c.SP + 30u, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                c.V1 = e.ReadU32(c.S4 + 116u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S4 + 116u, c.V1);
                c.V0 = 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                e.WriteU16(c.SP + 24u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                e.WriteU16(c.SP + 26u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.V0 = e.ReadU16(c.SP + 136u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 136u, c.V0);
                c.A3 = e.ReadU16(c.SP + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 140u, c.A3);
                prev = c.V1;
                // The v coordinate is word*8+32, cut to a byte. Word 0 gives 32, and word 1 gives
                // 40.
                c.V1 = c.V1 << 3;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 3, c.V1, prev);
                prev = c.V1;
                c.V1 = c.V1 + 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)32, c.V1, prev);
                e.WriteU8(c.SP + 31u, (byte)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
                // x and y at sprite+4 and +6 take the low halfwords of the two results of
                // func_80028638.
                e.WriteU16(c.SP + 20u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                e.WriteU16(c.SP + 22u, (ushort)c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 22u, c.A3);
                c.RA = 0x80103608u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // The test uses the full signed word at SP+140, not the halfword used for y. A
                // value of 224 keeps the record moving, 225 resets it, and negative values never
                // trigger a reset.
                c.V0 = e.ReadU32(c.SP + 140u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 140u, c.V0);
                prev = c.V0;
                c.V0 = (uint)((int)c.V0 < 225 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)225, c.V0, prev);
                if (c.V0 == 0u) {
                    c.RA = 0x80103624u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    prev = c.V0;
                    // The low 6 bits of the func_80014754 result give an amount from 0 to 63. It
                    // is used again for the +4 word further down.
                    c.V0 = c.V0 & 0x3Fu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)0x3F, c.V0, prev);
                    // The halfword at FP+84 is read zero-extended, and bit 2 of it adds 0 or 1 to
                    // the amount.
                    c.V1 = e.ReadU16(c.FP + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.FP + 84u, c.V1);
                    c.A0 = e.ReadU32(c.FP + 88u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.FP + 88u, c.A0);
                    prev = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, prev);
                    prev = c.V1;
                    c.V1 = c.V1 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)1, c.V1, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    prev = c.V1;
                    c.V1 = c.V1 << 8;
                    // The +0 word is reset to the word at FP+88 plus (bit + amount)*256. For
                    // example, with the halfword at FP+84 equal to 4 and an amount of 10, that is
                    // 11*256 = 2816 more than the word at FP+88.
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, prev);
                    lhs = c.A0;
                    rhs = c.V1;
                    c.A0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 3, c.A0, lhs, rhs);
                    e.WriteU32(c.S3 + 116u, c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S3 + 116u, c.A0);
                    c.A0 = e.ReadU16(c.FP + 84u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.FP + 84u, c.A0);
                    // Taking the high word of an unsigned multiply by 0xAAAAAAAB and shifting it
                    // right by 1 gives the halfword divided by 3, rounded down. For example, 96
                    // gives 32.
                    c.V1 = 0xAAAA0000u;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    prev = c.V1;
                    c.V1 = c.V1 | 0xAAABu;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)0xAAAB, c.V1, prev);
                    lhs = c.A0;
                    rhs = c.V1;
                    product = (ulong)lhs * (ulong)rhs;
                    c.LO = (uint)product;
                    c.HI = (uint)(product >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 3, c.HI, c.LO, lhs, rhs, false);
                    c.T3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(11, c.T3, c.HI);
                    prev = c.T3;
                    c.V1 = c.T3 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 11, 1, c.V1, prev);
                    prev = c.V1;
                    c.V1 = c.V1 & 0xFFFFu;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)0xFFFF, c.V1, prev);
                    prev = c.V1;
                    // The quotient minus 32 is taken away from the same 0–63 amount. With a
                    // quotient of 32 the amount is used unchanged, and a larger quotient can make
                    // the result negative.
                    c.V1 = c.V1 - 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-32), c.V1, prev);
                    lhs = c.V0;
                    rhs = c.V1;
                    c.V0 = lhs - rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, lhs, rhs);
                    c.V1 = e.ReadU32(c.FP + 92u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.FP + 92u, c.V1);
                    prev = c.V0;
                    // The +4 word is reset to the word at FP+92 plus that difference times 256.
                    c.V0 = c.V0 << 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, prev);
                    lhs = c.V1;
                    rhs = c.V0;
                    c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
                    // The +8 word restarts at -1 (0xFFFFFFFF), so on the next pass the +4 word
                    // first falls by 1 and then grows by 32 more each pass after that.
                    c.V0 = uint.MaxValue;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    e.WriteU32(c.S0 + 116u, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 116u, c.V1);
                    e.WriteU32(c.S1 + 116u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + 116u, c.V0);
                    c.RA = 0x80103688u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // A second func_80014754 call sets the field at S4 to bit 0 of its result.
                    // That makes the next v coordinate either 32 or 40.
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    prev = c.V0;
                    c.V0 = c.V0 & 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, prev);
                    e.WriteU32(c.S4 + 116u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S4 + 116u, c.V0);
                }
                prev = c.S7;
                // All the field offsets move 16 bytes to the next record. S2 counts the passes and
                // must already hold a start value when the loop is entered.
                c.S7 = c.S7 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)16, c.S7, prev);
                prev = c.S3;
                c.S3 = c.S3 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)16, c.S3, prev);
                prev = c.S6;
                c.S6 = c.S6 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (short)16, c.S6, prev);
                prev = c.S2;
                c.S2 = c.S2 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)1, c.S2, prev);
                prev = c.S2;
                // The loop ends once S2 is no longer below 4 as a signed value, so a count that
                // starts at 4 or above still runs exactly one pass.
                c.V0 = (uint)((int)c.S2 < 4 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, (short)4, c.V0, prev);
                if (c.V0 == 0u) {
                    break;
                }
                prev = c.S5;
                // S5 is only stepped here when the loop continues. The step after the loop adds
                // the same 16 when it ends, so S5 stays aligned with S3 and S6 in both cases.
                c.S5 = c.S5 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)16, c.S5, prev);
            }
            prev = c.S5;
            c.S5 = c.S5 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)16, c.S5, prev);
            // The registers restored here are the ones saved in the frame at SP+144 to SP+180. The
            // return address comes from SP+180.
            c.RA = e.ReadU32(c.SP + 180u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 180u, c.RA);
            c.FP = e.ReadU32(c.SP + 176u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 176u, c.FP);
            c.S7 = e.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 172u, c.S7);
            c.S6 = e.ReadU32(c.SP + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 168u, c.S6);
            c.S5 = e.ReadU32(c.SP + 164u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 164u, c.S5);
            c.S4 = e.ReadU32(c.SP + 160u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 160u, c.S4);
            c.S3 = e.ReadU32(c.SP + 156u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 156u, c.S3);
            c.S2 = e.ReadU32(c.SP + 152u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 152u, c.S2);
            c.S1 = e.ReadU32(c.SP + 148u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 148u, c.S1);
            c.S0 = e.ReadU32(c.SP + 144u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 144u, c.S0);
            prev = c.SP;
            // Adding 184 pops the 0xB8-byte frame, so SP+184 (the sprite call's second argument)
            // was the first word above this frame.
            c.SP = c.SP + 184u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)184, c.SP, prev);
        }
    }
}
