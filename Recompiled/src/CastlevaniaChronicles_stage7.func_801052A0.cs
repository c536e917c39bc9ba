/*
 * Queues a batch of sprites with GsSortFastSprite and GsSortFlipSprite, then tail-calls one of two
 * continuations. All the sprites share one sprite record on the stack at sp+0x10, and each is
 * positioned relative to the pair of halfwords at sp+0x738 and sp+0x73C. A first loop makes two
 * passes over 12-byte entries at sp+716 and sp+728 and queues two fast sprites per entry. A second
 * loop picks a start index from the byte table at sp+0x700, using (halfword at s7+0x54 / 3) & 7,
 * and walks 16-byte records at sp+0x4D0, queueing two flipped and two fast sprites per record.
 * Every call gets a0 = sp+0x10, a1 = s6 and a2 = 13. Bit 0x2000 of the word at s7+0x74 then
 * selects func_80105720 or func_80105624 as the continuation.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage7 {
    /// <summary>
    /// Guest MIPS registers live in c and all guest memory goes through m. Inputs read here are sp,
    /// s6 (passed on as a1) and s7 (base of the two words at +0x54 and +0x74). Nothing is returned;
    /// the effects are stores into the stack frame, the queued sprites and the register state left
    /// for the continuation.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801052A0_stage7(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException if m is not a PSMemory, so callers must pass the
        // concrete memory type.
        var e = (PSMemory)m;
            c.V0 = 64U;
            // Each guarded Pgxp block reports the operation just done, using MIPS register numbers
            // (2 = v0, 3 = v1, 4 = a0, 16 to 22 = s0 to s6, 29 = sp, 31 = ra). Byte loads and
            // stores report Invalidate or InvalidateMem rather than a value.
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            // s2 is the pass counter for the first loop; it starts at 7 and the loop runs while it
            // is below 9, which gives exactly two passes.
            c.S2 = 7U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(18, c.S2);}
            // s1 is the byte offset of the current 12-byte entry from sp+632. It starts at 84 and
            // grows by 12, so the entries read are sp+716 and sp+728.
            c.S1 = 84U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(17, c.S1);}
            var dy = c.SP;
            c.S0 = unchecked(c.SP + 632U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 29, unchecked((short)632), c.S0, dy);}
        // Trace: pass 1 reads the entry at sp+716, s2 goes 7 to 8, and 8 < 9 loops; pass 2 reads
        // the entry at sp+728, s2 goes to 9, and the loop exits with s1 = 108.
        while (true) {
            // Interrupts.Poll is called once at the top of every pass of this loop.
            Interrupts.Poll(c, m);
        var ed = c.S0;
        var ee = c.S1;
            // unchecked addition wraps modulo 2^32 like the MIPS addu it models; here it simply
            // forms the entry address sp+632+s1.
            c.S0 = unchecked(ed + ee);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(16, 16, 17, c.S0, ed, ee);}
        // v0 = *(u8*)(s0 + 0)
            c.V0 = e.ReadU8(c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // *(u8*)(sp + 0x1e) = v0
            e.WriteU8(unchecked(c.SP + 30U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 30U), c.V0);}
        // v0 = *(u8*)(s0 + 2)
            c.V0 = e.ReadU8(unchecked(c.S0 + 2U));
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // *(u8*)(sp + 0x1f) = v0
            e.WriteU8(unchecked(c.SP + 31U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 31U), c.V0);}
        // v0 = *(u16*)(s0 + 8)
            c.V0 = e.ReadU16(unchecked(c.S0 + 8U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 8U), c.V0);}
        // v1 = *(u16*)(sp + 0x738)
            c.V1 = e.ReadU16(unchecked(c.SP + 1848U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1848U), c.V1);}
        // v0 += 53
        var er = c.V0;
            c.V0 = unchecked(c.V0 + 53U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)53), c.V0, er);}
        // v1 += v0
        var et = c.V1;
        var ev = c.V0;
            c.V1 = unchecked(et + ev);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 3, 2, c.V1, et, ev);}
        // *(s16*)(sp + 20) = v1
            e.WriteU16(unchecked(c.SP + 20U), (ushort)c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, unchecked(c.SP + 20U), c.V1);}
        // v0 = *(u16*)(s0 + 0xA)
            c.V0 = e.ReadU16(unchecked(c.S0 + 10U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 10U), c.V0);}
        // v1 = *(u16*)(sp + 0x73C)
            c.V1 = e.ReadU16(unchecked(c.SP + 1852U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1852U), c.V1);}
        // a0 = sp + 0x10
            var ew = c.SP;
            // a0 points at the shared sprite record at sp+0x10. Its stores at +4, +6, +8, +0xA,
            // +0xC, +0xE/+0xF, +0x10, +0x12, +0x18 and +0x1A line up with the attribute, x, y, w,
            // h, tpage, u/v, cx, cy, mx and my fields of the GsSPRITE record these sort calls
            // take.
            c.A0 = unchecked(c.SP + 16U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, ew);}
        // v0 += v1
        var ey = c.V0;
        var fa = c.V1;
            c.V0 = unchecked(ey + fa);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, ey, fa);}
        // v0 -= 0x7C
        var fb = c.V0;
            c.V0 = unchecked(c.V0 - 124U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-124), c.V0, fb);}
        // *(s16*)(sp + 22) = v0
            e.WriteU16(unchecked(c.SP + 22U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 22U), c.V0);}
        // v0 = *(u16*)(s0 + 4)
            c.V0 = e.ReadU16(unchecked(c.S0 + 4U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 4U), c.V0);}
        // a1 = s6
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 22, c.A1);}
        // *(s16*)(sp + 24) = v0
            e.WriteU16(unchecked(c.SP + 24U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 24U), c.V0);}
        // v0 = *(u16*)(s0 + 6)
            c.V0 = e.ReadU16(unchecked(c.S0 + 6U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 6U), c.V0);}
        // a2 = 13
            c.A2 = 13U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
        // *(s16*)(sp + 26) = v0
            e.WriteU16(unchecked(c.SP + 26U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 26U), c.V0);}
        // ra = 0x80105314
            c.RA = 2148553492U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // v0 = *(u8*)(s0 + 0)
            c.V0 = e.ReadU8(c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // s1 += 12
        var fc = c.S1;
            // Advancing s1 here, between the two calls, does not affect the second sprite, which
            // still addresses through s0.
            c.S1 = unchecked(c.S1 + 12U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(17, 17, unchecked((short)12), c.S1, fc);}
        // *(u8*)(sp + 0x1e) = v0
            e.WriteU8(unchecked(c.SP + 30U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 30U), c.V0);}
        // v0 = *(u8*)(s0 + 2)
            c.V0 = e.ReadU8(unchecked(c.S0 + 2U));
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // s2 += 1
        var fd = c.S2;
            c.S2 = unchecked(c.S2 + 1U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, fd);}
        // *(u8*)(sp + 0x1f) = v0
            e.WriteU8(unchecked(c.SP + 31U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 31U), c.V0);}
        // v0 = *(u16*)(s0 + 8)
            c.V0 = e.ReadU16(unchecked(c.S0 + 8U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 8U), c.V0);}
        // v1 = *(u16*)(sp + 0x738)
            c.V1 = e.ReadU16(unchecked(c.SP + 1848U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1848U), c.V1);}
        // v0 -= 0x4B
        var fe = c.V0;
            c.V0 = unchecked(c.V0 - 75U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-75), c.V0, fe);}
        // v1 += v0
        var ff = c.V1;
        var fg = c.V0;
            c.V1 = unchecked(ff + fg);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 3, 2, c.V1, ff, fg);}
        // *(s16*)(sp + 20) = v1
            e.WriteU16(unchecked(c.SP + 20U), (ushort)c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, unchecked(c.SP + 20U), c.V1);}
        // v0 = *(u16*)(s0 + 0xA)
            c.V0 = e.ReadU16(unchecked(c.S0 + 10U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 10U), c.V0);}
        // v1 = *(u16*)(sp + 0x73C)
            c.V1 = e.ReadU16(unchecked(c.SP + 1852U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1852U), c.V1);}
        // a0 = sp + 0x10
            var fh = c.SP;
            c.A0 = unchecked(c.SP + 16U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, fh);}
        // v0 += v1
        var fi = c.V0;
        var fj = c.V1;
            c.V0 = unchecked(fi + fj);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, fi, fj);}
        // v0 -= 0x7C
        var fk = c.V0;
            c.V0 = unchecked(c.V0 - 124U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-124), c.V0, fk);}
        // *(s16*)(sp + 22) = v0
            e.WriteU16(unchecked(c.SP + 22U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 22U), c.V0);}
        // v0 = *(u16*)(s0 + 4)
            c.V0 = e.ReadU16(unchecked(c.S0 + 4U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 4U), c.V0);}
        // a1 = s6
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 22, c.A1);}
        // *(s16*)(sp + 24) = v0
            e.WriteU16(unchecked(c.SP + 24U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 24U), c.V0);}
        // v0 = *(u16*)(s0 + 6)
            c.V0 = e.ReadU16(unchecked(c.S0 + 6U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 6U), c.V0);}
        // a2 = 13
            c.A2 = 13U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
        // *(s16*)(sp + 26) = v0
            e.WriteU16(unchecked(c.SP + 26U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 26U), c.V0);}
        // ra = 0x80105374
            c.RA = 2148553588U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // v0 = (s2 < 9)
        var fl = c.S2;
            // Signed set-less-than on s2; a zero result breaks out after the second sprite of the
            // second pass.
            c.V0 = (uint)((int)c.S2 < 9 ? 1 : 0);
            if (Pgxp.CpuTracking) {PgxpCpu.Slti(2, 18, unchecked((short)9), c.V0, fl);}
            if (c.V0 == 0U) break;
            var fm = c.SP;
            c.S0 = unchecked(c.SP + 632U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 29, unchecked((short)632), c.S0, fm);}
        }
        var fn = c.SP;
            c.S0 = unchecked(c.SP + 632U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 29, unchecked((short)632), c.S0, fn);}
        // v0 = 0x40
            c.V0 = 64U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
        // *(s32*)(sp + 0x10) = v0
            e.WriteU32(unchecked(c.SP + 16U), c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, unchecked(c.SP + 16U), c.V0);}
        // v0 = 0x1B
            c.V0 = 27U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
        // *(s16*)(sp + 0x1c) = v0
            e.WriteU16(unchecked(c.SP + 28U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 28U), c.V0);}
        // v0 = 0x30
            c.V0 = 48U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
        // *(s16*)(sp + 0x20) = v0
            e.WriteU16(unchecked(c.SP + 32U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 32U), c.V0);}
        // v0 = 0x1F0
            c.V0 = 496U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
        // *(s16*)(sp + 0x2a) = 0
            e.WriteU16(unchecked(c.SP + 42U), (ushort)0U);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, unchecked(c.SP + 42U), 0U);}
        // *(s16*)(sp + 0x28) = 0
            e.WriteU16(unchecked(c.SP + 40U), (ushort)0U);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(0, unchecked(c.SP + 40U), 0U);}
        // *(s16*)(sp + 0x22) = v0
            e.WriteU16(unchecked(c.SP + 34U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 34U), c.V0);}
        // v1 = *(u16*)(s7 + 0x54)
            c.V1 = e.ReadU16(unchecked(c.S7 + 84U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.S7 + 84U), c.V1);}
        // v0 = 0xAAAA0000
            c.V0 = 2863267840U;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
        // v0 |= 0xAAAB
        var fo = c.V0;
            c.V0 = unchecked(c.V0 | 43691U);
            if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, unchecked((ushort)43691), c.V0, fo);}
        // mult v1, v0
        var fp = c.V1;
        var fq = c.V0;
        // Unsigned 32×32→64-bit product. LO takes the low word and HI the high word, as MIPS multu
        // leaves them; only HI is used.
        var fr = (ulong)fp * fq;
            c.LO = unchecked((uint)fr);
            c.HI = unchecked((uint)(fr >> 32));
            if (Pgxp.CpuTracking) {PgxpCpu.Mult(3, 2, c.HI, c.LO, fp, fq, false);}
        // t2 = hi
            c.T2 = c.HI;
            if (Pgxp.CpuTracking) {PgxpCpu.Mfhi(10, c.T2, c.HI);}
        // v0 = t2 >> 1
        var fs = c.T2;
            // HI >> 1 equals v1 / 3 rounded down. Example: v1 = 10 gives 10 × 0xAAAAAAAB =
            // 28633115310, HI = 6, and 6 >> 1 = 3.
            c.V0 = unchecked(c.T2 >> 1);
            if (Pgxp.CpuTracking) {PgxpCpu.Srl(2, 10, 1, c.V0, fs);}
        // s1 = v0 & 7
        var fw = c.V0;
            // s1 = (v1 / 3) & 7 is an index 0 to 7 into the byte table at sp+0x700. Example: v1 =
            // 30 gives 10 & 7 = 2.
            c.S1 = unchecked(c.V0 & 7U);
            if (Pgxp.CpuTracking) {PgxpCpu.Andi(17, 2, unchecked((ushort)7), c.S1, fw);}
        // v0 = sp + s1
        var fx = c.SP;
        var fy = c.S1;
            c.V0 = unchecked(fx + fy);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 29, 17, c.V0, fx, fy);}
        // s2 = *(u8*)(v0 + 0x700)
            c.S2 = e.ReadU8(unchecked(c.V0 + 1792U));
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(18);}
        // a0 = sp + 0x4D0
            var fz = c.SP;
            // The record array starts at sp+0x4D0 with 16 bytes per record; a1 = index << 4 is the
            // byte offset of the first record.
            c.A0 = unchecked(c.SP + 1232U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)1232), c.A0, fz);}
        // a1 = s2 << 4
        var ga = c.S2;
            c.A1 = unchecked(c.S2 << 4);
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(5, 18, 4, c.A1, ga);}
        // v1 = a0 + a1
        var gb = c.A0;
        var gc = c.A1;
            c.V1 = unchecked(gb + gc);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 4, 5, c.V1, gb, gc);}
        // v0 = *(s16*)(v1 + 0xE)
            c.V0 = (uint)(short)e.ReadU16(unchecked(c.V1 + 14U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.V1 + 14U), c.V0);}
        // v0 += s2
        var gd = c.S2;
        var ge = c.V0;
            c.V0 = unchecked(gd + ge);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 18, 2, c.V0, gd, ge);}
        // v0 = (s2 < v0)
        var gf = c.S2;
        var gg = c.V0;
            // Because s2 is at most 255 and the count is a 16-bit signed value, the sum cannot
            // overflow, so the test is true exactly when count > 0. A zero or negative count skips
            // the whole record loop.
            c.V0 = (uint)((int)gf < (int)gg ? 1 : 0);
            if (Pgxp.CpuTracking) {PgxpCpu.Slt(2, 18, 2, c.V0, gf, gg);}
        // s0 = v1
            c.S0 = c.V1;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(16, 3, c.S0);}
        if (c.V0 != 0U) {
        // s4 = 0x40
            c.S4 = 64U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(20, c.S4);}
        // s5 = a0
            c.S5 = c.A0;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(21, 4, c.S5);}
        // s3 = a1
            c.S3 = c.A1;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(19, 5, c.S3);}
          // Trace: first = 3 and count = 2 give records 3 and 4. After record 3, s2 is 4 and 4 < 5
          // loops; after record 4, s2 is 5 and 5 < 5 exits.
          while (true) {
            Interrupts.Poll(c, m);
        // v0 = a0 + s3
        var gh = c.A0;
        var gi = c.S3;
            c.V0 = unchecked(gh + gi);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 4, 19, c.V0, gh, gi);}
        // v1 = *(s16*)(v0 + 0)
            c.V1 = (uint)(short)e.ReadU16(c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.V0, c.V1);}
            // Attribute choice: 0 gives 64, 255 gives 64, and any other value gives 0x800040. A
            // halfword of 0xFFFF reads as −1, which is not 255, so it gets 0x800040.
            if (c.V1 == 0U) {
        // v0 = 0xFF
            c.V0 = 255U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
        // *(s32*)(sp + 0x10) = s4
            e.WriteU32(unchecked(c.SP + 16U), c.S4);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, unchecked(c.SP + 16U), c.S4);}
            } else {
        // v0 = 0xFF
            c.V0 = 255U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            if (c.V1 != c.V0) {
        // v0 = 0x800000
            c.V0 = 8388608U;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
        // v0 |= 0x40
        var gj = c.V0;
            c.V0 = unchecked(c.V0 | 64U);
            if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, unchecked((ushort)64), c.V0, gj);}
        // *(s32*)(sp + 0x10) = v0
            e.WriteU32(unchecked(c.SP + 16U), c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, unchecked(c.SP + 16U), c.V0);}
            } else {
        // v0 = 0x800000
            c.V0 = 8388608U;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
        // *(s32*)(sp + 0x10) = s4
            e.WriteU32(unchecked(c.SP + 16U), c.S4);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, unchecked(c.SP + 16U), c.S4);}
            }
            }
        // v0 = *(u8*)(s0 + 0)
            c.V0 = e.ReadU8(c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // *(u8*)(sp + 0x1e) = v0
            e.WriteU8(unchecked(c.SP + 30U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 30U), c.V0);}
        // v0 = *(u8*)(s0 + 2)
            c.V0 = e.ReadU8(unchecked(c.S0 + 2U));
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // *(u8*)(sp + 0x1f) = v0
            e.WriteU8(unchecked(c.SP + 31U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 31U), c.V0);}
        // v0 = *(u16*)(s0 + 0xC)
            c.V0 = e.ReadU16(unchecked(c.S0 + 12U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 12U), c.V0);}
        // v1 = *(u16*)(sp + 0x738)
            c.V1 = e.ReadU16(unchecked(c.SP + 1848U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1848U), c.V1);}
        // v0 -= 0x25
        var gk = c.V0;
            c.V0 = unchecked(c.V0 - 37U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-37), c.V0, gk);}
        // v1 -= v0
        var gl = c.V1;
        var gm = c.V0;
            c.V1 = unchecked(gl - gm);
            if (Pgxp.CpuTracking) {PgxpCpu.Sub(3, 3, 2, c.V1, gl, gm);}
        // *(s16*)(sp + 20) = v1
            e.WriteU16(unchecked(c.SP + 20U), (ushort)c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, unchecked(c.SP + 20U), c.V1);}
        // v0 = *(u16*)(s0 + 0xA)
            c.V0 = e.ReadU16(unchecked(c.S0 + 10U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 10U), c.V0);}
        // v1 = *(u16*)(sp + 0x73C)
            c.V1 = e.ReadU16(unchecked(c.SP + 1852U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1852U), c.V1);}
        // a0 = sp + 0x10
            var gn = c.SP;
            c.A0 = unchecked(c.SP + 16U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, gn);}
        // v0 += v1
        var go = c.V0;
        var gp = c.V1;
            c.V0 = unchecked(go + gp);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, go, gp);}
        // v0 -= 0x31
        var gq = c.V0;
            c.V0 = unchecked(c.V0 - 49U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-49), c.V0, gq);}
        // *(s16*)(sp + 22) = v0
            e.WriteU16(unchecked(c.SP + 22U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 22U), c.V0);}
        // v0 = *(u16*)(s0 + 4)
            c.V0 = e.ReadU16(unchecked(c.S0 + 4U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 4U), c.V0);}
        // a1 = s6
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 22, c.A1);}
        // *(s16*)(sp + 24) = v0
            e.WriteU16(unchecked(c.SP + 24U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 24U), c.V0);}
        // v0 = *(u16*)(s0 + 6)
            c.V0 = e.ReadU16(unchecked(c.S0 + 6U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 6U), c.V0);}
        // a2 = 13
            c.A2 = 13U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
        // *(s16*)(sp + 26) = v0
            e.WriteU16(unchecked(c.SP + 26U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 26U), c.V0);}
        // ra = 0x80105488
            c.RA = 2148553864U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            // Queues the first flipped sprite with the same a0, a1 and a2 convention as the
            // fast-sprite calls.
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // v1 = *(s16*)(s0 + 0)
            c.V1 = (uint)(short)e.ReadU16(c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, c.S0, c.V1);}
            if (c.V1 == 0U) {
        // v0 = 0xFF
            c.V0 = 255U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
        // *(s32*)(sp + 0x10) = s4
            e.WriteU32(unchecked(c.SP + 16U), c.S4);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, unchecked(c.SP + 16U), c.S4);}
            } else {
        // v0 = 0xFF
            c.V0 = 255U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(2, c.V0);}
            if (c.V1 != c.V0) {
        // v0 = 0x800000
            c.V0 = 8388608U;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
        // v0 |= 0x40
        var gr = c.V0;
            c.V0 = unchecked(c.V0 | 64U);
            if (Pgxp.CpuTracking) {PgxpCpu.Ori(2, 2, unchecked((ushort)64), c.V0, gr);}
        // *(s32*)(sp + 0x10) = v0
            e.WriteU32(unchecked(c.SP + 16U), c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(2, unchecked(c.SP + 16U), c.V0);}
            } else {
        // v0 = 0x800000
            c.V0 = 8388608U;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
        // *(s32*)(sp + 0x10) = s4
            e.WriteU32(unchecked(c.SP + 16U), c.S4);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, unchecked(c.SP + 16U), c.S4);}
            }
            }
        // v0 = *(u8*)(s0 + 0)
            c.V0 = e.ReadU8(c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // *(u8*)(sp + 0x1e) = v0
            e.WriteU8(unchecked(c.SP + 30U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 30U), c.V0);}
        // v0 = *(u8*)(s0 + 2)
            c.V0 = e.ReadU8(unchecked(c.S0 + 2U));
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // *(u8*)(sp + 0x1f) = v0
            e.WriteU8(unchecked(c.SP + 31U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 31U), c.V0);}
        // v0 = *(u16*)(s0 + 0xC)
            c.V0 = e.ReadU16(unchecked(c.S0 + 12U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 12U), c.V0);}
        // v1 = *(u16*)(sp + 0x738)
            c.V1 = e.ReadU16(unchecked(c.SP + 1848U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1848U), c.V1);}
        // v0 -= 5
        var gs = c.V0;
            c.V0 = unchecked(c.V0 - 5U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-5), c.V0, gs);}
        // v1 -= v0
        var gt = c.V1;
        var gu = c.V0;
            c.V1 = unchecked(gt - gu);
            if (Pgxp.CpuTracking) {PgxpCpu.Sub(3, 3, 2, c.V1, gt, gu);}
        // *(s16*)(sp + 20) = v1
            e.WriteU16(unchecked(c.SP + 20U), (ushort)c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, unchecked(c.SP + 20U), c.V1);}
        // v0 = *(u16*)(s0 + 0xA)
            c.V0 = e.ReadU16(unchecked(c.S0 + 10U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 10U), c.V0);}
        // v1 = *(u16*)(sp + 0x73C)
            c.V1 = e.ReadU16(unchecked(c.SP + 1852U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1852U), c.V1);}
        // a0 = sp + 0x10
            var gv = c.SP;
            c.A0 = unchecked(c.SP + 16U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, gv);}
        // v0 += v1
        var gw = c.V0;
        var gx = c.V1;
            c.V0 = unchecked(gw + gx);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, gw, gx);}
        // v0 -= 0x11
        var gy = c.V0;
            c.V0 = unchecked(c.V0 - 17U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-17), c.V0, gy);}
        // *(s16*)(sp + 22) = v0
            e.WriteU16(unchecked(c.SP + 22U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 22U), c.V0);}
        // v0 = *(u16*)(s0 + 4)
            c.V0 = e.ReadU16(unchecked(c.S0 + 4U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 4U), c.V0);}
        // a1 = s6
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 22, c.A1);}
        // *(s16*)(sp + 24) = v0
            e.WriteU16(unchecked(c.SP + 24U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 24U), c.V0);}
        // v0 = *(u16*)(s0 + 6)
            c.V0 = e.ReadU16(unchecked(c.S0 + 6U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 6U), c.V0);}
        // a2 = 13
            c.A2 = 13U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
        // *(s16*)(sp + 26) = v0
            e.WriteU16(unchecked(c.SP + 26U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 26U), c.V0);}
        // ra = 0x80105510
            c.RA = 2148554000U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // *(s32*)(sp + 0x10) = s4
            e.WriteU32(unchecked(c.SP + 16U), c.S4);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, unchecked(c.SP + 16U), c.S4);}
        // v0 = *(u8*)(s0 + 0)
            c.V0 = e.ReadU8(c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // *(u8*)(sp + 0x1e) = v0
            e.WriteU8(unchecked(c.SP + 30U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 30U), c.V0);}
        // v0 = *(u8*)(s0 + 2)
            c.V0 = e.ReadU8(unchecked(c.S0 + 2U));
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // *(u8*)(sp + 0x1f) = v0
            e.WriteU8(unchecked(c.SP + 31U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 31U), c.V0);}
        // v0 = *(u16*)(s0 + 8)
            c.V0 = e.ReadU16(unchecked(c.S0 + 8U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 8U), c.V0);}
        // v1 = *(u16*)(sp + 0x738)
            c.V1 = e.ReadU16(unchecked(c.SP + 1848U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1848U), c.V1);}
        // v0 -= 0x3B
        var gz = c.V0;
            c.V0 = unchecked(c.V0 - 59U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-59), c.V0, gz);}
        // v1 += v0
        var ha = c.V1;
        var hb = c.V0;
            c.V1 = unchecked(ha + hb);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 3, 2, c.V1, ha, hb);}
        // *(s16*)(sp + 20) = v1
            e.WriteU16(unchecked(c.SP + 20U), (ushort)c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, unchecked(c.SP + 20U), c.V1);}
        // v0 = *(u16*)(s0 + 0xA)
            c.V0 = e.ReadU16(unchecked(c.S0 + 10U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 10U), c.V0);}
        // v1 = *(u16*)(sp + 0x73C)
            c.V1 = e.ReadU16(unchecked(c.SP + 1852U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1852U), c.V1);}
        // a0 = sp + 0x10
            var hc = c.SP;
            c.A0 = unchecked(c.SP + 16U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, hc);}
        // v0 += v1
        var hd = c.V0;
        var he = c.V1;
            c.V0 = unchecked(hd + he);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, hd, he);}
        // v0 -= 0x31
        var hf = c.V0;
            c.V0 = unchecked(c.V0 - 49U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-49), c.V0, hf);}
        // *(s16*)(sp + 22) = v0
            e.WriteU16(unchecked(c.SP + 22U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 22U), c.V0);}
        // v0 = *(u16*)(s0 + 4)
            c.V0 = e.ReadU16(unchecked(c.S0 + 4U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 4U), c.V0);}
        // a1 = s6
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 22, c.A1);}
        // *(s16*)(sp + 24) = v0
            e.WriteU16(unchecked(c.SP + 24U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 24U), c.V0);}
        // v0 = *(u16*)(s0 + 6)
            c.V0 = e.ReadU16(unchecked(c.S0 + 6U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 6U), c.V0);}
        // a2 = 13
            c.A2 = 13U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
        // *(s16*)(sp + 26) = v0
            e.WriteU16(unchecked(c.SP + 26U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 26U), c.V0);}
        // ra = 0x80105574
            c.RA = 2148554100U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // *(s32*)(sp + 0x10) = s4
            e.WriteU32(unchecked(c.SP + 16U), c.S4);
            if (Pgxp.CpuTracking) {PgxpCpu.Sw(20, unchecked(c.SP + 16U), c.S4);}
        // v0 = *(u8*)(s0 + 0)
            c.V0 = e.ReadU8(c.S0);
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // s3 += 0x10
        var hg = c.S3;
            c.S3 = unchecked(c.S3 + 16U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(19, 19, unchecked((short)16), c.S3, hg);}
        // *(u8*)(sp + 0x1e) = v0
            e.WriteU8(unchecked(c.SP + 30U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 30U), c.V0);}
        // v0 = *(u8*)(s0 + 2)
            c.V0 = e.ReadU8(unchecked(c.S0 + 2U));
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(2);}
        // s2 += 1
        var hh = c.S2;
            c.S2 = unchecked(c.S2 + 1U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, hh);}
        // *(u8*)(sp + 0x1f) = v0
            e.WriteU8(unchecked(c.SP + 31U), (byte)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.InvalidateMem(unchecked(c.SP + 31U), c.V0);}
        // v0 = *(u16*)(s0 + 8)
            c.V0 = e.ReadU16(unchecked(c.S0 + 8U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 8U), c.V0);}
        // v1 = *(u16*)(sp + 0x738)
            c.V1 = e.ReadU16(unchecked(c.SP + 1848U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1848U), c.V1);}
        // v0 -= 0x1B
        var hi = c.V0;
            c.V0 = unchecked(c.V0 - 27U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-27), c.V0, hi);}
        // v1 += v0
        var hj = c.V1;
        var hk = c.V0;
            c.V1 = unchecked(hj + hk);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 3, 2, c.V1, hj, hk);}
        // *(s16*)(sp + 20) = v1
            e.WriteU16(unchecked(c.SP + 20U), (ushort)c.V1);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(3, unchecked(c.SP + 20U), c.V1);}
        // v0 = *(u16*)(s0 + 0xA)
            c.V0 = e.ReadU16(unchecked(c.S0 + 10U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 10U), c.V0);}
        // v1 = *(u16*)(sp + 0x73C)
            c.V1 = e.ReadU16(unchecked(c.SP + 1852U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(3, unchecked(c.SP + 1852U), c.V1);}
        // a0 = sp + 0x10
            var hl = c.SP;
            c.A0 = unchecked(c.SP + 16U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, hl);}
        // v0 += v1
        var hm = c.V0;
        var hn = c.V1;
            c.V0 = unchecked(hm + hn);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 2, 3, c.V0, hm, hn);}
        // v0 -= 0x11
        var ho = c.V0;
            c.V0 = unchecked(c.V0 - 17U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(2, 2, unchecked((short)-17), c.V0, ho);}
        // *(s16*)(sp + 22) = v0
            e.WriteU16(unchecked(c.SP + 22U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 22U), c.V0);}
        // v0 = *(u16*)(s0 + 4)
            c.V0 = e.ReadU16(unchecked(c.S0 + 4U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 4U), c.V0);}
        // a1 = s6
            c.A1 = c.S6;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(5, 22, c.A1);}
        // *(s16*)(sp + 24) = v0
            e.WriteU16(unchecked(c.SP + 24U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 24U), c.V0);}
        // v0 = *(u16*)(s0 + 6)
            c.V0 = e.ReadU16(unchecked(c.S0 + 6U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, unchecked(c.S0 + 6U), c.V0);}
        // a2 = 13
            c.A2 = 13U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(6, c.A2);}
        // *(s16*)(sp + 26) = v0
            e.WriteU16(unchecked(c.SP + 26U), (ushort)c.V0);
            if (Pgxp.CpuTracking) {PgxpCpu.Sh(2, unchecked(c.SP + 26U), c.V0);}
        // ra = 0x801055D8
            c.RA = 2148554200U;
            if (Pgxp.CpuTracking) {PgxpCpu.Const(31, c.RA);}
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // v0 = sp + s1
        var hp = c.SP;
        var hq = c.S1;
            // The end bound is recomputed each pass from the start-index byte and the first
            // record's count at +0xE, so a change to either in memory during the loop changes
            // where it stops.
            c.V0 = unchecked(hp + hq);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 29, 17, c.V0, hp, hq);}
        // v1 = *(u8*)(v0 + 0x700)
            c.V1 = e.ReadU8(unchecked(c.V0 + 1792U));
            if (Pgxp.CpuTracking) {PgxpCpu.Invalidate(3);}
        // s0 += 0x10
        var hr = c.S0;
            // s0 steps to the next 16-byte record, staying in step with s3.
            c.S0 = unchecked(c.S0 + 16U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 16, unchecked((short)16), c.S0, hr);}
        // v0 = v1 << 4
        var hs = c.V1;
            c.V0 = unchecked(c.V1 << 4);
            if (Pgxp.CpuTracking) {PgxpCpu.Sll(2, 3, 4, c.V0, hs);}
        // v0 = s5 + v0
        var ht = c.S5;
        var hu = c.V0;
            c.V0 = unchecked(ht + hu);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(2, 21, 2, c.V0, ht, hu);}
        // v0 = *(s16*)(v0 + 0xE)
            var address = unchecked(c.V0 + 14U);
            c.V0 = (uint)(short)e.ReadU16(address);
            if (Pgxp.CpuTracking) {PgxpCpu.Lh(2, address, c.V0);}
        // v1 += v0
        var hv = c.V1;
        var hw = c.V0;
            // v1 = first + count, the exclusive end index; example: 3 + 2 = 5.
            c.V1 = unchecked(hv + hw);
            if (Pgxp.CpuTracking) {PgxpCpu.Add(3, 3, 2, c.V1, hv, hw);}
        // v1 = (s2 < v1)
        var hx = c.S2;
        var hy = c.V1;
            c.V1 = (uint)((int)hx < (int)hy ? 1 : 0);
            if (Pgxp.CpuTracking) {PgxpCpu.Slt(3, 18, 3, c.V1, hx, hy);}
            if (c.V1 == 0U) break;
        // a0 = s5
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 21, c.A0);}
          }
        // a0 = s5
            c.A0 = c.S5;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(4, 21, c.A0);}
        }
        // v0 = *(u32*)(s7 + 0x74)
            c.V0 = e.ReadU32(unchecked(c.S7 + 116U));
            if (Pgxp.CpuTracking) {PgxpCpu.Lw(2, unchecked(c.S7 + 116U), c.V0);}
        // v0 &= 0x2000
        var hz = c.V0;
            c.V0 = unchecked(c.V0 & 8192U);
            if (Pgxp.CpuTracking) {PgxpCpu.Andi(2, 2, unchecked((ushort)8192), c.V0, hz);}
            // With the bit clear, control ends in func_80105720 with s2 = 0 and the other
            // registers as left above.
            if (c.V0 == 0U) {
        // s2 = 0
            c.S2 = 0U;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(18, 0, c.S2);}
            // The continuation is tail-called and this method returns right after, so it must run
            // last.
            func_80105720(c,m);
            return;
            }
        // s2 = 0
            c.S2 = 0U;
            if (Pgxp.CpuTracking) {PgxpCpu.Move(18, 0, c.S2);}
        // v0 = 0x80120000
            c.V0 = 2148663296U;
            if (Pgxp.CpuTracking) {PgxpCpu.Lui(2, c.V0);}
        // s0 = v0 - 0x460
        var ia = c.V0;
            // s0 = 0x80120000 − 0x460 = 0x8011FBA0, formed by lui plus a negative addi.
            c.S0 = unchecked(c.V0 - 1120U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(16, 2, unchecked((short)-1120), c.S0, ia);}
        // a2 = sp + 0x738
        var ib = c.SP;
            // a2 points at the position pair at sp+0x738 and sp+0x73C that offset every sprite
            // queued above.
            c.A2 = unchecked(c.SP + 1848U);
            if (Pgxp.CpuTracking) {PgxpCpu.Addi(6, 29, unchecked((short)1848), c.A2, ib);}
            // Tail call: func_80105624 receives c with s0, s2 and a2 set here, and nothing runs
            // after it in this method.
            func_80105624(c,m);
            return;
    }
}
