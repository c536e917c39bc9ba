/*
 * Queues two sprites into the ordering table held in S1 by filling one sprite record on the stack
 * at SP+16 and passing it to GsSortSprite twice, first with priority 14 and then with 13. Both
 * passes take X from the low half of the word at SP+56 minus 8 and Y from the halfword at SP+60.
 * The first pass derives the byte at SP+30 from A3 modulo 4, and the second picks the sign of the
 * halfword at SP+40 from whether the word at SP+56 is below 128. Afterwards RA, S1 and S0 are
 * restored from the frame and its 80 bytes are released. Each Pgxp call mirrors the operation
 * before it for precision tracking, using MIPS register numbers (2 = V0, 7 = A3, 29 = SP, 31 =
 * RA).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80106BE8_stage3(CpuContext c, IMemory m) {
            // The typed view is used for this method's own loads and stores, while GsSortSprite
            // receives the original interface.
            var mem = (PSMemory)m;
            
            c.V0 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // As a halfword this stores 0xFFF3, which is -13 in 16 bits.
            c.V0 = 4294967283u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 40u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
            c.V0 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 42u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
            // A negative A3 is biased by 3 before the arithmetic shift, so the divide by 4
            // truncates toward zero and the later subtraction gives a remainder with A3's sign.
            if ((int)(c.A3) >= 0) {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
            } else {
                c.V0 = c.A3;
                if (Pgxp.CpuTracking) PgxpCpu.Move(2, 7, c.V0);
                { var t1 = c.A3; c.V0 = (uint)((uint)t1 + (short)3); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 7, (short)3, c.V0, t1); }
            }
            // A0 points at the record, A1 carries the table from S1, and A2 holds the priority 14.
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            { var t1 = (int)c.V0; c.V0 = (uint)(t1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, (uint)t1); }
            { var t1 = c.V0; c.V0 = (uint)(t1 << 2); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, t1); }
            { var t1 = c.A3; var t2 = c.V0; c.V0 = (uint)((uint)t1 - (uint)t2); if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 7, 2, c.V0, t1, t2); }
            { var t1 = c.V0; c.V0 = (uint)(t1 << 4); if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, t1); }
            { var t1 = c.V0; c.V0 = (uint)((uint)t1 + (short)-112); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-112, c.V0, t1); }
            // The byte is (A3 rem 4) * 16 - 112, cut to 8 bits. For A3 = 6 it is 2*16 - 112 = -80,
            // stored as 176. For A3 = -1 it is -16 - 112 = -128, stored as 128.
            mem.WriteU8(c.SP + 30u, (byte)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 31u, (byte)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = 32u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 26u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            // Only the low 16 bits of the word at SP+56 feed X, so subtracting 8 wraps within 16
            // bits once stored.
            c.V0 = mem.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            { var t3 = c.V0; c.V0 = (uint)((uint)t3 + (short)-8); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8, c.V0, t3); }
            mem.WriteU16(c.SP + 20u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            mem.WriteU16(c.SP + 22u, (ushort)(c.V1 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            // RA gets the return address the call would set, so anything that reads RA during
            // GsSortSprite sees this call site.
            c.RA = 0x80106C5Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // Under the MIPS convention V0, V1 and the argument registers do not survive a call,
            // so the second pass reloads every value it needs.
            CastlevaniaChronicles_main.GsSortSprite(c, m);

            // This reads the full 32-bit word for a signed compare. For example, 100 selects +8
            // and 200 selects -8 (0xFFF8 as a halfword).
            c.V0 = mem.ReadU32(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.SP + 56u, c.V0);
            { var t1 = c.V0; c.V0 = (uint)((int)t1 < 128 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 2, (short)128, c.V0, t1); }
            if (c.V0 != 0) {
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V0 = 4294967288u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            // Every field written for the first pass is rewritten here. SP+32 and SP+34 are set
            // only in this pass, to 448 and 452.
            mem.WriteU16(c.SP + 40u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
            c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
            c.A1 = c.S1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
            c.A2 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 22u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 42u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
            c.V0 = 448u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 32u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = 452u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.V0 = 224u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 30u, (byte)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 31u, (byte)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 26u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.V0 = mem.ReadU16(c.SP + 56u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 60u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            { var t3 = c.V0; c.V0 = (uint)((uint)t3 + (short)-8); if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-8, c.V0, t3); }
            mem.WriteU16(c.SP + 20u, (ushort)(c.V0 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            mem.WriteU16(c.SP + 22u, (ushort)(c.V1 >> 0));     if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 0x80106CD4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This sorts the same record again, now with priority 13.
            CastlevaniaChronicles_main.GsSortSprite(c, m);

            // RA is reloaded only after both calls, because each call site overwrote it. The saved
            // registers sit at the top of the 80-byte frame that the following addition pops.
            c.RA = mem.ReadU32(c.SP + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 72u, c.RA);
            c.S1 = mem.ReadU32(c.SP + 68u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 64u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            { var t0 = c.SP; c.SP = (uint)((uint)t0 + (short)80); if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, t0); }
            return;
        }
    }
}
