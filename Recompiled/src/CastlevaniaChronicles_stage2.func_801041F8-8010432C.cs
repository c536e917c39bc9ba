/*
 * Draws a column of 16x16 sprites with the libgs call GsSortFlipSprite, then unwinds the stack
 * frame. func_801041F8_stage2 fills one GsSPRITE record at SP+16 on each pass. x is read from
 * SP+72, and y is the value at SP+76 plus an offset that grows by 12 per pass. Each sprite goes
 * into the ordering table in S4 at priority 13. The caller supplies S0, S4 and the saved-register
 * frame that func_8010432C_stage2 reloads.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2
    {
[MethodImpl(MethodImplOptions.NoInlining)]public static void func_801041F8_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (PSMemory)m;
            // S3, S2 and S1 are callee-saved, so v = 176, the 16 pixel size and the running y
            // offset survive every call.
            c.S3 = 176u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
            c.S2 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            c.S1 = 8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);

            while (true)
            {
                Interrupts.Poll(c, m);

                uint oldSp = c.SP;
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, oldSp);
                c.A1 = c.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 20, c.A1);
                c.A2 = 13u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);

                // x and y are reread on each pass, since the call may clobber V0 and V1.
                c.V1 = mem.ReadU16(c.SP + 72u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 72u, c.V1);
                c.V0 = mem.ReadU16(c.SP + 76u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 76u, c.V0);

                uint oldS0 = c.S0;
                // S0 is bumped before the call and tested after it, so the body always runs at
                // least once. Entering with S0 = 5 draws three sprites, at y offsets 8, 20 and 32.
                c.S0 = c.S0 + 1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, oldS0);

                // These are the u and v bytes at record offsets 14 and 15, then the width and
                // height at offsets 8 and 10.
                mem.WriteU8(c.SP + 30u, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, 0u);
                mem.WriteU8(c.SP + 31u, (byte)c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S3);
                mem.WriteU16(c.SP + 24u, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 24u, c.S2);
                mem.WriteU16(c.SP + 26u, (ushort)c.S2);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 26u, c.S2);

                uint y = c.V0;
                uint offset = c.S1;
                c.V0 = y + offset;
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 17, c.V0, y, offset);

                mem.WriteU16(c.SP + 20u, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);

                c.RA = 0x801042BCu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);

                uint count = c.S0;
                // The compare is signed, so an S0 that has wrapped negative keeps the loop
                // running.
                c.V0 = (uint)((int)c.S0 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)8, c.V0, count);
                if (c.V0 == 0u)
                {
                    break;
                }

                uint step = c.S1;
                c.S1 = c.S1 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)12, c.S1, step);
            }

            // S1 takes the same 12 step on exit as on a continuing pass.
            uint lastStep = c.S1;
            c.S1 = c.S1 + 12u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)12, c.S1, lastStep);

            func_8010432C_stage2(c, m);
        }
[MethodImpl(MethodImplOptions.NoInlining)]public static void func_8010432C_stage2(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            var mem = (PSMemory)m;
            // Restores RA and S5 down to S0 from SP+104 through SP+80, then pops the 112 byte
            // frame. This method does not itself jump to RA.
            c.RA = mem.ReadU32(c.SP + 104u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 104u, c.RA);
            c.S5 = mem.ReadU32(c.SP + 100u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 100u, c.S5);
            c.S4 = mem.ReadU32(c.SP + 96u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 96u, c.S4);
            c.S3 = mem.ReadU32(c.SP + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 92u, c.S3);
            c.S2 = mem.ReadU32(c.SP + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 88u, c.S2);
            c.S1 = mem.ReadU32(c.SP + 84u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 84u, c.S1);
            c.S0 = mem.ReadU32(c.SP + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 80u, c.S0);

            uint oldSp = c.SP;
            c.SP = c.SP + 112u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)112, c.SP, oldSp);
        }
    }
}
