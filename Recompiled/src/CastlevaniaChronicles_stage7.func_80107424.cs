/*
 * Initializes a destination object at V1 from a source object at S2, then tries six times to claim
 * a free slot in a 36-entry, 24-byte-per-entry table for that source. Each claimed slot leads to
 * filling the table entry for the current pass with positions taken from the source and offset by
 * values from func_80014754. Every emulated MIPS instruction is followed by a matching PgxpCpu
 * call when Pgxp.CpuTracking is on. On exit it restores RA and S0–S4 from the stack frame and
 * releases it.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// Entry state: V1 points at the object to fill, S2 at the source object, and A2 holds a
    /// halfword for it. SP must point at a 40-byte frame that already holds RA and S0–S4, because
    /// the exit path reloads them from there.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80107424_stage7(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the memory passed in is not a PSMemory.
        var e = (PSMemory)m;
        
        // The first argument of each PgxpCpu call is the MIPS register number: 2 is V0, 4 is A0
        // and 18 is S2. This keeps the precision tracker in step with the plain register values.
        c.V0 = e.ReadU32(c.S2 + 88);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(2, c.S2 + 88, c.V0); };
        e.WriteU32(c.V1 + 88, c.V0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(2, c.V1 + 88, c.V0); };
        c.A0 = e.ReadU32(c.S2 + 92);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(4, c.S2 + 92, c.A0); };
        c.V0 = 6;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(2, c.V0); };
        e.WriteU32(c.V1 + 132, c.V0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(2, c.V1 + 132, c.V0); };
        c.V0 = 2148597760;  if (Pgxp.CpuTracking)  { PgxpCpu.Lui(2, c.V0); };
        e.WriteU32(c.V1 + 100, 0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(0, c.V1 + 100, 0); };
        e.WriteU32(c.V1 + 96, 0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(0, c.V1 + 96, 0); };
        e.WriteU32(c.V1 + 140, 0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(0, c.V1 + 140, 0); };
        // The destination's +92 word becomes the source's +92 minus 2048. For example, 5000
        // becomes 2952; unchecked lets small values wrap as 32-bit words.
        var dz_old0_ = c.A0;  c.A0 = unchecked(c.A0 - 2048);  if (Pgxp.CpuTracking)  { PgxpCpu.Addi(4, 4, (short)-2048, c.A0, dz_old0_); }
        e.WriteU32(c.V1 + 92, c.A0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(4, c.V1 + 92, c.A0); };
        // V0 still holds the upper-half base set just before the stores. A byte read gives a value
        // PGXP cannot track, so register 2 is invalidated instead of mirrored.
        c.V0 = e.ReadU8(c.V0 + 30073);  if (Pgxp.CpuTracking)  { PgxpCpu.Invalidate(2); };
        e.WriteU16(c.V1 + 86, (ushort)c.A2);  if (Pgxp.CpuTracking)  { PgxpCpu.Sh(6, c.V1 + 86, c.A2); };
        e.WriteU32(c.V1 + 124, c.S2);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(18, c.V1 + 124, c.S2); };
        e.WriteU32(c.V1 + 156, 0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(0, c.V1 + 156, 0); };
        e.WriteU32(c.V1 + 144, c.V0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(2, c.V1 + 144, c.V0); };
        // If the source's byte at +6 equals 1, S3 ends as +2048; otherwise it ends as -2048. Both
        // branches load -2048 first, and the equal branch then overwrites it.
        c.V1 = e.ReadU8(c.S2 + 6);  if (Pgxp.CpuTracking)  { PgxpCpu.Invalidate(3); };
        c.V0 = 1;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(2, c.V0); };
        if (c.V1 != c.V0)
        {
            c.S3 = 4294965248;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(19, c.S3); };
        }
        else
        {
            c.S3 = 4294965248;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(19, c.S3); };
            c.S3 = 2048;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(19, c.S3); };
        }
        // S1 counts the outer passes from 0 to 5. S0 and S4 both start at the table at base+30080.
        // S4 stays fixed as the start of every search, while S0 moves 24 bytes per pass.
        c.S1 = 0;  if (Pgxp.CpuTracking)  { PgxpCpu.Move(17, 0, c.S1); };
        c.V0 = 2148597760;  if (Pgxp.CpuTracking)  { PgxpCpu.Lui(2, c.V0); };
        var dz_old1_ = c.V0;  c.S0 = unchecked(c.V0 + 30080);  if (Pgxp.CpuTracking)  { PgxpCpu.Addi(16, 2, (short)30080, c.S0, dz_old1_); }
        c.S4 = c.S0;  if (Pgxp.CpuTracking)  { PgxpCpu.Move(20, 16, c.S4); };
        while (true)
        {
            // Polling inside each loop lets pending interrupts run during the scans.
            Interrupts.Poll(c, m);
            // A1 = -1 marks "no free slot" unless the inner scan finds one.
            c.A1 = 4294967295;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(5, c.A1); };
            c.A0 = 0;  if (Pgxp.CpuTracking)  { PgxpCpu.Move(4, 0, c.A0); };
            c.V1 = c.S4;  if (Pgxp.CpuTracking)  { PgxpCpu.Move(3, 20, c.V1); };
            while (true)
            {
                Interrupts.Poll(c, m);
                // A slot counts as free when its +20 word is zero. Writing S2 there claims it, so
                // later scans skip it as long as S2 is nonzero.
                c.V0 = e.ReadU32(c.V1 + 20);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(2, c.V1 + 20, c.V0); };
                if (c.V0 == 0)
                {
                    e.WriteU32(c.V1 + 20, c.S2);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(18, c.V1 + 20, c.S2); };
                    c.A1 = c.A0;  if (Pgxp.CpuTracking)  { PgxpCpu.Move(5, 4, c.A1); };
                    break;
                }
                var dz_old2_ = c.A0;  c.A0 = unchecked(c.A0 + 1);  if (Pgxp.CpuTracking)  { PgxpCpu.Addi(4, 4, (short)1, c.A0, dz_old2_); }
                // The scan stops after index 35, which is 36 entries, and leaves A1 at -1 if none
                // was free.
                c.V0 = (int)c.A0 < 36 ? 1u : 0u;  if (Pgxp.CpuTracking)  { PgxpCpu.Slti(2, 4, (short)36, c.V0, c.A0); }
                if (c.V0 == 0)
                {
                    var dz_old4_ = c.V1;  c.V1 = unchecked(c.V1 + 24);  if (Pgxp.CpuTracking)  { PgxpCpu.Addi(3, 3, (short)24, c.V1, dz_old4_); }
                    break;
                }
                var dz_old3_ = c.V1;  c.V1 = unchecked(c.V1 + 24);  if (Pgxp.CpuTracking)  { PgxpCpu.Addi(3, 3, (short)24, c.V1, dz_old3_); }
            }
            c.V0 = 4294967295;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(2, c.V0); };
            // When no slot was claimed, this pass writes nothing and only S1 and S0 advance.
            if (c.A1 == c.V0)
            {
                c.V0 = 16;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(2, c.V0); };
            }
            else
            {
                c.V0 = 16;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(2, c.V0); };
                // The fields written here belong to the entry at S0, which is 24*S1 bytes past the
                // table start.
                e.WriteU8(c.S0 + 2, (byte)c.V0);  if (Pgxp.CpuTracking)  { PgxpCpu.InvalidateMem(c.S0 + 2, c.V0); };
                c.V0 = e.ReadU32(c.S2 + 88);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(2, c.S2 + 88, c.V0); };
                e.WriteU32(c.S0 + 4, c.V0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(2, c.S0 + 4, c.V0); };
                c.V0 = e.ReadU32(c.S2 + 92);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(2, c.S2 + 92, c.V0); };
                e.WriteU32(c.S0 + 8, c.V0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(2, c.S0 + 8, c.V0); };
                // RA is set to the return address the MIPS call would use before invoking
                // func_80014754. Its result comes back in V0.
                c.RA = 2148562156;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(31, c.RA); };
                CastlevaniaChronicles_main.func_80014754(c, m);
                // The first offset is ((V0 & 7) << 8) + S3. For example, a result of 5 gives 1280;
                // with S3 = -2048 the +4 word changes by -768.
                var dz_old5_ = c.V0;  c.V0 = (uint)unchecked((int)c.V0 & 7);  if (Pgxp.CpuTracking)  { PgxpCpu.Andi(2, 2, (ushort)7, c.V0, dz_old5_); }
                var dz_old6_ = c.V0;  c.V0 = unchecked(c.V0 << 8);  if (Pgxp.CpuTracking)  { PgxpCpu.Sll(2, 2, 8, c.V0, dz_old6_); }
                c.V1 = e.ReadU32(c.S0 + 4);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(3, c.S0 + 4, c.V1); };
                var dz_old7_ = c.S3;
                var dz_old8_ = c.V0;  c.V0 = unchecked(dz_old7_ + dz_old8_);  if (Pgxp.CpuTracking)  { PgxpCpu.Add(2, 19, 2, c.V0, dz_old7_, dz_old8_); }
                var dz_old9_ = c.V1;
                var dz_old10_ = c.V0;  c.V1 = unchecked(dz_old9_ + dz_old10_);  if (Pgxp.CpuTracking)  { PgxpCpu.Add(3, 3, 2, c.V1, dz_old9_, dz_old10_); }
                e.WriteU32(c.S0 + 4, c.V1);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(3, c.S0 + 4, c.V1); };
                c.RA = 2148562184;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(31, c.RA); };
                // A second call supplies a fresh V0, which feeds the +8 offset below.
                CastlevaniaChronicles_main.func_80014754(c, m);
                c.V1 = 4294934528;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(3, c.V1); };
                // The +16 word is set to 0xFFFF8000, which is -32768 when read as a signed word.
                e.WriteU32(c.S0 + 16, c.V1);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(3, c.S0 + 16, c.V1); };
                c.V1 = 8;  if (Pgxp.CpuTracking)  { PgxpCpu.Const(3, c.V1); };
                e.WriteU8(c.S0, (byte)c.V1);  if (Pgxp.CpuTracking)  { PgxpCpu.InvalidateMem(c.S0, c.V1); };
                // S1 & 1 alternates 0 and 1 across passes and is stored as byte +1.
                c.V1 = (uint)unchecked((int)c.S1 & 1);  if (Pgxp.CpuTracking)  { PgxpCpu.Andi(3, 17, (ushort)1, c.V1, c.S1); }
                var dz_old19_ = c.V0;  c.V0 = (uint)unchecked((int)c.V0 & 3);  if (Pgxp.CpuTracking)  { PgxpCpu.Andi(2, 2, (ushort)3, c.V0, dz_old19_); }
                c.A0 = e.ReadU32(c.S0 + 8);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(4, c.S0 + 8, c.A0); };
                var dz_old11_ = c.V0;  c.V0 = unchecked(c.V0 << 8);  if (Pgxp.CpuTracking)  { PgxpCpu.Sll(2, 2, 8, c.V0, dz_old11_); }
                e.WriteU32(c.S0 + 12, 0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(0, c.S0 + 12, 0); };
                e.WriteU8(c.S0 + 1, (byte)c.V1);  if (Pgxp.CpuTracking)  { PgxpCpu.InvalidateMem(c.S0 + 1, c.V1); };
                // The +8 word becomes the source's +92 value plus 768 plus ((V0 & 3) << 8). For
                // example, a result of 6 gives 2 << 8 = 512, for a total increase of 1280.
                var dz_old12_ = c.A0;  c.A0 = unchecked(c.A0 + 768);  if (Pgxp.CpuTracking)  { PgxpCpu.Addi(4, 4, (short)768, c.A0, dz_old12_); }
                var dz_old13_ = c.A0;
                var dz_old14_ = c.V0;  c.A0 = unchecked(dz_old13_ + dz_old14_);  if (Pgxp.CpuTracking)  { PgxpCpu.Add(4, 4, 2, c.A0, dz_old13_, dz_old14_); }
                e.WriteU32(c.S0 + 8, c.A0);  if (Pgxp.CpuTracking)  { PgxpCpu.Sw(4, c.S0 + 8, c.A0); };
            }
            var dz_old15_ = c.S1;  c.S1 = unchecked(c.S1 + 1);  if (Pgxp.CpuTracking)  { PgxpCpu.Addi(17, 17, (short)1, c.S1, dz_old15_); }
            // The loop exits once S1 reaches 6, giving exactly six passes.
            c.V0 = (int)c.S1 < 6 ? 1u : 0u;  if (Pgxp.CpuTracking)  { PgxpCpu.Slti(2, 17, (short)6, c.V0, c.S1); }
            if (c.V0 == 0) break;
            var dz_old16_ = c.S0;  c.S0 = unchecked(c.S0 + 24);  if (Pgxp.CpuTracking)  { PgxpCpu.Addi(16, 16, (short)24, c.S0, dz_old16_); }
        }
        var dz_old17_ = c.S0;  c.S0 = unchecked(c.S0 + 24);  if (Pgxp.CpuTracking)  { PgxpCpu.Addi(16, 16, (short)24, c.S0, dz_old17_); }
        // Restoring S0–S4 and RA from the frame, then adding 40 to SP, hands the caller back its
        // registers and stack as they were before the frame was built.
        c.RA = e.ReadU32(c.SP + 36);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(31, c.SP + 36, c.RA); };
        c.S4 = e.ReadU32(c.SP + 32);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(20, c.SP + 32, c.S4); };
        c.S3 = e.ReadU32(c.SP + 28);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(19, c.SP + 28, c.S3); };
        c.S2 = e.ReadU32(c.SP + 24);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(18, c.SP + 24, c.S2); };
        c.S1 = e.ReadU32(c.SP + 20);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(17, c.SP + 20, c.S1); };
        c.S0 = e.ReadU32(c.SP + 16);  if (Pgxp.CpuTracking)  { PgxpCpu.Lw(16, c.SP + 16, c.S0); };
        var dz_old30_ = c.SP;  c.SP = unchecked(c.SP + 40);  if (Pgxp.CpuTracking)  { PgxpCpu.Addi(29, 29, (short)40, c.SP, dz_old30_); }
    }
}
