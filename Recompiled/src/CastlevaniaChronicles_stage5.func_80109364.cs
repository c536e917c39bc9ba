/*
 * Runs one branch of a state handler over a CPU register context and emulated memory, choosing its
 * path from halfwords at fixed addresses compared with the caller's V1 and A0. When both match, it
 * feeds the words at S1+88 and S1+92 to func_80012B8C and limits the low byte of the result. It
 * then calls func_8001468C, builds a small block at SP+16 and calls func_8002921C, scales the two
 * results into a 180-byte record, and calls func_8002921C eight more times. It ends by dispatching
 * through a jump table keyed on the word at S1+172, or by falling back to func_8010A6D4. When
 * either check fails, a second chain of checks can reset a shared state block and load two bytes
 * from a pointer into it before calling func_8010A6D4. Every register or memory step is mirrored
 * to PgxpCpu whenever Pgxp.CpuTracking is set, so each tracking call must stay next to the
 * operation it describes.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Inlining is disabled, so the method keeps its own stack frame.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80109364(CpuContext c, IMemory m)
    {
        // The cast throws InvalidCastException if the IMemory passed in is not a PSMemory; every
        // read and write below goes through e.
        PSMemory e = (PSMemory)m;
        // The address is relative to the V0 the caller supplied. The halfword is sign-extended
        // before it is compared with the caller's V1.
        uint address1 = c.V0 - 19466u;
        c.V0 = (uint)(short)e.ReadU16(address1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, address1, c.V0);
        }
        // These scratch locals each keep a register's value from before an operation, so the
        // matching PgxpCpu call gets the source operand as it was.
        uint p;
        uint s;
        uint u;
        uint v;
        uint x;
        uint y;
        uint @as;
        uint by;
        uint @do;
        uint id;
        uint @if;
        uint @in;
        uint @is;
        uint on;
        uint @or;
        uint @add;
        uint @and;
        uint cpu;
        uint dzi;
        uint dzj;
        uint dzk;
        uint dzl;
        uint dzm;
        uint dzn;
        uint dzo;
        uint dzp;
        uint dzq;
        uint dzr;
        uint dzs;
        uint dzt;
        uint dzu;
        uint dzv;
        uint dzw;
        uint dzx;
        uint dzy;
        uint dzz;
        uint eaa;
        uint eab;
        uint eac;
        uint ead;
        uint eae;
        uint eaf;
        uint eag;
        uint eah;
        uint eai;
        uint eaj;
        uint eak;
        uint eal;
        uint eam;
        uint ean;
        uint eao;
        uint eap;
        uint eaq;
        uint ear;
        uint eas;
        uint eat;
        uint eau;
        uint eav;
        uint eaw;
        uint eax;
        uint eay;
        uint eaz;
        uint eba;
        uint ebb;
        uint ebc;
        uint ebd;
        // A mismatch with the caller's V1 skips the setup path and goes to the checks that start
        // after this block.
        if (c.V0 != c.V1)
        {
            // V0 is set to the shared base on both sides because the code after the block reads
            // relative to it.
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            // The halfword at base-19518 is zero-extended here and compared with the caller's A0.
            // Only an exact match runs the setup path.
            uint address2 = c.V0 - 19518u;
            c.V0 = e.ReadU16(address2);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lh(2, address2, c.V0);
            }
            if (c.V0 != c.A0)
            {
                // V0 again holds the shared base for the checks after the block.
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
            }
            else
            {
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.V0 = 2147876864u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                // A2 and A3 get the two words starting at 2147876864-22520, and A0 and A1 get the
                // words at S1+88 and S1+92. These four registers are the inputs in place when
                // func_80012B8C runs.
                c.A2 = e.ReadU32(c.V0 - 22520u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(6, c.V0 - 22520u, c.A2);
                }
                p = c.V0;
                // V0 becomes the table address itself, so the load of A3 reads the word 4 bytes
                // past the one loaded into A2.
                c.V0 = c.V0 - 22520u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -22520, c.V0, p);
                }
                c.A0 = e.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(4, c.S1 + 88u, c.A0);
                }
                c.A1 = e.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(5, c.S1 + 92u, c.A1);
                }
                c.A3 = e.ReadU32(c.V0 + 4u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(7, c.V0 + 4u, c.A3);
                }
                // RA is set to a fixed code address before each call, matching the register state
                // the callee can read.
                c.RA = 2148570024u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_80012B8C(c, m);
                // The value func_80012B8C leaves in V0 becomes A0, and its low byte in A1 drives
                // the range checks below.
                c.A0 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(4, 2, c.A0);
                }
                s = c.A0;
                c.A1 = c.A0 & 255u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Andi(5, 4, 255, c.A1, s);
                }
                u = c.A1;
                // The low byte falls into one of three ranges. From 193 to 255 it becomes 192.
                // Below 64 it becomes 64. From 64 to 192 it is compared with the flag byte at
                // S1+6: if bit 7 of the byte equals that flag, it becomes 128, and otherwise the
                // byte is kept. For example, 200 gives 192 and 30 gives 64. With a flag of 0, 100
                // gives 128 and 150 is kept; with a flag of 1, 100 is kept and 150 gives 128.
                c.V0 = (uint)((c.A1 < 193u) ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 5, 193, c.V0, u);
                }
                bool masked = false;
                if (c.V0 != 0u)
                {
                    v = c.A1;
                    c.V0 = (uint)((c.A1 < 64u) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 5, 64, c.V0, v);
                    }
                    if (c.V0 == 0u)
                    {
                        y = c.A1;
                        // For bytes from 64 to 192, shifting right by 7 gives 0 for 64 to 127 and
                        // 1 for 128 to 192.
                        c.V0 = c.A1 >> 7;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(2, 5, 7, c.V0, y);
                        }
                        // The byte at S1+6 is compared as a whole value, so a flag other than 0 or
                        // 1 never equals the shifted bit and the byte is always kept.
                        c.V1 = e.ReadU8(c.S1 + 6u);
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Invalidate(3);
                        }
                        if (c.V0 != c.V1)
                        {
                            by = c.A0;
                            c.A0 = c.A0 & 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(4, 4, 255, c.A0, by);
                            }
                            // This flag skips the second mask below, because A0 already holds the
                            // masked byte on this path.
                            masked = true;
                        }
                        else
                        {
                            @do = c.A0;
                            c.A0 = c.A0 & 255u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Andi(4, 4, 255, c.A0, @do);
                            }
                            c.A0 = 128u;
                            if (Pgxp.CpuTracking)
                            {
                                PgxpCpu.Const(4, c.A0);
                            }
                        }
                    }
                    else
                    {
                        @as = c.A1;
                        c.V0 = c.A1 >> 7;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Srl(2, 5, 7, c.V0, @as);
                        }
                        c.A0 = 64u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Const(4, c.A0);
                        }
                    }
                }
                else
                {
                    x = c.A1;
                    c.V0 = (uint)((c.A1 < 64u) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sltiu(2, 5, 64, c.V0, x);
                    }
                    // Bytes of 193 or more are limited to 192.
                    c.A0 = 192u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(4, c.A0);
                    }
                }
                // On the paths that load a constant, this mask leaves 64, 128 or 192 unchanged. It
                // only keeps the register value in step with the tracker.
                if (!masked)
                {
                    id = c.A0;
                    c.A0 = c.A0 & 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Andi(4, 4, 255, c.A0, id);
                    }
                }
                @if = c.SP;
                // A1 and A2 point to two halfword slots at SP+32 and SP+34. They are read back as
                // signed halfwords after func_8001468C returns, when the record is filled.
                c.A1 = c.SP + 32u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(5, 29, 32, c.A1, @if);
                }
                @in = c.SP;
                c.A2 = c.SP + 34u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(6, 29, 34, c.A2, @in);
                }
                c.RA = 2148570104u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_8001468C(c, m);
                // 122 is stored as the word at SP+20, part of the block at SP+16 that
                // func_8002921C receives.
                c.V0 = 122u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                e.WriteU32(c.SP + 20u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 20u, c.V0);
                }
                c.V0 = e.ReadU32(c.S1 + 88u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                }
                // Adding 255 to a negative value before the arithmetic shift by 8 divides by 256
                // rounding toward zero. For example, -300 becomes -45 and then -1, while a plain
                // shift would give -2.
                if ((int)c.V0 < 0)
                {
                    @is = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 255, c.V0, @is);
                    }
                }
                on = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 8, c.V0, on);
                }
                @or = c.V0;
                // The word at SP+16 is the whole part of S1+88 over 256, minus 12. For example,
                // 5120 gives 20 and then 8.
                c.V0 = c.V0 - 12u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -12, c.V0, @or);
                }
                e.WriteU32(c.SP + 16u, c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                }
                c.V0 = e.ReadU32(c.S1 + 92u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                }
                // This is the same divide toward zero, applied to the word at S1+92.
                if ((int)c.V0 < 0)
                {
                    @add = c.V0;
                    c.V0 = c.V0 + 255u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 255, c.V0, @add);
                    }
                }
                @and = c.V0;
                c.V0 = (uint)((int)c.V0 >> 8);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 8, c.V0, @and);
                }
                cpu = c.V0;
                c.V0 = c.V0 - 4u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -4, c.V0, cpu);
                }
                dzi = c.V0;
                // Adding the sign bit before shifting right by 1 halves toward zero. For example,
                // -5 becomes -4 and then -2, where a plain shift would give -3.
                c.V1 = c.V0 >> 31;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Srl(3, 2, 31, c.V1, dzi);
                }
                dzj = c.V0;
                dzk = c.V1;
                c.V0 = dzj + dzk;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Add(2, 2, 3, c.V0, dzj, dzk);
                }
                dzl = c.V0;
                c.V0 = (uint)((int)c.V0 >> 1);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sra(2, 2, 1, c.V0, dzl);
                }
                // The byte store keeps only the low 8 bits of ((S1+92)/256 - 4)/2. SP+25 gets 0
                // here, while each pass of the loop below writes 1 there.
                e.WriteU8(c.SP + 24u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + 24u, c.V0);
                }
                e.WriteU8(c.SP + 25u, (byte)0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + 25u, 0u);
                }
                // Only the byte at S1+172 goes to SP+26. The later jump-table check reads the full
                // word at the same address.
                c.V0 = e.ReadU8(c.S1 + 172u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Invalidate(2);
                }
                dzm = c.SP;
                // A0 points to the block at SP+16, which holds a word at +16, a word at +20 and
                // bytes at +24, +25 and +26.
                c.A0 = c.SP + 16u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(4, 29, 16, c.A0, dzm);
                }
                e.WriteU8(c.SP + 26u, (byte)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.InvalidateMem(c.SP + 26u, c.V0);
                }
                c.RA = 2148570208u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(31, c.RA);
                }
                CastlevaniaChronicles_main.func_8002921C(c, m);
                // A result of -1 (uint.MaxValue) skips the record update entirely. Any other
                // result is treated as a record index n.
                c.V1 = c.V0;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(3, 2, c.V1);
                }
                c.V0 = uint.MaxValue;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(2, c.V0);
                }
                if (c.V1 == c.V0)
                {
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                }
                else
                {
                    c.A0 = 2147876864u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(4, c.A0);
                    }
                    dzn = c.A0;
                    // The record address is the table at 2147876864-22456 plus 180 times n. The
                    // shifts and adds build 3n, then 48n - 3n = 45n, then 45n*4 = 180n. For
                    // example, n = 2 gives an offset of 360.
                    c.A0 = c.A0 - 22456u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(4, 4, -22456, c.A0, dzn);
                    }
                    dzo = c.V1;
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 1, c.V0, dzo);
                    }
                    dzp = c.V0;
                    dzq = c.V1;
                    c.V0 = dzp + dzq;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, dzp, dzq);
                    }
                    dzr = c.V0;
                    c.V1 = c.V0 << 4;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 2, 4, c.V1, dzr);
                    }
                    dzs = c.V1;
                    dzt = c.V0;
                    c.V1 = dzs - dzt;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(3, 3, 2, c.V1, dzs, dzt);
                    }
                    dzu = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 2, c.V1, dzu);
                    }
                    // Each halfword from SP+32 and SP+34 is sign-extended and stored as a full
                    // word at record+96 and record+100, and then read back to be scaled.
                    c.V0 = (uint)(short)e.ReadU16(c.SP + 32u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 32u, c.V0);
                    }
                    dzv = c.V1;
                    dzw = c.A0;
                    c.A0 = dzv + dzw;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(4, 3, 4, c.A0, dzv, dzw);
                    }
                    e.WriteU32(c.A0 + 96u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 + 96u, c.V0);
                    }
                    c.V0 = (uint)(short)e.ReadU16(c.SP + 34u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lh(2, c.SP + 34u, c.V0);
                    }
                    c.V1 = e.ReadU32(c.A0 + 96u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A0 + 96u, c.V1);
                    }
                    e.WriteU32(c.A0 + 100u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 + 100u, c.V0);
                    }
                    dzx = c.V1;
                    // Each stored value is multiplied by 28, as (v*8 - v)*4, and then divided by
                    // 256 toward zero. For example, 64 gives 1792 and then 7, and -100 gives -2800
                    // and then -10.
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 3, c.V0, dzx);
                    }
                    dzy = c.V0;
                    dzz = c.V1;
                    c.V0 = dzy - dzz;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, c.V0, dzy, dzz);
                    }
                    eaa = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 2, c.V0, eaa);
                    }
                    if ((int)c.V0 < 0)
                    {
                        eab = c.V0;
                        c.V0 = c.V0 + 255u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 255, c.V0, eab);
                        }
                    }
                    // Record+100 is reloaded only after record+96 is read, so each field is scaled
                    // from the value just written into it.
                    c.V1 = e.ReadU32(c.A0 + 100u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(3, c.A0 + 100u, c.V1);
                    }
                    eac = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 8, c.V0, eac);
                    }
                    e.WriteU32(c.A0 + 96u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 + 96u, c.V0);
                    }
                    ead = c.V1;
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 3, 3, c.V0, ead);
                    }
                    eae = c.V0;
                    eaf = c.V1;
                    c.V0 = eae - eaf;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sub(2, 2, 3, c.V0, eae, eaf);
                    }
                    eag = c.V0;
                    c.V0 = c.V0 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(2, 2, 2, c.V0, eag);
                    }
                    if ((int)c.V0 < 0)
                    {
                        eah = c.V0;
                        c.V0 = c.V0 + 255u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 255, c.V0, eah);
                        }
                    }
                    eai = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 8, c.V0, eai);
                    }
                    e.WriteU32(c.A0 + 100u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.A0 + 100u, c.V0);
                    }
                }
                // S0 counts the passes and S2 holds the constant 122. The loop runs exactly 8
                // times, with S0 going from 0 to 7.
                c.S0 = 0u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Move(16, 0, c.S0);
                }
                c.S2 = 122u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Const(18, c.S2);
                }
                do
                {
                    // Interrupts.Poll runs at the start of each pass, before that pass's stores
                    // and its call.
                    Interrupts.Poll(c, m);
                    // The words at SP+16 and SP+20 and the byte at SP+24 are rebuilt from the
                    // current words at S1+88 and S1+92 on each pass. SP+26 is not written here, so
                    // it keeps the byte stored before the loop.
                    e.WriteU32(c.SP + 20u, c.S2);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(18, c.SP + 20u, c.S2);
                    }
                    c.V0 = e.ReadU32(c.S1 + 88u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S1 + 88u, c.V0);
                    }
                    if ((int)c.V0 < 0)
                    {
                        eaj = c.V0;
                        c.V0 = c.V0 + 255u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 255, c.V0, eaj);
                        }
                    }
                    eak = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 8, c.V0, eak);
                    }
                    eal = c.V0;
                    c.V0 = c.V0 - 12u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -12, c.V0, eal);
                    }
                    e.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    }
                    c.V0 = e.ReadU32(c.S1 + 92u);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.S1 + 92u, c.V0);
                    }
                    // Both branches set A0 to SP+16. Only negative values get the +255 adjustment
                    // before the divide by 256 toward zero.
                    if ((int)c.V0 >= 0)
                    {
                        eam = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, 16, c.A0, eam);
                        }
                    }
                    else
                    {
                        ean = c.SP;
                        c.A0 = c.SP + 16u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(4, 29, 16, c.A0, ean);
                        }
                        eao = c.V0;
                        c.V0 = c.V0 + 255u;
                        if (Pgxp.CpuTracking)
                        {
                            PgxpCpu.Addi(2, 2, 255, c.V0, eao);
                        }
                    }
                    eap = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 8, c.V0, eap);
                    }
                    eaq = c.V0;
                    c.V0 = c.V0 - 4u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, -4, c.V0, eaq);
                    }
                    ear = c.V0;
                    c.V1 = c.V0 >> 31;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Srl(3, 2, 31, c.V1, ear);
                    }
                    eas = c.V0;
                    eat = c.V1;
                    c.V0 = eas + eat;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(2, 2, 3, c.V0, eas, eat);
                    }
                    eau = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sra(2, 2, 1, c.V0, eau);
                    }
                    e.WriteU8(c.SP + 24u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 24u, c.V0);
                    }
                    // SP+25 is set to 1 on every pass, where the single call before the loop used
                    // 0.
                    c.V0 = 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(2, c.V0);
                    }
                    e.WriteU8(c.SP + 25u, (byte)c.V0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.InvalidateMem(c.SP + 25u, c.V0);
                    }
                    c.RA = 2148570440u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Const(31, c.RA);
                    }
                    // The result of func_8002921C is not used inside the loop.
                    CastlevaniaChronicles_main.func_8002921C(c, m);
                    eav = c.S0;
                    c.S0 = c.S0 + 1u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(16, 16, 1, c.S0, eav);
                    }
                    eaw = c.S0;
                    // The signed compare with 8 ends the loop once S0 reaches 8.
                    c.V0 = (uint)(((int)c.S0 < 8) ? 1 : 0);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Slti(2, 16, 8, c.V0, eaw);
                    }
                } while(c.V0 != 0u);
                c.V0 = e.ReadU32(c.S1 + 172u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lw(2, c.S1 + 172u, c.V0);
                }
                eax = c.V0;
                // Subtracting 1 and doing an unsigned compare with 23 accepts only words from 1 to
                // 23. A word of 0 wraps to 0xFFFFFFFF and fails, as do negative words.
                c.V1 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(3, 2, -1, c.V1, eax);
                }
                eay = c.V1;
                c.V0 = (uint)((c.V1 < 23u) ? 1 : 0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sltiu(2, 3, 23, c.V0, eay);
                }
                if (c.V0 == 0u)
                {
                    c.V0 = 2148532224u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                }
                else
                {
                    c.V0 = 2148532224u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lui(2, c.V0);
                    }
                    eaz = c.V0;
                    // The jump table starts at 2148532224+2100 and has 4-byte entries indexed by
                    // word-1. For example, a word of 5 reads the entry at offset 16.
                    c.V0 = c.V0 + 2100u;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Addi(2, 2, 2100, c.V0, eaz);
                    }
                    eba = c.V1;
                    c.V1 = c.V1 << 2;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Sll(3, 3, 2, c.V1, eba);
                    }
                    ebb = c.V1;
                    ebc = c.V0;
                    c.V1 = ebb + ebc;
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Add(3, 3, 2, c.V1, ebb, ebc);
                    }
                    c.V0 = e.ReadU32(c.V1);
                    if (Pgxp.CpuTracking)
                    {
                        PgxpCpu.Lw(2, c.V1, c.V0);
                    }
                    // Control passes to the address read from the table, and the method returns
                    // without running the fallback below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }
                // Fallback when the word at S1+172 is outside 1 to 23.
                c.V0 = 2148663296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(2, c.V0);
                }
                c.A1 = 2148663296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(5, c.A1);
                }
                // Both halfwords are read zero-extended. The one from base-19540 is copied to
                // base-19500, and the one at base-19696 is decreased by 1 and written back.
                c.A0 = e.ReadU16(c.V0 - 19540u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(4, c.V0 - 19540u, c.A0);
                }
                c.V0 = e.ReadU16(c.A1 - 19696u);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lh(2, c.A1 - 19696u, c.V0);
                }
                c.V1 = 2148663296u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Lui(3, c.V1);
                }
                ebd = c.V0;
                c.V0 = c.V0 - 1u;
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Addi(2, 2, -1, c.V0, ebd);
                }
                e.WriteU16(c.V1 - 19500u, (ushort)c.A0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(4, c.V1 - 19500u, c.A0);
                }
                // The 16-bit store wraps, so 0 decremented becomes 0xFFFF.
                e.WriteU16(c.A1 - 19696u, (ushort)c.V0);
                if (Pgxp.CpuTracking)
                {
                    PgxpCpu.Sh(2, c.A1 - 19696u, c.V0);
                }
                func_8010A6D4(c, m);
                return;
            }
        }
        // Every path that reaches this point has V0 set to the shared base. The halfword at
        // base-19466 must equal 3 to go on.
        c.V1 = (uint)(short)e.ReadU16(c.V0 - 19466u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.V0 - 19466u, c.V1);
        }
        c.V0 = 3u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            func_8010A6D4(c, m);
            return;
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        // Next, the halfword at base-19518 must be exactly 1. Any other value hands off to
        // func_8010A6D4.
        c.V1 = e.ReadU16(c.V0 - 19518u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(3, c.V0 - 19518u, c.V1);
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        if (c.V1 != c.V0)
        {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            func_8010A6D4(c, m);
            return;
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        uint address3 = c.V0 - 19512u;
        c.V0 = e.ReadU16(address3);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, address3, c.V0);
        }
        uint ebe = c.V0;
        // If bit 5 (value 32) of the halfword at base-19512 is set, the byte at base-19484 is
        // cleared and control passes to func_80108F1C instead of the reset below.
        c.V0 = c.V0 & 32u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 32, c.V0, ebe);
        }
        if (c.V0 == 0u)
        {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2148663296u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Lui(2, c.V0);
            }
            e.WriteU8(c.V0 - 19484u, (byte)0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.V0 - 19484u, 0u);
            }
            func_80108F1C(c, m);
            return;
        }
        c.V0 = e.ReadU8(c.S1 + 6u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        // A nonzero flag byte at S1+6 stores the two's-complement value -640 as the word at S1+96,
        // and a zero flag stores 640.
        if (c.V0 != 0u)
        {
            c.V0 = 4294966656u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        else
        {
            c.V0 = 4294966656u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
            c.V0 = 640u;
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Const(2, c.V0);
            }
        }
        e.WriteU32(c.S1 + 96u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.S1 + 96u, c.V0);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // The byte at base-19484 is set to 1 here, where the bit-5 path cleared it. The byte at
        // base-19483 is set to 4.
        e.WriteU8(c.V1 - 19484u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1 - 19484u, c.V0);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        c.V0 = 4u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        e.WriteU8(c.V1 - 19483u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.V1 - 19483u, c.V0);
        }
        c.V1 = 2148597760u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        uint ebf = c.V1;
        // The pointer 2148597760-6820 is saved as the word at base-19524. The first byte it points
        // to is read now, and the pointer is reloaded later to index its byte pairs.
        c.V0 = c.V1 - 6820u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Addi(2, 3, -6820, c.V0, ebf);
        }
        c.A2 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(6, c.A2);
        }
        c.A1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(5, c.A1);
        }
        e.WriteU32(c.A2 - 19524u, c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sw(2, c.A2 - 19524u, c.V0);
        }
        c.V0 = e.ReadU8(c.V1 - 6820u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(2);
        }
        c.A0 = 1u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(4, c.A0);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // Clearing the halfword at base-19466 makes the index read back below equal 0. It also
        // means the check against 3 fails on a later call until something sets the value again.
        e.WriteU16(c.A1 - 19466u, (ushort)0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(0, c.A1 - 19466u, 0u);
        }
        uint ebg = c.V0;
        // Bit 7 of the pointed-to byte decides whether the S1+6 flag is flipped. The halfword at
        // base-19516 is set to 1 in both cases.
        c.V0 = c.V0 & 128u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Andi(2, 2, 128, c.V0, ebg);
        }
        uint ebh;
        uint ebi;
        if (c.V0 == 0u)
        {
            e.WriteU16(c.V1 - 19516u, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
            }
        }
        else
        {
            e.WriteU16(c.V1 - 19516u, (ushort)c.A0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sh(4, c.V1 - 19516u, c.A0);
            }
            c.V0 = e.ReadU8(c.S1 + 6u);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Invalidate(2);
            }
            ebh = c.V0;
            ebi = c.A0;
            // The unsigned compare with 1 flips the flag: 0 becomes 1, and any nonzero byte
            // becomes 0.
            c.V0 = (uint)((ebh < ebi) ? 1 : 0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.Sltu(2, 2, 4, c.V0, ebh, ebi);
            }
            e.WriteU8(c.S1 + 6u, (byte)c.V0);
            if (Pgxp.CpuTracking)
            {
                PgxpCpu.InvalidateMem(c.S1 + 6u, c.V0);
            }
        }
        // The address is the pointer plus twice the index, so entries are 2-byte pairs. With the
        // index just cleared, this reads the pair at offset 0.
        c.V0 = (uint)(short)e.ReadU16(c.A1 - 19466u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lh(2, c.A1 - 19466u, c.V0);
        }
        c.V1 = e.ReadU32(c.A2 - 19524u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lw(3, c.A2 - 19524u, c.V1);
        }
        uint ebj = c.V0;
        c.V0 = c.V0 << 1;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sll(2, 2, 1, c.V0, ebj);
        }
        uint ebk = c.V0;
        uint ebl = c.V1;
        c.V0 = ebk + ebl;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Add(2, 2, 3, c.V0, ebk, ebl);
        }
        c.A0 = e.ReadU8(c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(4);
        }
        c.V1 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(3, c.V1);
        }
        // The first byte of the pair goes to the halfword at base-19532. The second byte goes to
        // base-19518, the field checked against 1 above.
        e.WriteU16(c.V1 - 19532u, (ushort)c.A0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(4, c.V1 - 19532u, c.A0);
        }
        c.V1 = e.ReadU8(c.V0 + 1u);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Invalidate(3);
        }
        c.V0 = 2148663296u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Lui(2, c.V0);
        }
        e.WriteU16(c.V0 - 19518u, (ushort)c.V1);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Sh(3, c.V0 - 19518u, c.V1);
        }
        c.V0 = 3u;
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.Const(2, c.V0);
        }
        // The byte at S1+3 is set to 3 before control passes to func_8010A6D4.
        e.WriteU8(c.S1 + 3u, (byte)c.V0);
        if (Pgxp.CpuTracking)
        {
            PgxpCpu.InvalidateMem(c.S1 + 3u, c.V0);
        }
        func_8010A6D4(c, m);
    }
}
