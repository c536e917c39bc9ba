/*
 * Finishes storing a 16-byte block, copies a 160-byte table from a fixed global address into the
 * stack at SP+456, and calls func_80028638 with S0's words at +104 and +108. It then advances an
 * animation held in the record at S0 and queues two flipped sprites through GsSortFlipSprite. S0's
 * record keeps a countdown at +86 and a frame index at +84, and a global halfword flag decides
 * whether the countdown runs and which colour the sprites get. One sprite record at SP+16 is
 * filled once and then patched for each sprite. When tracking is on, every register or memory step
 * is mirrored to the PGXP tracker, using MIPS register numbers.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        /// <summary>
        /// Works inside the caller's 640-byte stack frame: it writes locals from SP+16 up to SP+620
        /// and ends by restoring RA and S0–S2 from SP+624..636 and popping 640 bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801022F0_stage4(CpuContext cpu, IMemory memory) {
            PSMemory mem = (PSMemory)memory;
            // Stores the last three words of the current block at A0; each PGXP mirror passes the
            // source register number (10, 11, 12 for T2..T4).
            mem.WriteU32(cpu.A0 + 4, cpu.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, cpu.A0 + 4, cpu.T2);
            mem.WriteU32(cpu.A0 + 8, cpu.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, cpu.A0 + 8, cpu.T3);
            mem.WriteU32(cpu.A0 + 12, cpu.T4);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(12, cpu.A0 + 12, cpu.T4);

            // V1 moves on one block and is compared with the end address in V0; while blocks
            // remain, A0 moves to the next destination block and the dispatcher continues at the
            // fixed guest address, so this method returns without running anything below.
            cpu.V1 = unchecked(cpu.V1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, cpu.V1, (uint)(cpu.V1 - 16));
            if (cpu.V1 != cpu.V0) {
                cpu.A0 = unchecked(cpu.A0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, cpu.A0, (uint)(cpu.A0 - 16));
                Dispatcher.Call(cpu, memory, 2148541148u);
                return;
            }

            cpu.A0 = unchecked(cpu.A0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, cpu.A0, (uint)(cpu.A0 - 16));
            // Sets up the second copy: V1 is the destination SP+456, V0 the source (upper half
            // plus 480), A0 the end 160 bytes past the source, so the loop runs ten passes of 16
            // bytes.
            cpu.V1 = unchecked((uint)cpu.SP + 456); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 456, cpu.V1, (uint)cpu.SP);
            cpu.V0 = 2148532224; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, cpu.V0);
            cpu.V0 = unchecked(cpu.V0 + 480); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 480, cpu.V0, (uint)(cpu.V0 - 480));
            cpu.A0 = unchecked(cpu.V0 + 160); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 160, cpu.A0, cpu.V0);
            while (true) {
                // Interrupts are polled once per pass, before the four loads.
                Interrupts.Poll(cpu, memory);
                // Moves one 16-byte block through T1–T4, loading all four words before storing
                // any.
                cpu.T1 = mem.ReadU32(cpu.V0 + 0); if (Pgxp.CpuTracking) PgxpCpu.Lw(9, cpu.V0 + 0, cpu.T1);
                cpu.T2 = mem.ReadU32(cpu.V0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lw(10, cpu.V0 + 4, cpu.T2);
                cpu.T3 = mem.ReadU32(cpu.V0 + 8); if (Pgxp.CpuTracking) PgxpCpu.Lw(11, cpu.V0 + 8, cpu.T3);
                cpu.T4 = mem.ReadU32(cpu.V0 + 12); if (Pgxp.CpuTracking) PgxpCpu.Lw(12, cpu.V0 + 12, cpu.T4);
                mem.WriteU32(cpu.V1 + 0, cpu.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, cpu.V1 + 0, cpu.T1);
                mem.WriteU32(cpu.V1 + 4, cpu.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, cpu.V1 + 4, cpu.T2);
                mem.WriteU32(cpu.V1 + 8, cpu.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, cpu.V1 + 8, cpu.T3);
                mem.WriteU32(cpu.V1 + 12, cpu.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, cpu.V1 + 12, cpu.T4);

                // The end test comes before V1 advances, so after the last pass V1 still points at
                // the final block, SP+600, not past it.
                cpu.V0 = unchecked(cpu.V0 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, cpu.V0, (uint)(cpu.V0 - 16));
                if (cpu.V0 == cpu.A0) {
                    break;
                }
                cpu.V1 = unchecked(cpu.V1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, cpu.V1, (uint)(cpu.V1 - 16));
            }

            // This extra step brings V1 to SP+616, one past the copied table.
            cpu.V1 = unchecked(cpu.V1 + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, cpu.V1, (uint)(cpu.V1 - 16));
            // Arguments for func_80028638: A0 and A1 are the words at S0+104 and S0+108, A2 and A3
            // point at SP+616 and SP+620, and RA holds the guest return address; the sprite loop
            // later reads halfwords from those two slots as the X and Y bases.
            cpu.A2 = unchecked((uint)cpu.SP + 616); if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 616, cpu.A2, (uint)cpu.SP);
            cpu.A0 = mem.ReadU32(cpu.S0 + 104); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, cpu.S0 + 104, cpu.A0);
            cpu.A1 = mem.ReadU32(cpu.S0 + 108); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, cpu.S0 + 108, cpu.A1);
            cpu.A3 = unchecked((uint)cpu.SP + 620); if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 620, cpu.A3, (uint)cpu.SP);
            cpu.RA = 2148541272; if (Pgxp.CpuTracking) PgxpCpu.Const(31, cpu.RA);
            CastlevaniaChronicles_main.func_80028638(cpu, memory);

            // Reads a global halfword flag. Zero gives colour bytes 128,128,128 at SP+36..38;
            // non-zero gives 151,103,64. Both paths store 27 at SP+28, and the third colour byte
            // is written after the branch from V0, which is why the non-zero path loads 64 into V0
            // last.
            cpu.V0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, cpu.V0);
            cpu.V1 = mem.ReadU16(cpu.V0 - 27876); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, cpu.V0 - 27876, cpu.V1);
            cpu.V0 = 27; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
            if (cpu.V1 == 0) {
                mem.WriteU16(cpu.SP + 28, (ushort)cpu.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.SP + 28, cpu.V0);
                cpu.V0 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
                mem.WriteU8(cpu.SP + 36, (byte)cpu.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(cpu.SP + 36, cpu.V0);
                mem.WriteU8(cpu.SP + 37, (byte)cpu.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(cpu.SP + 37, cpu.V0);
            } else {
                mem.WriteU16(cpu.SP + 28, (ushort)cpu.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.SP + 28, cpu.V0);
                cpu.V0 = 151; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
                mem.WriteU8(cpu.SP + 36, (byte)cpu.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(cpu.SP + 36, cpu.V0);
                cpu.V0 = 103; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
                mem.WriteU8(cpu.SP + 37, (byte)cpu.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(cpu.SP + 37, cpu.V0);
                cpu.V0 = 64; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
            }
            mem.WriteU8(cpu.SP + 38, (byte)cpu.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(cpu.SP + 38, cpu.V0);
            // Fixed halfwords 48 and 488 at SP+32 and SP+34 and zeros at SP+40 and SP+42 finish
            // the constant part of the record at SP+16; in the GsSPRITE layout that
            // GsSortFlipSprite takes, these are the CLUT position and the mx/my pivot.
            cpu.V0 = 48; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
            mem.WriteU16(cpu.SP + 32, (ushort)cpu.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.SP + 32, cpu.V0);
            cpu.V0 = 2147876864; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, cpu.V0);
            cpu.V1 = mem.ReadU16(cpu.V0 - 27876); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, cpu.V0 - 27876, cpu.V1);
            cpu.V0 = 488; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
            mem.WriteU16(cpu.SP + 34, (ushort)cpu.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.SP + 34, cpu.V0);
            mem.WriteU16(cpu.SP + 42, (ushort)0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0, cpu.SP + 42, 0);
            // Only with the flag clear does the countdown at S0+86 drop by one; with the flag set
            // the frame is held, unless the countdown already reads zero.
            if (cpu.V1 != 0) {
                mem.WriteU16(cpu.SP + 40, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, cpu.SP + 40, 0);
            } else {
                mem.WriteU16(cpu.SP + 40, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, cpu.SP + 40, 0);
                cpu.V0 = mem.ReadU16(cpu.S0 + 86); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, cpu.S0 + 86, cpu.V0);
                cpu.V0 = unchecked(cpu.V0 - 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, cpu.V0, (uint)(cpu.V0 + 1));
                mem.WriteU16(cpu.S0 + 86, (ushort)cpu.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.S0 + 86, cpu.V0);
            }
            // When the countdown reads zero, the frame index at S0+84 advances and the countdown
            // reloads to 8, so with the flag clear each frame lasts 8 calls. V0 ends as 1 on
            // either path and is the byte stored at S0+16 below.
            cpu.V0 = mem.ReadU16(cpu.S0 + 86); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, cpu.S0 + 86, cpu.V0);
            if (cpu.V0 != 0) {
                cpu.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
            } else {
                cpu.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
                cpu.V0 = mem.ReadU16(cpu.S0 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, cpu.S0 + 84, cpu.V0);
                cpu.V1 = 20; if (Pgxp.CpuTracking) PgxpCpu.Const(3, cpu.V1);
                cpu.V0 = unchecked(cpu.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, cpu.V0, (uint)(cpu.V0 - 1));
                mem.WriteU16(cpu.S0 + 84, (ushort)cpu.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.S0 + 84, cpu.V0);
                uint beforeMask = cpu.V0;
                // Masking to 16 bits makes the compare with 20 match the halfword just stored.
                // Example: index 19 becomes 20, equals V1 and is stored back as 0, so the index
                // cycles through 0..19.
                cpu.V0 = cpu.V0 & 65535; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, cpu.V0, beforeMask);
                if (cpu.V0 != cpu.V1) {
                    cpu.V0 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
                } else {
                    cpu.V0 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
                    mem.WriteU16(cpu.S0 + 84, (ushort)0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, cpu.S0 + 84, 0);
                }
                mem.WriteU16(cpu.S0 + 86, (ushort)cpu.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.S0 + 86, cpu.V0);
                cpu.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
            }

            // Looks up the current frame in the copied table, whose 20 entries of 8 bytes fill the
            // 160 bytes. S0+16 gets 1, S0+20 gets 0xFFFC (from ~3), the entry's first halfword
            // goes to S0+18, its halfword at +4 to S0+22, and S0+24 gets 8.
            cpu.A2 = mem.ReadU16(cpu.S0 + 84); if (Pgxp.CpuTracking) PgxpCpu.Lh(6, cpu.S0 + 84, cpu.A2);
            cpu.V1 = unchecked((uint)cpu.SP + 456); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 456, cpu.V1, (uint)cpu.SP);
            mem.WriteU8(cpu.S0 + 16, (byte)cpu.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(cpu.S0 + 16, cpu.V0);
            cpu.V0 = unchecked((uint)(~3)); if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
            cpu.A0 = cpu.A2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 6, 3, cpu.A0, cpu.A2);
            uint tableBase = cpu.V1;
            uint tableOffset = cpu.A0;
            cpu.A0 = unchecked(tableBase + tableOffset); if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 4, cpu.A0, tableBase, tableOffset);
            cpu.A1 = mem.ReadU16(cpu.A0); if (Pgxp.CpuTracking) PgxpCpu.Lh(5, cpu.A0, cpu.A1);
            // S1 = index*2 is kept for the sprite loop; the entry's second half is addressed as
            // (S1+1)*4 = index*8+4. Example: index 3 gives entry SP+480 and reads the halfword at
            // SP+484.
            cpu.S1 = cpu.A2 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(17, 6, 1, cpu.S1, cpu.A2);
            mem.WriteU16(cpu.S0 + 20, (ushort)cpu.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.S0 + 20, cpu.V0);
            cpu.V0 = cpu.S1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 17, 1, cpu.V0, cpu.S1);
            uint beforeShift = cpu.V0;
            cpu.V0 = cpu.V0 << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, cpu.V0, beforeShift);
            uint entryBase = cpu.V1;
            uint entryOffset = cpu.V0;
            cpu.V1 = unchecked(entryBase + entryOffset); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, cpu.V1, entryBase, entryOffset);
            mem.WriteU16(cpu.S0 + 18, (ushort)cpu.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(5, cpu.S0 + 18, cpu.A1);
            { uint address = cpu.V1; cpu.V1 = mem.ReadU16(address); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address, cpu.V1); }
            cpu.V0 = 8; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
            mem.WriteU16(cpu.S0 + 24, (ushort)cpu.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.S0 + 24, cpu.V0);
            mem.WriteU16(cpu.S0 + 22, (ushort)cpu.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, cpu.S0 + 22, cpu.V1);
            // A non-zero first word in the entry sets byte S0+3 to 2, otherwise to 0.
            cpu.V0 = mem.ReadU32(cpu.A0); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, cpu.A0, cpu.V0);
            if (cpu.V0 != 0) {
                cpu.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
                mem.WriteU8(cpu.S0 + 3, (byte)cpu.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(cpu.S0 + 3, cpu.V0);
            } else {
                cpu.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
                mem.WriteU8(cpu.S0 + 3, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(cpu.S0 + 3, 0);
            }

            // From here S0 is reused as a counter over 0 and 1, and A2 = index*2 + S0 selects one
            // of the frame's two sprites; with the index below 20, A2 stays within 0..39.
            cpu.S0 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, cpu.S0);
            cpu.A2 = cpu.S1 + cpu.S0; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, cpu.A2, cpu.S1, cpu.S0);
            while (true) {
                Interrupts.Poll(cpu, memory);
                // Each sprite has an 8-byte entry at SP+136 + A2*8: halfword +0 is added to the X
                // base, +4 becomes the width at SP+24, and +6 is shifted into the attribute word.
                // A zero at +4 skips the draw; A0 is set to SP+16 on both paths.
                cpu.V0 = cpu.A2 << 3; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 6, 3, cpu.V0, cpu.A2);
                cpu.V1 = unchecked((uint)cpu.SP + 136); if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 136, cpu.V1, (uint)cpu.SP);
                cpu.T0 = unchecked(cpu.V1 + cpu.V0); if (Pgxp.CpuTracking) PgxpCpu.Add(8, 3, 2, cpu.T0, cpu.V1, cpu.V0);
                cpu.V0 = mem.ReadU16(cpu.T0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, cpu.T0 + 4, cpu.V0);
                if (cpu.V0 == 0) {
                    cpu.A0 = unchecked((uint)cpu.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, cpu.A0, (uint)cpu.SP);
                } else {
                    cpu.A0 = unchecked((uint)cpu.SP + 16); if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, cpu.A0, (uint)cpu.SP);
                    cpu.V0 = mem.ReadU16(cpu.T0 + 6); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, cpu.T0 + 6, cpu.V0);
                    cpu.V1 = mem.ReadU16(cpu.SP + 616); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, cpu.SP + 616, cpu.V1);
                    uint beforeFlagShift = cpu.V0;
                    cpu.V0 = cpu.V0 << 23; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, cpu.V0, beforeFlagShift);
                    // The attribute word at SP+16 is the entry's +6 halfword shifted left 23; the
                    // bytes at SP+30 and SP+31 come from the 40-byte tables at SP+56 and SP+96,
                    // indexed by A2.
                    mem.WriteU32(cpu.SP + 16, cpu.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, cpu.SP + 16, cpu.V0);
                    cpu.V0 = cpu.SP + cpu.A2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 6, cpu.V0, cpu.SP, cpu.A2);
                    cpu.V0 = mem.ReadU8(cpu.V0 + 56); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A1 is taken from S2, which this method never sets before the epilogue, so it
                    // carries the caller's value.
                    cpu.A1 = cpu.S2; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, cpu.A1);
                    mem.WriteU8(cpu.SP + 30, (byte)cpu.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(cpu.SP + 30, cpu.V0);
                    cpu.V0 = cpu.SP + cpu.A2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 6, cpu.V0, cpu.SP, cpu.A2);
                    cpu.V0 = mem.ReadU8(cpu.V0 + 96); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // A2 is replaced by 15, the third argument, only after both table reads, which
                    // still need it as the sprite index; moving this line earlier would read the
                    // wrong bytes.
                    cpu.A2 = 15; if (Pgxp.CpuTracking) PgxpCpu.Const(6, cpu.A2);
                    mem.WriteU8(cpu.SP + 31, (byte)cpu.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(cpu.SP + 31, cpu.V0);
                    cpu.V0 = mem.ReadU16(cpu.SP + 620); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, cpu.SP + 620, cpu.V0);
                    cpu.A3 = mem.ReadU16(cpu.T0); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, cpu.T0, cpu.A3);
                    // Y is the halfword at SP+620 minus 8 and X is the halfword at SP+616 plus the
                    // entry's +0 halfword. Example: base X 100 and offset 12 give X 112. Height is
                    // fixed at 16.
                    cpu.V0 = unchecked(cpu.V0 - 8); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, cpu.V0, (uint)(cpu.V0 + 8));
                    uint spriteX = cpu.V1;
                    uint spriteOffsetX = cpu.A3;
                    cpu.V1 = unchecked(spriteX + spriteOffsetX); if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, cpu.V1, spriteX, spriteOffsetX);
                    mem.WriteU16(cpu.SP + 22, (ushort)cpu.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.SP + 22, cpu.V0);
                    mem.WriteU16(cpu.SP + 20, (ushort)cpu.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, cpu.SP + 20, cpu.V1);
                    cpu.V1 = mem.ReadU16(cpu.T0 + 4); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, cpu.T0 + 4, cpu.V1);
                    cpu.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, cpu.V0);
                    mem.WriteU16(cpu.SP + 26, (ushort)cpu.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, cpu.SP + 26, cpu.V0);
                    mem.WriteU16(cpu.SP + 24, (ushort)cpu.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, cpu.SP + 24, cpu.V1);
                    // The call passes A0 = SP+16, A1 = S2 and A2 = 15, with RA set to the guest
                    // return address.
                    cpu.RA = 2148541664; if (Pgxp.CpuTracking) PgxpCpu.Const(31, cpu.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(cpu, memory);
                }

                // The signed compare ends the loop when S0 reaches 2, so there are exactly two
                // passes.
                cpu.S0 = unchecked(cpu.S0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, cpu.S0, (uint)(cpu.S0 - 1));
                cpu.V0 = (uint)((int)cpu.S0 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 2, cpu.V0, cpu.S0);
                if (cpu.V0 == 0) {
                    break;
                }
                cpu.A2 = cpu.S1 + cpu.S0; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, cpu.A2, cpu.S1, cpu.S0);
            }

            // The epilogue recomputes A2 as the guest path does, restores RA and S2, S1, S0 from
            // SP+636 down to SP+624 and pops 640 bytes, so the caller gets its own S0 back despite
            // its reuse as a counter.
            cpu.A2 = cpu.S1 + cpu.S0; if (Pgxp.CpuTracking) PgxpCpu.Add(6, 17, 16, cpu.A2, cpu.S1, cpu.S0);
            cpu.RA = mem.ReadU32(cpu.SP + 636); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, cpu.SP + 636, cpu.RA);
            cpu.S2 = mem.ReadU32(cpu.SP + 632); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, cpu.SP + 632, cpu.S2);
            cpu.S1 = mem.ReadU32(cpu.SP + 628); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, cpu.SP + 628, cpu.S1);
            cpu.S0 = mem.ReadU32(cpu.SP + 624); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, cpu.SP + 624, cpu.S0);
            cpu.SP = unchecked((uint)cpu.SP + 640); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 640, cpu.SP, (uint)(cpu.SP - 640));
        }
    }
}
