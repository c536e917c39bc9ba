/*
 * Draws four sprites by calling GsSortFlipSprite four times on one record at SP+16 in this stack
 * frame, then restores RA and S0–S7 and pops the 104-byte frame. Each MIPS instruction becomes one
 * statement on the CpuContext registers and PSMemory, and each statement is mirrored to PGXP when
 * CpuTracking is on. Before each call, the code rewrites the record's halfwords at +20/+22 and
 * +24/+26 and its bytes at +30/+31 from stack slots SP+56/SP+60 and from values computed from
 * S0–S6. Fields that are not rewritten carry over to the next call, so every write must come
 * before the call that reads it.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Memory.PSMemory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80104EDC_stage4(CpuContext c, IMemory m) {
        // The memory passed in must be a PSMemory, or this cast throws. Reads and writes go
        // through ps, while the original m is handed to the callee.
        var ps = (PSMemory)m;
        /* func_80104EDC_stage4 */ {
            { uint _s = c.V1; c.V0 = c.V1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, _s); };
            { uint _a = c.V0; uint _b = c.V1; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, _a, _b); }
            { uint _a = c.A3; uint _b = c.V0; c.A3 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(7, 7, 2, c.A3, _a, _b); }
            { uint _s = c.A3; c.A3 = c.A3 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 7, 4, c.A3, _s); }
            { uint _s = c.A3; c.A3 = c.A3 - 96; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -96, c.A3, _s); }
            ps.WriteU8(c.SP + 30u, (byte)c.A3); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.A3);
            // The first call uses A0–A2 and the rest of the record as they stand on entry; only
            // byte SP+30 is set here. RA gets the console return address, so anything that reads
            // it sees what the jal would have left.
            c.RA = 0x80104EF8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            c.A3 = c.S1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 17, c.A3);
            // Byte SP+30 is fixed at 208 for the second sprite. A3 takes its copy of S1 first, so
            // the biasing below does not touch S1.
            c.V0 = 208; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ps.WriteU8(c.SP + 30u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            // Adding 7 to a negative S1 makes the arithmetic shift by 3 truncate toward zero,
            // which matches signed division by 8.
            if ((int)c.S1 < 0) { uint _s = c.S1; c.A3 = c.S1 + 7; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 17, 7, c.A3, _s); }
            { uint _s = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _s); }
            // A0 and A1 are set again before each later call, because the callee may change
            // argument registers. A2 is also set to 14 before every call.
            c.A1 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            c.A2 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            { uint _s = c.A3; c.V1 = (uint)((int)c.A3 >> 3); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 3, c.V1, _s); }
            { uint _s = c.A3; c.V0 = c.A3 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 31, c.V0, _s); }
            { uint _a = c.V1; uint _b = c.V0; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, _a, _b); }
            { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _s); }
            { uint _s = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _s); }
            { uint _a = c.V1; uint _b = c.V0; c.V1 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _a, _b); }
            { uint _s = c.V1; c.V1 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, _s); }
            // These halfword loads are zero-extended, but only their low 16 bits are stored back,
            // so sign extension would not change the result.
            c.A3 = ps.ReadU16(c.SP + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 56u, c.A3);
            c.V0 = ps.ReadU16(c.SP + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60u, c.V0);
            { uint _s = c.V1; c.V1 = c.V1 - 96; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -96, c.V1, _s); }
            ps.WriteU8(c.SP + 31u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
            // For the second sprite, S0 fills both +24 and +26, and the pair at +20/+22 becomes
            // (SP+56, SP+60-9).
            ps.WriteU16(c.SP + 24u, (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 24u, c.S0);
            ps.WriteU16(c.SP + 26u, (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
            { uint _s = c.V0; c.V0 = c.V0 - 9; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -9, c.V0, _s); }
            ps.WriteU16(c.SP + 20u, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 20u, c.A3);
            ps.WriteU16(c.SP + 22u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            // Second call. Everything after this rebuilds A0 and A1 and overwrites the fields the
            // next sprite needs.
            c.RA = 0x80104F5C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            { uint _s = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _s); }
            c.A1 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            { uint _a = c.S2; uint _b = c.S5; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 21, c.V0, _a, _b); }
            { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _s); }
            { uint _s = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _s); }
            { uint _a = c.S2; uint _b = c.V0; c.V0 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 18, 2, c.V0, _a, _b); }
            { uint _s = c.V0; c.V0 = c.V0 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, _s); }
            { uint _s = c.V0; c.V0 = c.V0 + 96; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 96, c.V0, _s); }
            ps.WriteU8(c.SP + 31u, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = ps.ReadU16(c.SP + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            c.V1 = ps.ReadU16(c.SP + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            c.A2 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // For the third sprite, byte +30 is S6, +24 is S3, +26 is S0, and the position is
            // (SP+56+8, SP+60+24).
            ps.WriteU8(c.SP + 30u, (byte)c.S6); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.S6);
            ps.WriteU16(c.SP + 24u, (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24u, c.S3);
            ps.WriteU16(c.SP + 26u, (ushort)c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 26u, c.S0);
            { uint _s = c.V0; c.V0 = c.V0 + 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8, c.V0, _s); }
            { uint _s = c.V1; c.V1 = c.V1 + 24; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 24, c.V1, _s); }
            ps.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            ps.WriteU16(c.SP + 22u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            // Third call. The fourth sprite keeps none of these fields unchanged except those it
            // rewrites below.
            c.RA = 0x80104FAC; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            c.V0 = 0x92490000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            { uint _s = c.V0; c.V0 = c.V0 | 0x2493; if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 0x2493, c.V0, _s); }
            { uint _s = c.SP; c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _s); }
            { uint _a = c.S1; uint _b = c.V0; long _r = (long)(int)_a * (long)(int)_b; c.LO = (uint)_r; c.HI = (uint)(_r >> 32); if (Pgxp.CpuTracking) PgxpCpu.Mult(17, 2, c.HI, c.LO, _a, _b, true); }
            c.A1 = c.S7; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 23, c.A1);
            c.V0 = ps.ReadU16(c.SP + 56u); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56u, c.V0);
            c.V1 = ps.ReadU16(c.SP + 60u); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60u, c.V1);
            c.A2 = 14; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // For the fourth sprite, byte +31 is S6, both +24 and +26 are S3, and the position is
            // (SP+56+22, SP+60+6).
            ps.WriteU8(c.SP + 31u, (byte)c.S6); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S6);
            ps.WriteU16(c.SP + 24u, (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 24u, c.S3);
            ps.WriteU16(c.SP + 26u, (ushort)c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sh(19, c.SP + 26u, c.S3);
            { uint _s = c.V0; c.V0 = c.V0 + 22; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 22, c.V0, _s); }
            { uint _s = c.V1; c.V1 = c.V1 + 6; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 6, c.V1, _s); }
            ps.WriteU16(c.SP + 20u, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            ps.WriteU16(c.SP + 22u, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            // Computes V1 = ((HI + S1) >> 2) - S4 and then takes its signed remainder by 2, which
            // is -1, 0 or 1. The result times 16 plus 112 goes to byte SP+30. For example, V1=-3
            // gives remainder -1 and byte 96.
            c.T0 = c.HI; if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
            { uint _a = c.T0; uint _b = c.S1; c.V1 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 8, 17, c.V1, _a, _b); }
            { uint _s = c.V1; c.V1 = (uint)((int)c.V1 >> 2); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 2, c.V1, _s); }
            { uint _a = c.V1; uint _b = c.S4; c.V1 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 20, c.V1, _a, _b); }
            { uint _s = c.V1; c.V0 = c.V1 >> 31; if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, _s); }
            { uint _a = c.V1; uint _b = c.V0; c.V0 = _a + _b; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, _a, _b); }
            { uint _s = c.V0; c.V0 = (uint)((int)c.V0 >> 1); if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _s); }
            { uint _s = c.V0; c.V0 = c.V0 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _s); }
            { uint _a = c.V1; uint _b = c.V0; c.V1 = _a - _b; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, _a, _b); }
            { uint _s = c.V1; c.V1 = c.V1 << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 4, c.V1, _s); }
            { uint _s = c.V1; c.V1 = c.V1 + 112; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 112, c.V1, _s); }
            ps.WriteU8(c.SP + 30u, (byte)c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V1);
            // Fourth call. It reads the byte written just above.
            c.RA = 0x8010501C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA); CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // These restores read through SP, so the 104-byte pop must come after all of them.
            c.RA = ps.ReadU32(c.SP + 96u); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 96u, c.RA);
            c.S7 = ps.ReadU32(c.SP + 92u); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 92u, c.S7);
            c.S6 = ps.ReadU32(c.SP + 88u); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 88u, c.S6);
            c.S5 = ps.ReadU32(c.SP + 84u); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 84u, c.S5);
            c.S4 = ps.ReadU32(c.SP + 80u); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 80u, c.S4);
            c.S3 = ps.ReadU32(c.SP + 76u); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 76u, c.S3);
            c.S2 = ps.ReadU32(c.SP + 72u); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
            c.S1 = ps.ReadU32(c.SP + 68u); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
            c.S0 = ps.ReadU32(c.SP + 64u); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
            { uint _s = c.SP; c.SP = c.SP + 104; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 104, c.SP, _s); }
            return;
        }
    }
}
