/*
 * Draws a row of sprites in a loop split across two methods: func_80103340 sets up each pass in
 * registers and hands control to address 0x80103364, and func_80103364_stage5 finishes the
 * position, writes it into a sprite record on the stack at SP+0x10 and passes that record to
 * GsSortFlipSprite. S0 is the loop counter, and each pass is offset by 16 times its value. After
 * the last pass the saved registers are reloaded and the 0x68-byte stack frame is released, so
 * both methods must run inside that frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage5
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103340(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            // A2 = 15 and the word at SP+0x68, just past this frame, become A2 and A1 for the
            // GsSortFlipSprite call; nothing between here and that call changes them.
            c.A2 = 15;
            // Each Pgxp call mirrors the register operation before it into the precision tracker,
            // using MIPS register numbers (6 is A2), and runs only while CpuTracking is on.
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            { uint __oldA3 = c.S0; c.A3 = c.S0 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 16, 4, c.A3, __oldA3); };   // 16 -> 0x00000010
            c.A1 = mem.ReadU32(c.SP + 0x00000068);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 0x00000068, c.A1);
            // The halves at SP+0x38 and SP+0x3C are base positions: V1 later gains S3 and A3, and
            // V0 gains S6 and S2.
            c.V1 = mem.ReadU16(c.SP + 0x00000038);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 0x00000038, c.V1);
            c.V0 = mem.ReadU16(c.SP + 0x0000003C);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 0x0000003C, c.V0);
            { uint __oldS0 = c.S0; c.S0 = c.S0 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)1, c.S0, __oldS0); };   // 1 -> 0x00000001
            // S1 fills both halves at SP+0x18 and SP+0x1A of the record handed to
            // GsSortFlipSprite.
            mem.WriteU16(c.SP + 0x00000018, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x00000018, c.S1);
            mem.WriteU16(c.SP + 0x0000001A, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x0000001A, c.S1);
            { uint __oldV10 = c.V1; uint __oldRhs1 = (uint)(c.S3); c.V1 = c.V1 + c.S3; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 19, c.V1, __oldV10, __oldRhs1); };
            // Goes through the dispatcher to address 0x80103364, which the name of
            // func_80103364_stage5 points to, for the rest of the pass.
            Dispatcher.Call(c, m, 0x80103364 /* func_80103364 */);
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80103364_stage5(CpuContext c, IMemory m)
        {
            var mem = (PSMemory)m;
            { uint __oldV10 = c.V1; uint __oldRhs1 = (uint)(c.A3); c.V1 = c.V1 + c.A3; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 7, c.V1, __oldV10, __oldRhs1); };
            { uint __oldV00 = c.V0; uint __oldRhs2 = (uint)(c.S6); c.V0 = c.V0 + c.S6; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 22, c.V0, __oldV00, __oldRhs2); };
            { uint __oldV00 = c.V0; uint __oldRhs3 = (uint)(c.S2); c.V0 = c.V0 + c.S2; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 18, c.V0, __oldV00, __oldRhs3); };
            // The finished positions are cut to 16 bits and stored at SP+0x14 and SP+0x16 inside
            // the record.
            mem.WriteU16(c.SP + 0x00000014, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 0x00000014, c.V1);
            mem.WriteU16(c.SP + 0x00000016, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x00000016, c.V0);
            // RA is set to the address after the call, the value a MIPS jal would leave.
            c.RA = 0x8010337C;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // A0 must already point at SP+0x10 when this is reached; later passes get that value
            // from the branch below.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            c.V0 = 0x00800000;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint __oldV0 = c.V0; c.V0 = c.V0 | (ushort)(0x00000040); if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, __oldV0); };   // 64 -> 0x00000040
            mem.WriteU32(c.SP + 0x00000010, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x00000010, c.V0);
            // A3 is the counter before its increment, times 16. Entering with S0 = 0 gives A3 = 0
            // and S0 = 1, so the loop goes on. The next pass gives A3 = 16 and S0 = 2, and 2 < 2
            // fails, so the loop ends.
            c.V0 = (int)(c.S0) < 2 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, (short)2, c.V0, (uint)c.S0);   // 2 -> 0x00000002
            if (c.V0 != 0)
            {
                { uint __oldSP = c.SP; c.A0 = c.SP + 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, __oldSP); };   // 16 -> 0x00000010
                // Each further pass calls back into func_80103340 and then returns, so every pass
                // adds to the C# call depth.
                Recompiled.CastlevaniaChronicles_stage5.func_80103340(c, m);
                return;
            }
            {
                uint __oldSP = c.SP; c.A0 = c.SP + 0x00000010; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, __oldSP);   // 16 -> 0x00000010
            }
            // Reloads RA, FP and S7 down to S0 from SP+0x64 down to SP+0x40, then frees the
            // 0x68-byte frame. These slots must still hold the values saved on entry.
            c.RA = mem.ReadU32(c.SP + 0x00000064);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x00000064, c.RA);
            c.FP = mem.ReadU32(c.SP + 0x00000060);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x00000060, c.FP);
            c.S7 = mem.ReadU32(c.SP + 0x0000005C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x0000005C, c.S7);
            c.S6 = mem.ReadU32(c.SP + 0x00000058);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x00000058, c.S6);
            c.S5 = mem.ReadU32(c.SP + 0x00000054);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x00000054, c.S5);
            c.S4 = mem.ReadU32(c.SP + 0x00000050);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x00000050, c.S4);
            c.S3 = mem.ReadU32(c.SP + 0x0000004C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x0000004C, c.S3);
            c.S2 = mem.ReadU32(c.SP + 0x00000048);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x00000048, c.S2);
            c.S1 = mem.ReadU32(c.SP + 0x00000044);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x00000044, c.S1);
            c.S0 = mem.ReadU32(c.SP + 0x00000040);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x00000040, c.S0);
            { uint __oldSP = c.SP; c.SP = c.SP + 0x00000068; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, __oldSP); };   // 104 -> 0x00000068
            return;
        }

    }
}
