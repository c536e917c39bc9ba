/*
 * Runs one update step for the object whose address arrives in A0, keeping that address in S0
 * throughout. The word at offset 100 is lowered by 8192 on every call. Once it drops below
 * -131072, the object goes to CastlevaniaChronicles_main.func_80029720 and nothing else changes.
 * Otherwise func_8010C7FC runs, the 16-bit counter at offset 86 advances, and bit 0 of byte 9
 * flips on every fourth count. A value from CastlevaniaChronicles_main.func_8001478C, derived from
 * the counter, is stored at offset 116 and added, divided by 128, to the word at offset 88.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage8
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010C070(CpuContext c, IMemory m)
        {
            PSMemory mem = (PSMemory)m;
                // The old SP is kept only so the tracking call can record both the source and the
                // result of the 24-byte frame allocation.
                uint ___Pgxp_pgxpSp4 = c.SP;
                c.SP = c.SP - 24;
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, (short)-24, c.SP, ___Pgxp_pgxpSp4);
                }
            // S0 and RA are spilled to SP+16 and SP+20 because S0 is reused for the object pointer
            // and both call paths overwrite RA; the epilogue reloads them from these same slots.
            mem.WriteU32(c.SP + 16, c.S0);
            if (Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sw(16, (uint)(c.SP + 16), c.S0);
            }
            // S0 keeps the object address so every field access after the calls below still finds
            // the object.
            c.S0 = c.A0;
            if (Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Move(16, 4, c.S0);
            }
            mem.WriteU32(c.SP + 20, c.RA);
            if (Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sw(31, (uint)(c.SP + 20), c.RA);
            }
            c.V0 = mem.ReadU32(c.S0 + 100);
            if (Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lw(2, (uint)(c.S0 + 100), c.V0);
            }
            // V1 becomes 0xFFFE0000, which is -131072 when compared as a signed value; it is the
            // lower limit for the field at offset 100.
            c.V1 = 4294836224;
            if (Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lui(3, 4294836224);
            }
            uint ___Pgxp_addiu4 = c.V0;
                c.V0 = c.V0 - 8192;
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Addi(2, 2, (short)-8192, c.V0, ___Pgxp_addiu4);
                }
            // The reduced value is written back before the test, so it persists whichever branch
            // runs.
            mem.WriteU32(c.S0 + 100, c.V0);
            if (Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Sw(2, (uint)(c.S0 + 100), c.V0);
            }
            uint ___Pgxp_slt1 = c.V0;
                uint ___Pgxp_slt5 = c.V1;
                // The compare is signed. Starting from 0, the field reaches -131072 after 16 calls
                // and still takes the else branch; the 17th call gives -139264, which is below the
                // limit.
                c.V0 = (int)c.V0 < (int)c.V1 ? 1U : 0U;
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Slt(2, 2, 3, c.V0, ___Pgxp_slt1, ___Pgxp_slt5);
                }
            if (c.V0 != 0)
            {
                // A0 still equals S0 here, so func_80029720 receives the object pointer; RA is set
                // to the address this call returns to.
                c.RA = 2148581540u;
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, 2148581540u);
                }
                CastlevaniaChronicles_main.func_80029720(c, m);
            }
            else
            {
                // func_8010C7FC receives the object pointer in A0.
                c.A0 = c.S0;
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Move(4, 16, c.A0);
                }
                c.RA = 2148581556u;
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, 2148581556u);
                }
                func_8010C7FC(c, m);
                // The counter is read zero-extended and then incremented. WriteU16 keeps only the
                // low 16 bits, so 65535 wraps to 0 in memory while V0 holds 65536, whose low two
                // bits are also 0.
                c.V0 = mem.ReadU16(c.S0 + 86);
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Lh(2, (uint)(c.S0 + 86), c.V0);
                }
                uint ___Pgxp_pgxpV0_1 = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Addi(2, 2, (short)1, c.V0, ___Pgxp_pgxpV0_1);
                    }
                mem.WriteU16(c.S0 + 86, (ushort)c.V0);
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Sh(2, (uint)(c.S0 + 86), c.V0);
                }
                uint ___Pgxp_andi1 = c.V0;
                    c.V0 = c.V0 & 3;
                    if (Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Andi(2, 2, (ushort)3, c.V0, ___Pgxp_andi1);
                    }
                // Runs only when the new counter is a multiple of 4 (4, 8, 12, ...).
                if (c.V0 == 0)
                {
                    c.V1 = mem.ReadU8(c.S0 + 9);
                    if (Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Invalidate(3);
                    }
                    uint ___Pgxp_andi5 = c.V1;
                        c.V0 = c.V1 & 1;
                        if (Pgxp.Pgxp.CpuTracking) {
                            PgxpCpu.Andi(2, 3, (ushort)1, c.V0, ___Pgxp_andi5);
                        }
                    // An odd byte is decremented and an even byte incremented, so either path
                    // flips bit 0: 5 becomes 4 and 4 becomes 5, and the byte never overflows.
                    if (c.V0 != 0)
                    {
                        uint ___Pgxp_addiu2 = c.V1;
                            c.V0 = c.V1 - 1;
                            if (Pgxp.Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 3, (short)-1, c.V0, ___Pgxp_addiu2);
                            }
                    }
                    else
                    {
                        // The V1-1 result is overwritten at once by V1+1, so only the increment
                        // reaches the store.
                        uint ___Pgxp_addiu3 = c.V1;
                            c.V0 = c.V1 - 1;
                            if (Pgxp.Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 3, (short)-1, c.V0, ___Pgxp_addiu3);
                            }
                        uint ___Pgxp_addiu5 = c.V1;
                            c.V0 = c.V1 + 1;
                            if (Pgxp.Pgxp.CpuTracking) {
                                PgxpCpu.Addi(2, 3, (short)1, c.V0, ___Pgxp_addiu5);
                            }
                    }
                    mem.WriteU8(c.S0 + 9, (byte)c.V0);
                    if (Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.InvalidateMem(c.S0 + 9, c.V0);
                    }
                }
                // The counter is re-read so the argument uses the wrapped 16-bit value. Shifting
                // by 2 and masking with 252 gives multiples of 4 from 0 to 252; for example,
                // counter 70 gives 280 & 252 = 24, so the argument repeats every 64 counts.
                c.A0 = mem.ReadU16(c.S0 + 86);
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Lh(4, (uint)(c.S0 + 86), c.A0);
                }
                uint ___Pgxp_sll1 = c.A0;
                    c.A0 = c.A0 << 2;
                    if (Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Sll(4, 4, 2, c.A0, ___Pgxp_sll1);
                    }
                uint ___Pgxp_andi2 = c.A0;
                    c.A0 = c.A0 & 252;
                    if (Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Andi(4, 4, (ushort)252, c.A0, ___Pgxp_andi2);
                    }
                c.RA = 2148581632u;
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Const(31, 2148581632u);
                }
                CastlevaniaChronicles_main.func_8001478C(c, m);
                // The callee's result comes back in V0.
                c.V1 = c.V0;
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Move(3, 2, c.V1);
                }
                // Both branches store the raw result at offset 116. Only negative results get 127
                // added, which makes the shift by 7 below round toward zero like a division by
                // 128: -200 becomes -73, which shifts to -1 where a bare shift would give -2,
                // while 300 shifts to 2.
                if ((int)c.V1 >= 0)
                {
                    mem.WriteU32(c.S0 + 116, c.V1);
                    if (Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, (uint)(c.S0 + 116), c.V1);
                    }
                }
                else
                {
                    mem.WriteU32(c.S0 + 116, c.V1);
                    if (Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Sw(3, (uint)(c.S0 + 116), c.V1);
                    }
                    uint ___Pgxp_addiu1 = c.V1;
                        c.V1 = c.V1 + 127;
                        if (Pgxp.Pgxp.CpuTracking) {
                            PgxpCpu.Addi(3, 3, (short)127, c.V1, ___Pgxp_addiu1);
                        }
                }
                // The word at offset 88 accumulates the scaled result on each call that reaches
                // this path.
                c.V0 = mem.ReadU32(c.S0 + 88);
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Lw(2, (uint)(c.S0 + 88), c.V0);
                }
                uint ___Pgxp_sra1 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 7);
                    if (Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Sra(3, 3, 7, c.V1, ___Pgxp_sra1);
                    }
                uint ___Pgxp_addu1 = c.V0;
                    uint ___Pgxp_addu4 = c.V1;
                    c.V0 = c.V0 + c.V1;
                    if (Pgxp.Pgxp.CpuTracking) {
                        PgxpCpu.Add(2, 2, 3, c.V0, ___Pgxp_addu1, ___Pgxp_addu4);
                    }
                mem.WriteU32(c.S0 + 88, c.V0);
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Sw(2, (uint)(c.S0 + 88), c.V0);
                }
            }
            // RA and S0 are restored from their slots, then the frame is released so SP matches
            // its value on entry.
            c.RA = mem.ReadU32(c.SP + 20);
            if (Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lw(31, (uint)(c.SP + 20), c.RA);
            }
            c.S0 = mem.ReadU32(c.SP + 16);
            if (Pgxp.Pgxp.CpuTracking) {
                PgxpCpu.Lw(16, (uint)(c.SP + 16), c.S0);
            }
                uint ___Pgxp_pgxpSp7 = c.SP;
                c.SP = c.SP + 24;
                if (Pgxp.Pgxp.CpuTracking) {
                    PgxpCpu.Addi(29, 29, (short)24, c.SP, ___Pgxp_pgxpSp7);
                }
        }
    }
}
