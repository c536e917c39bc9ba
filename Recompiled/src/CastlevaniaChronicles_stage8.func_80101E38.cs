/*
 * Splits on a counter word and then runs a fixed chain of routines, emulating one MIPS function on
 * the shared CpuContext and PSMemory. A0 shifted right by 11 is stored as a halfword into the
 * structure at A1. A counter at 0x801187C0 picks one of two paths. Below 32 (signed) it is
 * incremented and func_8001CC04 is called. Otherwise it is zeroed and two nearby fields are set.
 * Both paths then call four routines with S0 in A0, bump a second counter, restore RA and S0 and
 * drop the stack frame.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80101E38_stage8(CpuContext c, IMemory m)
        {
            // The cast throws InvalidCastException unless m is a PSMemory.
            PSMemory mem = (PSMemory)m;
            uint t0 = c.A0;
            // Arithmetic shift keeps the sign: 0x00012800 gives 37, 0xFFFFF800 gives -1, which is
            // stored as 0xFFFF.
            c.V0 = (uint)((int)c.A0 >> 11);
            // Each Pgxp call mirrors the operation just done, using MIPS register numbers (2 is
            // V0, 4 is A0, 16 is S0, 31 is RA).
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 11, c.V0, t0);
            mem.WriteU16(c.A1 + 54u, (ushort)((c.V0 >> 0)));
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A1 + 54u, c.V0);
            c.A0 = 0x80120000u;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            // 0x80120000 - 30784 is 0x801187C0, the counter address used by both branches.
            c.V0 = mem.ReadU32(c.A0 - 30784u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.A0 - 30784u, c.V0);
            c.V1 = c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
            uint t3 = c.V0;
            c.V0 = (uint)((int)(c.V0) + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t3);
            uint t4 = c.V1;
            // This is a signed compare, so negative counts also take the increment branch.
            c.V1 = (uint)(((int)c.V1 < 32) ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(3, 3, (short)32, c.V1, t4);
            // With the counter starting at 0, reads of 0 to 31 go to the else branch, and the read
            // of 32 resets it.
            if(c.V1 == 0) {
                mem.WriteU32(c.A0 - 30784u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 30784u, c.V0);
                c.V0 = 0x80060000u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                c.V1 = 0x80060000u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                mem.WriteU16(c.V0 - 28034u, (ushort)0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V0 - 28034u, 0u);
                c.V0 = 0x0000000Fu;
                if(Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // This overwrites the incremented value stored just above, so the counter ends at
                // 0.
                mem.WriteU32(c.A0 - 30784u, 0u);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.A0 - 30784u, 0u);
                mem.WriteU8(c.V1 - 28026u, (byte)((c.V0 >> 0)));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 - 28026u, c.V0);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            } else {
                mem.WriteU32(c.A0 - 30784u, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.A0 - 30784u, c.V0);
                c.A0 = 0x80060000u;
                if(Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                uint t9 = c.A0;
                c.A0 = (uint)((int)(c.A0) + (int)(-22520));
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-22520), c.A0, t9);
                // func_8001CC04 receives A0 = 0x8005A808 and A1 = 0x4000.
                c.A1 = 0x00004000u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
                // RA is set to the emulated return address before each call, as a jal would.
                c.RA = 0x80101E70u;
                if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.A0 = c.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            }
            // A1 = -1 together with A0 = S0 are the arguments to func_8001E0F0.
            c.A1 = 0xFFFFFFFFu;
            if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x80101F40u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001E0F0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80101F48u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80022118(c, m);
            c.RA = 0x80101F50u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80017CE0(c, m);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.RA = 0x80101F58u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // This target is reached through the dispatcher by address, not by a direct C# call.
            Dispatcher.Call(c, m, 0x80101C10u);
            c.A0 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A1 = 0x00000010u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.RA = 0x80101F64u;
            if(Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_8001771C(c, m);
            c.V1 = 0x80060000u;
            if(Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            // A second counter, at 0x80059208, is incremented on every path with no bound check.
            c.V0 = mem.ReadU32(c.V1 - 27912u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 - 27912u, c.V0);
            // RA and S0 come back from the slots at SP+20 and SP+16, then SP moves up 24 to
            // release that frame.
            c.RA = mem.ReadU32(c.SP + 20u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 20u, c.RA);
            c.S0 = mem.ReadU32(c.SP + 16u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
            uint t17 = c.V0;
            c.V0 = (uint)((int)(c.V0) + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1, c.V0, t17);
            mem.WriteU32(c.V1 - 27912u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 - 27912u, c.V0);
            uint t20 = c.SP;
            c.SP = (uint)((int)(c.SP) + (int)(((int)24u)));
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)24, c.SP, t20);
        }
    }
}
