/*
 * Fills in entries of an array of fixed-size records spaced 16436 bytes apart from 0x80110000 -
 * 3936. The argument in A0 and the byte at 0x80060000 - 27916 decide which helper calls run first.
 * When A0 is nonzero and that byte is neither 2 nor 11, it calls func_800131DC once and
 * func_80012E1C twice, then passes records 0, 1 and 2 to func_80013A44 and func_80013850. When A0
 * is zero, it calls func_800131DC once and passes records 1 and 0 to func_80013A44. Both paths
 * then loop over the first N records, with N read from the byte at 0x80060000 - 27951, writing
 * fixed bytes and two flag-dependent halfwords into each. Every guarded PgxpCpu call runs only
 * while Pgxp.CpuTracking is set and receives the register numbers and values just written.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage4 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_801015E4_stage4(CpuContext c, IMemory m) {
            PSMemory mem = (PSMemory)(object)m;
            // Reserves a 32-byte frame: RA goes at SP+28, S0 at SP+24, and SP+16 carries the
            // stack-passed fifth argument for the record calls.
            uint _sp = c.SP;
            c.SP -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x20, c.SP, _sp);
            mem.WriteU32(c.SP + 28, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 28, c.RA);
            // A nonzero A0 takes the three-record path below and zero takes the two-record path in
            // the else arm; each arm saves S0 before reusing it as a record pointer.
            if (c.A0 != 0) {
            mem.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            c.V0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.V1 = mem.ReadU8(c.V0 - 27916); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Values 2 and 11 skip every call and go straight to the count loop. V0 and A1 are
            // assigned in both arms of each test, so they hold the same value whichever way it
            // goes.
            if (c.V1 == c.V0) {
            c.V0 = 11; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
            c.V0 = 11; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 == c.V0) {
            c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            } else {
            // Each of the next three calls takes a word from the table near 0x80110000 - 3948 in
            // A0, a constant pair in A1/A2 and zero in A3. The pairs are (4, 960), then (23, 992),
            // then (26, 1008).
            c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 960; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = mem.ReadU32(c.V0 - 3948); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 3948, c.A0);
            c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x80101684; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800131DC(c, m);
            c.A1 = 23; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 992; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = mem.ReadU32(c.V0 - 3944); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 3944, c.A0);
            c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x8010169C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            c.A1 = 26; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 1008; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = mem.ReadU32(c.V0 - 3940); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 3940, c.A0);
            c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x801016B4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80012E1C(c, m);
            // Record 0 starts at 0x80110000 - 3936, and records 1 and 2 follow 16436 bytes apart,
            // at +12500 and +28936. Each gets the word from -3976, -3972 or -3968 in A1 plus the
            // matching constant pair in A2/A3.
            c.S0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            uint _sv = c.S0; c.S0 = c.S0 - 3936; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -0xF60, c.S0, _sv);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A2 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = mem.ReadU32(c.V0 - 3976); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 3976, c.A1);
            c.A3 = 960; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            // The fifth argument goes through the stack slot at SP+16 and is rewritten as zero
            // before every record call.
            mem.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            c.RA = 0x801016D8; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80013A44(c, m);
            uint _sw = c.S0; c.A0 = c.S0 + 16436; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 0x4034, c.A0, _sw);
            c.A2 = 23; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = mem.ReadU32(c.V0 - 3972); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 3972, c.A1);
            c.A3 = 992; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            mem.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            c.RA = 0x801016F4; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80013850(c, m);
            c.A0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
            uint _sx = c.A0; c.A0 = c.A0 + 28936; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 0x7108, c.A0, _sx);
            c.A2 = 26; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = mem.ReadU32(c.V0 - 3968); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 3968, c.A1);
            c.A3 = 1008; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            mem.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            c.RA = 0x80101714; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80013850(c, m);
            }
            }
            // V1 must hold 0x80060000 on both paths because the count read after the branch is
            // addressed from it.
            c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            } else {
            mem.WriteU32(c.SP + 24, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 24, c.S0);
            c.A1 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A2 = 960; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = mem.ReadU32(c.V0 - 3952); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.V0 - 3952, c.A0);
            c.A3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, c.A3);
            c.RA = 0x8010160C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_800131DC(c, m);
            c.S0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(16, c.S0);
            // S0 points at record 1 (0x80110000 + 12500). The second call below steps back 16436
            // to record 0, so this path passes records in the order 1, 0, both with the pair (4,
            // 960).
            uint _ss = c.S0; c.S0 = c.S0 + 12500; if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 0x30D4, c.S0, _ss);
            c.A0 = c.S0; if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
            c.A2 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = mem.ReadU32(c.V0 - 3980); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 3980, c.A1);
            c.A3 = 960; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            mem.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            c.RA = 0x80101630; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80013A44(c, m);
            uint _su = c.S0; c.A0 = c.S0 - 16436; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -0x4034, c.A0, _su);
            c.A2 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A1 = mem.ReadU32(c.V0 - 3984); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.V0 - 3984, c.A1);
            c.A3 = 960; if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
            mem.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 16, 0);
            c.RA = 0x8010164C; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80013A44(c, m);
            c.V1 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
            }
            // The byte at 0x80060000 - 27951 gives the number of records the loop visits; zero
            // skips the loop entirely.
            c.V0 = mem.ReadU8(c.V1 - 27951); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            if (c.V0 == 0) {
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            } else {
            c.A1 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(5, 0, c.A1);
            // A1 is the record index and A2 the byte value 128 written into each record. T0 and A3
            // both hold 0x80060000 for the flag and count reads, and V1 walks the records from
            // record 0.
            c.A2 = 128; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.T0 = 0x80060000; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            c.A3 = c.V1; if (Pgxp.CpuTracking) PgxpCpu.Move(7, 3, c.A3);
            c.V0 = 0x80110000; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            uint _sy = c.V0; c.V1 = c.V0 - 3936; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, -0xF60, c.V1, _sy);
            while (true) {
            // Interrupts are polled once per record while the loop runs.
            Interrupts.Poll(c, m);
            mem.WriteU8(c.V1 + 16, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16, c.A2);
            mem.WriteU8(c.V1 + 17, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 17, c.A2);
            mem.WriteU8(c.V1 + 18, (byte)c.A2); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 18, c.A2);
            // When the byte at 0x80060000 - 28080 is nonzero, the record gets 40 at +6 and 192 at
            // +10; when it is zero, it gets 16 and 232.
            c.A0 = mem.ReadU8(c.T0 - 28080); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
            c.V0 = 40; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 == 0) {
            c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.V1 + 6, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 6, c.V0);
            c.V0 = 192; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.A0 == 0) {
            c.V0 = 232; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            mem.WriteU16(c.V1 + 10, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.V1 + 10, c.V0);
            // The count is read from memory again on every pass, so the loop bound follows its
            // current value rather than the one read before the loop.
            c.V0 = mem.ReadU8(c.A3 - 27951); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            uint _sz = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 1, c.A1, _sz);
            // Signed compare of the incremented index with the count. With a count of 3 the index
            // becomes 1, 2, 3, and the loop exits after record 2 because 3 < 3 is false. The count
            // is an unsigned byte, so the bound is never negative.
            uint _ta = c.A1; uint _tb = c.V0; c.V0 = (int)_ta < (int)_tb ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 5, 2, c.V0, _ta, _tb);
            if (c.V0 == 0) break;
            uint _tc = c.V1; c.V1 = c.V1 + 16436; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x4034, c.V1, _tc);
            }
            // V1 ends one stride past the last record written and is not read again before return.
            uint _td = c.V1; c.V1 = c.V1 + 16436; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 0x4034, c.V1, _td);
            }
            // Restores RA and S0 and releases the 32 bytes. Both the nonzero and zero paths saved
            // S0 at SP+24, so the restore holds on every route.
            c.RA = mem.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 28, c.RA);
            c.S0 = mem.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 24, c.S0);
            uint _te = c.SP; c.SP = c.SP + 32; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 0x20, c.SP, _te);
        }
    }
}
