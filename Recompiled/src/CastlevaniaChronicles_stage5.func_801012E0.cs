/*
 * Runs a fixed sequence of calls on the emulated CPU state. It makes two calls to func_800131DC
 * and three to func_80013A44 with constant addresses and sizes. It then rewrites fields in a run
 * of records spaced 16436 bytes apart and, only when S1 equals 3, runs a further chain of calls
 * and byte writes. Arguments go in A0–A3, with a fifth word at SP+16 for func_80013A44, and every
 * register change is mirrored to PgxpCpu while Pgxp.CpuTracking is on. No frame is built here: SP
 * must already point at a 40-byte frame holding saved RA, S2, S1 and S0, which are reloaded and
 * released before returning.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Interrupts;
using static CastlevaniaChronicles_main;

/// <summary>
/// Generated recompiled functions.
/// </summary>
public static partial class CastlevaniaChronicles_stage5 {
    /// <summary>
    /// Takes its inputs from register state (S1, S2, SP) and memory rather than from C# parameters,
    /// and leaves its results in memory and registers; m must be a PSMemory or the cast throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801012E0_stage5(CpuContext c, IMemory m) { PSMemory w = (PSMemory)m;
            // A full address is built from an upper half and OR'd lower bits, e.g. 2149056512 |
            // 268 = 2149056780.
            c.A0 = 2149056512; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
             uint old_a0_1 = c.A0; c.A0 = c.A0 | 268; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)(268&0xFFFF), c.A0, old_a0_1); }
            c.A1 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 960; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            // RA is set to the return address before each call, so called code that saves or reads
            // RA sees the value it expects.
            c.RA = 2148537080; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
             func_800131DC(c, m);
            c.A0 = 2149122048; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
             uint old_a0_2 = c.A0; c.A0 = c.A0 | 63728; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)(63728&0xFFFF), c.A0, old_a0_2); }
            c.A1 = 13; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.A2 = 976; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 0, c.A3); }
            c.RA = 2148537104; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
             func_800131DC(c, m);
            c.S0 = 2148597760; if (Pgxp.CpuTracking) { PgxpCpu.Lui(16, c.S0); }
             uint old_s0_57 = c.S0; c.S0 = c.S0 - 3504; if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, unchecked((short)(-3504)), c.S0, old_s0_57); }
            c.A0 = c.S0; if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 16, c.A0); }
            c.A1 = 2149187584; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
             uint old_a1_1 = c.A1; c.A1 = c.A1 | 20448; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort)(20448&0xFFFF), c.A1, old_a1_1); }
            c.A2 = 13; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 976; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            // The fifth argument goes in the stack slot past the four register arguments. The
            // first two func_80013A44 calls pass S2 here; the third passes 0.
            w.WriteU32(c.SP + 16, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 16, c.S2); }
            c.RA = 2148537140; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
             func_80013A44(c, m);
            c.A0 = c.S0 + 16436; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 16, unchecked((short)(16436)), c.A0, c.S0); }
            c.A1 = 2149187584; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
             uint old_a1_2 = c.A1; c.A1 = c.A1 | 21988; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort)(21988&0xFFFF), c.A1, old_a1_2); }
            c.A2 = 13; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 976; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            w.WriteU32(c.SP + 16, c.S2); if (Pgxp.CpuTracking) { PgxpCpu.Sw(18, c.SP + 16, c.S2); }
            c.RA = 2148537168; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
             func_80013A44(c, m);
            c.A0 = 2148597760; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
             uint old_a0_3 = c.A0; c.A0 = c.A0 + 29368; if (Pgxp.CpuTracking) { PgxpCpu.Addi(4, 4, unchecked((short)(29368)), c.A0, old_a0_3); }
            c.A1 = 2149187584; if (Pgxp.CpuTracking) { PgxpCpu.Lui(5, c.A1); }
             uint old_a1_3 = c.A1; c.A1 = c.A1 | 18908; if (Pgxp.CpuTracking) { PgxpCpu.Ori(5, 5, (ushort)(18908&0xFFFF), c.A1, old_a1_3); }
            c.A2 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
            c.A3 = 960; if (Pgxp.CpuTracking) { PgxpCpu.Const(7, c.A3); }
            w.WriteU32(c.SP + 16, 0); if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, c.SP + 16, 0); }
            c.RA = 2148537260; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
             func_80013A44(c, m);
            c.V1 = 2147876864; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            // The byte at 2147876864 - 27951 is the record count. ReadU8 zero-extends it to 0–255,
            // and a count of 0 skips the loop entirely.
            c.V0 = w.ReadU8(c.V1 - 27951); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
            if (c.V0 == 0) 
            { 
                   c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                 } else 
            { 
                   c.A1 = 0; if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 0, c.A1); }
                  c.A2 = 128; if (Pgxp.CpuTracking) { PgxpCpu.Const(6, c.A2); }
                  c.T0 = 2147876864; if (Pgxp.CpuTracking) { PgxpCpu.Lui(8, c.T0); }
                 // A3 keeps the base so the count can be reread on each pass once V1 becomes the
                 // record pointer; T0 holds the same base for the flag reads.
                 c.A3 = c.V1; if (Pgxp.CpuTracking) { PgxpCpu.Move(7, 3, c.A3); }
                 c.V0 = 2148597760; if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
                 c.V1 = c.V0 - 3504; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 2, unchecked((short)(-3504)), c.V1, c.V0); }
                 while (true) { 
                     // Polling each pass lets pending interrupts run; the count and flag are
                     // reread afterwards, so changes made then affect this loop.
                     Poll(c, m);
                    // Bytes 16, 17 and 18 of every record are set to 128 from A2.
                    w.WriteU8(c.V1 + 16, (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 16, c.A2); }
                    w.WriteU8(c.V1 + 17, (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 17, c.A2); }
                    w.WriteU8(c.V1 + 18, (byte)c.A2); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 + 18, c.A2); }
                 // This flag byte picks both halfwords: nonzero stores 40 at offset 6 and 192 at
                 // offset 10, zero stores 16 and 232.
                 c.A0 = w.ReadU8(c.T0 - 28080); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(4); }
                if (c.A0 != 0) 
                { 
                       c.V0 = 40; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } else 
                { 
                       // The 40 is overwritten at once, so a zero flag stores 16.
                       c.V0 = 40; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                      c.V0 = 16; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                     }
                w.WriteU16(c.V1 + 6, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 6, c.V0); }
                if (c.A0 != 0) 
                { 
                       c.V0 = 192; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    } else 
                { 
                       c.V0 = 192; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                      c.V0 = 232; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                     }
                w.WriteU16(c.V1 + 10, (ushort)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, c.V1 + 10, c.V0); }
                c.V0 = w.ReadU8(c.A3 - 27951); if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(2); }
                uint old_a1_4 = c.A1; c.A1 = c.A1 + 1; if (Pgxp.CpuTracking) { PgxpCpu.Addi(5, 5, unchecked((short)(1)), c.A1, old_a1_4); }
                // A1 counts records done and is compared signed, which acts as unsigned since the
                // count is 0–255. With a count of 2, records at 2148594256 and 2148610692 are
                // written, then 2 < 2 fails and the loop ends.
                uint old_v0_1 = c.V0; c.V0 = (uint)((int)c.A1 < (int)c.V0 ? 1U : 0U); if (Pgxp.CpuTracking) { PgxpCpu.Slt(2, 5, 2, c.V0, c.A1, old_v0_1); }
                if (c.V0 == 0) { 
                     break;
                 }
                uint old_v1_1 = c.V1; c.V1 = c.V1 + 16436; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(16436)), c.V1, old_v1_1); }
                } 
                // Runs once after the loop ends, leaving V1 one stride past the last record
                // written.
                uint old_v1_2 = c.V1; c.V1 = c.V1 + 16436; if (Pgxp.CpuTracking) { PgxpCpu.Addi(3, 3, unchecked((short)(16436)), c.V1, old_v1_2); }
               }
              c.V0 = 3; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
             // S1 is never assigned in this method, so its incoming value alone decides whether
             // this chain runs.
             if (c.S1 == c.V0) { 
                  c.RA = 2148537392; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                 func_80014B3C(c, m);
            c.V1 = 2147876864; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 20; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The byte at base - 28026 is set to 20 after func_80014B3C and before func_8001624C.
            w.WriteU8(c.V1 - 28026, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28026, c.V0); }
            c.RA = 2148537408; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
             func_8001624C(c, m);
            // func_80016498 and func_80016508 both get A0 = 2149187584 | 45044 and A1 = 4, with
            // func_800149AC between them. A0 and A1 are rebuilt for the second call, so nothing
            // depends on them surviving the calls.
            c.A0 = 2149187584; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
             uint old_a0_4 = c.A0; c.A0 = c.A0 | 45044; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)(45044&0xFFFF), c.A0, old_a0_4); }
            c.A1 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2148537424; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
             func_80016498(c, m);
            c.RA = 2148537432; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
             func_800149AC(c, m);
            c.A0 = 2149187584; if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
             uint old_a0_5 = c.A0; c.A0 = c.A0 | 45044; if (Pgxp.CpuTracking) { PgxpCpu.Ori(4, 4, (ushort)(45044&0xFFFF), c.A0, old_a0_5); }
            c.A1 = 4; if (Pgxp.CpuTracking) { PgxpCpu.Const(5, c.A1); }
            c.RA = 2148537448; if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
             func_80016508(c, m);
            c.V1 = 2147876864; if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
            c.V0 = 1; if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The byte at base - 28012 is set to 1 only after every call in this branch has
            // returned.
            w.WriteU8(c.V1 - 28012, (byte)c.V0); if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.V1 - 28012, c.V0); }
             }
            // Restores the caller's RA, S2, S1 and S0 from offsets 36 down to 24 of the frame,
            // undoing the S0 and S1 use above.
            c.RA = w.ReadU32(c.SP + 36); if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 36, c.RA); }
            c.S2 = w.ReadU32(c.SP + 32); if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 32, c.S2); }
            c.S1 = w.ReadU32(c.SP + 28); if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 28, c.S1); }
            c.S0 = w.ReadU32(c.SP + 24); if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 24, c.S0); }
             // Adding 40 releases the frame, so it must equal the size of the frame SP pointed at
             // on entry.
             uint old_sp_4 = c.SP; c.SP = c.SP + 40; if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, (short)(40), c.SP, old_sp_4); }
            return;
     }
}
