/*
 * Updates the record whose address arrives in A0, choosing its work from the byte at offset 8. It
 * uses a 40-byte stack frame to keep RA and S0–S3 intact across the calls it makes. Value 1 resets
 * small byte fields, sets the halfword at 86 to 32, and fills the words at 88–116 from five
 * successive func_80014754 results, two of them offset by the words at 104 and 108. Value 0 writes
 * fixed halfwords and flags, calls func_80015C88 and copies byte 9 into the word at 124. Value 2
 * only resets flags, and value 4 resets flags and then fills 16 eight-byte entries of a fixed
 * table with scaled rsin and rcos results. Other values write nothing but the stack slots, and
 * register and memory updates are mirrored to the PGXP tracker whenever CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

using RecompOne.Runtime;

public static partial class CastlevaniaChronicles_stage5
{
    /// <summary>
    /// Each guest routine stays its own real call, so the CpuContext register state and the stack
    /// it builds match what callees expect.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010AD80(CpuContext c, IMemory m)
    {
        // The typed PSMemory handle serves the loads and stores in this method, while the untyped
        // m is what gets passed on to every callee.
        PSMemory p = (PSMemory)m;
        // The old SP is captured so the PGXP Addi record can describe the adjustment; the frame is
        // 40 bytes with register slots at 16 through 32.
        uint __sp = c.SP;
        c.SP = c.SP - 40;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(0 - 40)), c.SP, __sp);
        // The callee-saved registers S0–S3 and RA are all modified here, so each is stored in the
        // frame and reloaded from the same offset before returning.
        p.WriteU32((uint)(c.SP + 16), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, c.SP + 16, c.S0);
        // The record pointer is moved into S0 because S0 is callee-saved: it survives
        // func_80014754 and func_80015C88, so fields can still be addressed after those calls.
        c.S0 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 4, c.S0);
        p.WriteU32((uint)(c.SP + 32), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, c.SP + 32, c.RA);
        p.WriteU32((uint)(c.SP + 28), c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, c.SP + 28, c.S3);
        p.WriteU32((uint)(c.SP + 24), c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, c.SP + 24, c.S2);
        p.WriteU32((uint)(c.SP + 20), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, c.SP + 20, c.S1);
        // The selector is a zero-extended byte, so V1 ranges 0..255 and the signed "< 2" tests
        // below can only be true for 0 or 1.
        c.V1 = p.ReadU8((uint)(c.S0 + 8));
        // A byte load gives no precise value for PGXP to follow, so the destination register is
        // marked invalid instead of tracked.
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(3);
        // A1 = 1 is both the value the selector is compared with and the byte stored at offset 4
        // in every branch that writes it.
        c.A1 = 1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(5, c.A1);
        uint __v1 = c.V1;
        if (c.V1 == c.A1)
        {
            __v1 = c.V1;
            c.V0 = ((unchecked((int)c.V1)) < (int)(2)) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(2)), c.V0, __v1);
            c.V0 = 32;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
            // Flag bytes: offset 4 becomes 1 and offsets 2, 3 and 5 become 0; offset 3 is cleared
            // again after the halfword store, leaving the same result.
            p.WriteU8((uint)(c.S0 + 4), (byte)(c.A1 & 0xFFu));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, c.A1);
            p.WriteU8((uint)(c.S0 + 3), (byte)(0 & 0xFF));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
            p.WriteU8((uint)(c.S0 + 2), (byte)(0 & 0xFF));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 2, 0);
            p.WriteU8((uint)(c.S0 + 5), (byte)(0 & 0xFF));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, 0);
            // Only the low 16 bits of V0 are stored, so the halfword at 86 becomes 32.
            p.WriteU16((uint)(c.S0 + 86), (ushort)(c.V0 & 0xFFFFu));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 86, c.V0);
            p.WriteU8((uint)(c.S0 + 3), (byte)(0 & 0xFF));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
            // RA is set to the return address the callee would see from a real call instruction,
            // for any code that reads or saves it.
            c.RA = 2148576856u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // The value func_80014754 leaves in V0 is read right after the call.
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint __v0 = c.V0;
            // Masking to 0..15 and subtracting 7 gives a range of -7..8. For example, a result
            // ending in 0x3 gives 3 - 7 = -4, shifted to -1024 and added to the word at 104 before
            // being stored at 88.
            c.V0 = c.V0 & 15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(15)), c.V0, __v0);
            uint __v0_1 = c.V0;
            c.V0 = c.V0 - 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0 - 7)), c.V0, __v0_1);
            // The load follows the call because func_80014754 may change V1, but S0 still holds
            // the record address.
            c.V1 = p.ReadU32((uint)(c.S0 + 104));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 104, c.V1);
            uint __v0_2 = c.V0;
            c.V0 = c.V0 << 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, __v0_2);
            uint __v1_1 = c.V1;
            uint __v0_3 = c.V0;
            c.V1 = (uint)(__v1_1 + __v0_3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __v1_1, __v0_3);
            p.WriteU32((uint)(c.S0 + 88), c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 88, c.V1);
            c.RA = 2148576884u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            // This repeats the previous step with a fresh result, now offset from the word at 108
            // and stored at 92, so the two offsets are drawn independently.
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint __v0_4 = c.V0;
            c.V0 = c.V0 & 15;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(15)), c.V0, __v0_4);
            uint __v0_5 = c.V0;
            c.V0 = c.V0 - 7;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0 - 7)), c.V0, __v0_5);
            c.V1 = p.ReadU32((uint)(c.S0 + 108));
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(3, c.S0 + 108, c.V1);
            uint __v0_6 = c.V0;
            c.V0 = c.V0 << 8;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 2, 8, c.V0, __v0_6);
            uint __v1_2 = c.V1;
            uint __v0_7 = c.V0;
            c.V1 = (uint)(__v1_2 + __v0_7);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, __v1_2, __v0_7);
            p.WriteU32((uint)(c.S0 + 92), c.V1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(3, c.S0 + 92, c.V1);
            c.RA = 2148576912u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint __v0_8 = c.V0;
            // Masking to 0..255 and subtracting 128 stores a value in -128..127 at offset 96; a
            // result with low byte 0x10 gives -112.
            c.V0 = c.V0 & 255;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(255)), c.V0, __v0_8);
            uint __v0_9 = c.V0;
            c.V0 = c.V0 - 128;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0 - 128)), c.V0, __v0_9);
            p.WriteU32((uint)(c.S0 + 96), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 96, c.V0);
            c.RA = 2148576928u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint __v0_10 = c.V0;
            // Masking to 0..63 and subtracting 384 stores a value in -384..-321 at offset 100; a
            // low value of 5 gives -379.
            c.V0 = c.V0 & 63;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 2, unchecked((ushort)(63)), c.V0, __v0_10);
            uint __v0_11 = c.V0;
            c.V0 = c.V0 - 384;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(0 - 384)), c.V0, __v0_11);
            p.WriteU32((uint)(c.S0 + 100), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 100, c.V0);
            c.RA = 2148576944u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80014754(c, m);
            uint __v0_12 = c.V0;
            // These steps form the remainder of a signed division by 2, rounded toward zero,
            // giving -1, 0 or 1. With 7: sign 0, 7>>1<<1 = 6, so 7 - 6 = 1. With -7: sign 1,
            // (-6)>>1<<1 = -6, so -7 - (-6) = -1. The result is stored at 116.
            c.V1 = c.V0 >> 31;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, __v0_12);
            uint __v0_13 = c.V0;
            uint __v1_3 = c.V1;
            c.V1 = (uint)(__v0_13 + __v1_3);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 3, c.V1, __v0_13, __v1_3);
            uint __v1_4 = c.V1;
            c.V1 = (uint)((int)c.V1 >> 1);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 1, c.V1, __v1_4);
            uint __v1_5 = c.V1;
            c.V1 = c.V1 << 1;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, __v1_5);
            uint __v0_14 = c.V0;
            uint __v1_6 = c.V1;
            c.V0 = (uint)(__v0_14 - __v1_6);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, __v0_14, __v1_6);
            p.WriteU32((uint)(c.S0 + 116), c.V0);
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 116, c.V0);
        }
        else
        {
            __v1 = c.V1;
            c.V0 = ((unchecked((int)c.V1)) < (int)(2)) ? 1u : 0u;
            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 3, unchecked((short)(2)), c.V0, __v1);
            // Because the selector is an unsigned byte and 1 was handled above, this branch is
            // effectively the value 0.
            if (c.V0 != 0)
            {
                // A0 is set to 7 before the inner test. It becomes the first argument of
                // func_80015C88, while A1 still holds 1 at that call.
                c.A0 = 7;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(4, c.A0);
                if (c.V1 == 0)
                {
                    // The low halfword of 0xFFFFFFF8 is 0xFFF8, so offsets 18 and 20 receive -8 as
                    // a signed 16-bit value.
                    c.V0 = unchecked(4294967288u);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    p.WriteU16((uint)(c.S0 + 18), (ushort)(c.V0 & 0xFFFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 18, c.V0);
                    p.WriteU16((uint)(c.S0 + 20), (ushort)(c.V0 & 0xFFFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 20, c.V0);
                    // Offsets 22 and 24 both receive 16, so the four halfwords at 18–24 hold -8,
                    // -8, 16, 16.
                    c.V0 = 16;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    p.WriteU16((uint)(c.S0 + 22), (ushort)(c.V0 & 0xFFFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 22, c.V0);
                    p.WriteU16((uint)(c.S0 + 24), (ushort)(c.V0 & 0xFFFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S0 + 24, c.V0);
                    // V0 = 3 is the value later stored in the byte at offset 3; offsets 4 and 2
                    // become 1, and offsets 5 and 84 are cleared.
                    c.V0 = 3;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    p.WriteU8((uint)(c.S0 + 4), (byte)(c.A1 & 0xFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, c.A1);
                    p.WriteU8((uint)(c.S0 + 2), (byte)(c.A1 & 0xFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 2, c.A1);
                    p.WriteU16((uint)(c.S0 + 84), (ushort)(0 & 0xFFFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 84, 0);
                    p.WriteU8((uint)(c.S0 + 5), (byte)(0 & 0xFF));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                    p.WriteU8((uint)(c.S0 + 3), (byte)(c.V0 & 0xFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, c.V0);
                    c.RA = 2148576812u;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                    // func_80015C88 is called with A0 = 7 and A1 = 1; the record address is not
                    // passed in A0 here.
                    CastlevaniaChronicles_main.func_80015C88(c, m);
                    // S0 is callee-saved, so it still addresses the record after the call; byte 9
                    // is zero-extended and stored as the full word at 124.
                    c.V0 = p.ReadU8((uint)(c.S0 + 9));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Invalidate(2);
                    p.WriteU32((uint)(c.S0 + 124), c.V0);
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, c.S0 + 124, c.V0);
                }
            }
            else
            {
                c.V0 = 2;
                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                // Selector value 2: this path only sets byte 4 to 1 and clears bytes 2, 3 and 5
                // and the halfword at 84.
                if (c.V1 == c.V0)
                {
                    c.V0 = 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    p.WriteU8((uint)(c.S0 + 4), (byte)(c.A1 & 0xFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, c.A1);
                    p.WriteU8((uint)(c.S0 + 2), (byte)(0 & 0xFF));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                    p.WriteU16((uint)(c.S0 + 84), (ushort)(0 & 0xFFFFu));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 84, 0);
                    p.WriteU8((uint)(c.S0 + 5), (byte)(0 & 0xFF));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                    p.WriteU8((uint)(c.S0 + 3), (byte)(0 & 0xFF));
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                }
                else
                {
                    c.V0 = 4;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
                    // S3 is the loop index for the table fill; it is set on every path of this
                    // branch, but only the value-4 path uses it.
                    c.S3 = 0;
                    if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(19, 0, c.S3);
                    // Selector values 3 and 5..255 skip this block and fall through to the
                    // epilogue without touching the record.
                    if (c.V1 == c.V0)
                    {
                        // S1 is built from an upper half and a negative 16-bit offset; it points
                        // at the first 8-byte entry of the table filled below.
                        c.V0 = unchecked(2148663296u);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(2, c.V0);
                        uint __v0_15 = c.V0;
                        c.S1 = (uint)(c.V0 - 19688);
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 2, unchecked((short)(0 - 19688)), c.S1, __v0_15);
                        // Flag resets as in state 1, except that the halfword at 86 is cleared
                        // instead of set to 32.
                        p.WriteU8((uint)(c.S0 + 4), (byte)(c.A1 & 0xFFu));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 4, c.A1);
                        p.WriteU8((uint)(c.S0 + 3), (byte)(0 & 0xFF));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                        p.WriteU8((uint)(c.S0 + 2), (byte)(0 & 0xFF));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 2, 0);
                        p.WriteU8((uint)(c.S0 + 5), (byte)(0 & 0xFF));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 5, 0);
                        p.WriteU16((uint)(c.S0 + 86), (ushort)(0 & 0xFFFFu));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S0 + 86, 0);
                        p.WriteU8((uint)(c.S0 + 3), (byte)(0 & 0xFF));
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(c.S0 + 3, 0);
                        // The loop runs exactly 16 times, with S3 going 0..15, and writes
                        // halfwords 0, 2, 4 and 6 of each 8-byte entry at S1.
                        while (true)
                        {
                            // Polling once per pass lets pending interrupts be serviced while the
                            // loop runs.
                            RecompOne.Runtime.Interrupts.Poll(c, m);
                            // Together with the OR below, this builds the 32-bit multiplier used
                            // to divide S3*4096 by 24.
                            c.V1 = 715784192u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lui(3, c.V1);
                            uint __v1_7 = c.V1;
                            c.V1 = c.V1 | 43691;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Ori(3, 3, unchecked((ushort)(43691)), c.V1, __v1_7);
                            uint __s3 = c.S3;
                            // S3 << 12 is S3 * 4096, the numerator of the division.
                            c.V0 = c.S3 << 12;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 19, 12, c.V0, __s3);
                            uint __v0_16 = c.V0;
                            uint __v1_8 = c.V1;
                            // The full signed 64-bit product is split into LO and HI; only HI is
                            // used for the quotient.
                            long __result = (long)((int)__v0_16) * ((int)__v1_8);
                            c.LO = (uint)__result;
                            c.HI = (uint)(__result >> 32);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(2, 3, c.HI, c.LO, __v0_16, __v1_8, true);
                            uint __v0_17 = c.V0;
                            // The numerator's sign becomes 0 or -1, and subtracting it later adds
                            // 1 for negative numerators so the quotient rounds toward zero.
                            c.V0 = (uint)((int)c.V0 >> 31);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 31, c.V0, __v0_17);
                            // Both leading halfwords of the current entry are zeroed before the
                            // sine and cosine terms fill the rest.
                            p.WriteU16((uint)(c.S1), (ushort)(0 & 0xFFFFu));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S1, 0);
                            p.WriteU16((uint)(c.S1 + 2), (ushort)(0 & 0xFFFFu));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(0, c.S1 + 2, 0);
                            // The high word shifted right by 2 equals the numerator divided by 24.
                            // For S3 = 3, 12288/24 = 512; for S3 = 1, 4096/24 gives 170, and for
                            // S3 = 15 it gives 2560.
                            c.V1 = c.HI;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mfhi(3, c.V1, c.HI);
                            uint __v1_9 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 2);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 2, c.V1, __v1_9);
                            uint __v1_10 = c.V1;
                            uint __v0_18 = c.V0;
                            c.S2 = (uint)(__v1_10 - __v0_18);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(18, 3, 2, c.S2, __v1_10, __v0_18);
                            // The quotient is kept in S2 because A0 is not preserved across calls,
                            // and S2 is needed again as the rcos argument.
                            c.A0 = c.S2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                            c.RA = 2148577052u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.rsin(c, m);
                            // S0 is overwritten with the rsin result here, so the record pointer
                            // is unavailable for the rest of the loop. It comes back only in the
                            // epilogue reload.
                            c.S0 = c.V0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                            c.RA = 2148577060u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint __v0_19 = c.V0;
                            // The signed remainder by 2 (-1, 0 or 1) plus 3 gives a multiplier of
                            // 2, 3 or 4 for this entry.
                            c.V1 = c.V0 >> 31;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, __v0_19);
                            uint __v0_20 = c.V0;
                            uint __v1_11 = c.V1;
                            c.V1 = (uint)(__v0_20 + __v1_11);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 3, c.V1, __v0_20, __v1_11);
                            uint __v1_12 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 1, c.V1, __v1_12);
                            uint __v1_13 = c.V1;
                            c.V1 = c.V1 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, __v1_13);
                            uint __v0_21 = c.V0;
                            uint __v1_14 = c.V1;
                            c.V0 = (uint)(__v0_21 - __v1_14);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, __v0_21, __v1_14);
                            uint __v0_22 = c.V0;
                            c.V0 = c.V0 + 3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(3)), c.V0, __v0_22);
                            uint __s0 = c.S0;
                            uint __v0_23 = c.V0;
                            // The sine result times that multiplier is taken from LO as a 32-bit
                            // product.
                            long __result_1 = (long)((int)__s0) * ((int)__v0_23);
                            c.LO = (uint)__result_1;
                            c.HI = (uint)(__result_1 >> 32);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(16, 2, c.HI, c.LO, __s0, __v0_23, true);
                            c.V0 = c.LO;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
                            // Adding 4095 to a negative product before the arithmetic shift by 12
                            // rounds toward zero. For example, -5000 becomes -905, and shifting
                            // gives -1 instead of -2.
                            if (unchecked((int)(c.V0)) < 0)
                            {
                                uint __v0_24 = c.V0;
                                c.V0 = c.V0 + 4095;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(4095)), c.V0, __v0_24);
                            }
                            uint __v0_25 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 12);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 12, c.V0, __v0_25);
                            // The scaled sine term goes into halfword 4 of the entry, truncated to
                            // 16 bits.
                            p.WriteU16((uint)(c.S1 + 4), (ushort)(c.V0 & 0xFFFFu));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 4, c.V0);
                            // A0 is reloaded from S2 because rsin and func_80014754 may have
                            // changed it.
                            c.A0 = c.S2;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(4, 18, c.A0);
                            c.RA = 2148577120u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            CastlevaniaChronicles_main.rcos(c, m);
                            c.S0 = c.V0;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(16, 2, c.S0);
                            c.RA = 2148577128u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
                            // A new func_80014754 result picks an independent 2..4 multiplier for
                            // the cosine term, using the same remainder-plus-3 steps as for sine.
                            CastlevaniaChronicles_main.func_80014754(c, m);
                            uint __v0_26 = c.V0;
                            c.V1 = c.V0 >> 31;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Srl(3, 2, 31, c.V1, __v0_26);
                            uint __v0_27 = c.V0;
                            uint __v1_15 = c.V1;
                            c.V1 = (uint)(__v0_27 + __v1_15);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 2, 3, c.V1, __v0_27, __v1_15);
                            uint __v1_16 = c.V1;
                            c.V1 = (uint)((int)c.V1 >> 1);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 3, 1, c.V1, __v1_16);
                            uint __v1_17 = c.V1;
                            c.V1 = c.V1 << 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(3, 3, 1, c.V1, __v1_17);
                            uint __v0_28 = c.V0;
                            uint __v1_18 = c.V1;
                            c.V0 = (uint)(__v0_28 - __v1_18);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sub(2, 2, 3, c.V0, __v0_28, __v1_18);
                            uint __v0_29 = c.V0;
                            c.V0 = c.V0 + 3;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(3)), c.V0, __v0_29);
                            uint __s0_1 = c.S0;
                            uint __v0_30 = c.V0;
                            long __result_2 = (long)((int)__s0_1) * ((int)__v0_30);
                            c.LO = (uint)__result_2;
                            c.HI = (uint)(__result_2 >> 32);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mult(16, 2, c.HI, c.LO, __s0_1, __v0_30, true);
                            c.V0 = c.LO;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Mflo(2, c.V0, c.LO);
                            if (unchecked((int)(c.V0)) < 0)
                            {
                                uint __v0_31 = c.V0;
                                c.V0 = c.V0 + 4095;
                                if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)(4095)), c.V0, __v0_31);
                            }
                            uint __v0_32 = c.V0;
                            c.V0 = (uint)((int)c.V0 >> 12);
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(2, 2, 12, c.V0, __v0_32);
                            // The scaled cosine term goes into halfword 6 of the entry, with the
                            // same round-toward-zero division by 4096.
                            p.WriteU16((uint)(c.S1 + 6), (ushort)(c.V0 & 0xFFFFu));
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, c.S1 + 6, c.V0);
                            uint __s3_1 = c.S3;
                            // The index is incremented before the bound check, so the loop exits
                            // after the pass with S3 = 15.
                            c.S3 = c.S3 + 1;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(19, 19, unchecked((short)(1)), c.S3, __s3_1);
                            uint __s3_2 = c.S3;
                            c.V0 = ((unchecked((int)c.S3)) < (int)(16)) ? 1u : 0u;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 19, unchecked((short)(16)), c.V0, __s3_2);
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            uint __s1 = c.S1;
                            // Entries are 8 bytes apart, so S1 moves to the next entry only when
                            // another pass follows.
                            c.S1 = c.S1 + 8;
                            if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)(8)), c.S1, __s1);
                        }
                        uint __s1_1 = c.S1;
                        c.S1 = c.S1 + 8;
                        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)(8)), c.S1, __s1_1);
                    }
                }
            }
        }
        // The epilogue reloads RA and S0–S3 from the slots written in the prologue, so the caller
        // gets its own values back, including the S0 the loop overwrote.
        c.RA = p.ReadU32((uint)(c.SP + 32));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, c.SP + 32, c.RA);
        c.S3 = p.ReadU32((uint)(c.SP + 28));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, c.SP + 28, c.S3);
        c.S2 = p.ReadU32((uint)(c.SP + 24));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, c.SP + 24, c.S2);
        c.S1 = p.ReadU32((uint)(c.SP + 20));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, c.SP + 20, c.S1);
        c.S0 = p.ReadU32((uint)(c.SP + 16));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, c.SP + 16, c.S0);
        uint __sp_1 = c.SP;
        // Releasing the 40-byte frame returns SP to its value on entry, which every path reaches
        // because all branches fall through to here.
        c.SP = c.SP + 40;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)(40)), c.SP, __sp_1);
    }
}
