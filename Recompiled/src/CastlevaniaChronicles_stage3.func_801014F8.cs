/*
 * Copies six small tables of 32-bit values from fixed addresses near 0x80100000 into its own stack
 * frame, then uses the selector in A0 to run one of two setup sequences on the regions at
 * 0x80112800 and 0x80116834, which lie 0x4034 bytes apart. Each sequence passes words loaded from
 * 0x801127D8..0x801127FC, plus fixed constants, to routines in CastlevaniaChronicles_main. It then
 * walks an 8-byte-stride halfword array in one region and replaces each halfword equal to a table
 * value with a GetClut result. The 0/1 sequence is skipped when a flag byte equals 14. The other
 * sequence also makes sixteen func_80028910 calls around 0x8011346C and sets four fields. Both
 * paths end by writing per-region bytes and halfwords chosen by flag bytes near 0x80059200, then
 * restore the saved registers.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using RecompOne.Runtime.Context;
using System.Runtime.CompilerServices;

namespace Recompiled;

public unsafe static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Takes its selector in ctx.A0 and works only through ctx registers and guest memory. SP, RA
    /// and S0–S4 are restored before it returns. NoInlining keeps the JIT from folding this large
    /// body into its callers.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801014F8_stage3(CpuContext ctx, IMemory memory)
    {
        PSMemory mem = (PSMemory)memory;
        // _start and _tmp hold a register's value from before an update, so the tracker can be
        // given both the old and new values. _mult_temp holds the full 64-bit product of each
        // multiply.
        uint _start;
        uint _tmp;
        long _mult_temp;
        // ENTRY keeps the caller's SP only for the tracker call. The 0x1F0-byte frame holds the
        // fifth call argument at SP+16, six copied tables from SP+24 through SP+467, and six saved
        // registers from SP+472 through SP+495.
        uint ENTRY = ctx.SP;
        ctx.SP = ctx.SP - 0x1F0u;
        // Each Pgxp line mirrors the operation just done into PgxpCpu when CpuTracking is on,
        // using MIPS register numbers: 2 V0, 3 V1, 4–7 A0–A3, 8–11 T0–T3, 16–20 S0–S4, 29 SP, 31
        // RA. With tracking off these calls are skipped and guest results do not change.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -496, ctx.SP, ENTRY);
        _start = ctx.SP;
        // A1 is the destination of table C at SP+0x48. V1 = 0x8010006C and A2 = V1 + 0x70 =
        // 0x801000DC bound its source for the block copy below.
        ctx.A1 = ctx.SP + 0x48u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 72, ctx.A1, _start);
        ctx.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        _tmp = ctx.V0;
        ctx.V1 = ctx.V0 + 0x6Cu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 108, ctx.V1, _tmp);
        _tmp = ctx.V1;
        ctx.A2 = ctx.V1 + 0x70u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 3, 112, ctx.A2, _tmp);
        ctx.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        // RA and S0–S4 are saved because this routine overwrites S0–S4 as loop state and RA before
        // each call. The slots are read back just before the frame is released.
        mem.WriteU32(ctx.SP + 492, ctx.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, ctx.SP + 492, ctx.RA);
        mem.WriteU32(ctx.SP + 488, ctx.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, ctx.SP + 488, ctx.S4);
        mem.WriteU32(ctx.SP + 484, ctx.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, ctx.SP + 484, ctx.S3);
        mem.WriteU32(ctx.SP + 480, ctx.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, ctx.SP + 480, ctx.S2);
        mem.WriteU32(ctx.SP + 476, ctx.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, ctx.SP + 476, ctx.S1);
        mem.WriteU32(ctx.SP + 472, ctx.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, ctx.SP + 472, ctx.S0);
        _start = ctx.V0;
        // Copies five words from 0x80100044 to SP+24..SP+43. This is table A (SP+0x18), whose five
        // values are tested by the first scan of the 0/1 path.
        ctx.T3 = ctx.V0 + 0x44u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 68, ctx.T3, _start);
        ctx.T0 = mem.ReadU32(ctx.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.T3, ctx.T0);
        ctx.T1 = mem.ReadU32(ctx.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.T3 + 4, ctx.T1);
        ctx.T2 = mem.ReadU32(ctx.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, ctx.T3 + 8, ctx.T2);
        mem.WriteU32(ctx.SP + 24, ctx.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.SP + 24, ctx.T0);
        mem.WriteU32(ctx.SP + 28, ctx.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.SP + 28, ctx.T1);
        mem.WriteU32(ctx.SP + 32, ctx.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, ctx.SP + 32, ctx.T2);
        ctx.T0 = mem.ReadU32(ctx.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.T3 + 12, ctx.T0);
        ctx.T1 = mem.ReadU32(ctx.T3 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.T3 + 16, ctx.T1);
        mem.WriteU32(ctx.SP + 36, ctx.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.SP + 36, ctx.T0);
        mem.WriteU32(ctx.SP + 40, ctx.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.SP + 40, ctx.T1);
        ctx.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        _tmp = ctx.V0;
        // Copies five words from 0x80100058 to SP+48..SP+67. This is table B (SP+0x30), tested by
        // the second scan of the 0/1 path.
        ctx.T3 = ctx.V0 + 0x58u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 88, ctx.T3, _tmp);
        ctx.T0 = mem.ReadU32(ctx.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.T3, ctx.T0);
        ctx.T1 = mem.ReadU32(ctx.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.T3 + 4, ctx.T1);
        ctx.T2 = mem.ReadU32(ctx.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, ctx.T3 + 8, ctx.T2);
        mem.WriteU32(ctx.SP + 48, ctx.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.SP + 48, ctx.T0);
        mem.WriteU32(ctx.SP + 52, ctx.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.SP + 52, ctx.T1);
        mem.WriteU32(ctx.SP + 56, ctx.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, ctx.SP + 56, ctx.T2);
        ctx.T0 = mem.ReadU32(ctx.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.T3 + 12, ctx.T0);
        ctx.T1 = mem.ReadU32(ctx.T3 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.T3 + 16, ctx.T1);
        mem.WriteU32(ctx.SP + 60, ctx.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.SP + 60, ctx.T0);
        mem.WriteU32(ctx.SP + 64, ctx.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.SP + 64, ctx.T1);
        // Copies 16 bytes per pass from V1 to A1 and stops when V1 reaches A2. A 0x70-byte span
        // means seven passes (112 bytes). With the 12-byte tail copied after the loop, that makes
        // 124 bytes, the 31 words later scanned with bound 31.
        while (true)
        {
            // Interrupts are polled at the top of this and every later loop pass, giving the
            // runtime a chance to handle pending interrupts during long copies and walks.
            Interrupts.Poll(ctx, memory);
            ctx.T0 = mem.ReadU32(ctx.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.V1, ctx.T0);
            ctx.T1 = mem.ReadU32(ctx.V1 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.V1 + 4, ctx.T1);
            ctx.T2 = mem.ReadU32(ctx.V1 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, ctx.V1 + 8, ctx.T2);
            ctx.T3 = mem.ReadU32(ctx.V1 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, ctx.V1 + 12, ctx.T3);
            mem.WriteU32(ctx.A1, ctx.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.A1, ctx.T0);
            mem.WriteU32(ctx.A1 + 4, ctx.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.A1 + 4, ctx.T1);
            mem.WriteU32(ctx.A1 + 8, ctx.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, ctx.A1 + 8, ctx.T2);
            mem.WriteU32(ctx.A1 + 12, ctx.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, ctx.A1 + 12, ctx.T3);
            _start = ctx.V1;
            ctx.V1 = ctx.V1 + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, ctx.V1, _start);
            // The exit test comes after V1's increment but before A1's. On exit, A1 still points
            // at the last block written, so it is advanced once more after the loop.
            if (ctx.V1 == ctx.A2)
            {
                break;
            }
            _tmp = ctx.A1;
            ctx.A1 = ctx.A1 + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, ctx.A1, _tmp);
        }
        // For the tail, A1 = SP+0x48 + 7*16 = SP+0xB8, and three words from 0x801000DC land at
        // SP+0xB8..SP+0xC3. That ends table C exactly where table D begins.
        _tmp = ctx.A1;
        ctx.A1 = ctx.A1 + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, 16, ctx.A1, _tmp);
        ctx.T0 = mem.ReadU32(ctx.V1);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.V1, ctx.T0);
        ctx.T1 = mem.ReadU32(ctx.V1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.V1 + 4, ctx.T1);
        ctx.T2 = mem.ReadU32(ctx.V1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, ctx.V1 + 8, ctx.T2);
        mem.WriteU32(ctx.A1, ctx.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.A1, ctx.T0);
        mem.WriteU32(ctx.A1 + 4, ctx.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.A1 + 4, ctx.T1);
        mem.WriteU32(ctx.A1 + 8, ctx.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, ctx.A1 + 8, ctx.T2);
        _start = ctx.SP;
        // Table D setup: the destination is SP+0xC8 and the source runs from 0x801000E8 up to
        // 0x801001A8, which is 0xC0 bytes or 12 blocks. The 12-byte tail brings it to 204 bytes,
        // the 51 words scanned with bound 51.
        ctx.V1 = ctx.SP + 0xC8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 200, ctx.V1, _start);
        ctx.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        _tmp = ctx.V0;
        ctx.V0 = ctx.V0 + 0xE8u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 232, ctx.V0, _tmp);
        _tmp = ctx.V0;
        ctx.A1 = ctx.V0 + 0xC0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 192, ctx.A1, _tmp);
        while (true)
        {
            Interrupts.Poll(ctx, memory);
            ctx.T0 = mem.ReadU32(ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.V0, ctx.T0);
            ctx.T1 = mem.ReadU32(ctx.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.V0 + 4, ctx.T1);
            ctx.T2 = mem.ReadU32(ctx.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, ctx.V0 + 8, ctx.T2);
            ctx.T3 = mem.ReadU32(ctx.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, ctx.V0 + 12, ctx.T3);
            mem.WriteU32(ctx.V1, ctx.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.V1, ctx.T0);
            mem.WriteU32(ctx.V1 + 4, ctx.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.V1 + 4, ctx.T1);
            mem.WriteU32(ctx.V1 + 8, ctx.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, ctx.V1 + 8, ctx.T2);
            mem.WriteU32(ctx.V1 + 12, ctx.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, ctx.V1 + 12, ctx.T3);
            _start = ctx.V0;
            ctx.V0 = ctx.V0 + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, ctx.V0, _start);
            // Same exit pattern as the first copy: V1 lags one block behind V0 when the loop ends.
            if (ctx.V0 == ctx.A1)
            {
                break;
            }
            _tmp = ctx.V1;
            ctx.V1 = ctx.V1 + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, ctx.V1, _tmp);
        }
        // V1 becomes SP+0xC8 + 12*16 = SP+0x188, and three words from 0x801001A8 fill
        // SP+0x188..SP+0x193.
        _tmp = ctx.V1;
        ctx.V1 = ctx.V1 + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, ctx.V1, _tmp);
        ctx.T0 = mem.ReadU32(ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.V0, ctx.T0);
        ctx.T1 = mem.ReadU32(ctx.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.V0 + 4, ctx.T1);
        ctx.T2 = mem.ReadU32(ctx.V0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, ctx.V0 + 8, ctx.T2);
        mem.WriteU32(ctx.V1, ctx.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.V1, ctx.T0);
        mem.WriteU32(ctx.V1 + 4, ctx.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.V1 + 4, ctx.T1);
        mem.WriteU32(ctx.V1 + 8, ctx.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, ctx.V1 + 8, ctx.T2);
        _start = ctx.SP;
        // Table E: the destination is SP+0x198 and the source runs from 0x801001B4 to 0x801001D4,
        // two 16-byte blocks. Two more words follow below, giving 40 bytes or ten entries.
        ctx.V1 = ctx.SP + 0x198u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 408, ctx.V1, _start);
        ctx.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        _tmp = ctx.V0;
        ctx.V0 = ctx.V0 + 0x1B4u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 436, ctx.V0, _tmp);
        _tmp = ctx.V0;
        ctx.A1 = ctx.V0 + 0x20u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 2, 32, ctx.A1, _tmp);
        while (true)
        {
            Interrupts.Poll(ctx, memory);
            ctx.T0 = mem.ReadU32(ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.V0, ctx.T0);
            ctx.T1 = mem.ReadU32(ctx.V0 + 4);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.V0 + 4, ctx.T1);
            ctx.T2 = mem.ReadU32(ctx.V0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, ctx.V0 + 8, ctx.T2);
            ctx.T3 = mem.ReadU32(ctx.V0 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, ctx.V0 + 12, ctx.T3);
            mem.WriteU32(ctx.V1, ctx.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.V1, ctx.T0);
            mem.WriteU32(ctx.V1 + 4, ctx.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.V1 + 4, ctx.T1);
            mem.WriteU32(ctx.V1 + 8, ctx.T2);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(10, ctx.V1 + 8, ctx.T2);
            mem.WriteU32(ctx.V1 + 12, ctx.T3);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(11, ctx.V1 + 12, ctx.T3);
            _start = ctx.V0;
            ctx.V0 = ctx.V0 + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, ctx.V0, _start);
            if (ctx.V0 == ctx.A1)
            {
                break;
            }
            _tmp = ctx.V1;
            ctx.V1 = ctx.V1 + 0x10u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, ctx.V1, _tmp);
        }
        // V1 becomes SP+0x198 + 2*16 = SP+0x1B8, and the last two words of table E land at
        // SP+0x1B8..SP+0x1BF, just below table F.
        _tmp = ctx.V1;
        ctx.V1 = ctx.V1 + 0x10u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, ctx.V1, _tmp);
        ctx.T0 = mem.ReadU32(ctx.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.V0, ctx.T0);
        ctx.T1 = mem.ReadU32(ctx.V0 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.V0 + 4, ctx.T1);
        mem.WriteU32(ctx.V1, ctx.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.V1, ctx.T0);
        mem.WriteU32(ctx.V1 + 4, ctx.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.V1 + 4, ctx.T1);
        ctx.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        _tmp = ctx.V0;
        // Table F: five words from 0x801001DC go to SP+0x1C0..SP+0x1D3, scanned with bound 5 in
        // the non-0/1 path.
        ctx.T3 = ctx.V0 + 0x1DCu;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(11, 2, 476, ctx.T3, _tmp);
        ctx.T0 = mem.ReadU32(ctx.T3);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.T3, ctx.T0);
        ctx.T1 = mem.ReadU32(ctx.T3 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.T3 + 4, ctx.T1);
        ctx.T2 = mem.ReadU32(ctx.T3 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(10, ctx.T3 + 8, ctx.T2);
        mem.WriteU32(ctx.SP + 0x1C0u, ctx.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.SP + 448, ctx.T0);
        mem.WriteU32(ctx.SP + 0x1C4u, ctx.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.SP + 452, ctx.T1);
        mem.WriteU32(ctx.SP + 0x1C8u, ctx.T2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(10, ctx.SP + 456, ctx.T2);
        ctx.T0 = mem.ReadU32(ctx.T3 + 12);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(8, ctx.T3 + 12, ctx.T0);
        ctx.T1 = mem.ReadU32(ctx.T3 + 16);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(9, ctx.T3 + 16, ctx.T1);
        mem.WriteU32(ctx.SP + 0x1CCu, ctx.T0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(8, ctx.SP + 460, ctx.T0);
        mem.WriteU32(ctx.SP + 0x1D0u, ctx.T1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(9, ctx.SP + 464, ctx.T1);
        _tmp = ctx.A0;
        // Signed test A0 < 2. Together with A0 >= 0 in the branch below, only A0 = 0 or 1 takes
        // the first path. For example, A0 = 0xFFFFFFFF is -1 as an int: V0 becomes 1 but the
        // second test fails, so it takes the else path like A0 = 2 does.
        ctx.V0 = ((int) ctx.A0 < 2) ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 2, ctx.V0, _tmp);
        if (ctx.V0 != 0 && (int)ctx.A0 >= 0)
        {
            ctx.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            // Reads the flag byte at 0x800592F4 (0x80060000 - 0x6D0C), compared with 14 just
            // below.
            ctx.V1 = mem.ReadU8(ctx.V0 - 0x6D0Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            ctx.V0 = 0xEu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            // When the flag equals 14, only A1 is set and control goes straight to the shared
            // tail, so neither region is set up or walked on this path.
            if (ctx.V1 == ctx.V0)
            {
                ctx.A1 = 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            }
            else
            {
                // First call: func_80012E1C(word at 0x801127F0, 4, 0x3C0, 0). The pair 4/0x3C0 is
                // used again for the region at 0x80112800, and 0xB/0x3E0 for the region at
                // 0x80116834.
                ctx.A1 = 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                ctx.A2 = 0x3C0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                ctx.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.A0 = mem.ReadU32(ctx.V0 + 0x27F0u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.V0 + 10224, ctx.A0);
                ctx.A3 = 0x0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
                // RA is loaded with the guest return address before each direct call, where the
                // MIPS convention has a callee find it.
                ctx.RA = 0x801016D0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                CastlevaniaChronicles_main.func_80012E1C(ctx, memory);
                // Second call: func_80012E1C(word at 0x801127F4, 0xB, 0x3E0, 0).
                ctx.A1 = 0xBu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                ctx.A2 = 0x3E0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                ctx.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.A0 = mem.ReadU32(ctx.V0 + 0x27F4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.V0 + 10228, ctx.A0);
                ctx.A3 = 0x0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
                ctx.RA = 0x801016E8u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                CastlevaniaChronicles_main.func_80012E1C(ctx, memory);
                // S0 = 0x80116834 is the second region. It is held in a callee-saved register so
                // it survives the calls, and it becomes the first argument of func_80013850 with
                // the word at 0x801127DC, 0xB and 0x3E0.
                ctx.S0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(16, ctx.S0);
                _tmp = ctx.S0;
                ctx.S0 = ctx.S0 + 0x6834u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 26676, ctx.S0, _tmp);
                ctx.A0 = ctx.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, ctx.A0);
                ctx.A2 = 0xBu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                ctx.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.A1 = mem.ReadU32(ctx.V0 + 0x27DCu);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.V0 + 10204, ctx.A1);
                ctx.A3 = 0x3E0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
                // The fifth argument goes on the stack at SP+16, the first slot past the 16 bytes
                // the O32 convention reserves for A0–A3. Here it is zero.
                mem.WriteU32(ctx.SP + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 16, 0);
                ctx.RA = 0x8010170Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                CastlevaniaChronicles_main.func_80013850(ctx, memory);
                _tmp = ctx.S0;
                // Stepping S0 back 0x4034 gives 0x80112800, the first region. It is passed to
                // func_80013850 with the word at 0x801127D8, 4 and 0x3C0, and it is the base of
                // the halfword walk.
                ctx.S0 = ctx.S0 - 0x4034u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -16436, ctx.S0, _tmp);
                ctx.A0 = ctx.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, ctx.A0);
                ctx.A2 = 0x4u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
                ctx.V0 = 0x80110000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
                ctx.A1 = mem.ReadU32(ctx.V0 + 0x27D8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.V0 + 10200, ctx.A1);
                ctx.A3 = 0x3C0u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
                mem.WriteU32(ctx.SP + 16, 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 16, 0);
                ctx.RA = 0x8010172Cu;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                CastlevaniaChronicles_main.func_80013850(ctx, memory);
                // The halfwords at +0x26 and +0x28 of the region are multiplied to get the number
                // of 8-byte entries to walk. They are read zero-extended, so each factor lies in
                // 0..65535.
                ctx.V1 = mem.ReadU16(ctx.S0 + 0x26u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.S0 + 38, ctx.V1);
                ctx.V0 = mem.ReadU16(ctx.S0 + 0x28u);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ctx.S0 + 40, ctx.V0);
                {
                    // Signed 32x32-bit multiply into HI:LO; only LO is used. For example, 3 and 2
                    // give LO = 6. A product of 2^31 or more reads as negative in the test below
                    // and skips the walk.
                    _mult_temp = (long)(int)ctx.V1 * (long)(int)ctx.V0;
                    ctx.LO = (uint)(_mult_temp);
                    ctx.HI = (uint)(_mult_temp >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, ctx.HI, ctx.LO, ctx.V1, ctx.V0, true);
                }
                ctx.T0 = ctx.LO;
                if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, ctx.T0, ctx.LO);
                // A zero or negative count skips the walk. S3 is cleared on both sides.
                if ((int)ctx.T0 <= 0)
                {
                    ctx.S3 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, ctx.S3);
                }
                else
                {
                    ctx.S3 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, ctx.S3);
                    // S4 keeps the region base for re-reading the count, S2 is the current entry
                    // address and moves 8 bytes per entry, and S3 counts the entries done.
                    ctx.S4 = ctx.S0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, ctx.S4);
                    ctx.S2 = ctx.S4;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, ctx.S2);
                    // For each entry, the halfword at entry + 0x36 (element i at base + 0x36 +
                    // 8*i) is checked against all five values of table A, then of table B. S1
                    // stays on the same entry through both scans.
                    while (true)
                    {
                        Interrupts.Poll(ctx, memory);
                        ctx.S0 = 0x0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, ctx.S0);
                        ctx.S1 = ctx.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, ctx.S1);
                        _tmp = ctx.S0;
                        // V0 = index*4 is the byte offset of the table word. Adding SP and 0x18
                        // gives table A's entry; for example, index 3 reads SP+0x24.
                        ctx.V0 = ctx.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                        while (true)
                        {
                            Interrupts.Poll(ctx, memory);
                            _tmp = ctx.SP;
                            _start = ctx.V0;
                            ctx.V0 = _tmp + _start;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, ctx.V0, _tmp, _start);
                            // The field is re-read on every pass. After a replacement, later table
                            // values are compared with the new value, not the original.
                            ctx.V1 = mem.ReadU16(ctx.S1 + 0x36u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.S1 + 54, ctx.V1);
                            uint address1 = ctx.V0 + 0x18u;
                            ctx.V0 = mem.ReadU32(address1);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address1, ctx.V0);
                            // The zero-extended halfword is compared with the full 32-bit table
                            // word, so a table word above 0xFFFF never matches.
                            if (ctx.V1 != ctx.V0)
                            {
                                ctx.A0 = 0x3C0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                            }
                            else
                            {
                                ctx.A0 = 0x3C0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                                // On a match, GetClut is called with A0 = 0x3C0 and A1 = 0xEC, and
                                // the low 16 bits of its V0 result replace the field.
                                ctx.A1 = 0xECu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                                ctx.RA = 0x8010177Cu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                                CastlevaniaChronicles_main.GetClut(ctx, memory);
                                mem.WriteU16(ctx.S1 + 0x36u, (ushort) ctx.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 54, ctx.V0);
                            }
                            _tmp = ctx.S0;
                            ctx.S0 = ctx.S0 + 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, ctx.S0, _tmp);
                            // The bound of 5 covers table A's five words, SP+0x18..SP+0x2B.
                            ctx.V0 = ((int) ctx.S0 < 5) ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 5, ctx.V0, ctx.S0);
                            if (ctx.V0 == 0)
                            {
                                break;
                            }
                            _tmp = ctx.S0;
                            ctx.V0 = ctx.S0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                        }
                        _tmp = ctx.S0;
                        ctx.V0 = ctx.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                        ctx.S0 = 0x0u;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, ctx.S0);
                        ctx.S1 = ctx.S2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, ctx.S1);
                        _tmp = ctx.S0;
                        ctx.V0 = ctx.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                        // Second scan of the same entry, against table B at SP+0x30. A match is
                        // replaced with GetClut(0x3C0, 0xF0).
                        while (true)
                        {
                            Interrupts.Poll(ctx, memory);
                            _tmp = ctx.SP;
                            _start = ctx.V0;
                            ctx.V0 = _tmp + _start;
                            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, ctx.V0, _tmp, _start);
                            ctx.V1 = mem.ReadU16(ctx.S1 + 0x36u);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.S1 + 54, ctx.V1);
                            uint address2 = ctx.V0 + 0x30u;
                            ctx.V0 = mem.ReadU32(address2);
                            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address2, ctx.V0);
                            if (ctx.V1 != ctx.V0)
                            {
                                ctx.A0 = 0x3C0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                            }
                            else
                            {
                                ctx.A0 = 0x3C0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                                ctx.A1 = 0xF0u;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                                ctx.RA = 0x801017BCu;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                                CastlevaniaChronicles_main.GetClut(ctx, memory);
                                mem.WriteU16(ctx.S1 + 0x36u, (ushort) ctx.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 54, ctx.V0);
                            }
                            _tmp = ctx.S0;
                            ctx.S0 = ctx.S0 + 0x1u;
                            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, ctx.S0, _tmp);
                            ctx.V0 = ((int) ctx.S0 < 5) ? 1u : 0;
                            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 5, ctx.V0, ctx.S0);
                            if (ctx.V0 == 0)
                            {
                                break;
                            }
                            _tmp = ctx.S0;
                            ctx.V0 = ctx.S0 << 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                        }
                        _tmp = ctx.S0;
                        ctx.V0 = ctx.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                        // The count is recomputed from the header on every pass rather than kept
                        // in a register, so S3 is compared with width*height as the header stands
                        // at that point.
                        ctx.V1 = mem.ReadU16(ctx.S4 + 0x26u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.S4 + 38, ctx.V1);
                        ctx.V0 = mem.ReadU16(ctx.S4 + 0x28u);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ctx.S4 + 40, ctx.V0);
                        {
                            _mult_temp = (long)(int)ctx.V1 * (long)(int)ctx.V0;
                            ctx.LO = (uint)(_mult_temp);
                            ctx.HI = (uint)(_mult_temp >> 32);
                            if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, ctx.HI, ctx.LO, ctx.V1, ctx.V0, true);
                        }
                        _tmp = ctx.S3;
                        ctx.S3 = ctx.S3 + 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, ctx.S3, _tmp);
                        ctx.T0 = ctx.LO;
                        if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, ctx.T0, ctx.LO);
                        // The walk continues while S3 < count. For example, a count of 6 visits
                        // the entries at base, base+8, … base+40.
                        ctx.V0 = ((int) ctx.S3 < (int) ctx.T0) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 8, ctx.V0, ctx.S3, ctx.T0);
                        if (ctx.V0 == 0)
                        {
                            break;
                        }
                        _tmp = ctx.S2;
                        ctx.S2 = ctx.S2 + 0x8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, ctx.S2, _tmp);
                    }
                    _tmp = ctx.S2;
                    ctx.S2 = ctx.S2 + 0x8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, ctx.S2, _tmp);
                }
            }
        }
        else
        {
            // Path for any A0 other than 0 or 1. It sets up both regions with a different set of
            // calls, walks the second region against tables C–F, and then sets fixed fields
            // through func_80028910 and direct stores.
            if (ctx.V0 != 0)
            {
                ctx.V0 = 0x80060000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            }
            // func_800131DC(word at 0x801127F8, 4, 0x3C0, 0).
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            ctx.A0 = mem.ReadU32(ctx.V0 + 0x27F8u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.V0 + 10232, ctx.A0);
            ctx.A3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
            ctx.RA = 0x80101814u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_800131DC(ctx, memory);
            // func_80012E1C(word at 0x801127FC, 9, 0x3D0, 0).
            ctx.A1 = 0x9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3D0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            ctx.A0 = mem.ReadU32(ctx.V0 + 0x27FCu);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, ctx.V0 + 10236, ctx.A0);
            ctx.A3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
            ctx.RA = 0x8010182Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80012E1C(ctx, memory);
            ctx.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            _tmp = ctx.V0;
            // S0 = 0x80112800, the first region. It is held in a callee-saved register across the
            // calls and reused as the walk's base.
            ctx.S0 = ctx.V0 + 0x2800u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, 10240, ctx.S0, _tmp);
            ctx.A0 = ctx.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, ctx.A0);
            ctx.A2 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            ctx.A1 = mem.ReadU32(ctx.V0 + 0x27E0u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.V0 + 10208, ctx.A1);
            ctx.A3 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            // Zero fifth argument in the SP+16 slot for func_80013A44(0x80112800, word at
            // 0x801127E0, 4, 0x3C0, 0).
            mem.WriteU32(ctx.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 16, 0);
            ctx.RA = 0x80101850u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80013A44(ctx, memory);
            _tmp = ctx.S0;
            // func_80013850 gets the second region, 0x80112800 + 0x4034 = 0x80116834, together
            // with the word at 0x801127E4, 9 and 0x3D0, and a zero fifth argument set just below.
            ctx.A0 = ctx.S0 + 0x4034u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 16436, ctx.A0, _tmp);
            ctx.A2 = 0x9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            ctx.A1 = mem.ReadU32(ctx.V0 + 0x27E4u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, ctx.V0 + 10212, ctx.A1);
            ctx.A3 = 0x3D0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            mem.WriteU32(ctx.SP + 16, 0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(0, ctx.SP + 16, 0);
            ctx.RA = 0x8010186Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80013850(ctx, memory);
            // Offsets +0x405A and +0x405C from the first region are +0x26 and +0x28 of the second,
            // so the entry count comes from the second region's header.
            ctx.V1 = mem.ReadU16(ctx.S0 + 0x405Au);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.S0 + 16474, ctx.V1);
            ctx.V0 = mem.ReadU16(ctx.S0 + 0x405Cu);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ctx.S0 + 16476, ctx.V0);
            {
                _mult_temp = (long)(int)ctx.V1 * (long)(int)ctx.V0;
                ctx.LO = (uint)(_mult_temp);
                ctx.HI = (uint)(_mult_temp >> 32);
                if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, ctx.HI, ctx.LO, ctx.V1, ctx.V0, true);
            }
            ctx.T0 = ctx.LO;
            if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, ctx.T0, ctx.LO);
            if ((int)ctx.T0 <= 0)
            {
                ctx.S3 = 0x0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, ctx.S3);
            }
            else
            {
                ctx.S3 = 0x0u;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, ctx.S3);
                ctx.S4 = ctx.S0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(20, 16, ctx.S4);
                ctx.S2 = ctx.S4;
                if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, ctx.S2);
                // S2 starts at 0x80112800, but every field read is at S1 + 0x406A = entry + 0x4034
                // + 0x36, so the entries walked belong to the second region. Each entry is checked
                // against tables C, D, E and F in that order.
                while (true)
                {
                    Interrupts.Poll(ctx, memory);
                    ctx.S0 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, ctx.S0);
                    ctx.S1 = ctx.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, ctx.S1);
                    _tmp = ctx.S0;
                    ctx.V0 = ctx.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    while (true)
                    {
                        Interrupts.Poll(ctx, memory);
                        _tmp = ctx.SP;
                        _start = ctx.V0;
                        ctx.V0 = _tmp + _start;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, ctx.V0, _tmp, _start);
                        ctx.V1 = mem.ReadU16(ctx.S1 + 0x406Au);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.S1 + 16490, ctx.V1);
                        // Table C starts at SP+0x48. A match is replaced with GetClut(0x3D0, 9).
                        uint address3 = ctx.V0 + 0x48u;
                        ctx.V0 = mem.ReadU32(address3);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, ctx.V0);
                        if (ctx.V1 != ctx.V0)
                        {
                            ctx.A0 = 0x3D0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                        }
                        else
                        {
                            ctx.A0 = 0x3D0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                            ctx.A1 = 0x9u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                            ctx.RA = 0x801018BCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                            CastlevaniaChronicles_main.GetClut(ctx, memory);
                            mem.WriteU16(ctx.S1 + 0x406Au, (ushort) ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 16490, ctx.V0);
                        }
                        _tmp = ctx.S0;
                        ctx.S0 = ctx.S0 + 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, ctx.S0, _tmp);
                        // The bound of 31 matches the 124 bytes copied into table C.
                        ctx.V0 = ((int) ctx.S0 < 31) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 31, ctx.V0, ctx.S0);
                        if (ctx.V0 == 0)
                        {
                            break;
                        }
                        _tmp = ctx.S0;
                        ctx.V0 = ctx.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    }
                    _tmp = ctx.S0;
                    ctx.V0 = ctx.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    ctx.S0 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, ctx.S0);
                    ctx.S1 = ctx.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, ctx.S1);
                    _tmp = ctx.S0;
                    ctx.V0 = ctx.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    while (true)
                    {
                        Interrupts.Poll(ctx, memory);
                        _tmp = ctx.SP;
                        _start = ctx.V0;
                        ctx.V0 = _tmp + _start;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, ctx.V0, _tmp, _start);
                        ctx.V1 = mem.ReadU16(ctx.S1 + 0x406Au);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.S1 + 16490, ctx.V1);
                        // Table D at SP+0xC8. A match is replaced with GetClut(0x3D0, 0xA).
                        uint address4 = ctx.V0 + 0xC8u;
                        ctx.V0 = mem.ReadU32(address4);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address4, ctx.V0);
                        if (ctx.V1 != ctx.V0)
                        {
                            ctx.A0 = 0x3D0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                        }
                        else
                        {
                            ctx.A0 = 0x3D0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                            ctx.A1 = 0xAu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                            ctx.RA = 0x801018FCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                            CastlevaniaChronicles_main.GetClut(ctx, memory);
                            mem.WriteU16(ctx.S1 + 0x406Au, (ushort) ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 16490, ctx.V0);
                        }
                        _tmp = ctx.S0;
                        ctx.S0 = ctx.S0 + 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, ctx.S0, _tmp);
                        // The bound of 51 matches table D's 204 bytes.
                        ctx.V0 = ((int) ctx.S0 < 51) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 51, ctx.V0, ctx.S0);
                        if (ctx.V0 == 0)
                        {
                            break;
                        }
                        _tmp = ctx.S0;
                        ctx.V0 = ctx.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    }
                    _tmp = ctx.S0;
                    ctx.V0 = ctx.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    ctx.S0 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, ctx.S0);
                    ctx.S1 = ctx.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, ctx.S1);
                    _tmp = ctx.S0;
                    ctx.V0 = ctx.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    while (true)
                    {
                        Interrupts.Poll(ctx, memory);
                        _tmp = ctx.SP;
                        _start = ctx.V0;
                        ctx.V0 = _tmp + _start;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, ctx.V0, _tmp, _start);
                        ctx.V1 = mem.ReadU16(ctx.S1 + 0x406Au);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.S1 + 16490, ctx.V1);
                        // Table E at SP+0x198. A match is replaced with GetClut(0x3D0, 0xB).
                        uint address5 = ctx.V0 + 0x198u;
                        ctx.V0 = mem.ReadU32(address5);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address5, ctx.V0);
                        if (ctx.V1 != ctx.V0)
                        {
                            ctx.A0 = 0x3D0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                        }
                        else
                        {
                            ctx.A0 = 0x3D0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                            ctx.A1 = 0xBu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                            ctx.RA = 0x8010193Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                            CastlevaniaChronicles_main.GetClut(ctx, memory);
                            mem.WriteU16(ctx.S1 + 0x406Au, (ushort) ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 16490, ctx.V0);
                        }
                        _tmp = ctx.S0;
                        ctx.S0 = ctx.S0 + 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, ctx.S0, _tmp);
                        // The bound of 10 matches table E's 40 bytes.
                        ctx.V0 = ((int) ctx.S0 < 10) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 10, ctx.V0, ctx.S0);
                        if (ctx.V0 == 0)
                        {
                            break;
                        }
                        _tmp = ctx.S0;
                        ctx.V0 = ctx.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    }
                    _tmp = ctx.S0;
                    ctx.V0 = ctx.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    ctx.S0 = 0x0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, ctx.S0);
                    ctx.S1 = ctx.S2;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, ctx.S1);
                    _tmp = ctx.S0;
                    ctx.V0 = ctx.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    while (true)
                    {
                        Interrupts.Poll(ctx, memory);
                        _tmp = ctx.SP;
                        _start = ctx.V0;
                        ctx.V0 = _tmp + _start;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 2, ctx.V0, _tmp, _start);
                        ctx.V1 = mem.ReadU16(ctx.S1 + 0x406Au);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.S1 + 16490, ctx.V1);
                        // Table F at SP+0x1C0. A match is replaced with GetClut(0x3D0, 0xC).
                        // Because every scan re-reads the field, a value written during an earlier
                        // table's scan can match again here.
                        uint address6 = ctx.V0 + 0x1C0u;
                        ctx.V0 = mem.ReadU32(address6);
                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address6, ctx.V0);
                        if (ctx.V1 != ctx.V0)
                        {
                            ctx.A0 = 0x3D0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                        }
                        else
                        {
                            ctx.A0 = 0x3D0u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
                            ctx.A1 = 0xCu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
                            ctx.RA = 0x8010197Cu;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
                            CastlevaniaChronicles_main.GetClut(ctx, memory);
                            mem.WriteU16(ctx.S1 + 0x406Au, (ushort) ctx.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S1 + 16490, ctx.V0);
                        }
                        _tmp = ctx.S0;
                        ctx.S0 = ctx.S0 + 0x1u;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, ctx.S0, _tmp);
                        ctx.V0 = ((int) ctx.S0 < 0x5) ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 5, ctx.V0, ctx.S0);
                        if (ctx.V0 == 0)
                        {
                            break;
                        }
                        _tmp = ctx.S0;
                        ctx.V0 = ctx.S0 << 2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    }
                    _tmp = ctx.S0;
                    ctx.V0 = ctx.S0 << 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 16, 2, ctx.V0, _tmp);
                    // The count is recomputed each pass from the second region's +0x26 and +0x28
                    // halfwords, read through the first region's base S4.
                    ctx.V1 = mem.ReadU16(ctx.S4 + 0x405Au);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, ctx.S4 + 16474, ctx.V1);
                    ctx.V0 = mem.ReadU16(ctx.S4 + 0x405Cu);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, ctx.S4 + 16476, ctx.V0);
                    {
                        _mult_temp = (long)(int)ctx.V1 * (long)(int)ctx.V0;
                        ctx.LO = (uint)(_mult_temp);
                        ctx.HI = (uint)(_mult_temp >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, ctx.HI, ctx.LO, ctx.V1, ctx.V0, true);
                    }
                    _tmp = ctx.S3;
                    ctx.S3 = ctx.S3 + 0x1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, ctx.S3, _tmp);
                    ctx.T0 = ctx.LO;
                    if (Pgxp.CpuTracking) PgxpCpu.Mflo(8, ctx.T0, ctx.LO);
                    ctx.V0 = ((int) ctx.S3 < (int) ctx.T0) ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 8, ctx.V0, ctx.S3, ctx.T0);
                    if (ctx.V0 == 0)
                    {
                        break;
                    }
                    _tmp = ctx.S2;
                    ctx.S2 = ctx.S2 + 0x8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, ctx.S2, _tmp);
                }
                _tmp = ctx.S2;
                ctx.S2 = ctx.S2 + 0x8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 8, ctx.S2, _tmp);
            }
            // S0 = 0x8011346C is the base for sixteen func_80028910 calls. Each call has A1 = 4,
            // A2 = 0x3C0 and A0 at a fixed offset from S0, and A3 is either 0 or a value from 0xE2
            // to 0xE8.
            ctx.S0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(16, ctx.S0);
            _tmp = ctx.S0;
            ctx.S0 = ctx.S0 + 0x346Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 13420, ctx.S0, _tmp);
            ctx.A0 = ctx.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, ctx.A0);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
            ctx.RA = 0x801019D0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            // S0 is callee-saved, so each A0 is computed from the same base after every call. Here
            // the offsets are +0x9B8 with 0xE6, then +0x6C8 with 0xE6 and +0x6D0 with 0xE7.
            ctx.A0 = ctx.S0 + 0x9B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 2488, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0xE6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            ctx.RA = 0x801019E4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x6C8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1736, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0xE6u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            ctx.RA = 0x801019F8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x6D0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1744, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0xE7u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            ctx.RA = 0x80101A0Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x420u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1056, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
            ctx.RA = 0x80101A20u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x720u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1824, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0xE4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            ctx.RA = 0x80101A34u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x728u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1832, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0xE3u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            ctx.RA = 0x80101A48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x430u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1072, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
            ctx.RA = 0x80101A5Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x730u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1840, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0xE8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            ctx.RA = 0x80101A70u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            // Negative offsets reach below the base: 0x8011346C - 0x1C8 = 0x801132A4. The later
            // -0x1C0 and -0x1B8 give 0x801132AC and 0x801132B4.
            ctx.A0 = ctx.S0 - 0x1C8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -456, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
            ctx.RA = 0x80101A84u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x138u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 312, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
            ctx.RA = 0x80101A98u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x438u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 1080, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0xE2u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            ctx.RA = 0x80101AACu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 - 0x1C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -448, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
            ctx.RA = 0x80101AC0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x140u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 320, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0xE4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            ctx.RA = 0x80101AD4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 - 0x1B8u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, -440, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(7, 0, ctx.A3);
            ctx.RA = 0x80101AE8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            ctx.A0 = ctx.S0 + 0x148u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 16, 328, ctx.A0, _tmp);
            ctx.A1 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A2 = 0x3C0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, ctx.A2);
            ctx.A3 = 0xE5u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(7, ctx.A3);
            ctx.RA = 0x80101AFCu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, ctx.RA);
            CastlevaniaChronicles_main.func_80028910(ctx, memory);
            _tmp = ctx.S0;
            // 0x8011346C - 0xC6C = 0x80112800, the first region again, which is the base for the
            // four stores that follow.
            ctx.S0 = ctx.S0 - 0xC6Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, -3180, ctx.S0, _tmp);
            ctx.V0 = 0x4u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            // Stores the halfword 4 at 0x8011389A, zero bytes at 0x80113894 and 0x80113895, and
            // the halfword 0x3C (60) at 0x80113896. V0 is set to 0x3C before the two byte stores
            // but written only after them.
            mem.WriteU16(ctx.S0 + 0x109Au, (ushort) ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S0 + 4250, ctx.V0);
            ctx.V0 = 0x3Cu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
            mem.WriteU8(ctx.S0 + 0x1094u, (byte) 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 4244, 0);
            mem.WriteU8(ctx.S0 + 0x1095u, (byte) 0x0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.S0 + 4245, 0);
            mem.WriteU16(ctx.S0 + 0x1096u, (ushort) ctx.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.S0 + 4246, ctx.V0);
        }
        // Shared tail for both paths. The byte at 0x800592D1 (0x80060000 - 0x6D2F) is the number
        // of regions, starting at 0x80112800 and 0x4034 bytes apart, whose +0x10..+0x12 bytes and
        // +6/+0xA halfwords are set.
        ctx.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
        ctx.V0 = mem.ReadU8(ctx.V1 - 0x6D2Fu);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // A zero count touches no region.
        if (ctx.V0 == 0)
        {
            ctx.S3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, ctx.S3);
        }
        else
        {
            ctx.S3 = 0x0u;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, ctx.S3);
            // A1 = 0x80 is the byte value written. A3 and A2 both hold 0x80060000 so the two flag
            // bytes can be re-read inside the loop.
            ctx.A1 = 0x80u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(5, ctx.A1);
            ctx.A3 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(7, ctx.A3);
            ctx.A2 = ctx.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(6, 3, ctx.A2);
            ctx.V0 = 0x80110000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
            _tmp = ctx.V0;
            ctx.V1 = ctx.V0 + 0x2800u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 10240, ctx.V1, _tmp);
            while (true)
            {
                Interrupts.Poll(ctx, memory);
                // Bytes +0x10, +0x11 and +0x12 of the current region all get 0x80 (128).
                mem.WriteU8(ctx.V1 + 0x10u, (byte) ctx.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1 + 16, ctx.A1);
                mem.WriteU8(ctx.V1 + 0x11u, (byte) ctx.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1 + 17, ctx.A1);
                mem.WriteU8(ctx.V1 + 0x12u, (byte) ctx.A1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(ctx.V1 + 18, ctx.A1);
                // The byte at 0x80059250 (0x80060000 - 0x6DB0) is read again for each region.
                // Nonzero sets +6 = 0x28 (40) and +0xA = 0xC0 (192); zero sets 0x10 (16) and 0xE8
                // (232).
                ctx.A0 = mem.ReadU8(ctx.A3 - 0x6DB0u);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                if (ctx.A0 != 0)
                {
                    // V0 ends as 0x28 when the flag is set; when it is clear, the 0x28 is
                    // overwritten with 0x10.
                    ctx.V0 = 0x28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                }
                else
                {
                    ctx.V0 = 0x28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    ctx.V0 = 0x10u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                }
                mem.WriteU16(ctx.V1 + 0x6u, (ushort) ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.V1 + 6, ctx.V0);
                // Same choice again for +0xA: V0 stays 0xC0 when the flag is set and becomes 0xE8
                // when it is clear.
                if (ctx.A0 != 0)
                {
                    ctx.V0 = 0xC0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                }
                else
                {
                    ctx.V0 = 0xC0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                    ctx.V0 = 0xE8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, ctx.V0);
                }
                mem.WriteU16(ctx.V1 + 0xAu, (ushort) ctx.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, ctx.V1 + 10, ctx.V0);
                // The count byte is re-read each pass, so the loop runs while S3 < its current
                // value. For example, a value of 2 covers 0x80112800 and 0x80116834 and then
                // stops.
                ctx.V0 = mem.ReadU8(ctx.A2 - 0x6D2Fu);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                _tmp = ctx.S3;
                ctx.S3 = ctx.S3 + 0x1u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, ctx.S3, _tmp);
                _start = ctx.V0;
                ctx.V0 = ((int) ctx.S3 < (int) _start) ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 2, ctx.V0, ctx.S3, _start);
                if (ctx.V0 == 0)
                {
                    break;
                }
                _tmp = ctx.V1;
                // Moves to the next region, 0x4034 bytes on.
                ctx.V1 = ctx.V1 + 0x4034u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16436, ctx.V1, _tmp);
            }
            _tmp = ctx.V1;
            ctx.V1 = ctx.V1 + 0x4034u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16436, ctx.V1, _tmp);
        }
        // Final store: the halfword at 0x80112800 + 0x403A = 0x8011683A, which is +6 of the second
        // region. It gets 8 when the 0x80059250 byte is nonzero and 0xFFF0 (-16 as a signed
        // halfword) when it is zero.
        ctx.A0 = 0x8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
        ctx.V0 = 0x80110000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, ctx.V0);
        ctx.V1 = 0x80060000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(3, ctx.V1);
        ctx.V1 = mem.ReadU8(ctx.V1 - 0x6DB0u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
        // V0 gets the 0x80112800 base on both sides; only A0 differs. Since this runs after the
        // count loop, a count of 2 or more has its +6 value for the second region replaced here.
        if (ctx.V1 != 0)
        {
            _tmp = ctx.V0;
            ctx.V0 = ctx.V0 + 0x2800u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 10240, ctx.V0, _tmp);
        }
        else
        {
            _tmp = ctx.V0;
            ctx.V0 = ctx.V0 + 0x2800u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 10240, ctx.V0, _tmp);
            ctx.A0 = 0xFFFFFFF0u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(4, ctx.A0);
        }
        mem.WriteU16(ctx.V0 + 0x403Au, (ushort) ctx.A0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(4, ctx.V0 + 16442, ctx.A0);
        // Restores RA and S0–S4 from the slots filled at entry, so callers see their saved
        // registers unchanged.
        ctx.RA = mem.ReadU32(ctx.SP + 0x1EC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, ctx.SP + 492, ctx.RA);
        ctx.S4 = mem.ReadU32(ctx.SP + 0x1E8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, ctx.SP + 488, ctx.S4);
        ctx.S3 = mem.ReadU32(ctx.SP + 0x1E4);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, ctx.SP + 484, ctx.S3);
        ctx.S2 = mem.ReadU32(ctx.SP + 0x1E0);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, ctx.SP + 480, ctx.S2);
        ctx.S1 = mem.ReadU32(ctx.SP + 0x1DC);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, ctx.SP + 476, ctx.S1);
        ctx.S0 = mem.ReadU32(ctx.SP + 0x1D8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, ctx.SP + 472, ctx.S0);
        _tmp = ctx.SP;
        // Releases the 0x1F0-byte frame, returning SP to its value at entry.
        ctx.SP = ctx.SP + 0x1F0u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 496, ctx.SP, _tmp);
        return;
    }
}
