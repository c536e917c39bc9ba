/*
 * Sets up one 180-byte record and up to six 24-byte entries for the object whose address arrives
 * in A0, working on the shared CpuContext registers and emulated memory by MIPS calling
 * conventions. func_80029658 is called with 138, the object's words at +88 and +92, and 255. A
 * result of -1 skips all writes; any other result is used as the record index. The record is
 * cleared and filled with constants and the object's +88/+92 values. Then six passes each scan a
 * 36-entry table for a free slot, claim it with the object pointer, and fill that pass's own entry
 * using two func_80014754 results. S0-S4 and RA are saved in a 40-byte stack frame and restored on
 * both paths.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled
{
public static partial class CastlevaniaChronicles_stage7
{
/// <summary>
/// Takes its only argument in A0 and hands back no result of its own; V0 on return holds whatever
/// the last step left in it.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80107344(CpuContext c, IMemory m)
{
    var mem = (PSMemory)m;
    uint a, b;
    a = c.SP;
    c.SP = c.SP - 40;
    // Each PgxpCpu call repeats the operation just performed for PGXP tracking, naming MIPS
    // registers by number (29 is SP, 31 is RA, 16-20 are S0-S4). The emulated result itself comes
    // from the line before.
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)(-40), c.SP, a);
    mem.WriteU32((uint)(c.SP + 24), c.S2);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 24u, c.S2);
    // S2 keeps the object pointer for the whole call, because A0 is reused below as a call
    // argument and then as a table index.
    c.S2 = c.A0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
    // Arguments for func_80029658 are A0 = 138, A1 and A2 = the object's words at +88 and +92, and
    // A3 = 255.
    c.A0 = 138;
    if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
    mem.WriteU32((uint)(c.SP + 36), c.RA);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 36u, c.RA);
    mem.WriteU32((uint)(c.SP + 32), c.S4);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 32u, c.S4);
    mem.WriteU32((uint)(c.SP + 28), c.S3);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 28u, c.S3);
    mem.WriteU32((uint)(c.SP + 20), c.S1);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 20u, c.S1);
    mem.WriteU32((uint)(c.SP + 16), c.S0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 16u, c.S0);
    c.A1 = mem.ReadU32((uint)(c.S2 + 88));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S2 + 88u, c.A1);
    c.A2 = mem.ReadU32((uint)(c.S2 + 92));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(6, c.S2 + 92u, c.A2);
    c.A3 = 255;
    if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
    // RA is set to the MIPS return address before each call, so the callee sees the same RA it
    // would on the console.
    c.RA = 0x80107378;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
    CastlevaniaChronicles_main.func_80029658(c, m);
    c.A0 = c.V0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
    // A result of -1 (0xFFFFFFFF) from func_80029658 sends control straight to the epilogue, with
    // no record or table written.
    c.V0 = 4294967295;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
    c.S1 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
    if (c.A0 != c.V0)
    {
        // A1 is the record table base (0x80060000 - 22456). The shifts build index*180 without a
        // multiply: 3i, then 48i, 48i-3i = 45i, then <<2 = 180i. For index 2 that is 6, 96, 90,
        // 360.
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        a = c.V0;
        c.A1 = (uint)((ulong)(c.V0) - 22456);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, (short)(-22456), c.A1, a);
        a = c.A0;
        c.V1 = (uint)((ulong)(c.A0) << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 4, 1, c.V1, a);
        a = c.V1;
        b = c.A0;
        c.V1 = (uint)((ulong)(c.V1) + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 4, c.V1, a, b);
        a = c.V1;
        c.V0 = (uint)((ulong)(c.V1) << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 4, c.V0, a);
        a = c.V0;
        b = c.V1;
        c.V0 = (uint)(((ulong)c.V0) - c.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, a, b);
        a = c.V0;
        c.V1 = (uint)((ulong)(c.V0) << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, a);
        // Clears 16 consecutive words at record offsets 116 through 176. S1 counts 0..15 and V1
        // steps 4 bytes per pass.
        while (true)
        {
            Interrupts.Poll(c, m);
            a = c.V1;
            b = c.A1;
            c.V0 = (uint)((ulong)(c.V1) + c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 5, c.V0, a, b);
            mem.WriteU32((uint)(c.V0 + 116), 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V0 + 116u, 0u);
            a = c.S1;
            c.S1 = (uint)((ulong)(c.S1) + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, a);
            a = c.S1;
            c.V0 = ((int)c.S1 < 16) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)16, c.V0, a);
            if (c.V0 == 0) break;
            a = c.V1;
            c.V1 = (uint)((ulong)(c.V1) + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)4, c.V1, a);
        }
        // This +4 is the branch-delay-slot add, which also runs on loop exit. V1 is rebuilt from
        // the index below.
        a = c.V1;
        c.V1 = (uint)((ulong)(c.V1) + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)4, c.V1, a);
        // A1 is the base plus 18, so A0 lands on record offset 18. The four halfwords written
        // there are -8, -6, 16 and 12, at offsets 18, 20, 22 and 24.
        c.A1 = 2147876864;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
        a = c.A1;
        c.A1 = (uint)((ulong)(c.A1) - 22438);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-22438), c.A1, a);
        a = c.A0;
        c.V0 = (uint)((ulong)(c.A0) << 1);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, a);
        a = c.V0;
        b = c.A0;
        c.V0 = (uint)((ulong)(c.V0) + c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, a, b);
        a = c.V0;
        c.V1 = (uint)((ulong)(c.V0) << 4);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 4, c.V1, a);
        a = c.V1;
        b = c.V0;
        c.V1 = (uint)(((ulong)c.V1) - c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, a, b);
        a = c.V1;
        c.V1 = (uint)((ulong)(c.V1) << 2);
        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 2, c.V1, a);
        a = c.V1;
        b = c.A1;
        c.A0 = (uint)((ulong)(c.V1) + c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 5, c.A0, a, b);
        c.V0 = 4294967288;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16((uint)(c.A0), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0, c.V0);
        c.V0 = 4294967290;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A2 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        mem.WriteU16((uint)(c.A0 + 2), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 2u, c.V0);
        c.V0 = 12;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Subtracting 18 returns A1 to the table base, so V1 becomes the record's start for the
        // byte and word fields that follow.
        a = c.A1;
        c.A1 = (uint)((ulong)(c.A1) - 18);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)(-18), c.A1, a);
        a = c.V1;
        b = c.A1;
        c.V1 = (uint)((ulong)(c.V1) + c.A1);
        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, a, b);
        mem.WriteU16((uint)(c.A0 + 4), (ushort)(c.A2));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.A0 + 4u, c.A2);
        mem.WriteU16((uint)(c.A0 + 6), (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.A0 + 6u, c.V0);
        c.A0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
        c.V0 = 5;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // Record bytes are set as +2 = 1, +3 = 0, +4 = 1, +5 = 5 and +16 = 1. Halfword +84 is set
        // to 0.
        mem.WriteU8((uint)(c.V1 + 4), (byte)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 4u, c.A0);
        mem.WriteU8((uint)(c.V1 + 2), (byte)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 2u, c.A0);
        mem.WriteU16((uint)(c.V1 + 84), (ushort)(0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.V1 + 84u, 0u);
        mem.WriteU8((uint)(c.V1 + 5), (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 5u, c.V0);
        mem.WriteU8((uint)(c.V1 + 3), (byte)(0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 3u, 0u);
        mem.WriteU8((uint)(c.V1 + 16), (byte)(c.A0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1 + 16u, c.A0);
        // The object's +88 word is copied unchanged to record +88. Its +92 word is copied to
        // record +92 less 2048 (at the subtraction below).
        c.V0 = mem.ReadU32((uint)(c.S2 + 88));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
        mem.WriteU32((uint)(c.V1 + 88), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 88u, c.V0);
        c.A0 = mem.ReadU32((uint)(c.S2 + 92));
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S2 + 92u, c.A0);
        c.V0 = 6;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32((uint)(c.V1 + 132), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 132u, c.V0);
        // V0 is 0x80110000, used as a base to read the byte at +30073. That byte ends up in record
        // +144.
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        mem.WriteU32((uint)(c.V1 + 100), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 100u, 0u);
        mem.WriteU32((uint)(c.V1 + 96), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 96u, 0u);
        mem.WriteU32((uint)(c.V1 + 140), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 140u, 0u);
        a = c.A0;
        c.A0 = (uint)((ulong)(c.A0) - 2048);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)(-2048), c.A0, a);
        mem.WriteU32((uint)(c.V1 + 92), c.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.V1 + 92u, c.A0);
        c.V0 = mem.ReadU8((uint)(c.V0 + 30073));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // Record +86 gets 16 from A2, and +124 gets the object pointer from S2. Words +96, +100,
        // +140 and +156 are zeroed, and +132 is 6.
        mem.WriteU16((uint)(c.V1 + 86), (ushort)(c.A2));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(6, c.V1 + 86u, c.A2);
        mem.WriteU32((uint)(c.V1 + 124), c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V1 + 124u, c.S2);
        mem.WriteU32((uint)(c.V1 + 156), 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.V1 + 156u, 0u);
        mem.WriteU32((uint)(c.V1 + 144), c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.V1 + 144u, c.V0);
        // S3 is an offset used in every pass. It is 2048 when the object's byte at +6 equals 1,
        // and -2048 (0xFFFFF800) for any other value.
        c.V1 = mem.ReadU8((uint)(c.S2 + 6));
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        c.V0 = 1;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.S3 = 4294965248;
        if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        if (c.V1 == c.V0)
        {
            c.S3 = 2048;
            if (Pgxp.CpuTracking) PgxpCpu.Const(19, c.S3);
        }
        c.S1 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 0, c.S1);
        // S0 and S4 both start at 0x80110000 + 30080, the first 24-byte entry. S4 stays fixed as
        // the start point for each scan, while S0 advances 24 bytes per pass.
        c.V0 = 2148597760;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        a = c.V0;
        c.S0 = (uint)((ulong)(c.V0) + 30080);
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)30080, c.S0, a);
        c.S4 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, c.S4);
        // Runs six passes, with S1 counting 0..5.
        while (true)
        {
            Interrupts.Poll(c, m);
            // A1 starts at -1 and stays -1 if no free slot is found in the scan.
            c.A1 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, c.A1);
            c.A0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 0, c.A0);
            c.V1 = c.S4;
            if (Pgxp.CpuTracking) PgxpCpu.Move(3, 20, c.V1);
            // Scans up to 36 entries from S4. The first one whose word at +20 is zero is claimed
            // by storing S2 there, and its index goes into A1. If all 36 are non-zero, the scan
            // ends with A1 still -1.
            while (true)
            {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU32((uint)(c.V1 + 20));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.V1 + 20u, c.V0);
                if (c.V0 == 0)
                {
                    mem.WriteU32((uint)(c.V1 + 20), c.S2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.V1 + 20u, c.S2);
                    c.A1 = c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 4, c.A1);
                    break;
                }
                a = c.A0;
                c.A0 = (uint)((ulong)(c.A0) + 1);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1, c.A0, a);
                a = c.A0;
                c.V0 = ((int)c.A0 < 36) ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, (short)36, c.V0, a);
                if (c.V0 == 0)
                {
                    a = c.V1;
                    c.V1 = (uint)((ulong)(c.V1) + 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)24, c.V1, a);
                    break;
                }
                a = c.V1;
                c.V1 = (uint)((ulong)(c.V1) + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)24, c.V1, a);
            }
            c.V0 = 4294967295;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // With no free slot, this pass writes nothing and goes on to the counter.
            if (c.A1 == c.V0)
            {
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            }
            else
            {
                // The fields below go to S0, this pass's entry (S4 + 24*S1), which is not V1, the
                // slot the scan claimed. Byte +2 is set to 16, and +4/+8 take the object's +88/+92
                // words.
                c.V0 = 16;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8((uint)(c.S0 + 2), (byte)(c.V0));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 2u, c.V0);
                c.V0 = mem.ReadU32((uint)(c.S2 + 88));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 88u, c.V0);
                mem.WriteU32((uint)(c.S0 + 4), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 4u, c.V0);
                c.V0 = mem.ReadU32((uint)(c.S2 + 92));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S2 + 92u, c.V0);
                mem.WriteU32((uint)(c.S0 + 8), c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.S0 + 8u, c.V0);
                c.RA = 0x801074EC;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The low 3 bits of the result, shifted left 8, give 0..1792. That is added to S3
                // and then to +4. For example, with S3 = -2048 and low bits 5, the step is 1280
                // and +4 changes by -768.
                CastlevaniaChronicles_main.func_80014754(c, m);
                a = c.V0;
                c.V0 = (uint)((ulong)(c.V0) & 7);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, a);
                a = c.V0;
                c.V0 = (uint)((ulong)(c.V0) << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, a);
                c.V1 = mem.ReadU32((uint)(c.S0 + 4));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.S0 + 4u, c.V1);
                a = c.S3;
                b = c.V0;
                c.V0 = (uint)((ulong)(c.S3) + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(2, 19, 2, c.V0, a, b);
                a = c.V1;
                b = c.V0;
                c.V1 = (uint)((ulong)(c.V1) + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, a, b);
                mem.WriteU32((uint)(c.S0 + 4), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 4u, c.V1);
                c.RA = 0x80107508;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                // The low 2 bits of this second result, shifted left 8, give 0..768. Together with
                // 768 that is added to +8. For example, low bits 1 add 1024.
                CastlevaniaChronicles_main.func_80014754(c, m);
                // Word +16 is set to 0xFFFF8000, which is -32768 as signed. Byte +0 is set to 8
                // and word +12 is cleared.
                c.V1 = 4294934528;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU32((uint)(c.S0 + 16), c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.S0 + 16u, c.V1);
                c.V1 = 8;
                if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                mem.WriteU8((uint)(c.S0), (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V1);
                a = c.S1;
                // Byte +1 gets S1 & 1, so the six passes alternate 0, 1, 0, 1, 0, 1.
                c.V1 = (uint)((ulong)(c.S1) & 1);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 17, (ushort)1, c.V1, a);
                a = c.V0;
                c.V0 = (uint)((ulong)(c.V0) & 3);
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)3, c.V0, a);
                c.A0 = mem.ReadU32((uint)(c.S0 + 8));
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 8u, c.A0);
                a = c.V0;
                c.V0 = (uint)((ulong)(c.V0) << 8);
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, a);
                mem.WriteU32((uint)(c.S0 + 12), 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.S0 + 12u, 0u);
                mem.WriteU8((uint)(c.S0 + 1), (byte)(c.V1));
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 1u, c.V1);
                a = c.A0;
                c.A0 = (uint)((ulong)(c.A0) + 768);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)768, c.A0, a);
                a = c.A0;
                b = c.V0;
                c.A0 = (uint)((ulong)(c.A0) + c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, a, b);
                mem.WriteU32((uint)(c.S0 + 8), c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.S0 + 8u, c.A0);
            }
            // The pass counter is incremented and compared with 6. S0 moves 24 bytes on both the
            // continue and exit paths, matching the MIPS delay slot.
            a = c.S1;
            c.S1 = (uint)((ulong)(c.S1) + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)1, c.S1, a);
            a = c.S1;
            c.V0 = ((int)c.S1 < 6) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 17, (short)6, c.V0, a);
            if (c.V0 == 0)
            {
                a = c.S0;
                c.S0 = (uint)((ulong)(c.S0) + 24);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)24, c.S0, a);
                break;
            }
            a = c.S0;
            c.S0 = (uint)((ulong)(c.S0) + 24);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)24, c.S0, a);
        }
    }
    // The epilogue restores RA and S0-S4 from the frame and releases its 40 bytes. Both the -1
    // path and the full path end here.
    c.RA = mem.ReadU32((uint)(c.SP + 36));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 36u, c.RA);
    c.S4 = mem.ReadU32((uint)(c.SP + 32));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 32u, c.S4);
    c.S3 = mem.ReadU32((uint)(c.SP + 28));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 28u, c.S3);
    c.S2 = mem.ReadU32((uint)(c.SP + 24));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 24u, c.S2);
    c.S1 = mem.ReadU32((uint)(c.SP + 20));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 20u, c.S1);
    c.S0 = mem.ReadU32((uint)(c.SP + 16));
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 16u, c.S0);
    a = c.SP;
    c.SP = c.SP + 40;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)40, c.SP, a);
}
}
}
