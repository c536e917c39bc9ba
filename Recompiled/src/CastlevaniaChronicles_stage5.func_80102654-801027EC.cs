using System.Runtime.CompilerServices;
#if RECOMP_FLOAT_TRACKING
using RecompOne.Runtime.Pgxp;
#endif
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102654(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        c.A2 = c.SP + 0x38u;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(CpuReg.R6, CpuReg.SP, 0x38, c.A2, c.SP);
        }
#endif
        c.A3 = c.SP + 0x3Cu;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(CpuReg.R7, CpuReg.SP, 0x3C, c.A3, c.SP);
        }
#endif
        c.A0 = (uint)(short)e.ReadU16(c.S1 + (uint)0x2);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(CpuReg.R4, c.S1 + (uint)0x2, c.A0);
        }
#endif
        c.V0 = e.ReadU32(c.S5 + (uint)0x58);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R2, c.S5 + (uint)0x58, c.V0);
        }
#endif
        c.A1 = (uint)(short)e.ReadU16(c.S1 + (uint)0x4);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(CpuReg.R5, c.S1 + (uint)0x4, c.A1);
        }
#endif
        uint rawA0 = c.A0;
        c.A0 = c.A0 << 0x0B;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(CpuReg.R4, CpuReg.R4, 0xB, c.A0, rawA0);
        }
#endif
        c.A0 = c.V0 + c.A0;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(CpuReg.R4, CpuReg.R2, CpuReg.R4, c.A0, c.V0, c.A0 - c.V0);
        }
#endif
        c.V0 = e.ReadU32(c.S5 + (uint)0x5C);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R2, c.S5 + (uint)0x5C, c.V0);
        }
#endif
        uint rawA1 = c.A1;
        c.A1 = c.A1 << 0x0B;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(CpuReg.R5, CpuReg.R5, 0xB, c.A1, rawA1);
        }
#endif
        c.A1 = c.V0 + c.A1;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(CpuReg.R5, CpuReg.R2, CpuReg.R5, c.A1, c.V0, c.A1 - c.V0);
        }
#endif
        c.RA = 0x80102680;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(CpuReg.R31, c.RA);
        }
#endif
        {
            CastlevaniaChronicles_main.func_80028638(c, m);
        }
        c.V1 = e.ReadU32(c.SP + (uint)0x38);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R3, c.SP + (uint)0x38, c.V1);
        }
#endif
        c.V0 = ((int)c.V1 < -16) ? 1u : 0u;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(CpuReg.R2, CpuReg.R3, -16, c.V0, c.V1);
        }
#endif
        if (c.V0 != 0) {
            c.V0 = ((int)c.V1 < 257) ? 1u : 0u;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(CpuReg.R2, CpuReg.R3, 257, c.V0, c.V1);
            }
#endif
            func_8010295C(c, m);
            return;
        }
        c.V0 = ((int)c.V1 < 257) ? 1u : 0u;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(CpuReg.R2, CpuReg.R3, 257, c.V0, c.V1);
        }
#endif
        if (c.V0 == 0) {
            func_8010295C(c, m);
            return;
        }
        c.V1 = e.ReadU32(c.SP + (uint)0x3C);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R3, c.SP + (uint)0x3C, c.V1);
        }
#endif
        c.V0 = ((int)c.V1 < -16) ? 1u : 0u;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(CpuReg.R2, CpuReg.R3, -16, c.V0, c.V1);
        }
#endif
        if (c.V0 != 0) {
            c.V0 = ((int)c.V1 < 257) ? 1u : 0u;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Slti(CpuReg.R2, CpuReg.R3, 257, c.V0, c.V1);
            }
#endif
            func_8010295C(c, m);
            return;
        }
        c.V0 = ((int)c.V1 < 257) ? 1u : 0u;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Slti(CpuReg.R2, CpuReg.R3, 257, c.V0, c.V1);
        }
#endif
        if (c.V0 == 0) {
            c.V0 = 0x80060000;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(CpuReg.R2, c.V0);
            }
#endif
            func_8010295C(c, m);
            return;
        }
        c.V0 = 0x80060000;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(CpuReg.R2, c.V0);
        }
#endif
        uint address = c.V0 - 27912u;
        c.V0 = e.ReadU32(address);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R2, address, c.V0);
        }
#endif
        if ((int)c.V0 >= 0) {
            c.A0 = 0x55550000;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(CpuReg.R4, c.A0);
            }
#endif
        } else {
            c.A0 = 0x55550000;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(CpuReg.R4, c.A0);
            }
#endif
            c.V0 = c.V0 + 3u;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(CpuReg.R2, CpuReg.R2, 0x3, c.V0, c.V0 - 3u);
            }
#endif
        }
        uint upperA0 = c.A0;
        c.A0 = c.A0 | (uint)0x5556;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Ori(CpuReg.R4, CpuReg.R4, 0x5556, c.A0, upperA0);
        }
#endif
        c.A1 = (uint)((int)c.V0 >> 2);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(CpuReg.R5, CpuReg.R2, 2, c.A1, c.V0);
        }
#endif
        long loint = (long)(int)c.A1 * (long)(int)c.A0;
        c.LO = (uint)loint;
        c.HI = (uint)(loint >> 32);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(CpuReg.R5, CpuReg.R4, c.HI, c.LO, c.A1, c.A0, true);
        }
#endif
        uint signSource = c.V0;
        c.V0 = (uint)((int)c.V0 >> 31);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(CpuReg.R2, CpuReg.R2, 31, c.V0, signSource);
        }
#endif
        c.T0 = c.HI;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mfhi(CpuReg.R8, c.T0, c.HI);
        }
#endif
        c.A2 = c.T0 - c.V0;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(CpuReg.R6, CpuReg.R8, CpuReg.R2, c.A2, c.T0, c.V0);
        }
#endif
        c.V1 = c.A2;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Move(CpuReg.R3, CpuReg.R6, c.V1);
        }
#endif
        long loint2 = (long)(int)c.V1 * (long)(int)c.A0;
        c.LO = (uint)loint2;
        c.HI = (uint)(loint2 >> 32);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mult(CpuReg.R3, CpuReg.R4, c.HI, c.LO, c.V1, c.A0, true);
        }
#endif
        c.V0 = c.V1 << 1;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(CpuReg.R2, CpuReg.R3, 1, c.V0, c.V1);
        }
#endif
        c.V0 = c.V0 + c.V1;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(CpuReg.R2, CpuReg.R2, CpuReg.R3, c.V0, c.V0 - c.V1, c.V1);
        }
#endif
        c.A2 = c.A1 - c.V0;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(CpuReg.R6, CpuReg.R5, CpuReg.R2, c.A2, c.A1, c.V0);
        }
#endif
        c.V0 = (uint)((int)c.V1 >> 31);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sra(CpuReg.R2, CpuReg.R3, 31, c.V0, c.V1);
        }
#endif
        c.A0 = (uint)(short)e.ReadU16(c.S2);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(CpuReg.R4, c.S2, c.A0);
        }
#endif
        c.T0 = c.HI;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Mfhi(CpuReg.R8, c.T0, c.HI);
        }
#endif
        c.A1 = c.T0 - c.V0;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(CpuReg.R5, CpuReg.R8, CpuReg.R2, c.A1, c.T0, c.V0);
        }
#endif
        c.V0 = c.A1 << 1;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(CpuReg.R2, CpuReg.R5, 1, c.V0, c.A1);
        }
#endif
        c.V0 = c.V0 + c.A1;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(CpuReg.R2, CpuReg.R2, CpuReg.R5, c.V0, c.V0 - c.A1, c.A1);
        }
#endif
        c.A1 = c.V1 - c.V0;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sub(CpuReg.R5, CpuReg.R3, CpuReg.R2, c.A1, c.V1, c.V0);
        }
#endif
        c.V0 = (uint)(c.A0<14 ? 1 : 0);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(CpuReg.R2, CpuReg.R4, 0xE, c.V0, c.A0);
        }
#endif
        if (c.V0 == 0) {
            c.V0 = 0x80100000;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(CpuReg.R2, c.V0);
            }
#endif
            func_8010284C(c, m);
            return;
        }
        c.V0 = 0x80100000;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lui(CpuReg.R2, c.V0);
        }
#endif
        c.V0 = c.V0 + 220;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(CpuReg.R2, CpuReg.R2, 0xDC, c.V0, c.V0 - 220);
        }
#endif
        c.V1 = c.A0 << 2;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sll(CpuReg.R3, CpuReg.R4, 2, c.V1, c.A0);
        }
#endif
        c.V1 = c.V1 + c.V0;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Add(CpuReg.R3, CpuReg.R3, CpuReg.R2, c.V1, c.V1 - c.V0, c.V0);
        }
#endif
        c.V0 = e.ReadU32(c.V1);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R2, c.V1, c.V0);
        }
#endif
        Dispatcher.Call(c, m, c.V0);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801027EC_stage5(CpuContext c, IMemory m) {
        PSMemory e = (PSMemory)m;
        c.V1 = e.ReadU16(c.SP + (uint)0x38);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(CpuReg.R3, c.SP + (uint)0x38, c.V1);
        }
#endif
        c.V0 = e.ReadU16(c.SP + (uint)0x3C);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(CpuReg.R2, c.SP + (uint)0x3C, c.V0);
        }
#endif
        e.WriteU16(c.SP + (uint)0x18, (ushort)c.S0);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(CpuReg.R16, c.SP + (uint)0x18, c.S0);
        }
#endif
        e.WriteU16(c.SP + (uint)0x1A, (ushort)c.S0);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(CpuReg.R16, c.SP + (uint)0x1A, c.S0);
        }
#endif
        c.V0 = c.V0 + 16;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(CpuReg.R2, CpuReg.R2, 0x10, c.V0, c.V0 - 16);
        }
#endif
        e.WriteU16(c.SP + (uint)0x14, (ushort)c.V1);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(CpuReg.R3, c.SP + (uint)0x14, c.V1);
        }
#endif
        e.WriteU16(c.SP + (uint)0x16, (ushort)c.V0);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(CpuReg.R2, c.SP + (uint)0x16, c.V0);
        }
#endif
        c.V0 = (uint)(short)e.ReadU16(c.S1 - 2);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(CpuReg.R2, c.S1 - 2, c.V0);
        }
#endif
        if (c.V0 == 0) {
            c.V0 = 2;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(CpuReg.R2, c.V0);
            }
#endif
        } else {
            c.V0 = 2;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(CpuReg.R2, c.V0);
            }
#endif
            c.A2 = c.V0 - c.A2;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(CpuReg.R6, CpuReg.R2, CpuReg.R6, c.A2, c.V0, c.V0 - c.A2);
            }
#endif
            c.A1 = c.V0 - c.A1;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sub(CpuReg.R5, CpuReg.R2, CpuReg.R5, c.A1, c.V0, c.V0 - c.A1);
            }
#endif
        }
        c.V0 = (uint)(short)e.ReadU16(c.S1);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(CpuReg.R2, c.S1, c.V0);
        }
#endif
        if (c.V0 != 0) {
            c.V0 = 487;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(CpuReg.R2, c.V0);
            }
#endif
        } else {
            c.V0 = 487;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(CpuReg.R2, c.V0);
            }
#endif
            c.V0 = 486;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(CpuReg.R2, c.V0);
            }
#endif
        }
        e.WriteU16(c.SP + (uint)0x22, (ushort)c.V0);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sh(CpuReg.R2, c.SP + (uint)0x22, c.V0);
        }
#endif
        c.V1 = (uint)(short)e.ReadU16(c.S2);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(CpuReg.R3, c.S2, c.V1);
        }
#endif
        c.V0 = (uint)(c.V1<14 ? 1 : 0);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Sltiu(CpuReg.R2, CpuReg.R3, 0xE, c.V0, c.V1);
        }
#endif
        if (c.V0 == 0) {
            c.V0 = 0x80100000;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(CpuReg.R2, c.V0);
            }
#endif
        } else {
            c.V0 = 0x80100000;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lui(CpuReg.R2, c.V0);
            }
#endif
            c.V0 = c.V0 + 276;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(CpuReg.R2, CpuReg.R2, 0x114, c.V0, c.V0 - 276);
            }
#endif
            uint tableIndex = c.V1;
            c.V1 = c.V1 << 2;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Sll(CpuReg.R3, CpuReg.R3, 2, c.V1, tableIndex);
            }
#endif
            c.V1 = c.V1 + c.V0;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Add(CpuReg.R3, CpuReg.R3, CpuReg.R2, c.V1, c.V1 - c.V0, c.V0);
            }
#endif
            c.V0 = e.ReadU32(c.V1);
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Lw(CpuReg.R2, c.V1, c.V0);
            }
#endif
            Dispatcher.Call(c, m, c.V0);
            return;
        }
        c.A0 = c.SP + (uint)0x10;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(CpuReg.R4, CpuReg.SP, 0x10, c.A0, c.SP);
        }
#endif
        {
            c.A1 = c.S6;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Move(CpuReg.R5, CpuReg.R22, c.A1);
            }
#endif
            c.A2 = 18;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Const(CpuReg.R6, c.A2);
            }
#endif
        }
        c.RA = 0x8010295C;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(CpuReg.R31, c.RA);
        }
#endif
        {
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        }
        c.S2 = c.S2 + (uint)0xA;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(CpuReg.R18, CpuReg.R18, 0xA, c.S2, c.S2 - 10);
        }
#endif
        c.V1 = (uint)(short)e.ReadU16(c.S2);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lh(CpuReg.R3, c.S2, c.V1);
        }
#endif
        c.V0 = 255;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Const(CpuReg.R2, c.V0);
        }
#endif
        if (c.V1 != c.V0) {
            c.S1 = c.S1 + (uint)0xA;
#if RECOMP_FLOAT_TRACKING
            if (Pgxp.CpuTracking) {
                PgxpCpu.Addi(CpuReg.R17, CpuReg.R17, 0xA, c.S1, c.S1 - 10);
            }
#endif
            func_80102654(c, m);
            return;
        }
        c.S1 = c.S1 + (uint)0xA;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(CpuReg.R17, CpuReg.R17, 0xA, c.S1, c.S1 - 10);
        }
#endif
        c.RA = e.ReadU32(c.SP + (uint)0x5C);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R31, c.SP + (uint)0x5C, c.RA);
        }
#endif
        c.S6 = e.ReadU32(c.SP + (uint)0x58);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R22, c.SP + (uint)0x58, c.S6);
        }
#endif
        c.S5 = e.ReadU32(c.SP + (uint)0x54);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R21, c.SP + (uint)0x54, c.S5);
        }
#endif
        c.S4 = e.ReadU32(c.SP + (uint)0x50);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R20, c.SP + (uint)0x50, c.S4);
        }
#endif
        c.S3 = e.ReadU32(c.SP + (uint)0x4C);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R19, c.SP + (uint)0x4C, c.S3);
        }
#endif
        c.S2 = e.ReadU32(c.SP + (uint)0x48);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R18, c.SP + (uint)0x48, c.S2);
        }
#endif
        c.S1 = e.ReadU32(c.SP + (uint)0x44);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R17, c.SP + (uint)0x44, c.S1);
        }
#endif
        c.S0 = e.ReadU32(c.SP + (uint)0x40);
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Lw(CpuReg.R16, c.SP + (uint)0x40, c.S0);
        }
#endif
        c.SP = c.SP + (uint)0x60;
#if RECOMP_FLOAT_TRACKING
        if (Pgxp.CpuTracking) {
            PgxpCpu.Addi(CpuReg.R29, CpuReg.R29, 0x60, c.SP, c.SP - 0x60u);
        }
#endif
    }
}
