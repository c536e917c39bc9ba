/*
 * Builds one or two sprite records on the stack and queues them for drawing through GsSortSprite
 * or GsSortFastSprite. It first copies two fixed tables from a constant base address into its own
 * frame: 65 bytes of five-byte entries go to SP+56, and 26 bytes of signed byte pairs go to
 * SP+128. The first argument (kept in S2) is passed on to the sort calls. The second argument
 * (kept in S0) points at an object whose fields decide whether anything is drawn, where it goes,
 * which table entry is used, and whether a counter shrinks the sprite. Every register and memory
 * step is mirrored to PgxpCpu when Pgxp.CpuTracking is on, so that call must stay beside the step
 * it follows.
 */
using Recompiled;
using RecompOne.Runtime.Context;
using static RecompOne.Runtime.Pgxp.Pgxp;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Interrupts;
using System.Runtime.CompilerServices;
using static Recompiled.CastlevaniaChronicles_main;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// Works on register state. Arguments arrive in c.A0 and c.A1. S0, S1, S2 and RA are saved
        /// in a 184-byte frame and restored on the single exit path, so the caller sees those
        /// registers unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80116640(CpuContext c, IMemory m) {
            // The partial-word accessors below are called on the concrete PSMemory type. Passing
            // any other IMemory implementation makes this cast throw InvalidCastException.
            PSMemory mem = (PSMemory)m;
            // These locals hold operands of sums and shifts so that the PgxpCpu calls can receive
            // the exact input values that produced each register.
            uint s1Times4;
            uint entryOffset;
            uint pairOffset;
            uint adjusted;
            {
                uint old = c.SP;
                // Frame layout: SP+16..51 is the sprite record, SP+56..120 is the first table
                // copy, SP+128..153 is the second table copy, SP+160 and SP+164 receive two
                // halfwords from func_80028638, and SP+168..183 hold the saved S0, S1, S2 and RA.
                c.SP = c.SP - 184u;
                // The numbers passed to PgxpCpu are register indices in the usual MIPS numbering
                // (29 = SP, 4 = A0, 2 = V0). Moving a step without its tracking call would leave
                // the tracked values out of step.
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(-184)), c.SP, old);
            }
            mem.WriteU32(c.SP + 176u, c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 176u, c.S2);
            // S2 keeps the first argument for the whole call. It becomes A1 of both sort routines.
            c.S2 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
            mem.WriteU32(c.SP + 168u, c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 168u, c.S0);
            // S0 keeps the object pointer. The fields read from it are bytes at +2, +5 and +8, a
            // halfword counter at +84, words at +88 and +92, and a word at +128.
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
            uint oldSp = c.SP;
            // A0 is the copy destination, starting at the first table area SP+56.
            c.A0 = c.SP + 56u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(56)), c.A0, oldSp);
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            {
                uint old = c.V0;
                // V1 becomes base+6112, the start of the 64-byte source block.
                c.V1 = unchecked(c.V0 + 6112u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, unchecked((short)(6112)), c.V1, old);
            }
            {
                uint old = c.V1;
                // The low two bits of the source address choose the path. Zero means 4-byte
                // aligned, so plain word loads are used; otherwise each word is built from left
                // and right partial loads.
                c.V0 = c.V1 & 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, unchecked((ushort)(3)), c.V0, old);
            }
            // RA is saved because func_80028638 and the sort routines are reached with a new RA
            // value.
            mem.WriteU32(c.SP + 180u, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 180u, c.RA);
            if (c.V0 == 0u) {
                // S1 is saved on both paths, because it is later used as the table index.
                mem.WriteU32(c.SP + 172u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 172u, c.S1);
                uint oldV1 = c.V1;
                // V0 is the end pointer, 64 bytes past the start. Each pass copies 16 bytes, so
                // the loop runs exactly four times.
                c.V0 = unchecked(c.V1 + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(64)), c.V0, oldV1);
                while (true) {
                    // The interrupt poll runs at the top of every loop pass, here and in the later
                    // loops.
                    Poll(c, m);
                    c.T0 = mem.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
                    c.T1 = mem.ReadU32(c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 4u, c.T1);
                    c.T2 = mem.ReadU32(c.V1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 8u, c.T2);
                    c.T3 = mem.ReadU32(c.V1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V1 + 12u, c.T3);
                    mem.WriteU32(c.A0, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0, c.T0);
                    mem.WriteU32(c.A0 + 4u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 4u, c.T1);
                    mem.WriteU32(c.A0 + 8u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 8u, c.T2);
                    mem.WriteU32(c.A0 + 12u, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.A0 + 12u, c.T3);
                    {
                        uint old = c.V1;
                        c.V1 = unchecked(c.V1 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(16)), c.V1, old);
                    }
                    // The end test comes before A0 advances. After the break, A0 still points at
                    // the last destination block, SP+104.
                    if (c.V1 == c.V0) {
                        break;
                    }
                    {
                        uint old = c.A0;
                        c.A0 = unchecked(c.A0 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(16)), c.A0, old);
                    }
                }
                {
                    uint old = c.A0;
                    // This moves A0 to SP+120, just past the 64 copied bytes, ready for the one
                    // trailing byte.
                    c.A0 = unchecked(c.A0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(16)), c.A0, old);
                }
                // The base address is reloaded into V0 because V0 was used as the loop end
                // pointer.
                c.V0 = 2148532224u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            } else {
                mem.WriteU32(c.SP + 172u, c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 172u, c.S1);
                uint oldV1 = c.V1;
                c.V0 = unchecked(c.V1 + 64u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, unchecked((short)(64)), c.V0, oldV1);
                // This is the same four-pass copy for a source that is not on a 4-byte boundary.
                // Tracking is invalidated for the touched registers and memory instead of
                // recording a load or store.
                while (true) {
                    Poll(c, m);
                    // ReadWordLeft and ReadWordRight take the register's current value and merge
                    // loaded bytes into it. Together, the pair at offsets +3 and +0 fills all four
                    // bytes of T0.
                    c.T0 = mem.ReadWordLeft(c.T0, c.V1 + 3u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T0 = mem.ReadWordRight(c.T0, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T1 = mem.ReadWordLeft(c.T1, c.V1 + 7u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = mem.ReadWordRight(c.T1, c.V1 + 4u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T2 = mem.ReadWordLeft(c.T2, c.V1 + 11u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T2 = mem.ReadWordRight(c.T2, c.V1 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T3 = mem.ReadWordLeft(c.T3, c.V1 + 15u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                    c.T3 = mem.ReadWordRight(c.T3, c.V1 + 12u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                    // The stores are split the same way, as a left and a right partial write
                    // covering the four bytes of each word.
                    mem.WriteWordLeft(c.A0 + 3u, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3u, c.T0);
                    mem.WriteWordRight(c.A0, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T0);
                    mem.WriteWordLeft(c.A0 + 7u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7u, c.T1);
                    mem.WriteWordRight(c.A0 + 4u, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4u, c.T1);
                    mem.WriteWordLeft(c.A0 + 11u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11u, c.T2);
                    mem.WriteWordRight(c.A0 + 8u, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8u, c.T2);
                    mem.WriteWordLeft(c.A0 + 15u, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15u, c.T3);
                    mem.WriteWordRight(c.A0 + 12u, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12u, c.T3);
                    {
                        uint old = c.V1;
                        c.V1 = unchecked(c.V1 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, unchecked((short)(16)), c.V1, old);
                    }
                    if (c.V1 == c.V0) {
                        break;
                    }
                    {
                        uint old = c.A0;
                        c.A0 = unchecked(c.A0 + 16u);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(16)), c.A0, old);
                    }
                }
                {
                    uint old = c.A0;
                    // This matches the aligned path: A0 ends at SP+120 for the trailing byte.
                    c.A0 = unchecked(c.A0 + 16u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, unchecked((short)(16)), c.A0, old);
                }
                c.V0 = 2148532224u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            }
            // This copies the 65th byte, from base+6176 to SP+120. With the 64 before it, the
            // table has room for 13 five-byte entries, which are indexed later as S1*5.
            c.T0 = ((uint)(int)((sbyte)(mem.ReadU8(c.V1))));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            mem.WriteU8(c.A0, (byte)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.T0);
            {
                uint old = c.V0;
                // T3 = base+6180, the start of the 26-byte table of signed offset pairs.
                c.T3 = unchecked(c.V0 + 6180u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, unchecked((short)(6180)), c.T3, old);
            }
            // The first 12 of 24 bytes are copied as three words to SP+128..139, using left and
            // right partial accesses on both sides whatever the alignment.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 7u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 11u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.T3 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            mem.WriteWordLeft(c.SP + 131u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 131u, c.T0);
            mem.WriteWordRight(c.SP + 128u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 128u, c.T0);
            mem.WriteWordLeft(c.SP + 135u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 135u, c.T1);
            mem.WriteWordRight(c.SP + 132u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 132u, c.T1);
            mem.WriteWordLeft(c.SP + 139u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 139u, c.T2);
            mem.WriteWordRight(c.SP + 136u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 136u, c.T2);
            // The next three words land at SP+140..151. T0 to T2 are reused, so the first three
            // stores must finish before these loads.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3 + 15u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, c.T3 + 12u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = mem.ReadWordLeft(c.T1, c.T3 + 19u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T1 = mem.ReadWordRight(c.T1, c.T3 + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            c.T2 = mem.ReadWordLeft(c.T2, c.T3 + 23u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.T3 + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            mem.WriteWordLeft(c.SP + 143u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 143u, c.T0);
            mem.WriteWordRight(c.SP + 140u, c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 140u, c.T0);
            mem.WriteWordLeft(c.SP + 147u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 147u, c.T1);
            mem.WriteWordRight(c.SP + 144u, c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 144u, c.T1);
            mem.WriteWordLeft(c.SP + 151u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 151u, c.T2);
            mem.WriteWordRight(c.SP + 148u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 148u, c.T2);
            // The last two bytes go to SP+152 and SP+153. That makes 26 bytes, or 13 pairs indexed
            // as S1*2.
            c.T0 = ((uint)(int)((sbyte)(mem.ReadU8(c.T3 + 24u))));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T1 = ((uint)(int)((sbyte)(mem.ReadU8(c.T3 + 25u))));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
            mem.WriteU8(c.SP + 152u, (byte)(c.T0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 152u, c.T0);
            mem.WriteU8(c.SP + 153u, (byte)(c.T1));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 153u, c.T1);
            // When the word at S0+128 is zero, nothing is drawn. A2 is still set on that path, but
            // the function then goes straight to the restore code.
            c.V0 = mem.ReadU32(c.S0 + 128u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S0 + 128u, c.V0);
            if (c.V0 == 0u) {
                {
                    uint old = c.SP;
                    c.A2 = unchecked(c.SP + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(160)), c.A2, old);
                }
            } else {
                {
                    uint old = c.SP;
                    c.A2 = unchecked(c.SP + 160u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, unchecked((short)(160)), c.A2, old);
                }
                // func_80028638 receives the words at S0+88 and S0+92 and the addresses SP+160 and
                // SP+164. The halfwords left at those two addresses become the base x and y of
                // every sprite below.
                c.A0 = mem.ReadU32(c.S0 + 88u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
                c.A1 = mem.ReadU32(c.S0 + 92u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
                {
                    uint old = c.SP;
                    c.A3 = unchecked(c.SP + 164u);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, unchecked((short)(164)), c.A3, old);
                }
                // RA is given a fixed return value before each call.
                c.RA = 2148624284u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                func_80028638(c, m);
                // A zero byte at S0+2 skips drawing, even after func_80028638 has run.
                c.V0 = mem.ReadU8(c.S0 + 2u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                if (c.V0 != 0u) {
                    // S1 is the entry index, one byte from S0+8. Indices 0 to 12 fall inside both
                    // copied tables: 12 uses bytes 60..64 of the first table and bytes 24..25 of
                    // the second.
                    c.S1 = mem.ReadU8(c.S0 + 8u);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(17);
                    // Each pass draws entry S1. When S1 starts at 0, the loop draws entry 0 and
                    // then entry 10; otherwise it draws one sprite. For example, a byte of 3 gives
                    // one pass with S1=3, and a byte of 0 gives passes with S1=0 and S1=10.
                    while (true) {
                        Poll(c, m);
                        // Defaults are attribute 64 at SP+16 and tpage 27 at SP+28. The record at
                        // SP+16 follows the GsSPRITE field order: attribute, x, y, w, h, tpage, u,
                        // v, cx, cy, r, g, b, mx, my, scalex, scaley, rotate.
                        c.V0 = 64u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32(c.SP + 16u, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                        c.V0 = 27u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 28u, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
                        c.V0 = 2147876864u;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        // A halfword global chooses the colour. Zero keeps r, g and b at 128.
                        // Non-zero sets r=112, g=80, b=48 and clears the attribute word to 0.
                        c.V1 = mem.ReadU16(c.V0 - 27876u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.V0 - 27876u, c.V1);
                        c.V0 = 128u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        // mx and my are zeroed on every pass.
                        mem.WriteU16(c.SP + 42u, (ushort)(0u));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42u, 0u);
                        mem.WriteU16(c.SP + 40u, (ushort)(0u));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40u, 0u);
                        mem.WriteU8(c.SP + 38u, (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38u, c.V0);
                        mem.WriteU8(c.SP + 37u, (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37u, c.V0);
                        if (c.V1 == 0u) {
                            mem.WriteU8(c.SP + 36u, (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36u, c.V0);
                        } else {
                            // r is written as 128 and then replaced by 112, so the final record
                            // holds 112, 80, 48 on this path.
                            mem.WriteU8(c.SP + 36u, (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36u, c.V0);
                            c.V0 = 112u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU8(c.SP + 36u, (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 36u, c.V0);
                            c.V0 = 80u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU8(c.SP + 37u, (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 37u, c.V0);
                            c.V0 = 48u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            mem.WriteU32(c.SP + 16u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16u, 0u);
                            mem.WriteU8(c.SP + 38u, (byte)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 38u, c.V0);
                        }
                        // cx is fixed at 32.
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 32u, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
                        {
                            uint old = c.S1;
                            // V0 = S1*4 + S1 = S1*5, the byte offset of entry S1 in the five-byte
                            // table. For example, S1=10 gives 50, so A1 = SP+106.
                            c.V0 = c.S1 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 2, c.V0, old);
                        }
                        s1Times4 = c.V0;
                        {
                            uint rhs = c.S1;
                            c.V0 = unchecked(s1Times4 + rhs);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, s1Times4, rhs);
                        }
                        {
                            uint old = c.SP;
                            c.A1 = unchecked(c.SP + 56u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, unchecked((short)(56)), c.A1, old);
                        }
                        {
                            uint old = c.A1;
                            entryOffset = c.V0;
                            c.A1 = unchecked(old + entryOffset);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(5, 5, 2, c.A1, old, entryOffset);
                        }
                        // Entry byte 0 plus 483 becomes cy. For example, a byte of 5 gives 488.
                        c.V0 = mem.ReadU8(c.A1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        {
                            uint old = c.V0;
                            c.V0 = unchecked(c.V0 + 483u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(483)), c.V0, old);
                        }
                        mem.WriteU16(c.SP + 34u, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
                        // Entry bytes 1 and 2 are copied unchanged into u and v.
                        c.V0 = mem.ReadU8(c.A1 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU8(c.SP + 30u, (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        c.V0 = mem.ReadU8(c.A1 + 2u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        {
                            uint old = c.SP;
                            // A0 = SP+128 + S1*2, this entry's signed offset pair. For example,
                            // S1=10 gives SP+148.
                            c.A0 = unchecked(c.SP + 128u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(128)), c.A0, old);
                        }
                        mem.WriteU8(c.SP + 31u, (byte)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                        {
                            uint old = c.S1;
                            c.V0 = c.S1 << 1;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 17, 1, c.V0, old);
                        }
                        {
                            uint old = c.A0;
                            pairOffset = c.V0;
                            c.A0 = unchecked(old + pairOffset);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, old, pairOffset);
                        }
                        // x = base x from SP+160 + (signed pair byte - 16). Shifting left 24 and
                        // then arithmetic right 24 sign-extends the byte. So 0xF0 reads as -16 and
                        // gives an offset of -32, while 20 gives +4.
                        c.V0 = mem.ReadU8(c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = mem.ReadU16(c.SP + 160u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 160u, c.V1);
                        {
                            uint old = c.V0;
                            c.V0 = c.V0 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, old);
                        }
                        {
                            uint old = c.V0;
                            c.V0 = unchecked((uint)(((int)c.V0) >> 24));
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, old);
                        }
                        {
                            uint old = c.V0;
                            c.V0 = unchecked(c.V0 - 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, old);
                        }
                        {
                            uint old = c.V1;
                            adjusted = c.V0;
                            c.V1 = unchecked(old + adjusted);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, old, adjusted);
                        }
                        // Only the low 16 bits of the sum are kept as x.
                        mem.WriteU16(c.SP + 20u, (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                        // y is computed the same way from the second pair byte and the base y at
                        // SP+164.
                        c.V0 = mem.ReadU8(c.A0 + 1u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = mem.ReadU16(c.SP + 164u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 164u, c.V1);
                        {
                            uint old = c.V0;
                            c.V0 = c.V0 << 24;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, old);
                        }
                        {
                            uint old = c.V0;
                            c.V0 = unchecked((uint)(((int)c.V0) >> 24));
                            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, old);
                        }
                        {
                            uint old = c.V0;
                            c.V0 = unchecked(c.V0 - 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(-16)), c.V0, old);
                        }
                        {
                            uint old = c.V1;
                            adjusted = c.V0;
                            c.V1 = unchecked(old + adjusted);
                            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, old, adjusted);
                        }
                        mem.WriteU16(c.SP + 22u, (ushort)(c.V1));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
                        // Entry bytes 3 and 4 become w and h, zero-extended to halfwords.
                        c.V0 = mem.ReadU8(c.A1 + 3u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU16(c.SP + 24u, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        c.V0 = mem.ReadU8(c.A1 + 4u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        mem.WriteU16(c.SP + 26u, (ushort)(c.V0));
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                        // The byte at S0+5 chooses the path. Zero sorts with GsSortFastSprite and
                        // leaves the scale and rotate fields unwritten. Non-zero applies the
                        // counter-driven scale and sorts with GsSortSprite.
                        c.V0 = mem.ReadU8(c.S0 + 5u);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        if (c.V0 == 0u) {
                            c.V1 = 4160684032u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            {
                                uint old = c.SP;
                                c.A0 = unchecked(c.SP + 16u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, old);
                            }
                            // Sort arguments are A0 = the sprite record, A1 = the caller's first
                            // argument from S2, and A2 = 15.
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                            c.A2 = 15u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            c.RA = 2148624708u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            GsSortFastSprite(c, m);
                        } else {
                            c.V1 = 4160684032u;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                            // The attribute is ANDed with V1 | 0xFFFF. The low half of the mask is
                            // all ones, so only bits in the upper half can be cleared.
                            c.V0 = mem.ReadU32(c.SP + 16u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 16u, c.V0);
                            {
                                uint old = c.V1;
                                c.V1 = c.V1 | 65535u;
                                if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, unchecked((ushort)(65535)), c.V1, old);
                            }
                            {
                                uint lhs = c.V0;
                                uint rhs = c.V1;
                                c.V0 = lhs & rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 2, 3, c.V0, lhs, rhs);
                            }
                            mem.WriteU32(c.SP + 16u, c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                            // The counter at S0+84 grows by one on each pass down this path and
                            // saturates at 10. It is read, incremented, stored, and then replaced
                            // with 10 if its 16-bit value is not below 10. For example, 9 becomes
                            // 10 and stays, while 10 becomes 11 and is set back to 10.
                            c.V0 = mem.ReadU16(c.S0 + 84u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 84u, c.V0);
                            {
                                uint old = c.V0;
                                c.V0 = unchecked(c.V0 + 1u);
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, unchecked((short)(1)), c.V0, old);
                            }
                            mem.WriteU16(c.S0 + 84u, (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                            {
                                uint old = c.V0;
                                c.V0 = c.V0 & 65535u;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, unchecked((ushort)(65535)), c.V0, old);
                            }
                            {
                                uint old = c.V0;
                                c.V0 = c.V0 < 10u ? 1u : 0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, unchecked((ushort)(10)), c.V0, old);
                            }
                            if (c.V0 != 0u) {
                                {
                                    uint old = c.SP;
                                    c.A0 = unchecked(c.SP + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, old);
                                }
                            } else {
                                {
                                    uint old = c.SP;
                                    c.A0 = unchecked(c.SP + 16u);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, unchecked((short)(16)), c.A0, old);
                                }
                                c.V0 = 10u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                mem.WriteU16(c.S0 + 84u, (ushort)(c.V0));
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0 + 84u, c.V0);
                            }
                            c.A1 = c.S2;
                            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
                            // scalex = 4096 - (counter>>1)*40, built as ((c>>1)*4 + (c>>1)) << 3.
                            // A counter of 1 gives 4096, 4 gives 4016, and the cap of 10 gives
                            // 3896.
                            c.V1 = mem.ReadU16(c.S0 + 84u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
                            c.A3 = 4096u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
                            {
                                uint old = c.V1;
                                c.V1 = c.V1 >> 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, old);
                            }
                            {
                                uint old = c.V1;
                                c.V0 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
                            }
                            {
                                uint lhs = c.V0;
                                uint rhs = c.V1;
                                c.V0 = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            {
                                uint old = c.V0;
                                c.V0 = c.V0 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, old);
                            }
                            {
                                uint lhs = c.A3;
                                uint rhs = c.V0;
                                c.V0 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, lhs, rhs);
                            }
                            mem.WriteU16(c.SP + 44u, (ushort)(c.V0));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44u, c.V0);
                            // scaley repeats the formula on a fresh read of the counter, so both
                            // scales are equal. rotate at SP+48 is zeroed.
                            c.V1 = mem.ReadU16(c.S0 + 84u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 84u, c.V1);
                            c.A2 = 15u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                            mem.WriteU32(c.SP + 48u, 0u);
                            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48u, 0u);
                            {
                                uint old = c.V1;
                                c.V1 = c.V1 >> 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, old);
                            }
                            {
                                uint old = c.V1;
                                c.V0 = c.V1 << 2;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, old);
                            }
                            {
                                uint lhs = c.V0;
                                uint rhs = c.V1;
                                c.V0 = unchecked(lhs + rhs);
                                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                            }
                            {
                                uint old = c.V0;
                                c.V0 = c.V0 << 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 3, c.V0, old);
                            }
                            {
                                uint lhs = c.A3;
                                uint rhs = c.V0;
                                c.A3 = unchecked(lhs - rhs);
                                if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, lhs, rhs);
                            }
                            mem.WriteU16(c.SP + 46u, (ushort)(c.A3));
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 46u, c.A3);
                            c.RA = 2148624684u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                            GsSortSprite(c, m);
                        }
                        // The loop stops after the first sprite unless the index was 0. In that
                        // case the second pass uses entry 10 and then stops, because 10 is
                        // non-zero.
                        if (c.S1 != 0u) {
                            break;
                        }
                        c.S1 = 10u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                    }
                    // S1 is overwritten here but restored from the frame below, so this value
                    // never reaches the caller.
                    c.S1 = 10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
                }
            }
            // Saved registers are reloaded from the same offsets they were stored at, on every
            // path, including when nothing was drawn.
            c.RA = mem.ReadU32(c.SP + 180u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 180u, c.RA);
            c.S2 = mem.ReadU32(c.SP + 176u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 176u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 172u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 172u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 168u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 168u, c.S0);
            {
                uint old = c.SP;
                // This releases the 184-byte frame, returning SP to its value on entry.
                c.SP = unchecked(c.SP + 184u);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)(184)), c.SP, old);
            }
        }
    }
}
