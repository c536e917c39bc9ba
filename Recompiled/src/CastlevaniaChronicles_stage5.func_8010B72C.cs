/*
 * Fills a small record on the stack and passes it to GsSortFlipSprite, then releases a 120-byte
 * stack frame that this method never allocated. The record takes halfwords copied from the
 * structure at V1, plus two sums that add the halfwords at V1+2 and V1+4 to values already in the
 * frame at SP+88 and SP+92. Each load, store and register step is mirrored to PgxpCpu while
 * Pgxp.CpuTracking is on, so its shadow state stays in step with the real values.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage5 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010B72C_stage5(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)m;
            // Only the low byte of V0 is kept, at SP+31.
            mem.WriteU8(c.SP+31, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP+31, c.V0);
            c.V0 = mem.ReadU16(c.V1+14);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x02, c.V1+14, c.V0);
            mem.WriteU16(c.SP+32, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x02, c.SP+32, c.V0);
            c.V0 = mem.ReadU16(c.V1+16);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x02, c.V1+16, c.V0);
            mem.WriteU16(c.SP+34, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x02, c.SP+34, c.V0);
            c.V0 = mem.ReadU16(c.SP+88);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x02, c.SP+88, c.V0);
            c.A0 = mem.ReadU16(c.V1+2);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x04, c.V1+2, c.A0);
            uint t1 = c.V0;
            uint t2 = c.A0;
            // The sum is computed in 32 bits but stored as a halfword, so any carry past 16 bits
            // is dropped; for example 0xFFF0 plus 0x0020 is stored as 0x0010.
            c.V0 = t1 + t2;
            if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x2, 0x4, c.V0, t1, t2);
            mem.WriteU16(c.SP+20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x02, c.SP+20, c.V0);
            c.V0 = mem.ReadU16(c.SP+92);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x02, c.SP+92, c.V0);
            c.A1 = mem.ReadU16(c.V1+4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x05, c.V1+4, c.A1);
            // A2 is the third argument to the call; A0 and A1 are set below.
            c.A2 = 0x0000000d;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x06, c.A2);
            uint t3 = c.V0;
            uint t4 = c.A1;
            c.V0 = t3 + t4;
            if (Pgxp.CpuTracking) PgxpCpu.Add(0x2, 0x2, 0x5, c.V0, t3, t4);
            mem.WriteU16(c.SP+22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x02, c.SP+22, c.V0);
            c.V0 = mem.ReadU16(c.V1+10);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x02, c.V1+10, c.V0);
            uint t5 = c.SP;
            // A0 points at SP+16; the fields written here lie from SP+20 to SP+34.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x4, 0x1d, 0x0010, c.A0, t5);
            mem.WriteU16(c.SP+24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x02, c.SP+24, c.V0);
            c.V0 = mem.ReadU16(c.V1+12);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(0x02, c.V1+12, c.V0);
            c.A1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(0x05, 0x14, c.A1);
            mem.WriteU16(c.SP+26, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(0x02, c.SP+26, c.V0);
            // RA gets the address following the call, which the callee sees; it is replaced from
            // the frame right afterwards.
            c.RA = 0x8010b790;
            if (Pgxp.CpuTracking) PgxpCpu.Const(0x1f, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // RA and S0 to S4 are reloaded from the top of the frame after the call; the saved S4
            // replaces the value that was passed in A1.
            c.RA = mem.ReadU32(c.SP+116);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x1f, c.SP+116, c.RA);
            c.S4 = mem.ReadU32(c.SP+112);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x14, c.SP+112, c.S4);
            c.S3 = mem.ReadU32(c.SP+108);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x13, c.SP+108, c.S3);
            c.S2 = mem.ReadU32(c.SP+104);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x12, c.SP+104, c.S2);
            c.S1 = mem.ReadU32(c.SP+100);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x11, c.SP+100, c.S1);
            c.S0 = mem.ReadU32(c.SP+96);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(0x10, c.SP+96, c.S0);
            uint t6 = c.SP;
            // This must come after every read from the frame, because freeing the 120 bytes hands
            // SP back to the caller.
            c.SP = c.SP + 120;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(0x1d, 0x1d, 0x0078, c.SP, t6);
        }
    }
}
