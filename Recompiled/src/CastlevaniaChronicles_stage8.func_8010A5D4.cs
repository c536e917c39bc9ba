/*
 * Builds two sprite records on the emulated MIPS stack and submits each through GsSortFlipSprite,
 * working on a CpuContext register file and a PSMemory view of RAM. It first copies a 40-byte
 * table of byte pairs from 0x80090C00 into the frame at SP+56. It then passes two pairs of words
 * from the structure addressed by A1 to func_80028638, and the halfwords it leaves in frame slots
 * SP+96 to SP+108 become the two sprites' x and y. A byte of that structure picks one pair from
 * the copied table as the sprites' u and v, with a size and u offset that depend on its value.
 * When Pgxp.CpuTracking is on, every emulated step is mirrored to PgxpCpu using MIPS register
 * numbers (29 SP, 31 RA, 16 S0, 17 S1, 4 to 7 A0 to A3).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static Recompiled.CastlevaniaChronicles_main;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// Takes A0 (kept in S1 and handed to both sort calls) and A1 (a structure pointer kept in
        /// S0); SP, RA, S0 and S1 are restored to their entry values before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010A5D4(CpuContext c, IMemory m) {
            // The cast exposes the left/right word accessors used by the copy code below; if m is
            // not a PSMemory it throws InvalidCastException.
            var ram = (PSMemory)m;

            uint previous = c.SP;
            // Opens a 128-byte frame laid out as follows: SP+16 to SP+43 hold the sprite record,
            // SP+56 to SP+95 the copied table, SP+96 to SP+108 four result slots, and SP+112 to
            // SP+120 the saved S0, S1 and RA.
            c.SP = c.SP - 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)(-128)), c.SP, previous); }

            // $sp+116 = S1
            ram.WriteU32(c.SP + 116, c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, c.SP + 116, c.S1); }
            // Both incoming arguments move into callee-saved S1 and S0 because A0 to A3 are reused
            // for the copy destination and for call arguments below.
            c.S1 = c.A0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 4, c.S1); }
            // $sp+112 = S0
            ram.WriteU32(c.SP + 112, c.S0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, c.SP + 112, c.S0); }
            c.S0 = c.A1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 5, c.S0); }

            uint ret2 = c.SP;
            // A0 becomes the copy destination, the start of the 40-byte table area in the frame.
            c.A0 = c.SP + 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)56), c.A0, ret2); }
            c.V0 = 0x80090000;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint ret1 = c.V0;
            // V1 = 0x80090000 + 3072 = 0x80090C00, the source address of the table.
            c.V1 = c.V0 + 3072;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)3072), c.V1, ret1); }
            uint retMask = c.V1;
            // The low two bits of the source choose the copy path: zero allows plain word loads
            // and stores, while anything else uses left/right pairs that assemble each word byte
            // by byte.
            c.V0 = c.V1 & 3;
            if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 3, unchecked((ushort)3), c.V0, retMask); }
            uint r_v0, r_v1, parent_v0;
            if (c.V0 == 0) {
                // Save RA
                ram.WriteU32(c.SP + 120, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 120, c.RA); }
                // Aligned copy: 16 bytes per pass
                parent_v0 = c.V1;
                // V0 marks the end of the looped part, source + 32. At 16 bytes per pass the loop
                // runs exactly twice, and the last 8 bytes are copied after the branch.
                c.V0 = c.V1 + 32;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, parent_v0); }
                while (true) {
                    // Each pass starts with an interrupt poll, so this path polls twice per call.
                    Interrupts.Poll(c, m);
                    c.T0 = ram.ReadU32(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(8, c.V1, c.T0); }
                    c.T1 = ram.ReadU32(c.V1 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(9, c.V1 + 4, c.T1); }
                    c.T2 = ram.ReadU32(c.V1 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(10, c.V1 + 8, c.T2); }
                    c.T3 = ram.ReadU32(c.V1 + 12);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(11, c.V1 + 12, c.T3); }

                    ram.WriteU32(c.A0, c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(8, c.A0, c.T0); }
                    ram.WriteU32(c.A0 + 4, c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(9, c.A0 + 4, c.T1); }
                    ram.WriteU32(c.A0 + 8, c.T2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(10, c.A0 + 8, c.T2); }
                    ram.WriteU32(c.A0 + 12, c.T3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(11, c.A0 + 12, c.T3); }

                    r_v1 = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, r_v1); }
                    // Trace: the first pass copies source bytes 0 to 15 to SP+56..71, leaving V1 =
                    // source+16 and A0 = SP+72. The second pass copies to SP+72..87, V1 reaches
                    // source+32 = V0, and the loop exits before A0 advances.
                    if (c.V1 == c.V0) {
                        break;
                    }
                    r_v0 = c.A0;
                    c.A0 = c.A0 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, r_v0); }
                }

                uint r1 = c.A0;
                // The exit skips the A0 step inside the loop, so A0 is advanced here to SP+88 and
                // the remaining 8 bytes land right after the 32 already copied.
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, r1); }
                uint r4 = c.SP;
                // A2 = SP+96 is the third argument of the first func_80028638 call; each path sets
                // it so it is ready after the shared tail copy.
                c.A2 = c.SP + 96;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)96), c.A2, r4); }
            } else {
                // Save RA
                ram.WriteU32(c.SP + 120, c.RA);
                if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, c.SP + 120, c.RA); }
                // Unaligned copy: 16 bytes per pass
                parent_v0 = c.V1;
                c.V0 = c.V1 + 32;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 3, unchecked((short)32), c.V0, parent_v0); }
                while (true) {
                    Interrupts.Poll(c, m);
                    // Each ReadWordLeft/ReadWordRight pair merges into the register's old value
                    // and together yields the full word at V1+n..V1+n+3 for any alignment. That is
                    // why T0 to T3 are passed back in as the first argument.
                    c.T0 = ram.ReadWordLeft(c.T0, c.V1 + 3);
                    // Merged loads are not recorded for PGXP; the register's tracked value is
                    // invalidated instead.
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
                    c.T0 = ram.ReadWordRight(c.T0, c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
                    c.T1 = ram.ReadWordLeft(c.T1, c.V1 + 7);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                    c.T1 = ram.ReadWordRight(c.T1, c.V1 + 4);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
                    c.T2 = ram.ReadWordLeft(c.T2, c.V1 + 11);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                    c.T2 = ram.ReadWordRight(c.T2, c.V1 + 8);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(10); }
                    c.T3 = ram.ReadWordLeft(c.T3, c.V1 + 15);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }
                    c.T3 = ram.ReadWordRight(c.T3, c.V1 + 12);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(11); }

                    // Stores use the same left/right split, writing each word to A0+n..A0+n+3
                    // exactly, whatever A0's alignment.
                    ram.WriteWordLeft(c.A0 + 3, c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3, c.T0); }
                    ram.WriteWordRight(c.A0, c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.T0); }
                    ram.WriteWordLeft(c.A0 + 7, c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7, c.T1); }
                    ram.WriteWordRight(c.A0 + 4, c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4, c.T1); }
                    ram.WriteWordLeft(c.A0 + 11, c.T2);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 11, c.T2); }
                    ram.WriteWordRight(c.A0 + 8, c.T2);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 8, c.T2); }
                    ram.WriteWordLeft(c.A0 + 15, c.T3);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 15, c.T3); }
                    ram.WriteWordRight(c.A0 + 12, c.T3);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 12, c.T3); }

                    r_v1 = c.V1;
                    c.V1 = c.V1 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)16), c.V1, r_v1); }
                    if (c.V1 == c.V0) {
                        break;
                    }
                    r_v0 = c.A0;
                    c.A0 = c.A0 + 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, r_v0); }
                }
                uint r_v0_2 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)16), c.A0, r_v0_2); }
                uint sp_96_ptr = c.SP;
                c.A2 = c.SP + 96;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)96), c.A2, sp_96_ptr); }
            }

            // Remaining 8 bytes
            c.T0 = ram.ReadWordLeft(c.T0, c.V1 + 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            // Here V1 is source+32 and A0 is SP+88, so table bytes 32 to 39 land at SP+88..95,
            // completing the 40-byte copy. On an aligned address the left/right pairs give the
            // same word as a plain load or store.
            c.T0 = ram.ReadWordRight(c.T0, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T1 = ram.ReadWordLeft(c.T1, c.V1 + 7);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = ram.ReadWordRight(c.T1, c.V1 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }

            ram.WriteWordLeft(c.A0 + 3, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 3, c.T0); }
            ram.WriteWordRight(c.A0, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0, c.T0); }
            ram.WriteWordLeft(c.A0 + 7, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 7, c.T1); }
            ram.WriteWordRight(c.A0 + 4, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.A0 + 4, c.T1); }
            // The words at S0+88 and S0+92 are the first two arguments. The halfwords later read
            // from SP+96 and SP+100 are whatever func_80028638 leaves at the A2 and A3 addresses,
            // since nothing else here writes those slots.
            c.A0 = ram.ReadU32(c.S0 + 88);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 88, c.A0); }
            c.A1 = ram.ReadU32(c.S0 + 92);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 92, c.A1); }

            uint r7 = c.SP;
            c.A3 = c.SP + 100;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)100), c.A3, r7); }
            // RA is set to the address just after each call site before the call, as a
            // jump-and-link would set it, so the callee sees the expected return address.
            c.RA = 2148574908;  // 0x8010A6BC
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80028638(c, m);
            uint ra_val = c.SP;
            // The second call follows the same pattern with the words at S0+116 and S0+120,
            // filling SP+104 and SP+108 for the second sprite's position.
            c.A2 = c.SP + 104;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, unchecked((short)104), c.A2, ra_val); }
            c.A0 = ram.ReadU32(c.S0 + 116);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0 + 116, c.A0); }
            c.A1 = ram.ReadU32(c.S0 + 120);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 120, c.A1); }

            uint sp_108_ptr = c.SP;
            c.A3 = c.SP + 108;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, unchecked((short)108), c.A3, sp_108_ptr); }
            c.RA = 2148574928;  // 0x8010A6D0
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_80028638(c, m);

            // The byte at S0+6 is read here but only used when the attribute word is built below.
            c.V1 = ram.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 26;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // These stores fill the fixed fields of the record at SP+16: 26 at +12, 992 at +16, 4
            // at +18, and zero at +24 and +26. In the libgs GsSPRITE layout these offsets are
            // tpage, cx, cy, mx and my.
            ram.WriteU16(c.SP + 28, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 28, c.V0); }
            c.V0 = 992;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU16(c.SP + 32, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
            c.V0 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU16(c.SP + 42, unchecked((ushort)0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 42, 0); }; ram.WriteU16(c.SP + 40, unchecked((ushort)0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(0, c.SP + 40, 0); }
            ram.WriteU16(c.SP + 34, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
            uint rst = c.V1;
            // Attribute word at SP+16: the S0+6 byte shifted left by 23, with bit 6 set. For
            // example, byte 1 gives 0x00800000 | 0x40 = 0x00800040.
            c.V1 = c.V1 << 23;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 23, c.V1, rst); }
            uint rot = c.V1;
            c.V1 = c.V1 | 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, unchecked((ushort)64), c.V1, rot); }
            ram.WriteU32(c.SP + 16, c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.SP + 16, c.V1); }
            c.V1 = ram.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint bf = c.V1;
            // The byte at S0+9 indexes the copied table. Values below 12 other than 4 take the
            // firstPlain path, while 4 and anything 12 or above take the other path.
            c.V0 = c.V1 < 12 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)12), c.V0, bf); }
            bool firstPlain = false;
            if (c.V0 != 0) {
                c.V0 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 != c.V0) {
                    uint p0 = c.SP;
                    c.V1 = c.SP + 56;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)56), c.V1, p0); }
                    firstPlain = true;
                } else {
                    uint p1 = c.SP;
                    c.V1 = c.SP + 56;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)56), c.V1, p1); }
                }
            }
            // In this path, u = first byte of entry idx plus 1, and width and height are 15. For
            // example, idx 4 reads SP+64 (then adds 1) for u and SP+65 for v.
            if (!firstPlain) {
                c.V0 = ram.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint r_sp4 = c.SP;
                c.V1 = c.SP + 56;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)56), c.V1, r_sp4); }
                uint r28 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, r28); }
                uint r29 = c.V1;
                uint r30 = c.V0;
                c.V0 = r29 + r30;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, r29, r30); }
                // Each table entry is two bytes at SP+56+2*idx: the first becomes u at SP+30, and
                // the second, read below at +1, becomes v at SP+31.
                c.V0 = ram.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint r_v0_1 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, r_v0_1); }
                // The unchecked byte store means an entry of 255 plus 1 wraps to 0 in u.
                ram.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                c.V0 = ram.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // x comes unchanged from the first result slot SP+96, and y from SP+100 minus 8.
                c.A0 = ram.ReadU16(c.SP + 96);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 96, c.A0); }
                uint r_v0_2 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, r_v0_2); }
                uint r_v12 = c.V1;
                uint r_v02 = c.V0;
                c.V1 = r_v12 + r_v02;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, r_v12, r_v02); }
                c.V1 = ram.ReadU8(c.V1 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = ram.ReadU16(c.SP + 100);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 100, c.V0); }
                ram.WriteU16(c.SP + 20, unchecked((ushort)c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 20, c.A0); }
                uint r_v0_3 = c.V0;
                // y is stored as a 16-bit value: for example, 100 becomes 92, and 3 wraps to
                // 0xFFFB, which is -5 as a signed halfword.
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, r_v0_3); }
                ram.WriteU16(c.SP + 22, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                c.V0 = 15;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                // Plain path: the same lookups without the +1 on u, ending with size 16. For
                // example, idx 3 takes u from SP+62 and v from SP+63.
                c.V0 = ram.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint r_v022 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, r_v022); }
                uint r_v1_1 = c.V1;
                uint r_v0_1 = c.V0;
                c.V0 = r_v1_1 + r_v0_1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, r_v1_1, r_v0_1); }
                c.V0 = ram.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                ram.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                c.V0 = ram.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A0 = ram.ReadU16(c.SP + 96);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 96, c.A0); }
                uint r_v0_2 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, r_v0_2); }
                uint r_v12_1 = c.V1;
                uint r_v02_1 = c.V0;
                c.V1 = r_v12_1 + r_v02_1;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, r_v12_1, r_v02_1); }
                c.V1 = ram.ReadU8(c.V1 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = ram.ReadU16(c.SP + 100);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 100, c.V0); }
                ram.WriteU16(c.SP + 20, unchecked((ushort)c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 20, c.A0); }
                uint r_v0_3 = c.V0;
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, r_v0_3); }
                ram.WriteU16(c.SP + 22, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                c.V0 = 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            // V0 (15 or 16) becomes both the width at SP+24 and the height at SP+26; V1 still
            // holds the v byte from the table.
            ram.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
            ram.WriteU16(c.SP + 26, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            ram.WriteU8(c.SP + 31, unchecked((byte)c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V1); }
            uint arg0 = c.SP;
            // Arguments are A0 = record address SP+16, A1 = the caller's A0 kept in S1, and A2 =
            // 12. libgs GsSortFlipSprite takes these as sprite, ordering table and priority.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, arg0); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.A2 = 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 2148575180;  // 0x8010A7CC
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            GsSortFlipSprite(c, m);

            // The second sprite reuses the same record. Attribute, tpage, mx and my keep their
            // values, while cx and cy (now 992 and 13), x, y, u, v, width and height are
            // rewritten.
            c.V0 = 992;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU16(c.SP + 32, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 32, c.V0); }
            c.V0 = 13;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            ram.WriteU16(c.SP + 34, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 34, c.V0); }
            // S0+9 is read again from memory after the first sort call instead of reusing the
            // earlier value, and it goes through the same index test as before.
            c.V1 = ram.ReadU8(c.S0 + 9);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            uint rice = c.V1;
            c.V0 = c.V1 < 12 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Sltiu(2, 3, unchecked((ushort)12), c.V0, rice); }
            bool secondPlain = false;
            if (c.V0 != 0) {
                c.V0 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 != c.V0) {
                    uint r100 = c.SP;
                    c.V1 = c.SP + 56;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)56), c.V1, r100); }
                    secondPlain = true;
                } else {
                    uint r101 = c.SP;
                    c.V1 = c.SP + 56;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)56), c.V1, r101); }
                }
            }
            if (!secondPlain) {
                c.V0 = ram.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint rsp102 = c.SP;
                c.V1 = c.SP + 56;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 29, unchecked((short)56), c.V1, rsp102); }
                uint rice1 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, rice1); }
                uint rice2 = c.V1;
                uint rice3 = c.V0;
                c.V0 = rice2 + rice3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, rice2, rice3); }
                c.V0 = ram.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint r104 = c.V0;
                c.V0 = c.V0 + 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)1), c.V0, r104); }
                ram.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                c.V0 = ram.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                // The position for the second sprite comes from the second call's slots: x from
                // SP+104, and y from SP+108 minus 8.
                c.A0 = ram.ReadU16(c.SP + 104);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 104, c.A0); }
                uint rice5 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, rice5); }
                uint rice6 = c.V1;
                uint rice7 = c.V0;
                c.V1 = rice6 + rice7;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, rice6, rice7); }
                c.V1 = ram.ReadU8(c.V1 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = ram.ReadU16(c.SP + 108);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 108, c.V0); }
                ram.WriteU16(c.SP + 20, unchecked((ushort)c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 20, c.A0); }
                uint rice108 = c.V0;
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, rice108); }
                ram.WriteU16(c.SP + 22, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                c.V0 = 15;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            } else {
                c.V0 = ram.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint rice200 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, rice200); }
                uint rice201 = c.V1;
                uint rice202 = c.V0;
                c.V0 = rice201 + rice202;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 3, 2, c.V0, rice201, rice202); }
                c.V0 = ram.ReadU8(c.V0);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                ram.WriteU8(c.SP + 30, unchecked((byte)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                c.V0 = ram.ReadU8(c.S0 + 9);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                c.A0 = ram.ReadU16(c.SP + 104);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.SP + 104, c.A0); }
                uint ripple1 = c.V0;
                c.V0 = c.V0 << 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 1, c.V0, ripple1); }
                uint ripple2 = c.V1;
                uint ripple3 = c.V0;
                c.V1 = ripple2 + ripple3;
                if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, ripple2, ripple3); }
                c.V1 = ram.ReadU8(c.V1 + 1);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                c.V0 = ram.ReadU16(c.SP + 108);
                if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 108, c.V0); }
                ram.WriteU16(c.SP + 20, unchecked((ushort)c.A0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(4, c.SP + 20, c.A0); }
                uint rip2 = c.V0;
                c.V0 = c.V0 - 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, rip2); }
                ram.WriteU16(c.SP + 22, unchecked((ushort)c.V0));
                if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 22, c.V0); }
                c.V0 = 16;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            }
            ram.WriteU16(c.SP + 24, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
            ram.WriteU16(c.SP + 26, unchecked((ushort)c.V0));
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            ram.WriteU8(c.SP + 31, unchecked((byte)c.V1));
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V1); }
            uint rip3 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, rip3); }
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 17, c.A1); }
            c.A2 = 12;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.RA = 2148575400;  // 0x8010A8A8
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            // This sort call gets the same record address, ordering table and priority 12 as the
            // first, so both sprites are submitted at one priority.
            GsSortFlipSprite(c, m);
            // Restore and return
            c.RA = ram.ReadU32(c.SP + 120);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 120, c.RA); }
            c.S1 = ram.ReadU32(c.SP + 116);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 116, c.S1); }
            c.S0 = ram.ReadU32(c.SP + 112);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 112, c.S0); }
            uint spRestore = c.SP;
            // SP is released only after S0, S1 and RA are reloaded from the frame, returning SP to
            // its entry value.
            c.SP = c.SP + 128;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, unchecked((short)128), c.SP, spRestore); }
            return;
        }
    }
}
