/*
 * Translated MIPS code that works only through the registers in c and the memory in m. It first
 * writes two records of four halfwords each into 180-byte entries picked by the index word at
 * S1+160. One record goes at the incoming A0 and the other at A2 + 34. Next, the signed halfword
 * at 0x80120000 - 19466 selects a follow-up. For 5, combined with a 1 at 0x80120000 - 19518, it
 * resets that state, clears flags and loads a two-byte table entry. For 2, combined with that same
 * 1, it calls func_80015C88 with argument 3. Every path ends by restoring RA and S0-S5 and popping
 * a 72-byte stack frame, so the caller must have pushed that frame and set V0, A0, A1, A2, S1 and
 * SP beforehand.
 */
namespace Recompiled;

using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Takes its inputs from registers in c rather than from parameters, and reports results only
    /// through changes to registers and memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010A034_stage5(CpuContext c, IMemory m)
    {
        // All loads and stores below go through the PSMemory view. The cast throws
        // InvalidCastException if m is some other IMemory implementation.
        var ps = (PSMemory)m;
        // The first halfword goes to the address already in V0 on entry, and only the low 16 bits
        // of V1 are stored: 0xFFD9, which is -39 as a signed halfword. Each Pgxp call mirrors its
        // step using MIPS register numbers (2 is V0, 3 is V1, 4 is A0, 5 is A1) whenever
        // CpuTracking is on.
        c.V1 = (uint)0xFFFFFFD9; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        ps.WriteU16(c.V0, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0, c.V1);
        // The index is reloaded from S1+160 before every later store. A store that overlapped that
        // word would therefore shift all following addresses.
        c.V0 = ps.ReadU32(c.S1 + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + (uint)160, c.V0);
        {
            // Multiplies by 180 with shifts, an add and a subtract: 3n, then 48n, then 48n - 3n =
            // 45n, then times 4 = 180n, then plus A0. For n = 2 the entry starts at A0 + 360. The
            // uint arithmetic wraps modulo 2^32 instead of throwing.
            var v1 = c.V0; c.V1 = v1 << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, v1); 
            var t1_ = c.V1; var t2_ = c.V0; c.V1 = t1_ + t2_; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1_, t2_); 
            var v1b = c.V1; c.V0 = v1b << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1b); 
            var v0_ = c.V0; var v1c = c.V1; c.V0 = v0_ - v1c; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0_, v1c); 
            var v0d = c.V0; c.V0 = v0d << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0d); 
            var v0e = c.V0; var a0e = c.A0; c.V0 = v0e + a0e; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0e, a0e); 
        }
        // The second halfword, at +2, is 0xFFCF, which is -49 when signed.
        c.V1 = (uint)0xFFFFFFCF; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        ps.WriteU16(c.V0 + 2, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + (uint)2, c.V1);
        c.V0 = ps.ReadU32(c.S1 + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + (uint)160, c.V0);
        {
            var v1_ = c.V0; c.V1 = v1_ << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, v1_); 
            var t1_b = c.V1; var t2_b = c.V0; c.V1 = t1_b + t2_b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1_b, t2_b); 
            var v1c = c.V1; c.V0 = v1c << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1c); 
            var v0d = c.V0; var v1d = c.V1; c.V0 = v0d - v1d; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0d, v1d); 
            var v0e = c.V0; c.V0 = v0e << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0e); 
            var v0f = c.V0; var a0f = c.A0; c.V0 = v0f + a0f; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0f, a0f); 
        }
        // Offsets +4 and +6 both receive the low 16 bits of A1. The first record therefore reads
        // -39, -49, A1, A1.
        ps.WriteU16(c.V0 + 4, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 + (uint)4, (uint)c.A1);
        c.V0 = ps.ReadU32(c.S1 + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + (uint)160, c.V0);
        {
            var v1_ = c.V0; c.V1 = v1_ << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, v1_); 
            var t1_b = c.V1; var t2_b = c.V0; c.V1 = t1_b + t2_b; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1_b, t2_b); 
            var v1c = c.V1; c.V0 = v1c << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1c); 
            var v0d = c.V0; var v1d = c.V1; c.V0 = v0d - v1d; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0d, v1d); 
            var v0e = c.V0; c.V0 = v0e << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0e); 
            var v0f = c.V0; var a0f = c.A0; c.V0 = v0f + a0f; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0f, a0f); 
        }
        ps.WriteU16(c.V0 + 6, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 + (uint)6, (uint)c.A1);
        c.V0 = ps.ReadU32(c.S1 + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + (uint)160, c.V0);
        {
            // Overwrites A0 with A2 + 34, which moves the second record to A2 + 34 + 180n. For
            // example, n = 1 and A2 = 0x1000 give 0x10D6. The caller's A0 is lost from here on.
            var a2_ = c.A2; c.A0 = a2_ + 34; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 6, 34, c.A0, a2_); 
            var v0_ = c.V0; c.V1 = v0_ << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, v0_); 
            var t1_c = c.V1; var t2_c = c.V0; c.V1 = t1_c + t2_c; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1_c, t2_c); 
            var v1c = c.V1; c.V0 = v1c << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1c); 
            var v0d = c.V0; var v1d = c.V1; c.V0 = v0d - v1d; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0d, v1d); 
            var v0e = c.V0; c.V0 = v0e << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0e); 
            var v0f = c.V0; var a0f = c.A0; c.V0 = v0f + a0f; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0f, a0f); 
        }
        // The second record starts with 0xFFD1 (-47), followed by 0xFFC3 (-61) at +2.
        c.V1 = (uint)0xFFFFFFD1; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        ps.WriteU16(c.V0, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0, c.V1);
        c.V0 = ps.ReadU32(c.S1 + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + (uint)160, c.V0);
        {
            var v1_ = c.V0; c.V1 = v1_ << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, v1_); 
            var t1_c = c.V1; var t2_c = c.V0; c.V1 = t1_c + t2_c; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1_c, t2_c); 
            var v1c = c.V1; c.V0 = v1c << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1c); 
            var v0d = c.V0; var v1d = c.V1; c.V0 = v0d - v1d; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0d, v1d); 
            var v0e = c.V0; c.V0 = v0e << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0e); 
            var v0f = c.V0; var a0f = c.A0; c.V0 = v0f + a0f; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0f, a0f); 
        }
        c.V1 = (uint)0xFFFFFFC3; if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        ps.WriteU16(c.V0 + 2, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.V0 + (uint)2, c.V1);
        c.V0 = ps.ReadU32(c.S1 + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + (uint)160, c.V0);
        {
            var v1_ = c.V0; c.V1 = v1_ << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, v1_); 
            var t1_d = c.V1; var t2_d = c.V0; c.V1 = t1_d + t2_d; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1_d, t2_d); 
            var v1e = c.V1; c.V0 = v1e << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1e); 
            var v0f = c.V0; var v1f = c.V1; c.V0 = v0f - v1f; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0f, v1f); 
            var v0g = c.V0; c.V0 = v0g << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0g); 
            var v0h = c.V0; var a0h = c.A0; c.V0 = v0h + a0h; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0h, a0h); 
        }
        // Repeats the A1 pair at +4 and +6 of the second record.
        ps.WriteU16(c.V0 + 4, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 + (uint)4, (uint)c.A1);
        c.V0 = ps.ReadU32(c.S1 + 160); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + (uint)160, c.V0);
        {
            var v1_ = c.V0; c.V1 = v1_ << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 1, c.V1, v1_); 
            var t1_e = c.V1; var t2_e = c.V0; c.V1 = t1_e + t2_e; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, t1_e, t2_e); 
            var v1f = c.V1; c.V0 = v1f << 4; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, v1f); 
            var v0g = c.V0; var v1g = c.V1; c.V0 = v0g - v1g; if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, v0g, v1g); 
            var v0h = c.V0; c.V0 = v0h << 2; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, v0h); 
            var v0i = c.V0; var a0i = c.A0; c.V0 = v0i + a0i; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, v0i, a0i); 
        }
        ps.WriteU16(c.V0 + 6, (ushort)c.A1); if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.V0 + (uint)6, (uint)c.A1);
        // Reads the halfword at 0x80120000 - 19466 sign-extended. A value of 2 goes to the final
        // else branch, and 5 goes to the reset path. Any other value only loads T0 and falls
        // through to the register restore.
        c.A2 = 0x80120000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(6, c.A2);
        c.V1 = (uint)(short)ps.ReadU16(c.A2 - 19466); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A2 - (uint)19466, c.V1);
        c.V0 = 2; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        if (c.V1 != c.V0)
        {
            c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                c.T0 = 0x80120000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
            }
            else
            {
                c.T0 = 0x80120000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                // The reset work runs only when the halfword at 0x80120000 - 19518 equals 1.
                // Otherwise only V0 is loaded.
                c.V1 = ps.ReadU16(c.T0 - 19518); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.T0 - (uint)19518, c.V1);
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.V1 != c.V0)
                {
                    c.V0 = 0x80120000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                }
                else
                {
                    c.V0 = 0x80120000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    // Clears two adjacent bytes, at 0x80120000 - 19483 and 0x80120000 - 19484.
                    ps.WriteU8(c.V0 - 19483, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V0 - 19483), 0);
                    c.V0 = 0x80120000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    c.A1 = 0x80110000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                    var t0_ = c.A1;
                    // V1 = 0x80110000 - 6844 is a table address. It is saved as a word at
                    // 0x80120000 - 19524 and read back later for the entry lookup.
                    c.V1 = c.A1 - 6844; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 5, (short)(-6844), c.V1, t0_);
                    c.A3 = 0x80120000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(7, c.A3);
                    ps.WriteU8(c.V0 - 19484, 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.V0 - 19484), 0);
                    c.V0 = ps.ReadU32(c.S1 + 116); if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1 + (uint)116, c.V0);
                    c.A0 = 4; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    ps.WriteU32(c.A3 - 19524, c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.A3 - (uint)19524, c.V1);
                    {
                        var ls1_ = c.V0;
                        // The mask 65263 (0xFEEF) keeps bits 0-15 except bits 4 and 8. Because it
                        // is zero-extended, it also clears the upper halfword of the word at
                        // S1+116.
                        c.V0 = ls1_ & 65263; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65263, c.V0, ls1_); 
                        ps.WriteU32(c.S1 + 116, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S1 + (uint)116, c.V0);
                        // Loads the first byte of the same table whose address was just saved. Its
                        // bit 7 decides below whether S1+6 is flipped.
                        c.V0 = ps.ReadU8(c.A1 - 6844); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        c.V1 = 0x80120000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        // Sets the selector halfword read at the top to 0. Later calls then take
                        // neither the 2 nor the 5 path until something stores one of those values
                        // there again.
                        ps.WriteU16(c.A2 - 19466, 0); if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.A2 - (uint)19466, 0);
                        var v0_ = c.V0;
                        c.V0 = v0_ & 128; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 128, c.V0, v0_); 
                        // Both arms store 4 into the halfword at 0x80120000 - 19516. Only the
                        // bit-7 arm also flips the byte at S1+6.
                        if (c.V0 == 0)
                        {
                            ps.WriteU16(c.V1 - 19516, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - (uint)19516, c.A0);
                        }
                        else
                        {
                            ps.WriteU16(c.V1 - 19516, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - (uint)19516, c.A0);
                            c.V0 = ps.ReadU8(c.S1 + 6); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                            var v0x = c.V0;
                            // Applies sltiu against 1 as a logical not: 0 becomes 1, and any
                            // nonzero byte, such as 3, becomes 0.
                            c.V0 = v0x < 1 ? 1u : 0u; if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 1, c.V0, v0x);
                            ps.WriteU8(c.S1 + 6, (byte)c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S1 + 6), c.V0);
                        }
                        // Rereads the index from the selector just zeroed, so it is 0 unless an
                        // earlier store overlapped it. The entry address is the table address plus
                        // 2 × index, with two bytes per entry.
                        c.V0 = (uint)(short)ps.ReadU16(c.A2 - 19466); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.A2 - (uint)19466, c.V0);
                        c.V1 = ps.ReadU32(c.A3 - 19524); if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.A3 - (uint)19524, c.V1);
                        {
                            var v0x = c.V0;
                            c.V0 = v0x << 1; if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, v0x); 
                            var v0y = c.V0; var v1y = c.V1; c.V0 = v0y + v1y; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, v0y, v1y); 
                        }
                        // The entry's first byte is stored as a halfword at 0x80120000 - 19532.
                        // The second byte replaces the halfword at 0x80120000 - 19518 that gated
                        // this path.
                        c.A0 = ps.ReadU8(c.V0); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                        c.V1 = 0x80120000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                        ps.WriteU16(c.V1 - 19532, (ushort)c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.V1 - (uint)19532, c.A0);
                        c.V0 = ps.ReadU8(c.V0 + 1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        ps.WriteU16(c.T0 - 19518, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.T0 - (uint)19518, c.V0);
                    }
                }
            }
        }
        else
        {
            // The 5 loaded here is overwritten at once. V1 still holds 2, so the halfword at
            // 0x80120000 - 19518 is compared with 2 first and then with 1.
            c.V0 = 5; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.V0 = 0x80120000U; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            c.A0 = ps.ReadU16(c.V0 - 19518); if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.V0 - (uint)19518, c.A0);
            if (c.A0 == c.V1)
            {
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                c.V0 = 1; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                if (c.A0 == c.V0)
                {
                    // Only a value of 1 leads to the call, made with A0 = 3 and RA set to the MIPS
                    // return address. The call runs before the saved registers are restored, so it
                    // still sees this function's S-register values.
                    c.A0 = 3; if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                    c.RA = (uint)0x8010A638; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                }
            }
        }
        // Every path ends here. RA and S5 down to S0 are reloaded from SP+64 through SP+40, which
        // requires SP to still point at the frame those values were saved in.
        c.RA = ps.ReadU32(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + (uint)64, c.RA);
        c.S5 = ps.ReadU32(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + (uint)60, c.S5);
        c.S4 = ps.ReadU32(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + (uint)56, c.S4);
        c.S3 = ps.ReadU32(c.SP + 52); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + (uint)52, c.S3);
        c.S2 = ps.ReadU32(c.SP + 48); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + (uint)48, c.S2);
        c.S1 = ps.ReadU32(c.SP + 44); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + (uint)44, c.S1);
        c.S0 = ps.ReadU32(c.SP + 40); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + (uint)40, c.S0);
        {
            // Releasing 72 bytes returns SP to its value before that frame was pushed.
            var s2_ = c.SP;
            c.SP = s2_ + 72; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, s2_);
        }
    }
}
