/*
 * Builds sprite descriptions in a stack block at SP+16 and submits each one with GsSortFastSprite,
 * reading its fields from small tables, then unwinds a 184-byte stack frame. Each emulated MIPS
 * step on the CpuContext registers is mirrored, when Pgxp.CpuTracking is set, by a PgxpCpu call
 * with the same register numbers, so precision tracking stays in step with the values. The sprite
 * that is already under way is finished first. While the S2 counter is below 6, control then
 * passes to func_80103324 with A0 = SP+16 and this method returns. Otherwise the byte at FP+5
 * picks one of two table layouts: two 6-byte records at SP+96, or four at SP+112. When that byte
 * is nonzero, a last loop also advances, draws and sometimes resets four 16-byte entries at FP+116
 * before the saved registers are restored.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        /// <summary>
        /// All results go into emulated memory and into the registers of c; nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103364_stage3(CpuContext c, IMemory m) {
            // The IMemory passed in must really be a PSMemory, or this cast throws
            // InvalidCastException before any work is done.
            var psm = (PSMemory)m;
            // V1, T0, T1 and T2 point at bytes of the current record when this code starts; they
            // feed x, y, width and height in that order. After a byte load, PgxpCpu.Invalidate
            // drops any tracked precision for the destination register.
            c.A3 = psm.ReadU8(c.V1);
            // The PGXP register numbers are MIPS indices: 2–3 are V0–V1, 4–7 are A0–A3, 8–11 are
            // T0–T3, 16–23 are S0–S7, 29 is SP, 30 is FP and 31 is RA.
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            // x = the halfword at SP+136 + the record byte + bit 2 of the halfword at FP+84 − 8.
            // Example: SP+136 = 100, byte = 10 and FP+84 = 6 give (6 >> 2) & 1 = 1, so x = 100 +
            // 10 + 1 − 8 = 103.
            c.V1 = psm.ReadU16(c.SP + 136);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 136, (ushort)c.V1); }
            c.V0 = psm.ReadU16(c.FP + 84);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.FP + 84, (ushort)c.V0); }
            { uint __t = c.V1; uint __s = c.A3; c.V1 = c.V1 + c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, __t, __s); } }
            { uint __t = c.V0; c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, __t); } }
            { uint __t = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, __t); } }
            { uint __t = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, __t); } }
            // The halfword at SP+140 is loaded here, but it is only used after the next record
            // byte is read.
            c.A3 = psm.ReadU16(c.SP + 140);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.SP + 140, (ushort)c.A3); }
            { uint __t = c.V1; uint __s = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __t, __s); } }
            // All the arithmetic is 32-bit unsigned. WriteU16 keeps only the low 16 bits, so a sum
            // below zero is stored as its 16-bit two's complement; for example, −3 becomes 0xFFFD.
            psm.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
            // y = the byte at T0 + (the halfword at SP+140 − 72) − (the halfword at FP+84 >> 1).
            // Continuing the example with SP+140 = 120 and byte = 20: 20 + 48 − 3 = 65.
            c.V1 = psm.ReadU8(c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = psm.ReadU16(c.FP + 84);
            if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.FP + 84, (ushort)c.V0); }
            { uint __t = c.A3; c.A3 = c.A3 - 72; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -72, c.A3, __t); } }
            { uint __t = c.V1; uint __s = c.A3; c.V1 = c.V1 + c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, __t, __s); } }
            { uint __t = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, __t); } }
            { uint __t = c.V1; uint __s = c.V0; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __t, __s); } }
            // The y value is written to SP+22, next to x at SP+20, in the block that A0 will point
            // to.
            psm.WriteU16(c.SP + 22, (ushort)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
            // Width and height come straight from the bytes at T1 and T2. S2 counts the sprites
            // drawn and S3 moves 6 bytes to the next record. These S registers are callee-saved in
            // the MIPS convention, so their new values survive the draw call.
            c.V0 = psm.ReadU8(c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            { uint __t = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, __t); } }
            psm.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
            c.V0 = psm.ReadU8(c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            { uint __t = c.S3; c.S3 = c.S3 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 6, c.S3, __t); } }
            psm.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
            // RA is set to the address right after the emulated call, matching the value a real
            // jal would leave. GsSortFastSprite takes the sprite pointer in A0, the ordering table
            // in A1 and the priority in A2; here those registers keep the values they had on
            // entry.
            c.RA = 0x801033C4;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            { uint __t = c.S2; c.V0 = (int)c.S2 < 6 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 6, c.V0, __t); } }
            // The compare is signed. While fewer than 6 sprites have been drawn, A0 is pointed at
            // the block again and func_80103324 continues the work. The return right after it
            // means the table loops and the epilogue below are skipped on that path.
            if (c.V0 != 0) {
                { uint __t = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t); } }
                func_80103324(c, m);
                return;
            }
            { uint __t = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t); } }
            // The table stage starts here. The byte at FP+5 chooses the layout, and S2 is reset so
            // it counts the sprites drawn by the chosen loop.
            c.V0 = psm.ReadU8(c.FP + 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.S2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            if (c.V0 == 0) {
                // Zero case: S3 through S7 hold byte offsets 1 to 5 and S1 points at offset 0. S0
                // stays at the table base, SP+96, and every pointer or offset steps by 6 on each
                // pass, so byte k of record i is read from SP+96+6i+k.
                c.S7 = 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
                c.S6 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
                c.S5 = 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
                c.S4 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
                c.S3 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                { uint __t = c.SP; c.S0 = c.SP + 96; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 96, c.S0, __t); } }
                c.S1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
                { uint __t = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t); } }
                do {
                    // Each pass first calls Interrupts.Poll, then loads priority 9 into A2 for the
                    // draw call.
                    Interrupts.Poll(c, m);
                    c.A2 = 9;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.T1 = c.S0 + c.S7;
                    if (Pgxp.CpuTracking) { uint __a = c.S0; uint __b = c.S7; PgxpCpu.Add(9, 16, 23, c.S0 + c.S7, __a, __b); }
                    { uint __t = c.S7; c.S7 = c.S7 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 6, c.S7, __t); } }
                    c.T0 = c.S0 + c.S6;
                    if (Pgxp.CpuTracking) { uint __a = c.S0; uint __b = c.S6; PgxpCpu.Add(8, 16, 22, c.S0 + c.S6, __a, __b); }
                    { uint __t = c.S6; c.S6 = c.S6 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, 6, c.S6, __t); } }
                    c.A3 = c.S0 + c.S5;
                    if (Pgxp.CpuTracking) { uint __a = c.S0; uint __b = c.S5; PgxpCpu.Add(7, 16, 21, c.S0 + c.S5, __a, __b); }
                    { uint __t = c.S5; c.S5 = c.S5 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 6, c.S5, __t); } }
                    c.V1 = c.S0 + c.S4;
                    if (Pgxp.CpuTracking) { uint __a = c.S0; uint __b = c.S4; PgxpCpu.Add(3, 16, 20, c.S0 + c.S4, __a, __b); }
                    // Bytes 0 and 1 of the record go into the one-byte fields at SP+30 and SP+31,
                    // which are u and v in the GsSPRITE layout. For byte stores, PGXP is told to
                    // forget the stored memory value.
                    c.V0 = psm.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    { uint __t = c.S4; c.S4 = c.S4 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 6, c.S4, __t); } }
                    psm.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                    c.V0 = c.S0 + c.S3;
                    if (Pgxp.CpuTracking) { uint __a = c.S0; uint __b = c.S3; PgxpCpu.Add(2, 16, 19, c.S0 + c.S3, __a, __b); }
                    c.V0 = psm.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    { uint __t = c.S1; c.S1 = c.S1 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 6, c.S1, __t); } }
                    psm.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
                    // x here is simpler than in the finishing block: the halfword at SP+136 +
                    // record byte 2 − 8, with no FP+84 term.
                    c.V1 = psm.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    c.V0 = psm.ReadU16(c.SP + 136);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 136, (ushort)c.V0); }
                    // A1 is reloaded from the first word above this 184-byte frame on every pass,
                    // because argument registers are not preserved across the draw call.
                    c.A1 = psm.ReadU32(c.SP + 184);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 184, (uint)c.A1); }
                    { uint __a = c.V0; uint __b = c.V1; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); } }
                    { uint __t = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, __t); } }
                    psm.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
                    // y = the halfword at SP+140 + record byte 3 − 72, again with no FP+84 term.
                    // With SP+140 = 120 and byte = 20, y = 68.
                    c.V0 = psm.ReadU8(c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    c.V1 = psm.ReadU16(c.SP + 140);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 140, (ushort)c.V1); }
                    { uint __t = c.V0; c.V0 = c.V0 - 72; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -72, c.V0, __t); } }
                    { uint __a = c.V1; uint __b = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); } }
                    psm.WriteU16(c.SP + 22, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                    // Bytes 4 and 5 become width and height. S2 and S3 advance before the call,
                    // for the same reason as in the finishing block.
                    c.V0 = psm.ReadU8(c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    { uint __t = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, __t); } }
                    psm.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
                    c.V0 = psm.ReadU8(c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    { uint __t = c.S3; c.S3 = c.S3 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 6, c.S3, __t); } }
                    psm.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
                    c.RA = 0x80103484;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    // The loop test comes after the draw and checks S2 < 2, so exactly two records
                    // are drawn. A0 is set back to SP+16 in the same step, so the block pointer is
                    // ready afterwards.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    { uint __t = c.S2; c.V0 = (int)c.S2 < 2 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 2, c.V0, __t); } }
                    { uint __t = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t); } }
                } while (c.V0 != 0);
            } else {
                // Nonzero case: the same offsets 1 to 5 are used, the table starts at SP+112, and
                // four records are drawn because each pass ends by checking S2 < 4.
                c.S7 = 5;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
                c.S6 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
                c.S5 = 3;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
                c.S4 = 2;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(20, c.S4); }
                c.S3 = 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(19, c.S3); }
                { uint __t = c.SP; c.S0 = c.SP + 112; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 29, 112, c.S0, __t); } }
                c.S1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(17, 16, c.S1); }
                { uint __t = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t); } }
                do {
                    Interrupts.Poll(c, m);
                    c.A2 = 9;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    // Here T2, T1, T0 and V1 are aimed at bytes 5, 4, 3 and 2 of the record. They
                    // feed height, width, y and x.
                    c.T2 = c.S0 + c.S7;
                    if (Pgxp.CpuTracking) { uint __a = c.S0; uint __b = c.S7; PgxpCpu.Add(10, 16, 23, c.S0 + c.S7, __a, __b); }
                    { uint __t = c.S7; c.S7 = c.S7 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 6, c.S7, __t); } }
                    c.T1 = c.S0 + c.S6;
                    if (Pgxp.CpuTracking) { uint __a = c.S0; uint __b = c.S6; PgxpCpu.Add(9, 16, 22, c.S0 + c.S6, __a, __b); }
                    { uint __t = c.S6; c.S6 = c.S6 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, 6, c.S6, __t); } }
                    c.T0 = c.S0 + c.S5;
                    if (Pgxp.CpuTracking) { uint __a = c.S0; uint __b = c.S5; PgxpCpu.Add(8, 16, 21, c.S0 + c.S5, __a, __b); }
                    { uint __t = c.S5; c.S5 = c.S5 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 6, c.S5, __t); } }
                    c.V1 = c.S0 + c.S4;
                    if (Pgxp.CpuTracking) { uint __a = c.S0; uint __b = c.S4; PgxpCpu.Add(3, 16, 20, c.S0 + c.S4, __a, __b); }
                    // This loop uses the same x and y formulas as the finishing block at the top,
                    // including both FP+84 terms. Bytes 0 and 1 again fill SP+30 and SP+31.
                    c.A1 = psm.ReadU32(c.SP + 184);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 184, (uint)c.A1); }
                    c.V0 = psm.ReadU8(c.S1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    { uint __t = c.S4; c.S4 = c.S4 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(20, 20, 6, c.S4, __t); } }
                    psm.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                    c.V0 = c.S0 + c.S3;
                    if (Pgxp.CpuTracking) { uint __a = c.S0; uint __b = c.S3; PgxpCpu.Add(2, 16, 19, c.S0 + c.S3, __a, __b); }
                    c.V0 = psm.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    { uint __t = c.S1; c.S1 = c.S1 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(17, 17, 6, c.S1, __t); } }
                    psm.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V0); }
                    c.A3 = psm.ReadU8(c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
                    c.V1 = psm.ReadU16(c.SP + 136);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.SP + 136, (ushort)c.V1); }
                    // FP+84 is read again for the x term and for the y term, so each term uses the
                    // value in memory at that moment.
                    c.V0 = psm.ReadU16(c.FP + 84);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.FP + 84, (ushort)c.V0); }
                    { uint __a = c.V1; uint __b = c.A3; c.V1 = c.V1 + c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, __a, __b); } }
                    { uint __t = c.V0; c.V0 = c.V0 >> 2; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 2, c.V0, __t); } }
                    { uint __t = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, __t); } }
                    { uint __t = c.V0; c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -8, c.V0, __t); } }
                    c.A3 = psm.ReadU16(c.SP + 140);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.SP + 140, (ushort)c.A3); }
                    { uint __a = c.V1; uint __b = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); } }
                    psm.WriteU16(c.SP + 20, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 20, c.V1); }
                    c.V1 = psm.ReadU8(c.T0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
                    c.V0 = psm.ReadU16(c.FP + 84);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.FP + 84, (ushort)c.V0); }
                    { uint __t = c.A3; c.A3 = c.A3 - 72; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 7, -72, c.A3, __t); } }
                    { uint __a = c.V1; uint __b = c.A3; c.V1 = c.V1 + c.A3; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 7, c.V1, __a, __b); } }
                    { uint __t = c.V0; c.V0 = c.V0 >> 1; if (Pgxp.CpuTracking) { PgxpCpu.Srl(2, 2, 1, c.V0, __t); } }
                    { uint __a = c.V1; uint __b = c.V0; c.V1 = c.V1 - c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, __a, __b); } }
                    psm.WriteU16(c.SP + 22, (ushort)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(3, c.SP + 22, c.V1); }
                    c.V0 = psm.ReadU8(c.T1);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    { uint __t = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, __t); } }
                    psm.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
                    c.V0 = psm.ReadU8(c.T2);
                    if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                    { uint __t = c.S3; c.S3 = c.S3 + 6; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 6, c.S3, __t); } }
                    psm.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
                    c.RA = 0x80103558;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    { uint __t = c.S2; c.V0 = (int)c.S2 < 4 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 4, c.V0, __t); } }
                    { uint __t = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t); } }
                } while (c.V0 != 0);
            }
            // This stage runs only when the byte at FP+5 is nonzero. S3 walks FP in 16-byte steps
            // while S5, S6 and S7 start at 4, 8 and 12. As a result, S3, S0, S1 and S4 address
            // words 0 to 3 of the entry at FP+116+16i, for four entries.
            c.V0 = psm.ReadU8(c.FP + 5);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            c.S2 = 0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(18, 0, c.S2); }
            if (c.V0 != 0) {
                c.S7 = 12;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(23, c.S7); }
                c.S3 = c.FP;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(19, 30, c.S3); }
                c.S6 = 8;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(22, c.S6); }
                c.S5 = 4;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(21, c.S5); }
                do {
                    Interrupts.Poll(c, m);
                    // Word 1 is increased by word 2, then word 2 is increased by 32, so word 1
                    // moves by a growing step each time this runs. Example: word 1 = 1000 and word
                    // 2 = 64 give word 1 = 1064 and word 2 = 96.
                    c.S0 = c.FP + c.S5;
                    if (Pgxp.CpuTracking) { uint __a = c.FP; uint __b = c.S5; PgxpCpu.Add(16, 30, 21, c.FP + c.S5, __a, __b); }
                    c.S1 = c.FP + c.S6;
                    if (Pgxp.CpuTracking) { uint __a = c.FP; uint __b = c.S6; PgxpCpu.Add(17, 30, 22, c.FP + c.S6, __a, __b); }
                    c.V0 = psm.ReadU32(c.S0 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S0 + 116, (uint)c.V0); }
                    c.V1 = psm.ReadU32(c.S1 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S1 + 116, (uint)c.V1); }
                    { uint __a = c.V0; uint __b = c.V1; c.V0 = c.V0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, __a, __b); } }
                    psm.WriteU32(c.S0 + 116, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S0 + 116, (uint)c.V0); }
                    c.V0 = psm.ReadU32(c.S1 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.S1 + 116, (uint)c.V0); }
                    { uint __t = c.SP; c.A2 = c.SP + 136; if (Pgxp.CpuTracking) { PgxpCpu.Addi(6, 29, 136, c.A2, __t); } }
                    { uint __t = c.V0; c.V0 = c.V0 + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 32, c.V0, __t); } }
                    psm.WriteU32(c.S1 + 116, c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 116, (uint)c.V0); }
                    // func_80028638 receives word 0 in A0, the updated word 1 in A1, and the
                    // addresses SP+136 and SP+140 in A2 and A3. The halfwords at those two
                    // addresses are read back afterwards as the sprite's x and y.
                    c.A0 = psm.ReadU32(c.S3 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.S3 + 116, (uint)c.A0); }
                    c.A1 = psm.ReadU32(c.S0 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.S0 + 116, (uint)c.A1); }
                    { uint __t = c.SP; c.A3 = c.SP + 140; if (Pgxp.CpuTracking) { PgxpCpu.Addi(7, 29, 140, c.A3, __t); } }
                    c.RA = 0x801035C0;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80028638(c, m);
                    { uint __t = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 29, 16, c.A0, __t); } }
                    // Each entry is drawn at priority 8 as a 16×16 sprite. u is fixed at 96, and v
                    // = word 3 × 8 + 32, cut to a byte by WriteU8. For example, word 3 = 1 gives v
                    // = 40.
                    c.A2 = 8;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                    c.V0 = 96;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.A1 = psm.ReadU32(c.SP + 184);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(5, c.SP + 184, (uint)c.A1); }
                    c.S4 = c.FP + c.S7;
                    if (Pgxp.CpuTracking) { uint __a = c.FP; uint __b = c.S7; PgxpCpu.Add(20, 30, 23, c.FP + c.S7, __a, __b); }
                    psm.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 30, c.V0); }
                    c.V1 = psm.ReadU32(c.S4 + 116);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.S4 + 116, (uint)c.V1); }
                    c.V0 = 16;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    psm.WriteU16(c.SP + 24, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 24, c.V0); }
                    psm.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 26, c.V0); }
                    c.V0 = psm.ReadU16(c.SP + 136);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, c.SP + 136, (ushort)c.V0); }
                    c.A3 = psm.ReadU16(c.SP + 140);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lh(7, c.SP + 140, (ushort)c.A3); }
                    { uint __t = c.V1; c.V1 = c.V1 << 3; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 3, c.V1, __t); } }
                    { uint __t = c.V1; c.V1 = c.V1 + 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, 32, c.V1, __t); } }
                    psm.WriteU8(c.SP + 31, (byte)c.V1);
                    if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 31, c.V1); }
                    psm.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.SP + 20, c.V0); }
                    psm.WriteU16(c.SP + 22, (ushort)c.A3);
                    if (Pgxp.CpuTracking) { PgxpCpu.Sh(7, c.SP + 22, c.A3); }
                    c.RA = 0x80103608;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    // The whole 32-bit word at SP+140 is compared, as a signed number, against
                    // 225. A value of 225 or more resets this entry below; a smaller value leaves
                    // the entry as advanced.
                    c.V0 = psm.ReadU32(c.SP + 140);
                    if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, c.SP + 140, (uint)c.V0); }
                    { uint __t = c.V0; c.V0 = (int)c.V0 < 225 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 2, 225, c.V0, __t); } }
                    if (c.V0 == 0) {
                        c.RA = 0x80103624;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // r is the result of func_80014754, kept to its low 6 bits (0 to 63). Word
                        // 0 becomes FP+88 + ((bit 2 of FP+84) + r) << 8. Example: FP+84 = 6, r = 5
                        // and FP+88 = 0x1000 give 0x1000 + 6 × 256 = 0x1600.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        { uint __t = c.V0; c.V0 = c.V0 & 63; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)63, c.V0, __t); } }
                        c.V1 = psm.ReadU16(c.FP + 84);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(3, c.FP + 84, (ushort)c.V1); }
                        c.A0 = psm.ReadU32(c.FP + 88);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, c.FP + 88, (uint)c.A0); }
                        { uint __t = c.V1; c.V1 = c.V1 >> 2; if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 3, 2, c.V1, __t); } }
                        { uint __t = c.V1; c.V1 = c.V1 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)1, c.V1, __t); } }
                        { uint __a = c.V1; uint __b = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); } }
                        { uint __t = c.V1; c.V1 = c.V1 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 8, c.V1, __t); } }
                        { uint __a = c.A0; uint __b = c.V1; c.A0 = c.A0 + c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Add(4, 4, 3, c.A0, __a, __b); } }
                        psm.WriteU32(c.S3 + 116, c.A0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, c.S3 + 116, (uint)c.A0); }
                        // Multiplying by 0xAAAAAAAB and shifting the high word right by 1 gives
                        // FP+84 / 3, rounded down, for any 16-bit value. For example, 6 gives 2.
                        c.A0 = psm.ReadU16(c.FP + 84);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lh(4, c.FP + 84, (ushort)c.A0); }
                        c.V1 = 0xAAAA0000;
                        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
                        { uint __t = c.V1; c.V1 = c.V1 | 0xAAAB; if (Pgxp.CpuTracking) { PgxpCpu.Ori(3, 3, (ushort)43691, c.V1, __t); } }
                        { uint __a = c.A0; uint __b = c.V1; ulong __p = (ulong)__a * (ulong)__b; c.LO = (uint)__p; c.HI = (uint)(__p >> 32); if (Pgxp.CpuTracking) { PgxpCpu.Mult(4, 3, c.HI, c.LO, __a, __b, false); } }
                        c.T3 = c.HI;
                        if (Pgxp.CpuTracking) { PgxpCpu.Mfhi(11, c.T3, c.HI); }
                        { uint __t = c.T3; c.V1 = c.T3 >> 1; if (Pgxp.CpuTracking) { PgxpCpu.Srl(3, 11, 1, c.V1, __t); } }
                        { uint __t = c.V1; c.V1 = c.V1 & 65535; if (Pgxp.CpuTracking) { PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, __t); } }
                        { uint __t = c.V1; c.V1 = c.V1 - 32; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, -32, c.V1, __t); } }
                        { uint __a = c.V0; uint __b = c.V1; c.V0 = c.V0 - c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Sub(2, 2, 3, c.V0, __a, __b); } }
                        // Word 1 becomes FP+92 + (r − (FP+84 / 3 − 32)) << 8. With FP+84 = 6 and r
                        // = 5, the added term is (5 − (2 − 32)) × 256 = 35 × 256 = 8960. Word 2 is
                        // set to 0xFFFFFFFF, which is −1 when read as a signed step.
                        c.V1 = psm.ReadU32(c.FP + 92);
                        if (Pgxp.CpuTracking) { PgxpCpu.Lw(3, c.FP + 92, (uint)c.V1); }
                        { uint __t = c.V0; c.V0 = c.V0 << 8; if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 2, 8, c.V0, __t); } }
                        { uint __a = c.V1; uint __b = c.V0; c.V1 = c.V1 + c.V0; if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, __a, __b); } }
                        c.V0 = 0xFFFFFFFF;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                        psm.WriteU32(c.S0 + 116, c.V1);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(3, c.S0 + 116, (uint)c.V1); }
                        psm.WriteU32(c.S1 + 116, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S1 + 116, (uint)c.V0); }
                        c.RA = 0x80103688;
                        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                        // A second func_80014754 result keeps only bit 0 as the new word 3. At the
                        // next draw this makes v either 32 or 40.
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        { uint __t = c.V0; c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) { PgxpCpu.Andi(2, 2, (ushort)1, c.V0, __t); } }
                        // After this, S3, S5, S6 and S7 each move 16 bytes to the next entry, and
                        // S2 counts up to 4.
                        psm.WriteU32(c.S4 + 116, c.V0);
                        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, c.S4 + 116, (uint)c.V0); }
                    }
                    { uint __t = c.S7; c.S7 = c.S7 + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(23, 23, 16, c.S7, __t); } }
                    { uint __t = c.S3; c.S3 = c.S3 + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 16, c.S3, __t); } }
                    { uint __t = c.S6; c.S6 = c.S6 + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(22, 22, 16, c.S6, __t); } }
                    { uint __t = c.S2; c.S2 = c.S2 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 1, c.S2, __t); } }
                    { uint __t = c.S2; c.V0 = (int)c.S2 < 4 ? 1u : 0u; if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 18, 4, c.V0, __t); } }
                    { uint __t = c.S5; c.S5 = c.S5 + 16; if (Pgxp.CpuTracking) { PgxpCpu.Addi(21, 21, 16, c.S5, __t); } }
                } while (c.V0 != 0);
            }
            // Both table paths end here. RA, FP and S7 down to S0 are reloaded from SP+180 down to
            // SP+144, then SP rises by 184. This gives back every callee-saved register that the
            // loops used as state.
            c.RA = psm.ReadU32(c.SP + 180);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 180, (uint)c.RA); }
            c.FP = psm.ReadU32(c.SP + 176);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(30, c.SP + 176, (uint)c.FP); }
            c.S7 = psm.ReadU32(c.SP + 172);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(23, c.SP + 172, (uint)c.S7); }
            c.S6 = psm.ReadU32(c.SP + 168);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(22, c.SP + 168, (uint)c.S6); }
            c.S5 = psm.ReadU32(c.SP + 164);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(21, c.SP + 164, (uint)c.S5); }
            c.S4 = psm.ReadU32(c.SP + 160);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 160, (uint)c.S4); }
            c.S3 = psm.ReadU32(c.SP + 156);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 156, (uint)c.S3); }
            c.S2 = psm.ReadU32(c.SP + 152);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 152, (uint)c.S2); }
            c.S1 = psm.ReadU32(c.SP + 148);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 148, (uint)c.S1); }
            c.S0 = psm.ReadU32(c.SP + 144);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 144, (uint)c.S0); }
            { uint __t = c.SP; c.SP = c.SP + 184; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 184, c.SP, __t); } }
        }
    }
}
