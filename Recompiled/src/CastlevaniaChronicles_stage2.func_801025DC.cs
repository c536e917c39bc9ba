/*
 * Continues a routine that works on a record addressed by S3. It stores V0 in the record's word at
 * offset 116, and if that value is 0 it calls func_80028890 seven times with values taken from two
 * word lists on the stack. It then counts down a halfword timer at offset 86. When the timer is
 * already 0 and the byte at offset 11 is set, it may rearm the timer and run the seven calls again
 * from another list, depending on func_80014754's result. Every path ends by restoring saved
 * registers and popping a 136-byte stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801025DC_stage2(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            mem.WriteU32(c.S3 + 116, c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S3 + 116, c.V0); }
            if (c.V0 == 0) {
                // S1 is the counter RunEntryLoop compares against 7, so starting it at 0 gives
                // exactly seven calls.
                c.S1 = 0 | 0; // d=17 s=0 t=0
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                c.V0 = 0x80110000;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                // 0x80110000 - 5508 gives 0x8010EA7C, the base of the table of 8-byte entries that
                // RunEntryLoop indexes.
                c.S4 = c.V0 - 5508; // d=20 s=2 t=0
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, unchecked((short)-5508), c.S4, c.V0); }
                // RunEntryLoop reads seven words from each pointer, here SP+48..SP+72 for S2 and
                // SP+16..SP+40 for S0, so both must be set first.
                c.S2 = c.SP + 48; // d=18 s=29 t=0
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, (short)48, c.S2, c.SP); }
                c.S0 = c.SP + 16; // d=16 s=29 t=0
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)16, c.S0, c.SP); }
                RunEntryLoop(c, m, mem, 0x80102620);
            }

            c.V0 = mem.ReadU16(c.S3 + 86);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.S3 + 86, c.V0); }
            uint timer = c.V0;
            c.V0 = c.V0 - 1; // d=2 s=2 t=0
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, unchecked((short)-1), c.V0, timer); }
            // The decremented value is stored only when the old value was nonzero, so the timer
            // stops at 0 instead of wrapping. For example 64 is stored as 63, while 0 leaves V0 at
            // 0xFFFFFFFF and memory unchanged.
            if (timer != 0) {
                mem.WriteU16(c.S3 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 86, c.V0); }
            } else {
                c.V0 = mem.ReadU8(c.S3 + 11);
                if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint flag = c.V0;
                c.V0 = 255;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                // Only an expired timer with a nonzero byte at offset 11 continues. Any other case
                // falls through to the epilogue.
                if (flag != 0) {
                    mem.WriteU8(c.S3 + 11, (byte)0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 11, 0u); }
                    mem.WriteU8(c.S3 + 2, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 2, c.V0); }
                    // RA carries the address the callee would return to.
                    c.RA = 0x80102660;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80014754(c, m);
                    uint frame = c.V0;
                    // Only results whose low three bits are 0, such as 8 or 16, rearm the timer
                    // and run the loop.
                    c.V0 = c.V0 & 7; // d=2 s=2 t=0
                    if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, frame); }
                    c.S1 = 0 | 0; // d=17 s=0 t=0
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 0, c.S1); }
                    if (c.V0 == 0) {
                        c.V0 = 0x80110000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                        c.S4 = c.V0 - 5508; // d=20 s=2 t=0
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 2, unchecked((short)-5508), c.S4, c.V0); }
                        // This branch takes its second list from SP+80..SP+104, while the first
                        // list again starts at SP+16.
                        c.S2 = c.SP + 80; // d=18 s=29 t=0
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 29, (short)80, c.S2, c.SP); }
                        c.S0 = c.SP + 16; // d=16 s=29 t=0
                        if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, (short)16, c.S0, c.SP); }
                        c.V0 = 64;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        // Rearms the countdown at 64, so the next 64 passes only decrement it
                        // before this branch can be reached again.
                        mem.WriteU16(c.S3 + 86, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.S3 + 86, c.V0); }
                        c.V0 = mem.ReadU8(c.S3 + 5);
                        if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                        c.V1 = 12;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(3, c.V1); }
                        mem.WriteU32(c.S3 + 116, c.V1); if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S3 + 116, c.V1); }
                        uint state = c.V0;
                        // XOR with 1 toggles bit 0 of the byte at offset 5, so it alternates each
                        // time this branch runs.
                        c.V0 = c.V0 ^ 1; // d=2 s=2 t=0
                        if (Pgxp.CpuTracking) { PgxpCpu.Ori(2, 2, (ushort)1, c.V0, state); }
                        mem.WriteU8(c.S3 + 5, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.S3 + 5, c.V0); }
                        RunEntryLoop(c, m, mem, 0x801026C0);
                    }
                }
            }

            // Restores RA and S0 to S4 from slots 112 to 132 of the frame. S3 is overwritten here,
            // so every record access must come before this.
            c.RA = mem.ReadU32(c.SP + 132); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 132, c.RA); }
            c.S4 = mem.ReadU32(c.SP + 128); if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 128, c.S4); }
            c.S3 = mem.ReadU32(c.SP + 124); if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 124, c.S3); }
            c.S2 = mem.ReadU32(c.SP + 120); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 120, c.S2); }
            c.S1 = mem.ReadU32(c.SP + 116); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 116, c.S1); }
            c.S0 = mem.ReadU32(c.SP + 112); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 112, c.S0); }
            uint oldSp = c.SP;
            c.SP = c.SP + 136;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)136, c.SP, oldSp); }
        }

        /// <summary>
        /// Each pass sets A0 to S4 plus 8 times the next word of the S0 list, sets A3 to the next
        /// word of the S2 list, and sets A1 to 4 and A2 to 960. It then calls func_80028890. Both
        /// pointers advance 4 bytes and S1 counts up. For example, an S0 word of 3 gives A0 =
        /// 0x8010EA7C + 24 = 0x8010EA94.
        /// </summary>
        private static void RunEntryLoop(CpuContext c, IMemory m, PSMemory mem, uint returnAddress) {
            do {
                c.A1 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
                // Pending interrupts are polled once per entry, before that entry's values are
                // loaded.
                RecompOne.Runtime.Interrupts.Poll(c, m);
                c.A2 = 960;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                c.A3 = mem.ReadU32(c.S2);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(7, c.S2, c.A3); }
                uint oldS2 = c.S2;
                c.S2 = c.S2 + c.A1; // d=18 s=18 t=5
                if (Pgxp.CpuTracking) { PgxpCpu.Add(18, 18, 5, c.S2, oldS2, c.A1); }
                c.A0 = mem.ReadU32(c.S0);
                if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S0, c.A0); }
                uint oldS0 = c.S0;
                c.S0 = c.S0 + c.A1; // d=16 s=16 t=5
                if (Pgxp.CpuTracking) { PgxpCpu.Add(16, 16, 5, c.S0, oldS0, c.A1); }
                uint oldS1 = c.S1;
                c.S1 = c.S1 + 1; // d=17 s=17 t=0
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, (short)1, c.S1, oldS1); }
                uint oldA0 = c.A0;
                c.A0 = c.A0 << 3; // d=4 s=4 t=0
                if (Pgxp.CpuTracking) { PgxpCpu.Sll(4, 4, 3, c.A0, oldA0); }
                oldA0 = c.A0;
                c.A0 = c.A0 + c.S4; // d=4 s=4 t=20
                if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 20, c.A0, oldA0, c.S4); }
                // RA gets the caller-supplied address, which differs for the two call sites.
                c.RA = returnAddress;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                CastlevaniaChronicles_main.func_80028890(c, m);
                // The compare is signed, and the loop repeats while S1 is below 7, so it ends with
                // S1 equal to 7.
                c.V0 = (int)c.S1 < 7 ? 1u : 0u; // d=2 s=17 t=0
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 17, (short)7, c.V0, c.S1); }
            } while (c.V0 != 0);
            // A1 is left at 4 on exit.
            c.A1 = 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
        }
    }
}
