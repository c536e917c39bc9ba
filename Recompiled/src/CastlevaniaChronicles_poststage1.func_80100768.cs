/*
 * Builds one frame of drawing for a screen, working on a CpuContext and guest memory the way MIPS
 * code does. Its state lives in three words at 0x801010F4, 0x801010F8 and 0x801010FC and in an
 * index byte at 0x800592C4. It first copies constant tables from 0x801000A4–0x80100223 into a
 * 0x200-byte stack frame. It then advances the state: state 0 counts up to a per-index limit and
 * writes fixed globals, and state 1 calls three helpers and, when its pass counter reaches 0x120,
 * resets the counters and advances the index. Last, it fills a sprite record at SP+0x10 and a
 * polygon record at SP+0x38 and passes them to GsSortFastSprite and GsSortPoly, with the caller's
 * A0 (kept in S5) as the second argument of each call.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using Pgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_poststage1 {
    /// <summary>MIPS $0</summary>
    private const int reg_zero = 0;
    /// <summary>MIPS $at</summary>
    private const int reg_at   = 1;
    /// <summary>MIPS $v0</summary>
    private const int reg_v0   = 2;
    /// <summary>MIPS $v1</summary>
    private const int reg_v1   = 3;
    /// <summary>MIPS $a0</summary>
    private const int reg_a0   = 4;
    /// <summary>MIPS $a1</summary>
    private const int reg_a1   = 5;
    /// <summary>MIPS $a2</summary>
    private const int reg_a2   = 6;
    /// <summary>MIPS $a3</summary>
    private const int reg_a3   = 7;
    /// <summary>MIPS $t0</summary>
    private const int reg_t0   = 8;
    /// <summary>MIPS $t1</summary>
    private const int reg_t1   = 9;
    /// <summary>MIPS $t2</summary>
    private const int reg_t2   = 10;
    /// <summary>MIPS $t3</summary>
    private const int reg_t3   = 11;
    /// <summary>MIPS $t4</summary>
    private const int reg_t4   = 12;
    /// <summary>MIPS $t5</summary>
    private const int reg_t5   = 13;
    /// <summary>MIPS $t6</summary>
    private const int reg_t6   = 14;
    /// <summary>MIPS $t7</summary>
    private const int reg_t7   = 15;
    /// <summary>MIPS $s0</summary>
    private const int reg_s0   = 16;
    /// <summary>MIPS $s1</summary>
    private const int reg_s1   = 17;
    /// <summary>MIPS $s2</summary>
    private const int reg_s2   = 18;
    /// <summary>MIPS $s3</summary>
    private const int reg_s3   = 19;
    /// <summary>MIPS $s4</summary>
    private const int reg_s4   = 20;
    /// <summary>MIPS $s5</summary>
    private const int reg_s5   = 21;
    /// <summary>MIPS $s6</summary>
    private const int reg_s6   = 22;
    /// <summary>MIPS $s7</summary>
    private const int reg_s7   = 23;
    /// <summary>MIPS $t8</summary>
    private const int reg_t8   = 24;
    /// <summary>MIPS $t9</summary>
    private const int reg_t9   = 25;
    /// <summary>MIPS $k0</summary>
    private const int reg_k0   = 26;
    /// <summary>MIPS $k1</summary>
    private const int reg_k1   = 27;
    /// <summary>MIPS $gp</summary>
    private const int reg_gp   = 28;
    /// <summary>MIPS $sp</summary>
    private const int reg_sp   = 29;
    /// <summary>MIPS $s8</summary>
    private const int reg_s8   = 30;
    /// <summary>MIPS $ra</summary>
    private const int reg_ra   = 31;

    /// <summary>
    /// NoInlining stops the JIT from inlining this method, so it stays a separate call. All inputs
    /// and outputs go through c's registers and guest memory m; the C# return value is void.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100768(CpuContext c, IMemory m) {
        // Every access below goes through mem; the cast throws InvalidCastException if m is some
        // other IMemory implementation.
        PSMemory mem = (PSMemory) m;
        // unused0 keeps SP's value before the subtraction, so the Pgxp call gets both old and new
        // values; every unusedN local below follows this pattern for its own operation.
        uint unused0 = c.SP;
        // Reserves a 0x200-byte frame. The copied tables and draw records sit from SP+0x10 to
        // SP+0x1DE, and the saved registers sit at SP+0x1E0–SP+0x1FB.
        c.SP = c.SP - 0x200;
        // Each Pgxp call shadows the step just before it, and only while Pgxp.Pgxp.CpuTracking is
        // set; with tracking off, each costs one flag test.
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_sp, reg_sp, -512, c.SP, unused0);
        // S5 is saved before the next line overwrites it, because the epilogue reloads it from
        // SP+0x1F4 for the caller.
        mem.WriteU32(c.SP + 0x1F4, c.S5);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_s5, c.SP + 0x1F4, c.S5);
        // The entry A0 is parked in S5 because A0 is reused at once as a loop bound and later for
        // call arguments.
        c.S5 = c.A0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(reg_s5, reg_a0, c.S5);
        uint unused4 = c.SP;
        // First copy: destination SP+0x60, source 0x801000BC, end 0x801001BC. That is 0x100 bytes
        // in 16-byte steps, or 16 passes, and it later serves as eight 32-byte corner entries for
        // the polygon.
        c.V1 = c.SP + 0x60;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v1, reg_sp, 96, c.V1, unused4);
        c.V0 = 0x80100000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
        uint unused5 = c.V0;
        c.V0 = c.V0 + 0xBC;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_v0, 188, c.V0, unused5);
        uint unused6 = c.V0;
        c.A0 = c.V0 + 0x100;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a0, reg_v0, 256, c.A0, unused6);
        // RA must be saved because each call below sets c.RA to its own return address before
        // calling.
        mem.WriteU32(c.SP + 0x1F8, c.RA);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_ra, c.SP + 0x1F8, c.RA);
        mem.WriteU32(c.SP + 0x1F0, c.S4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_s4, c.SP + 0x1F0, c.S4);
        mem.WriteU32(c.SP + 0x1EC, c.S3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_s3, c.SP + 0x1EC, c.S3);
        mem.WriteU32(c.SP + 0x1E8, c.S2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_s2, c.SP + 0x1E8, c.S2);
        mem.WriteU32(c.SP + 0x1E4, c.S1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_s1, c.SP + 0x1E4, c.S1);
        mem.WriteU32(c.SP + 0x1E0, c.S0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_s0, c.SP + 0x1E0, c.S0);
        // This is a do-while, so the body runs before the test. The two bounds must differ by a
        // non-zero multiple of 16, or V0 would step past A0 and never equal it; 0x100 meets this.
        do {
            // Interrupts are polled once per copy pass, here and in the second loop.
            Interrupts.Poll(c, m);
            // All four words are loaded into T1–T4 before any store, matching the order the Pgxp
            // trace records them in.
            c.T1 = mem.ReadU32(c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t1, c.V0, c.T1);
            c.T2 = mem.ReadU32(c.V0 + 0x4);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t2, c.V0 + 0x4, c.T2);
            c.T3 = mem.ReadU32(c.V0 + 0x8);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t3, c.V0 + 0x8, c.T3);
            c.T4 = mem.ReadU32(c.V0 + 0xC);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t4, c.V0 + 0xC, c.T4);
            mem.WriteU32(c.V1, c.T1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t1, c.V1, c.T1);
            mem.WriteU32(c.V1 + 0x4, c.T2);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t2, c.V1 + 0x4, c.T2);
            mem.WriteU32(c.V1 + 0x8, c.T3);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t3, c.V1 + 0x8, c.T3);
            mem.WriteU32(c.V1 + 0xC, c.T4);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t4, c.V1 + 0xC, c.T4);
            uint unused7 = c.V0;
            // Both pointers advance by 16 together. The loop stops when V0 equals A0 = 0x801001BC,
            // which leaves V1 at SP+0x160.
            c.V0 = c.V0 + 0x10;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_v0, 16, c.V0, unused7);
            uint unused8 = c.V1;
            c.V1 = c.V1 + 0x10;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v1, reg_v1, 16, c.V1, unused8);
        } while (c.V0 != c.A0);
        uint unused9 = c.SP;
        // Second copy: 0x40 bytes from 0x801001BC into SP+0x160 in four passes. The two words
        // after the loop extend it to 72 bytes (SP+0x160–SP+0x1A7), read later as nine 8-byte
        // position entries.
        c.V1 = c.SP + 0x160;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v1, reg_sp, 352, c.V1, unused9);
        c.V0 = 0x80100000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
        uint unused10 = c.V0;
        c.V0 = c.V0 + 0x1BC;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_v0, 444, c.V0, unused10);
        uint unused11 = c.V0;
        c.A0 = c.V0 + 0x40;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a0, reg_v0, 64, c.A0, unused11);
        do {
            Interrupts.Poll(c, m);
            c.T1 = mem.ReadU32(c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t1, c.V0, c.T1);
            c.T2 = mem.ReadU32(c.V0 + 0x4);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t2, c.V0 + 0x4, c.T2);
            c.T3 = mem.ReadU32(c.V0 + 0x8);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t3, c.V0 + 0x8, c.T3);
            c.T4 = mem.ReadU32(c.V0 + 0xC);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t4, c.V0 + 0xC, c.T4);
            mem.WriteU32(c.V1, c.T1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t1, c.V1, c.T1);
            mem.WriteU32(c.V1 + 0x4, c.T2);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t2, c.V1 + 0x4, c.T2);
            mem.WriteU32(c.V1 + 0x8, c.T3);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t3, c.V1 + 0x8, c.T3);
            mem.WriteU32(c.V1 + 0xC, c.T4);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t4, c.V1 + 0xC, c.T4);
            uint unused12 = c.V0;
            c.V0 = c.V0 + 0x10;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_v0, 16, c.V0, unused12);
            uint unused13 = c.V1;
            c.V1 = c.V1 + 0x10;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v1, reg_v1, 16, c.V1, unused13);
        } while (c.V0 != c.A0);
        // After the loop, V0 = 0x801001FC and V1 = SP+0x1A0, so these two loads and stores finish
        // the 72-byte copy.
        c.T1 = mem.ReadU32(c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t1, c.V0, c.T1);
        c.T2 = mem.ReadU32(c.V0 + 0x4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t2, c.V0 + 0x4, c.T2);
        mem.WriteU32(c.V1, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t1, c.V1, c.T1);
        mem.WriteU32(c.V1 + 0x4, c.T2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t2, c.V1 + 0x4, c.T2);
        c.V0 = 0x80100000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
        uint unused14 = c.V0;
        // Third copy: eight words from 0x80100204–0x80100223 into SP+0x1A8–SP+0x1C7, unrolled in
        // groups of three, three and two. The result is the eight-word limit table that state 0
        // indexes by the byte at 0x800592C4.
        c.T4 = c.V0 + 0x204;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_t4, reg_v0, 516, c.T4, unused14);
        c.T1 = mem.ReadU32(c.T4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t1, c.T4, c.T1);
        c.T2 = mem.ReadU32(c.T4 + 0x4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t2, c.T4 + 0x4, c.T2);
        c.T3 = mem.ReadU32(c.T4 + 0x8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t3, c.T4 + 0x8, c.T3);
        mem.WriteU32(c.SP + 0x1A8, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t1, c.SP + 0x1A8, c.T1);
        mem.WriteU32(c.SP + 0x1AC, c.T2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t2, c.SP + 0x1AC, c.T2);
        mem.WriteU32(c.SP + 0x1B0, c.T3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t3, c.SP + 0x1B0, c.T3);
        c.T1 = mem.ReadU32(c.T4 + 0xC);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t1, c.T4 + 0xC, c.T1);
        c.T2 = mem.ReadU32(c.T4 + 0x10);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t2, c.T4 + 0x10, c.T2);
        c.T3 = mem.ReadU32(c.T4 + 0x14);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t3, c.T4 + 0x14, c.T3);
        mem.WriteU32(c.SP + 0x1B4, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t1, c.SP + 0x1B4, c.T1);
        mem.WriteU32(c.SP + 0x1B8, c.T2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t2, c.SP + 0x1B8, c.T2);
        mem.WriteU32(c.SP + 0x1BC, c.T3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t3, c.SP + 0x1BC, c.T3);
        c.T1 = mem.ReadU32(c.T4 + 0x18);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t1, c.T4 + 0x18, c.T1);
        c.T2 = mem.ReadU32(c.T4 + 0x1C);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_t2, c.T4 + 0x1C, c.T2);
        mem.WriteU32(c.SP + 0x1C0, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t1, c.SP + 0x1C0, c.T1);
        mem.WriteU32(c.SP + 0x1C4, c.T2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_t2, c.SP + 0x1C4, c.T2);
        c.V0 = 0x80100000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
        uint unused15 = c.V0;
        c.T4 = c.V0 + 0xA4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_t4, reg_v0, 164, c.T4, unused15);
        // Three 7-byte records at 0x801000A4, 0x801000AC and 0x801000B4 are copied to SP+0x1C8,
        // SP+0x1D0 and SP+0x1D8. Their first four bytes may be unaligned, so a left/right pair
        // assembles the word; between them the pair fills all four bytes whatever the alignment.
        c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3);
        // Unaligned and byte accesses are not tracked by value: Pgxp only invalidates the register
        // or memory they touch.
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t1);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t1);
        // Bytes 4, 5 and 6 are read sign-extended but written back as single bytes, so the sign
        // extension has no effect on the copy.
        c.T2 = (uint)(sbyte)mem.ReadU8(c.T4 + 0x4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t2);
        c.T3 = (uint)(sbyte)mem.ReadU8(c.T4 + 0x5);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t3);
        // WriteWordLeft at +3 and WriteWordRight at +0 together store T1's four bytes at
        // SP+0x1C8–SP+0x1CB, whatever the alignment.
        mem.WriteWordLeft(c.SP + 0x1CB, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1CB, c.T1);
        mem.WriteWordRight(c.SP + 0x1C8, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1C8, c.T1);
        mem.WriteU8(c.SP + 0x1CC, (byte)c.T2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1CC, c.T2);
        mem.WriteU8(c.SP + 0x1CD, (byte)c.T3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1CD, c.T3);
        // T1 is reused for byte 6 once its word has been stored. The next record's ReadWordLeft
        // merges into this byte value, but the left/right pair still replaces all four bytes.
        c.T1 = (uint)(sbyte)mem.ReadU8(c.T4 + 0x6);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t1);
        mem.WriteU8(c.SP + 0x1CE, (byte)c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1CE, c.T1);
        c.V0 = 0x80100000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
        uint unused16 = c.V0;
        // Second 7-byte record: its byte at position index becomes v in the corner pairs below.
        c.T4 = c.V0 + 0xAC;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_t4, reg_v0, 172, c.T4, unused16);
        c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t1);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t1);
        c.T2 = (uint)(sbyte)mem.ReadU8(c.T4 + 0x4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t2);
        c.T3 = (uint)(sbyte)mem.ReadU8(c.T4 + 0x5);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t3);
        mem.WriteWordLeft(c.SP + 0x1D3, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1D3, c.T1);
        mem.WriteWordRight(c.SP + 0x1D0, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1D0, c.T1);
        mem.WriteU8(c.SP + 0x1D4, (byte)c.T2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1D4, c.T2);
        mem.WriteU8(c.SP + 0x1D5, (byte)c.T3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1D5, c.T3);
        c.T1 = (uint)(sbyte)mem.ReadU8(c.T4 + 0x6);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t1);
        mem.WriteU8(c.SP + 0x1D6, (byte)c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1D6, c.T1);
        c.V0 = 0x80100000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
        uint unused17 = c.V0;
        // Third 7-byte record, copied to SP+0x1D8: its byte at position index is the divisor for
        // the cell selection below.
        c.T4 = c.V0 + 0xB4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_t4, reg_v0, 180, c.T4, unused17);
        c.T1 = mem.ReadWordLeft(c.T1, c.T4 + 3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t1);
        c.T1 = mem.ReadWordRight(c.T1, c.T4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t1);
        c.T2 = (uint)(sbyte)mem.ReadU8(c.T4 + 0x4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t2);
        c.T3 = (uint)(sbyte)mem.ReadU8(c.T4 + 0x5);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t3);
        mem.WriteWordLeft(c.SP + 0x1DB, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1DB, c.T1);
        mem.WriteWordRight(c.SP + 0x1D8, c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1D8, c.T1);
        mem.WriteU8(c.SP + 0x1DC, (byte)c.T2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1DC, c.T2);
        mem.WriteU8(c.SP + 0x1DD, (byte)c.T3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1DD, c.T3);
        c.T1 = (uint)(sbyte)mem.ReadU8(c.T4 + 0x6);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_t1);
        mem.WriteU8(c.SP + 0x1DE, (byte)c.T1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1DE, c.T1);
        // Fixed bytes of the polygon record that GsSortPoly receives at SP+0x38: 0x3B = 9,
        // 0x3C–0x3E = 128 each, 0x3F = 44. Its coordinates and byte pairs are filled in further
        // down.
        c.V0 = 9;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        mem.WriteU8(c.SP + 0x3B, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x3B, c.V0);
        c.V0 = 44;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        mem.WriteU8(c.SP + 0x3F, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x3F, c.V0);
        c.V0 = 128;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        // V1 = 6 is written as a halfword to both SP+0x4E (polygon record) and SP+0x1C (sprite
        // record).
        c.V1 = 6;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v1, c.V1);
        // S2 keeps 0x80060000 across the calls in state 1, so the index byte at 0x800592C4 (S2 −
        // 27964) can be re-read and incremented after them.
        c.S2 = 0x80060000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_s2, c.S2);
        mem.WriteU8(c.SP + 0x3C, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x3C, c.V0);
        mem.WriteU8(c.SP + 0x3D, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x3D, c.V0);
        mem.WriteU8(c.SP + 0x3E, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x3E, c.V0);
        // The index byte is read before the state check because the limit below is picked with it
        // on every path.
        c.V0 = mem.ReadU8(c.S2 - 27964);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
        c.S1 = 0x80100000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_s1, c.S1);
        mem.WriteU16(c.SP + 0x4E, (ushort)c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v1, c.SP + 0x4E, c.V1);
        mem.WriteU16(c.SP + 0x1C, (ushort)c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v1, c.SP + 0x1C, c.V1);
        // The state word at 0x801010F4 selects the branch. 0 runs the counting setup, 1 runs the
        // helper calls, and any other value skips both and goes straight to drawing.
        c.V1 = mem.ReadU32(c.S1 + 4340);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_v1, c.S1 + 4340, c.V1);
        // A1 = 0x40 serves twice: it becomes the first word of the sprite record at SP+0x10, and
        // state 0 writes its low half to 0x80059248.
        c.A1 = 0x40;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_a1, c.A1);
        mem.WriteU32(c.SP + 0x10, c.A1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_a1, c.SP + 0x10, c.A1);
        uint unused18 = c.V0;
        // Limit = word at SP+0x1A8 + index*4; for example, index 2 reads SP+0x1B0. It is loaded
        // into A0 on every path but compared only in state 0.
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 2, c.V0, unused18);
        uint unused19 = c.SP;
        uint unused20 = c.V0;
        c.V0 = unused19 + unused20;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_sp, reg_v0, c.V0, unused19, unused20);
        c.A0 = mem.ReadU32(c.V0 + 0x1A8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_a0, c.V0 + 424, c.A0);
        // State 0: the counter word at 0x801010FC goes up by one, and the state word becomes 1
        // only when the new value equals the limit. With limit 3 and counter 2, the counter
        // becomes 3 and the state switches; a counter already past the limit keeps counting.
        if (c.V1 == 0) {
            c.V0 = 1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
            c.V1 = 0x80100000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v1, c.V1);
            c.V0 = mem.ReadU32(c.V1 + 4348);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_v0, c.V1 + 4348, c.V0);
            uint unused23 = c.V0;
            c.V0 = c.V0 + 0x1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_v0, 1, c.V0, unused23);
            mem.WriteU32(c.V1 + 4348, c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_v0, c.V1 + 4348, c.V0);
            if (c.V0 == c.A0) {
                c.V0 = 1;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
                mem.WriteU32(c.S1 + 4340, c.V0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_v0, c.S1 + 4340, c.V0);
            }
            // The rest of state 0 runs on every state-0 pass, not just on the switch. It writes
            // halfword 0x40 to 0x80059248, words 0x3800 and 0xC800 to 0x8005A808 and 0x8005A80C,
            // and 0 to 0x80059300 and 0x80059304.
            c.V0 = 0x80060000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
            mem.WriteU16(c.V0 - 28088, (ushort)c.A1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_a1, c.V0 - 28088, c.A1);
            c.A1 = 0x80060000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_a1, c.A1);
            c.V0 = 0x80060000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
            c.V1 = 0x3800;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v1, c.V1);
            mem.WriteU32(c.V0 - 22520, c.V1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_v1, c.V0 - 22520, c.V1);
            uint unused24 = c.V0;
            // V0 is moved to 0x8005A808 itself, so the store with offset 4 lands at 0x8005A80C.
            c.V0 = c.V0 - 0x57F8;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_v0, -22520, c.V0, unused24);
            uint unused25 = 0;
            c.V1 = 0xC800;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(reg_v1, reg_zero, 51200, c.V1, unused25);
            mem.WriteU32(c.V0 + 4, c.V1);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_v1, c.V0 + 4, c.V1);
            c.V0 = 0x80060000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
            c.V1 = 0x80060000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v1, c.V1);
            mem.WriteU32(c.V0 - 27904, 0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_zero, c.V0 - 27904, 0);
            // 0x200 goes to 0x80059308 here, and 0x100 goes to 0x8005930C below.
            c.V0 = 0x200;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
            mem.WriteU32(c.V1 - 27896, c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_v0, c.V1 - 27896, c.V0);
            c.V0 = 0x80060000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
            c.A0 = 0x80060000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_a0, c.A0);
            mem.WriteU32(c.V0 - 27900, 0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_zero, c.V0 - 27900, 0);
            c.V0 = 0x80060000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
            // The byte at 0x80059250 decides the halfword at 0x8005924A. That halfword is first
            // cleared and then set to 0x20 only if the byte is non-zero, so it ends as 0 or 0x20.
            c.V1 = mem.ReadU8(c.V0 - 28080);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v1);
            c.V0 = 0x100;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
            mem.WriteU16(c.A1 - 28086, (ushort)0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_zero, c.A1 - 28086, 0);
            mem.WriteU32(c.A0 - 27892, c.V0);
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_v0, c.A0 - 27892, c.V0);
            if (c.V1 != 0) {
                c.V0 = 0x20;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
                mem.WriteU16(c.A1 - 28086, (ushort)c.V0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.A1 - 28086, c.V0);
            }
        } else {
            // V0 = 1 is the comparison constant, so only state 1 enters here; any other non-zero
            // state falls through with no updates.
            c.V0 = 1;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
            if (c.V1 == c.V0) {
                uint unused21 = c.SP;
                c.A0 = c.SP + 0x10;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a0, reg_sp, 16, c.A0, unused21);
                // func_8001CC04 gets A0 = 0x8005A808, the address state 0 filled, and A1 = 0x2000.
                c.A0 = 0x80060000;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_a0, c.A0);
                uint unused26 = c.A0;
                c.A0 = c.A0 - 0x57F8;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a0, reg_a0, -22520, c.A0, unused26);
                c.A1 = 0x2000;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_a1, c.A1);
                // RA is set to the address a MIPS call here would leave, for any callee that reads
                // or saves it; control itself returns through the C# call.
                c.RA = 0x801009F8;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_ra, c.RA);
                CastlevaniaChronicles_main.func_8001CC04(c, m);
                c.V0 = 0x80060000;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
                // Only the low four bits of the word at 0x800592F8 are tested. func_80016348 runs,
                // with A0 = 30, when they are zero, as for 0x20 but not for 0x21.
                uint address1 = c.V0 - 27912;
                c.V0 = mem.ReadU32(address1);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_v0, address1, c.V0);
                uint unused27 = c.V0;
                c.V0 = c.V0 & 0xF;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(reg_v0, reg_v0, 15, c.V0, unused27);
                // A0 is set to S5 before the test, so both paths reach func_8001E0F0 with the
                // entry argument; the taken path overwrites it with 30 and puts S5 back after its
                // call.
                c.A0 = c.S5;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(reg_a0, reg_s5, c.A0);
                if (c.V0 == 0) {
                    c.A0 = 30;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_a0, c.A0);
                    c.RA = 0x80100A18;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_ra, c.RA);
                    CastlevaniaChronicles_main.func_80016348(c, m);
                    c.A0 = c.S5;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(reg_a0, reg_s5, c.A0);
                }
                // func_8001E0F0 is called with A0 = entry argument and A1 = 0xFFFFFFFF.
                c.A1 = 0xFFFFFFFF;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_a1, c.A1);
                c.RA = 0x80100A24;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_ra, c.RA);
                CastlevaniaChronicles_main.func_8001E0F0(c, m);
                // State 1 counts its passes in the word at 0x801010F8. When the incremented value
                // equals 0x120 (288), the reset block below runs; a counter already past 0x120
                // does not trigger it.
                c.S0 = 0x80100000;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_s0, c.S0);
                c.V0 = mem.ReadU32(c.S0 + 4344);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_v0, c.S0 + 4344, c.V0);
                c.V1 = 0x120;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v1, c.V1);
                uint unused28 = c.V0;
                c.V0 = c.V0 + 0x1;
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_v0, 1, c.V0, unused28);
                mem.WriteU32(c.S0 + 4344, c.V0);
                if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_v0, c.S0 + 4344, c.V0);
                if (c.V0 == c.V1) {
                    c.RA = 0x80100A44;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_ra, c.RA);
                    // After func_800149AC, the reset clears the state-0 counter at 0x801010FC, the
                    // state word and the pass counter. It writes 0 to the byte at 0x800592D0 and
                    // 0xF to the byte at 0x80059286, so the next pass starts in state 0.
                    CastlevaniaChronicles_main.func_800149AC(c, m);
                    c.V0 = 0x80100000;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
                    mem.WriteU32(c.V0 + 4348, 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_zero, c.V0 + 4348, 0);
                    c.V0 = 0x80060000;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
                    c.A0 = 0x80060000;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_a0, c.A0);
                    mem.WriteU8(c.V0 - 27952, (byte)0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.V0 - 27952, 0);
                    // The index byte is read through S2, which was set before the calls, so this
                    // depends on the callees keeping S2. The increment is stored as a byte, so 255
                    // wraps to 0.
                    c.V0 = mem.ReadU8(c.S2 - 27964);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
                    c.V1 = 0xF;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v1, c.V1);
                    mem.WriteU32(c.S1 + 4340, 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_zero, c.S1 + 4340, 0);
                    mem.WriteU32(c.S0 + 4344, 0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_zero, c.S0 + 4344, 0);
                    mem.WriteU8(c.A0 - 28026, (byte)c.V1);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.A0 - 28026, c.V1);
                    uint unused29 = c.V0;
                    c.V0 = c.V0 + 0x1;
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_v0, 1, c.V0, unused29);
                    mem.WriteU8(c.S2 - 27964, (byte)c.V0);
                    if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.S2 - 27964, c.V0);
                }
            }
        }
        // Drawing runs on every path. The sprite record gets halfwords 0x180 at +0x20 and 0x80 at
        // +0x22, byte 0 at +0x1F, and keeps the 0x40 word at +0x10 and the 6 at +0x1C written
        // earlier.
        uint unused30 = c.SP;
        c.A0 = c.SP + 0x10;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a0, reg_sp, 16, c.A0, unused30);
        c.A1 = c.S5;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(reg_a1, reg_s5, c.A1);
        c.V0 = 0x180;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        mem.WriteU16(c.SP + 0x20, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x20, c.V0);
        c.V0 = 0x80;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        c.S1 = 0x80060000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_s1, c.S1);
        c.S0 = 0x80060000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_s0, c.S0);
        uint unused31 = c.SP;
        c.T0 = c.SP + 0x160;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_t0, reg_sp, 352, c.T0, unused31);
        c.S4 = 0x80100000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_s4, c.S4);
        mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x22, c.V0);
        // The word at 0x800592F8 feeds both the byte at SP+0x1E and, shifted right by 3, the cell
        // selection further down.
        c.V0 = mem.ReadU32(c.S1 - 27912);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_v0, c.S1 - 27912, c.V0);
        // The index is re-read here because state 1 may have just advanced it.
        c.V1 = mem.ReadU8(c.S0 - 27964);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v1);
        // A3 takes the halfword at the counter's address. Each x coordinate drawn below is derived
        // by subtracting it, including the two last sprites' fixed bases.
        c.A3 = mem.ReadU16(c.S4 + 4348);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_a3, c.S4 + 4348, c.A3);
        c.A2 = 0xB;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_a2, c.A2);
        mem.WriteU8(c.SP + 0x1F, (byte)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1F, 0);
        uint unused32 = c.V0;
        // (word << 1) & 0x30 moves bits 3 and 4 of the word into bits 4 and 5. For example, 0x08
        // gives 0x10, 0x1F gives 0x30, and 0x07 gives 0.
        c.V0 = c.V0 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 1, c.V0, unused32);
        uint unused33 = c.V0;
        c.V0 = c.V0 & 0x30;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Andi(reg_v0, reg_v0, 48, c.V0, unused33);
        mem.WriteU8(c.SP + 0x1E, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
        uint unused34 = c.V1;
        // Position entry for the index in the 72-byte table at SP+0x160: x is the halfword at
        // index*8 and y the halfword at index*8 + 4. OR-ing 4 equals adding 4 because index*8 has
        // its low three bits clear; index 2 reads x at SP+0x170 and y at SP+0x174.
        c.V0 = c.V1 << 3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v1, 3, c.V0, unused34);
        uint unused35 = c.T0;
        uint unused36 = c.V0;
        c.V0 = unused35 + unused36;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_t0, reg_v0, c.V0, unused35, unused36);
        uint unused37 = c.V1;
        c.V1 = c.V1 << 3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v1, reg_v1, 3, c.V1, unused37);
        uint unused38 = c.V1;
        c.V1 = c.V1 | 0x4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(reg_v1, reg_v1, 4, c.V1, unused38);
        uint address2 = c.V0;
        c.V0 = mem.ReadU16(address2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v0, address2, c.V0);
        uint unused39 = c.T0;
        uint unused40 = c.V1;
        c.T0 = unused39 + unused40;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_t0, reg_t0, reg_v1, c.T0, unused39, unused40);
        uint unused41 = c.V0;
        uint unused42 = c.A3;
        // x minus the counter is truncated to 16 bits when stored, so the zero-extending ReadU16
        // gives the same stored result a sign-extending load would.
        c.V0 = unused41 - unused42;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(reg_v0, reg_v0, reg_a3, c.V0, unused41, unused42);
        mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x14, c.V0);
        c.V1 = mem.ReadU16(c.T0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v1, c.T0, c.V1);
        // Both halfwords at SP+0x18 and SP+0x1A get 0x10 for this sprite.
        c.V0 = 0x10;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        mem.WriteU16(c.SP + 0x18, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x18, c.V0);
        mem.WriteU16(c.SP + 0x1A, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x1A, c.V0);
        mem.WriteU16(c.SP + 0x16, (ushort)c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v1, c.SP + 0x16, c.V1);
        c.RA = 0x80100AF4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_ra, c.RA);
        // First sprite: A0 = SP+0x10, A1 = entry argument, A2 = 0xB.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // 0x2058 goes into the polygon record at SP+0x46.
        c.V0 = 0x2058;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        // A1 and A2 are reloaded after the call; S0 and S1 are still relied on to hold 0x80060000.
        c.A2 = mem.ReadU8(c.S0 - 27964);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_a2);
        c.A1 = mem.ReadU32(c.S1 - 27912);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_a1, c.S1 - 27912, c.A1);
        uint unused43 = c.SP;
        // T0 = SP+0x1D8 + index, the divisor byte. A3 and A0 are set below to the matching bytes
        // of the first and second records.
        c.T0 = c.SP + 0x1D8;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_t0, reg_sp, 472, c.T0, unused43);
        mem.WriteU16(c.SP + 0x46, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x46, c.V0);
        uint unused44 = c.T0;
        uint unused45 = c.A2;
        c.T0 = unused44 + unused45;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_t0, reg_t0, reg_a2, c.T0, unused44, unused45);
        c.V0 = mem.ReadU8(c.T0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
        uint unused46 = c.A1;
        // The shift is arithmetic, so a negative word stays negative: 0xFFFFFFF0 >> 3 gives
        // 0xFFFFFFFE (−2).
        c.A1 = (uint)((int)c.A1 >> 3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sra(reg_a1, reg_a1, 3, c.A1, unused46);
        uint unused47 = c.A1;
        uint unused48 = c.V0;
        // Division follows MIPS rules. A zero divisor leaves LO and HI unchanged before Bios.Break
        // is called, and 0x80000000 / −1 yields LO = 0x80000000, HI = 0 instead of the
        // OverflowException C# would throw.
        if (unused48 != 0) {
            if (unused47 == 0x80000000 && unused48 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                // C# % truncates toward zero as the MIPS remainder does, so a negative dividend
                // gives a remainder of zero or less; for example, −13 % 5 = −3.
                c.LO = (uint)((int)unused47 / (int)unused48);
                c.HI = (uint)((int)unused47 % (int)unused48);
            }
        }
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Div(reg_a1, reg_v0, c.HI, c.LO, unused47, unused48, true);
        // The divisor check comes after the division, as in the MIPS sequence. Bios.Break is
        // called for a zero divisor, and for a divisor of −1 with a 0x80000000 dividend.
        if (c.V0 == 0) {
            Bios.Break(c, m);
        }
        // At ends as 0x80000000 on both branches.
        c.At = 0xFFFFFFFF;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_at, c.At);
        if (c.V0 == c.At) {
            c.At = 0x80000000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_at, c.At);
            if (c.A1 == c.At) {
                Bios.Break(c, m);
            }
        } else {
            c.At = 0x80000000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_at, c.At);
        }
        // Only the remainder is used: cell = (word >> 3) mod divisor.
        c.A0 = c.HI;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mfhi(reg_a0, c.A0, c.HI);
        uint unused49 = c.SP;
        c.A3 = c.SP + 0x1C8;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a3, reg_sp, 456, c.A3, unused49);
        uint unused50 = c.A3;
        uint unused51 = c.A2;
        c.A3 = unused50 + unused51;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_a3, reg_a3, reg_a2, c.A3, unused50, unused51);
        // u = byte at SP+0x1C8 + index, and cell*24 is built as ((cell << 1) + cell) << 3. With
        // word 100 and divisor 5, cell = 12 % 5 = 2, so with u = 16, SP+0x44 gets 64.
        c.V0 = mem.ReadU8(c.A3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
        uint unused52 = c.A0;
        c.V1 = c.A0 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v1, reg_a0, 1, c.V1, unused52);
        uint unused53 = c.V1;
        uint unused54 = c.A0;
        c.V1 = unused53 + unused54;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v1, reg_v1, reg_a0, c.V1, unused53, unused54);
        uint unused55 = c.V1;
        c.V1 = c.V1 << 3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v1, reg_v1, 3, c.V1, unused55);
        uint unused56 = c.V0;
        uint unused57 = c.V1;
        c.V0 = unused56 + unused57;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v0, reg_v1, c.V0, unused56, unused57);
        uint unused58 = c.SP;
        // A0 = SP+0x1D0 + index, the v byte. It is stored unchanged at SP+0x45 and SP+0x4D, and
        // plus 0x18 at SP+0x55 and SP+0x5D.
        c.A0 = c.SP + 0x1D0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a0, reg_sp, 464, c.A0, unused58);
        uint unused59 = c.A0;
        uint unused60 = c.A2;
        c.A0 = unused59 + unused60;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_a0, reg_a0, reg_a2, c.A0, unused59, unused60);
        mem.WriteU8(c.SP + 0x44, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x44, c.V0);
        c.V0 = mem.ReadU8(c.A0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
        mem.WriteU8(c.SP + 0x45, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x45, c.V0);
        // The division is repeated for each pair with the same dividend and a divisor re-read
        // through T0 from bytes nothing here writes, so HI holds the same cell each time.
        c.V0 = mem.ReadU8(c.T0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
        uint unused61 = c.A1;
        uint unused62 = c.V0;
        if (unused62 != 0) {
            if (unused61 == 0x80000000 && unused62 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)unused61 / (int)unused62);
                c.HI = (uint)((int)unused61 % (int)unused62);
            }
        }
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Div(reg_a1, reg_v0, c.HI, c.LO, unused61, unused62, true);
        if (c.V0 == 0) {
            Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_at, c.At);
        if (c.V0 == c.At) {
            c.At = 0x80000000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_at, c.At);
            if (c.A1 == c.At) {
                Bios.Break(c, m);
            }
        } else {
            c.At = 0x80000000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_at, c.At);
        }
        // Second pair: SP+0x4C = u + cell*24 + 0x18, SP+0x4D = v. Byte stores wrap, so 240 + 24
        // stores 8.
        c.V1 = c.HI;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mfhi(reg_v1, c.V1, c.HI);
        uint unused63 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v1, 1, c.V0, unused63);
        uint unused64 = c.V0;
        uint unused65 = c.V1;
        c.V0 = unused64 + unused65;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v0, reg_v1, c.V0, unused64, unused65);
        c.V1 = mem.ReadU8(c.A3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v1);
        uint unused66 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 3, c.V0, unused66);
        uint unused67 = c.V1;
        uint unused68 = c.V0;
        c.V1 = unused67 + unused68;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v1, reg_v1, reg_v0, c.V1, unused67, unused68);
        uint unused69 = c.V1;
        c.V1 = c.V1 + 0x18;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v1, reg_v1, 24, c.V1, unused69);
        mem.WriteU8(c.SP + 0x4C, (byte)c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x4C, c.V1);
        c.V0 = mem.ReadU8(c.A0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
        mem.WriteU8(c.SP + 0x4D, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x4D, c.V0);
        c.V0 = mem.ReadU8(c.T0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
        uint unused70 = c.A1;
        uint unused71 = c.V0;
        if (unused71 != 0) {
            if (unused70 == 0x80000000 && unused71 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)unused70 / (int)unused71);
                c.HI = (uint)((int)unused70 % (int)unused71);
            }
        }
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Div(reg_a1, reg_v0, c.HI, c.LO, unused70, unused71, true);
        if (c.V0 == 0) {
            Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_at, c.At);
        if (c.V0 == c.At) {
            c.At = 0x80000000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_at, c.At);
            if (c.A1 == c.At) {
                Bios.Break(c, m);
            }
        } else {
            c.At = 0x80000000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_at, c.At);
        }
        // Third pair: SP+0x54 = u + cell*24 with no offset, SP+0x55 = v + 0x18.
        c.V1 = c.HI;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mfhi(reg_v1, c.V1, c.HI);
        uint unused72 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v1, 1, c.V0, unused72);
        uint unused73 = c.V0;
        uint unused74 = c.V1;
        c.V0 = unused73 + unused74;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v0, reg_v1, c.V0, unused73, unused74);
        c.V1 = mem.ReadU8(c.A3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v1);
        uint unused75 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 3, c.V0, unused75);
        uint unused76 = c.V1;
        uint unused77 = c.V0;
        c.V1 = unused76 + unused77;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v1, reg_v1, reg_v0, c.V1, unused76, unused77);
        mem.WriteU8(c.SP + 0x54, (byte)c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x54, c.V1);
        c.V0 = mem.ReadU8(c.A0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
        uint unused78 = c.V0;
        c.V0 = c.V0 + 0x18;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_v0, 24, c.V0, unused78);
        mem.WriteU8(c.SP + 0x55, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x55, c.V0);
        c.V0 = mem.ReadU8(c.T0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
        uint unused79 = c.A1;
        uint unused80 = c.V0;
        if (unused80 != 0) {
            if (unused79 == 0x80000000 && unused80 == 0xFFFFFFFF) {
                c.LO = 0x80000000;
                c.HI = 0;
            } else {
                c.LO = (uint)((int)unused79 / (int)unused80);
                c.HI = (uint)((int)unused79 % (int)unused80);
            }
        }
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Div(reg_a1, reg_v0, c.HI, c.LO, unused79, unused80, true);
        if (c.V0 == 0) {
            Bios.Break(c, m);
        }
        c.At = 0xFFFFFFFF;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_at, c.At);
        if (c.V0 == c.At) {
            c.At = 0x80000000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_at, c.At);
            if (c.A1 == c.At) {
                Bios.Break(c, m);
            }
        } else {
            c.At = 0x80000000;
            if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_at, c.At);
        }
        c.V1 = c.HI;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Mfhi(reg_v1, c.V1, c.HI);
        // A2 becomes index + 1 here, so the corner table below is read one entry past the index.
        uint unused81 = c.A2;
        c.A2 = c.A2 + 0x1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a2, reg_a2, 1, c.A2, unused81);
        uint unused82 = c.V1;
        c.V0 = c.V1 << 1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v1, 1, c.V0, unused82);
        uint unused83 = c.V0;
        uint unused84 = c.V1;
        c.V0 = unused83 + unused84;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v0, reg_v1, c.V0, unused83, unused84);
        uint unused85 = c.V0;
        c.V0 = c.V0 << 3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 3, c.V0, unused85);
        // Fourth pair: SP+0x5C = u + cell*24 + 0x18, SP+0x5D = v + 0x18. Together the four pairs
        // are the corners of a 24-by-24 square whose first corner is (u + cell*24, v).
        c.V1 = mem.ReadU8(c.A3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v1);
        // The counter halfword is reloaded into A3 because A3 served as a byte pointer above.
        c.A3 = mem.ReadU16(c.S4 + 4348);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_a3, c.S4 + 4348, c.A3);
        uint unused86 = c.V1;
        uint unused87 = c.V0;
        c.V1 = unused86 + unused87;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v1, reg_v1, reg_v0, c.V1, unused86, unused87);
        uint unused88 = c.V1;
        c.V1 = c.V1 + 0x18;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v1, reg_v1, 24, c.V1, unused88);
        mem.WriteU8(c.SP + 0x5C, (byte)c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x5C, c.V1);
        c.V0 = mem.ReadU8(c.A0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Invalidate(reg_v0);
        uint unused89 = c.SP;
        c.V1 = c.SP + 0x60;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v1, reg_sp, 96, c.V1, unused89);
        uint unused90 = c.V0;
        c.V0 = c.V0 + 0x18;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_v0, 24, c.V0, unused90);
        mem.WriteU8(c.SP + 0x5D, (byte)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x5D, c.V0);
        uint unused91 = c.A2;
        // Corner entry index+1 of the 32-byte table at SP+0x60: V0 = SP+0x60 + (index+1)*32. Index
        // 0 reads the entry at SP+0x80.
        c.V0 = c.A2 << 5;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_a2, 5, c.V0, unused91);
        uint unused92 = c.V1;
        uint unused93 = c.V0;
        c.V0 = unused92 + unused93;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v1, reg_v0, c.V0, unused92, unused93);
        uint address3 = c.V0;
        c.V0 = mem.ReadU16(address3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v0, address3, c.V0);
        uint unused94 = c.A2;
        // A2 becomes the entry's word number, (index+1)*8. Each later halfword sits at SP+0x60 +
        // (A2 + k)*4 for k = 1 to 7; word 0 was read just above.
        c.A2 = c.A2 << 3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_a2, reg_a2, 3, c.A2, unused94);
        uint unused95 = c.V0;
        uint unused96 = c.A3;
        c.V0 = unused95 - unused96;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(reg_v0, reg_v0, reg_a3, c.V0, unused95, unused96);
        // Even words 0, 2, 4 and 6 give x values stored at SP+0x40, 0x48, 0x50 and 0x58 with the
        // counter subtracted. Odd words 1, 3, 5 and 7 give y values stored unchanged at 0x42,
        // 0x4A, 0x52 and 0x5A.
        mem.WriteU16(c.SP + 0x40, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x40, c.V0);
        uint unused97 = c.A2;
        c.V0 = c.A2 + 0x1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_a2, 1, c.V0, unused97);
        uint unused98 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 2, c.V0, unused98);
        uint unused99 = c.V1;
        uint unused100 = c.V0;
        c.V0 = unused99 + unused100;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v1, reg_v0, c.V0, unused99, unused100);
        uint address4 = c.V0;
        c.V0 = mem.ReadU16(address4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v0, address4, c.V0);
        mem.WriteU16(c.SP + 0x42, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x42, c.V0);
        uint unused101 = c.A2;
        c.V0 = c.A2 + 0x2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_a2, 2, c.V0, unused101);
        uint unused102 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 2, c.V0, unused102);
        uint unused103 = c.V1;
        uint unused104 = c.V0;
        c.V0 = unused103 + unused104;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v1, reg_v0, c.V0, unused103, unused104);
        uint address5 = c.V0;
        c.V0 = mem.ReadU16(address5);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v0, address5, c.V0);
        uint unused105 = c.V0;
        uint unused106 = c.A3;
        c.V0 = unused105 - unused106;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(reg_v0, reg_v0, reg_a3, c.V0, unused105, unused106);
        mem.WriteU16(c.SP + 0x48, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x48, c.V0);
        uint unused107 = c.A2;
        c.V0 = c.A2 + 0x3;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_a2, 3, c.V0, unused107);
        uint unused108 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 2, c.V0, unused108);
        uint unused109 = c.V1;
        uint unused110 = c.V0;
        c.V0 = unused109 + unused110;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v1, reg_v0, c.V0, unused109, unused110);
        uint address6 = c.V0;
        c.V0 = mem.ReadU16(address6);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v0, address6, c.V0);
        mem.WriteU16(c.SP + 0x4A, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x4A, c.V0);
        uint unused111 = c.A2;
        c.V0 = c.A2 + 0x4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_a2, 4, c.V0, unused111);
        uint unused112 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 2, c.V0, unused112);
        uint unused113 = c.V1;
        uint unused114 = c.V0;
        c.V0 = unused113 + unused114;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v1, reg_v0, c.V0, unused113, unused114);
        uint address7 = c.V0;
        c.V0 = mem.ReadU16(address7);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v0, address7, c.V0);
        c.A1 = c.S5;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(reg_a1, reg_s5, c.A1);
        uint unused115 = c.V0;
        uint unused116 = c.A3;
        c.V0 = unused115 - unused116;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(reg_v0, reg_v0, reg_a3, c.V0, unused115, unused116);
        mem.WriteU16(c.SP + 0x50, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x50, c.V0);
        uint unused117 = c.A2;
        c.V0 = c.A2 + 0x5;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_a2, 5, c.V0, unused117);
        uint unused118 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 2, c.V0, unused118);
        uint unused119 = c.V1;
        uint unused120 = c.V0;
        c.V0 = unused119 + unused120;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v1, reg_v0, c.V0, unused119, unused120);
        uint address8 = c.V0;
        c.V0 = mem.ReadU16(address8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v0, address8, c.V0);
        uint unused121 = c.SP;
        c.A0 = c.SP + 0x38;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a0, reg_sp, 56, c.A0, unused121);
        mem.WriteU16(c.SP + 0x52, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x52, c.V0);
        uint unused122 = c.A2;
        c.V0 = c.A2 + 0x6;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_v0, reg_a2, 6, c.V0, unused122);
        uint unused123 = c.V0;
        c.V0 = c.V0 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_v0, reg_v0, 2, c.V0, unused123);
        uint unused124 = c.V1;
        uint unused125 = c.V0;
        c.V0 = unused124 + unused125;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v0, reg_v1, reg_v0, c.V0, unused124, unused125);
        uint unused126 = c.A2;
        // For k = 7 the address is built by advancing V1 rather than V0, because V0 is still
        // needed for the k = 6 load.
        c.A2 = c.A2 + 0x7;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a2, reg_a2, 7, c.A2, unused126);
        uint unused127 = c.A2;
        c.A2 = c.A2 << 2;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sll(reg_a2, reg_a2, 2, c.A2, unused127);
        uint address9 = c.V0;
        c.V0 = mem.ReadU16(address9);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v0, address9, c.V0);
        uint unused128 = c.V1;
        uint unused129 = c.A2;
        c.V1 = unused128 + unused129;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Add(reg_v1, reg_v1, reg_a2, c.V1, unused128, unused129);
        uint unused130 = c.V0;
        uint unused131 = c.A3;
        c.V0 = unused130 - unused131;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(reg_v0, reg_v0, reg_a3, c.V0, unused130, unused131);
        mem.WriteU16(c.SP + 0x58, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x58, c.V0);
        c.V0 = mem.ReadU16(c.V1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v0, c.V1, c.V0);
        c.A2 = 0x10;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_a2, c.A2);
        mem.WriteU16(c.SP + 0x5A, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x5A, c.V0);
        c.RA = 0x80100D68;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_ra, c.RA);
        // GsSortPoly gets A0 = SP+0x38, A1 = entry argument, A2 = 0x10.
        CastlevaniaChronicles_main.GsSortPoly(c, m);
        // 0x01000040 replaces the sprite record's first word. Later code does not rewrite it, so
        // both of the last two sprite calls are set up with it.
        c.V0 = 0x1000000;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lui(reg_v0, c.V0);
        uint unused132 = c.V0;
        c.V0 = c.V0 | 0x40;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Ori(reg_v0, reg_v0, 64, c.V0, unused132);
        uint unused133 = c.SP;
        c.A0 = c.SP + 0x10;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a0, reg_sp, 16, c.A0, unused133);
        c.A1 = c.S5;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(reg_a1, reg_s5, c.A1);
        c.A2 = 0x1F;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_a2, c.A2);
        mem.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sw(reg_v0, c.SP + 0x10, c.V0);
        c.V0 = 0x7;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        // S3, S1, S2 and S0 hold values shared by the last two sprites: 0x1C0 at +0x20, 0xE0 at
        // +0x1A, 0x20 at +0x16 and 0x100 at +0x18. They were saved at entry, so reusing them here
        // is allowed, and they are restored at exit.
        c.S3 = 0x1C0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_s3, c.S3);
        c.S1 = 0xE0;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_s1, c.S1);
        c.S2 = 0x20;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_s2, c.S2);
        mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x1C, c.V0);
        c.V0 = mem.ReadU16(c.S4 + 4348);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v0, c.S4 + 4348, c.V0);
        c.S0 = 0x100;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_s0, c.S0);
        // Bytes +0x1E and +0x1F are cleared, replacing the bit value from the first sprite.
        mem.WriteU8(c.SP + 0x1E, (byte)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1E, 0);
        mem.WriteU8(c.SP + 0x1F, (byte)0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.InvalidateMem(c.SP + 0x1F, 0);
        mem.WriteU16(c.SP + 0x20, (ushort)c.S3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_s3, c.SP + 0x20, c.S3);
        mem.WriteU16(c.SP + 0x22, (ushort)c.S1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_s1, c.SP + 0x22, c.S1);
        mem.WriteU16(c.SP + 0x16, (ushort)c.S2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_s2, c.SP + 0x16, c.S2);
        mem.WriteU16(c.SP + 0x18, (ushort)c.S0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_s0, c.SP + 0x18, c.S0);
        mem.WriteU16(c.SP + 0x1A, (ushort)c.S1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_s1, c.SP + 0x1A, c.S1);
        uint unused134 = c.S0;
        uint unused135 = c.V0;
        // x = 0x100 − counter halfword; counter 0x40 gives 0xC0. At counter 0x100, x reaches 0,
        // and larger counters wrap in the 16-bit field.
        c.V0 = unused134 - unused135;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(reg_v0, reg_s0, reg_v0, c.V0, unused134, unused135);
        mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x14, c.V0);
        c.RA = 0x80100DC4;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_ra, c.RA);
        // Sprite with A2 = 0x1F, +0x1C = 7 and +0x22 = 0xE0.
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        uint unused136 = c.SP;
        // The next sprite has the same layout except +0x1C = 9, +0x22 = 0xE1 and x = 0x200 −
        // counter, which places it 0x100 to the right of the previous one. The word at +0x10 and
        // bytes +0x1E and +0x1F are not rewritten, so the call sees whatever the frame holds after
        // the previous call.
        c.A0 = c.SP + 0x10;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_a0, reg_sp, 16, c.A0, unused136);
        c.A1 = c.S5;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Move(reg_a1, reg_s5, c.A1);
        c.A2 = 0x1F;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_a2, c.A2);
        c.V1 = mem.ReadU16(c.S4 + 4348);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lh(reg_v1, c.S4 + 4348, c.V1);
        c.V0 = 0x9;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x1C, c.V0);
        c.V0 = 0xE1;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x22, c.V0);
        c.V0 = 0x200;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_v0, c.V0);
        mem.WriteU16(c.SP + 0x20, (ushort)c.S3);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_s3, c.SP + 0x20, c.S3);
        mem.WriteU16(c.SP + 0x16, (ushort)c.S2);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_s2, c.SP + 0x16, c.S2);
        mem.WriteU16(c.SP + 0x18, (ushort)c.S0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_s0, c.SP + 0x18, c.S0);
        mem.WriteU16(c.SP + 0x1A, (ushort)c.S1);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_s1, c.SP + 0x1A, c.S1);
        uint unused137 = c.V0;
        uint unused138 = c.V1;
        c.V0 = unused137 - unused138;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sub(reg_v0, reg_v0, reg_v1, c.V0, unused137, unused138);
        mem.WriteU16(c.SP + 0x14, (ushort)c.V0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Sh(reg_v0, c.SP + 0x14, c.V0);
        c.RA = 0x80100E04;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Const(reg_ra, c.RA);
        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        // The epilogue restores RA and S0–S5 from the slots saved at entry, then releases the
        // 0x200-byte frame. The tables and draw records on the stack are not kept after return.
        c.RA = mem.ReadU32(c.SP + 0x1F8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_ra, c.SP + 0x1F8, c.RA);
        c.S5 = mem.ReadU32(c.SP + 0x1F4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_s5, c.SP + 0x1F4, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x1F0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_s4, c.SP + 0x1F0, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x1EC);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_s3, c.SP + 0x1EC, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x1E8);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_s2, c.SP + 0x1E8, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x1E4);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_s1, c.SP + 0x1E4, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x1E0);
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Lw(reg_s0, c.SP + 0x1E0, c.S0);
        uint unused139 = c.SP;
        c.SP = c.SP + 0x200;
        if (Pgxp.Pgxp.CpuTracking) Pgxp.PgxpCpu.Addi(reg_sp, reg_sp, 512, c.SP, unused139);
        return;
    }
}
