/*
 * Updates a record addressed by register S2 according to two halfword flags, using the CpuContext
 * registers as inputs and outputs and the PSMemory view for every load and store.
 * func_8010AFC8_stage7 reads a flag at V0-544. When that flag is zero, it fills offsets 5, 10, 86,
 * 128, 132 and 144 of the S2 record and two words at 0x80120000+3328/3332. When it is non-zero, it
 * checks a second flag at 0x80120000+3340 and either leaves the record alone or sets offsets 5, 10
 * and 86 and dispatches onward. Whenever Pgxp.CpuTracking is on, each register or memory change is
 * also reported to PgxpCpu with its register number (2 for V0, 3 for V1, 4 for A0, 5 for A1, 17
 * for S1).
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Dispatch;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage7
{
    /// <summary>
    /// The caller must set V0 (base for the first flag) and S2 (record base) beforehand; registers
    /// changed here, such as A0, A1, V1 and S1, stay changed for whatever runs next, since all
    /// state travels in c.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010AFC8_stage7(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)(object)m;
        // Address arithmetic is unsigned 32-bit and wraps, like the register math it mirrors.
        uint addr = c.V0 - 544;
        // The halfword is sign-extended through short, so 0xFFFF becomes 0xFFFFFFFF; only zero
        // versus non-zero matters for the branch below.
        c.V0 = (uint)(short)e.ReadU16(addr);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, addr, c.V0);
        }
        if (c.V0 != 0)
        {
            // V0 is loaded with the same base 0x80120000 (2148663296) in both arms; this arm uses
            // it below as the base for the second flag.
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
        }
        else
        {
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            c.V0 = 3;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            // Only the low byte of V0 is stored, so the value 3 lands as a single byte at offset
            // 5.
            e.WriteU8(c.S2 + 5, (byte)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
            }
            c.V0 = 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            e.WriteU16(c.S2 + 86, (ushort)c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S2 + 86, c.V0);
            }
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // 196608 is 3 << 16 (0x30000); A0 keeps this value for both stores into the 0x80120000
            // block at +3328 and +3332.
            c.A0 = 196608u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(4, c.A0);
            }
            e.WriteU8(c.S2 + 10, (byte)0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 10, 0);
            }
            e.WriteU32(c.V0 + 3328, c.A0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0 + 3328, c.A0);
            }
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            // V1 gets the record's word at +88 and A1 a global word at 0x80060000-22520; comparing
            // the two picks the sign of a 32 offset.
            c.V1 = e.ReadU32(c.S2 + 88);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S2 + 88, c.V1);
            }
            c.A1 = e.ReadU32(c.V0 - 22520);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(5, c.V0 - 22520, c.A1);
            }
            c.V0 = 2148663296u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            uint t0 = c.A1;
            uint t1 = c.V1;
            // Signed compare: V1 becomes 1 when A1 is below the record word, else 0, so equal
            // values take the minus-32 arm.
            c.V1 = (int)t0 < (int)t1 ? 1u : 0;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Slt(3, 5, 3, c.V1, t0, t1);
            }
            if (c.V1 == 0)
            {
                e.WriteU32(c.V0 + 3332, c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0 + 3332, c.A0);
                }
                uint t8 = c.A1;
                // The arithmetic shift keeps the sign: A1 = 0x5000 (20480) gives 80, so S1 = 48; a
                // negative A1 such as -512 gives -2 and S1 = -34.
                c.V0 = (uint)((int)c.A1 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 5, 8, c.V0, t8);
                }
                uint v01 = c.V0;
                c.S1 = c.V0 - 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 2, (short)(-32), c.S1, v01);
                }
            }
            else
            {
                e.WriteU32(c.V0 + 3332, c.A0);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sw(4, c.V0 + 3332, c.A0);
                }
                uint t5 = c.A1;
                c.V0 = (uint)((int)c.A1 >> 8);
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 5, 8, c.V0, t5);
                }
                uint v0 = c.V0;
                // With A1 = 0x5000 and A1 below the record word, S1 = 80 + 32 = 112.
                c.S1 = c.V0 + 32;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
                {
                    RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 2, (short)32, c.S1, v0);
                }
            }
            // 4294959103 is 0xFFFFDFFF, so the AND below clears only bit 13 (0x2000) of the record
            // word at +144 and keeps every other bit.
            c.A0 = 4294959103u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
            }
            c.V1 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            c.V0 = e.ReadU32(c.S2 + 144);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, c.S2 + 144, c.V0);
            }
            // This halfword at 0x80060000-28088 and the next one at -28086 are subtracted from the
            // first and second computed values respectively.
            uint addr1 = c.V1 - 28088;
            c.V1 = (uint)(short)e.ReadU16(addr1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, addr1, c.V1);
            }
            uint hi = c.V0;
            uint lo = c.A0;
            c.V0 = hi & lo;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Bitwise(2, 2, 4, c.V0, hi, lo);
            }
            hi = c.S1;
            lo = c.V1;
            // Record +128 receives S1 minus that halfword; for example, S1 = 112 and a halfword of
            // 40 give 72.
            c.V1 = hi - lo;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(3, 17, 3, c.V1, hi, lo);
            }
            e.WriteU32(c.S2 + 144, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 144, c.V0);
            }
            c.V0 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
            }
            e.WriteU32(c.S2 + 128, c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S2 + 128, c.V1);
            }
            c.V1 = 2147876864u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
            }
            // This word sits right after the one read into A1 and gets the same >> 8 scaling
            // before the second halfword is subtracted for record +132.
            uint addr2 = c.V0 - 22516;
            c.V0 = e.ReadU32(addr2);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, addr2, c.V0);
            }
            uint addr3 = c.V1 - 28086;
            c.V1 = (uint)(short)e.ReadU16(addr3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, addr3, c.V1);
            }
            hi = c.V0;
            c.V0 = (uint)((int)c.V0 >> 8);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 8, c.V0, hi);
            }
            hi = c.V0;
            lo = c.V1;
            c.V0 = hi - lo;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, hi, lo);
            }
            e.WriteU32(c.S2 + 132, c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S2 + 132, c.V0);
            }
            // The registers left here (V0 = the value stored at +132, V1 = the second halfword, A0
            // = 0xFFFFDFFF, and S1) are all visible to func_8010BDE8.
            func_8010BDE8(c, m);
            return;
        }
        // Reached only when the first flag is non-zero; V0 already holds 0x80120000, so this reads
        // the sign-extended halfword at 0x80120000+3340.
        uint addr4 = c.V0 + 3340;
        c.V0 = (uint)(short)e.ReadU16(addr4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, addr4, c.V0);
        }
        if (c.V0 != 0)
        {
            // V0 = 1 is handed to func_8010BDE8, and the record is left untouched on this path.
            c.V0 = 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
            {
                RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            }
            func_8010BDE8(c, m);
            return;
        }
        c.V0 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        }
        e.WriteU8(c.S2 + 5, (byte)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 5, c.V0);
        }
        // 49184 is 0xC020, built by Ori from register 0; its 16 bits go to record +86.
        c.V0 = 49184;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Ori(2, 0, (ushort)49184, c.V0, 0u);
        }
        e.WriteU16(c.S2 + 86, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S2 + 86, c.V0);
        }
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        // V0 = 0x80120000 and V1 = 0x10000 are set up here for the dispatch target to use.
        c.V1 = 65536u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
        }
        e.WriteU8(c.S2 + 10, (byte)0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S2 + 10, 0);
        }
        // 2148577424 is 0x8010B090, the same value as in the name of func_8010B090_stage7, which
        // stores V1 at V0+3328 and 0x80120000+3332; nothing in this method runs after the call.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148577424u);
    }

    /// <summary>
    /// Stores V1 into the words at V0+3328 and 0x80120000+3332, then continues in func_8010BDE8.
    /// The first address uses whatever V0 holds on entry, while the second always uses the reloaded
    /// base, so the two are adjacent only when V0 enters as 0x80120000.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010B090_stage7(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)(object)m;
        e.WriteU32(c.V0 + 3328, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 3328, c.V1);
        }
        c.V0 = 2148663296u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
        }
        e.WriteU32(c.V0 + 3332, c.V1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.V0 + 3332, c.V1);
        }
        func_8010BDE8(c, m);
    }

    /// <summary>
    /// Writes the low 16 bits of V0 to offset 86 of the S2 record, then continues in func_8010BDE8
    /// with V0 itself unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8010B0A0(CpuContext c, IMemory m)
    {
        PSMemory e = (PSMemory)(object)m;
        e.WriteU16(c.S2 + 86, (ushort)c.V0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking)
        {
            RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S2 + 86, c.V0);
        }
        func_8010BDE8(c, m);
    }
}
