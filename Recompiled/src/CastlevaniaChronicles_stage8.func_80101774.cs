/*
 * Draws a grid of textured quads, each 32 pixels wide and 16 tall, whose left and right edges sway
 * sideways with a sine wave. One buffer at SP+0x10, laid out like the libgpu POLY_FT4 primitive,
 * is refilled for every quad. The inputs are register and frame values present on entry: V0 and V1
 * give the horizontal base, FP the first row pair, S2 and S4 the multipliers that split each tile
 * halfword, and SP+0x68 the second GsSortPoly argument. For each FP pass, 48 columns and two
 * half-rows, every quad that is on screen horizontally gets its tpage, CLUT, corners and UVs from
 * the halfword at S1 and the phase word at 0x800592F8, then goes to GsSortPoly. On exit the saved
 * registers are reloaded and the frame is released.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage8 {

/// <summary>
/// Works directly on the emulated MIPS state: arguments, loop counters and results live in the
/// CpuContext registers and in guest memory around SP, not in C# parameters or locals. FP, S2, S4
/// and the word at SP+0x68 must already hold meaningful values on entry, because the code reads
/// them without setting them.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_80101774_stage8(CpuContext c, IMemory m) {
// The cast requires the IMemory passed in to be a PSMemory; any other implementation throws
// InvalidCastException here, before any register changes.
var ps = (PSMemory)m;
    uint temp_v0;
    uint temp_v1;
    // Both operands are widened from uint before multiplying, so the 64-bit product is unsigned;
    // LO gets the low 32 bits and HI the high 32, as the MIPS mult unit would leave them.
    ulong mult_result;
    // The horizontal base for column 0 is ((V0 + V1) >> 1) + 0x500. For example, V0 = 100 and V1 =
    // 200 give 150 + 1280 = 1430. The sum wraps modulo 2^32 because the registers are uint.
    temp_v0 = c.V0;
    temp_v1 = c.V1;
    c.V0 = temp_v0 + temp_v1;
    // Every PgxpCpu call mirrors the operation just performed so precision tracking stays in step.
    // Its small integer arguments are MIPS register numbers (2 = V0, 3 = V1, 4 = A0, 16–23 =
    // S0–S7, 29 = SP, 30 = FP, 31 = RA).
    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, temp_v1);
    temp_v0 = c.V0;
    // The cast to int makes this an arithmetic shift, so a negative sum keeps its sign and rounds
    // toward minus infinity, for example -3 becomes -2.
    c.V0 = (uint)((int)c.V0 >> 1);
    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, temp_v0);
    temp_v0 = c.V0;
    c.V0 = c.V0 + 0x500;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)1280, c.V0, temp_v0);
    // The base is spilled to SP+0x38 because V0 is reused at once; each column reloads it from
    // there to derive its own x position.
    ps.WriteU32(c.SP + 0x38, c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 0x38), c.V0);
    // RA is set to the guest return address before each call, as a MIPS jal would, so callee code
    // that reads or saves RA sees the expected value.
    c.RA = 0x80101788;
    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80101788);
    // Called once, before any quad field is written. Everything written between here and the loops
    // (the colour bytes) is shared by all quads. The loops rewrite only the tpage, CLUT,
    // coordinate and UV fields for each quad.
    CastlevaniaChronicles_main.SetPolyFT4(c, m);
    c.V0 = 0x80120000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, 0x80120000);
    // Loads a pointer from the word at 0x80120000 - 0x65E8 (0x80119A18). The tile halfwords are
    // read at fixed offsets from that pointer.
    c.V1 = ps.ReadU32(c.V0 - 0x65E8);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.V0 - 0x65E8), c.V1);
    // 0x80 is written to the three colour bytes at SP+0x14..0x16. On this GPU that is the neutral
    // modulation level for a textured primitive, so texels are drawn at their stored brightness.
    c.V0 = 0x80;
    if (Pgxp.CpuTracking) PgxpCpu.Const(2, 0x80);
    ps.WriteU8(c.SP + 0x14, (byte)c.V0);
    // Byte stores are reported to PGXP as memory invalidations rather than tracked stores, so any
    // vertex data it held for those bytes is dropped.
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x14, c.V0);
    ps.WriteU8(c.SP + 0x15, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x15, c.V0);
    ps.WriteU8(c.SP + 0x16, (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x16, c.V0);
    temp_v1 = c.V1;
    // S1 points at the first tile halfword, 0xC2 bytes past the loaded pointer. It advances 4
    // bytes per column in total: inside the column loop between columns, and at the end of the FP
    // pass for the last one. Each FP pass therefore consumes 48 × 4 = 192 bytes.
    c.S1 = c.V1 + 0xC2;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 3, (short)194, c.S1, temp_v1);
    // S7 is the column counter. It runs 0 to 47 and is reset to 0 before each new FP pass.
    c.S7 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
    // The FP loop tests its condition at the bottom, so at least one pass always runs. It keeps
    // going while FP stays below 3, counting up from whatever FP held on entry.
    while (true) {
        // Polled at the top of every loop pass, so the long nested loops still hand control to the
        // runtime's interrupt handling between quads.
        RecompOne.Runtime.Interrupts.Poll(c, m);
        // 2 * FP is the wave row index of this pass's upper half-row. It is spilled to SP+0x3C so
        // it can be reloaded after calls that may change A3.
        c.A3 = c.FP << 1;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(7, 30, 1, c.A3, c.FP);
        ps.WriteU32(c.SP + 0x3C, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(7, (uint)(c.SP + 0x3C), c.A3);
        while (true) {
            RecompOne.Runtime.Interrupts.Poll(c, m);
            c.S5 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
            // S6 = base + 32 * S7 is the column's left x before the wave offset. With base 0 and
            // S7 = 3, S6 = 96. S6 sits in an S register so it survives the calls below.
            c.A3 = ps.ReadU32(c.SP + 0x38);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.SP + 0x38), c.A3);
            c.V0 = c.S7 << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 23, 5, c.V0, c.S7);
            c.S6 = c.A3 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(22, 7, 2, c.S6, c.A3, c.V0);
            // V0 = FP * 32 feeds the half-row's y base. It is recomputed at the end of each
            // half-row pass because V0 is clobbered in between.
            c.V0 = c.FP << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, c.FP);
            while (true) {
                RecompOne.Runtime.Interrupts.Poll(c, m);
                temp_v0 = c.V0;
                // S3 = FP * 32 + 40 is the top y of this FP pass. FP = 1 gives 72, so the upper
                // half-row spans y 72–88 and the lower half-row spans y 88–104.
                c.V0 = c.V0 + 0x28;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)40, c.V0, temp_v0);
                c.S3 = c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Move(19, 2, c.S3);
                c.V0 = c.S6 + 0x3F;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 22, (short)63, c.V0, c.S6);
                temp_v0 = c.V0;
                // The unsigned test (S6 + 63) < 351 accepts only S6 from -63 to 287. S6 = 288
                // gives 351 and is skipped. S6 = -64 wraps to 0xFFFFFFFF and is skipped. Skipped
                // quads still advance S5, S7 and S1 normally.
                c.V0 = (uint)(c.V0 < 0x15F ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)351, c.V0, temp_v0);
                if (c.V0 != 0) {
                    // h is the tile halfword for this column. Every later field of the quad is
                    // derived from a fresh read of the same address.
                    c.V0 = ps.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                    mult_result = (ulong)c.V0 * (ulong)c.S2; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(2, 18, c.HI, c.LO, c.V0, c.S2, false);
                    c.A3 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(7, c.A3, c.HI);
                    // q = (h * S2) >> 36, taken from the high word shifted by 4. The same q
                    // reappears in every UV block below.
                    c.V0 = c.A3 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 7, 4, c.V0, c.A3);
                    c.V1 = c.V0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 2, (ushort)65535, c.V1, c.V0);
                    // Chooses the tpage value: q + 4 when q < 11, otherwise q + 9. So q = 10 gives
                    // 14 and q = 11 gives 20; values 15–19 are never produced. In the else branch
                    // the first assignment is replaced at once by q + 9.
                    c.V0 = (uint)(c.V1 < 0xB ? 1 : 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, (ushort)11, c.V0, c.V1);
                    if (c.V0 != 0) {
                        c.A0 = c.V1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)4, c.A0, c.V1);
                    } else {
                        c.A0 = c.V1 + 4;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)4, c.A0, c.V1);
                        c.A0 = c.V1 + 9;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, (short)9, c.A0, c.V1);
                    }
                    // The chosen value goes into the tpage halfword at SP+0x26.
                    ps.WriteU16(c.SP + 0x26, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(c.SP + 38), c.A0);
                    c.A1 = ps.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S1, c.A1);
                    // GetClut gets x = (h >> 9) * 16 + 960 in A0 and y = h & 0x1FF in A1. For h =
                    // 0x0405, x = 2 * 16 + 960 = 992 and y = 5. The CLUT value it returns in V0 is
                    // stored at SP+0x1E.
                    c.A0 = c.A1 >> 9;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 5, 9, c.A0, c.A1);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, temp_v0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 + 0x3C0;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)960, c.A0, temp_v0);
                    temp_v0 = c.A1;
                    c.A1 = c.A1 & 0x1FF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(5, 5, (ushort)511, c.A1, temp_v0);
                    c.RA = 0x80101824;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80101824);
                    CastlevaniaChronicles_main.GetClut(c, m);
                    // A3 is reloaded from SP+0x3C because the call can change any register.
                    // S-register values (S0, S3, S5, S6) are expected to survive calls, which is
                    // why the loop state is kept there.
                    c.A3 = ps.ReadU32(c.SP + 0x3C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.SP + 0x3C), c.A3);
                    ps.WriteU16(c.SP + 0x1E, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 30), c.V0);
                    // The wave angle for the quad's top edge is ((2*FP + S5)*32 + phase) << 4,
                    // where phase is the word at 0x800592F8. This makes consecutive quad rows 512
                    // units apart. Example: row 3 with phase 5 gives (96 + 5)*16 = 1616.
                    c.A0 = c.A3 + c.S5;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 21, c.A0, c.A3, c.S5);
                    c.A3 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, 0x80060000);
                    // The phase word is re-read before each rsin call instead of being held in V0,
                    // because rsin returns its result in V0.
                    c.V0 = ps.ReadU32(c.A3 - 0x6D08);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A3 - 27912), c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, temp_v0);
                    temp_v0 = c.A0;
                    c.A0 = temp_v0 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, temp_v0, c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, temp_v0);
                    c.RA = 0x80101848;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80101848);
                    // rsin returns the sine of the angle in A0 in 4096-means-one fixed point.
                    // Dividing by 1024 below turns that into a pixel offset of about -4 to +4.
                    CastlevaniaChronicles_main.rsin(c, m);
                    c.V1 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                    // Adding 1023 before the arithmetic shift makes the division round toward zero
                    // for negative sines. For example, -1000 becomes 23 >> 10 = 0 instead of -1000
                    // >> 10 = -1, so positive and negative waves give symmetric offsets.
                    if ((int)c.V1 < 0) {
                        temp_v1 = c.V1;
                        c.V1 = c.V1 + 0x3FF;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1023, c.V1, temp_v1);
                    }
                    // The bottom edge uses row index 2 * FP + S5 + 1. It matches the top edge of
                    // the next half-row, so stacked quads share their seams and the sheared strips
                    // stay joined.
                    c.A0 = c.S5 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 21, (short)1, c.A0, c.S5);
                    c.A3 = ps.ReadU32(c.SP + 0x3C);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(7, (uint)(c.SP + 0x3C), c.A3);
                    // S0 holds the top-edge offset in an S register so it survives the second rsin
                    // call.
                    c.S0 = (uint)((int)c.V1 >> 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(16, 3, 10, c.S0, c.V1);
                    temp_v0 = c.A0;
                    c.A0 = c.A3 + temp_v0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 7, 4, c.A0, c.A3, temp_v0);
                    c.A3 = 0x80060000;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(7, 0x80060000);
                    c.V0 = ps.ReadU32(c.A3 - 0x6D08);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A3 - 27912), c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, temp_v0);
                    temp_v0 = c.A0;
                    c.A0 = temp_v0 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(4, 4, 2, c.A0, temp_v0, c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 4, c.A0, temp_v0);
                    c.RA = 0x80101880;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80101880);
                    CastlevaniaChronicles_main.rsin(c, m);
                    c.A0 = c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(4, 2, c.A0);
                    // Both branches set V0 = S6 + S0 (top-left x). Only the negative case also
                    // applies the same round-toward-zero adjustment to the bottom sine in A0.
                    if ((int)c.A0 < 0) {
                        c.V0 = c.S6 + c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 16, c.V0, c.S6, c.S0);
                        temp_v0 = c.A0;
                        c.A0 = c.A0 + 0x3FF;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)1023, c.A0, temp_v0);
                    } else {
                        c.V0 = c.S6 + c.S0;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 16, c.V0, c.S6, c.S0);
                    }
                    // A2 = S5 * 16 is the half-row offset. It sets the quad's y below and is added
                    // to every v coordinate, so the lower half-row samples the lower 16 texel rows
                    // of the tile.
                    c.A2 = c.S5 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(6, 21, 4, c.A2, c.S5);
                    c.V1 = c.S3 + c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 6, c.V1, c.S3, c.A2);
                    // Top-left x goes to SP+0x18, and top-right x (32 further right) goes to
                    // SP+0x20. With S6 = 96 and offset 2, they are 98 and 130.
                    ps.WriteU16(c.SP + 0x18, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 + 0x20;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, temp_v0);
                    ps.WriteU16(c.SP + 0x20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 32), c.V0);
                    // The bottom sine shifted by 10 gives the bottom-edge offset. Bottom-left x =
                    // S6 + that offset.
                    c.V0 = (uint)((int)c.A0 >> 10);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 4, 10, c.V0, c.A0);
                    temp_v0 = c.V0;
                    c.V0 = c.S6 + temp_v0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 22, 2, c.V0, c.S6, temp_v0);
                    // The top y, S3 + 16 * S5, is written to both top corners at SP+0x1A and
                    // SP+0x22.
                    ps.WriteU16(c.SP + 0x1A, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 26), c.V1);
                    ps.WriteU16(c.SP + 0x22, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 34), c.V1);
                    // The bottom y is 16 below the top y. It is written to SP+0x2A and SP+0x32
                    // below.
                    c.V1 = c.A2 + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 6, (short)16, c.V1, c.A2);
                    temp_v1 = c.V1;
                    c.V1 = c.S3 + temp_v1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 19, 3, c.V1, c.S3, temp_v1);
                    // Bottom-left x goes to SP+0x28, and bottom-right x (32 further right) goes to
                    // SP+0x30.
                    ps.WriteU16(c.SP + 0x28, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 40), c.V0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 + 0x20;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)32, c.V0, temp_v0);
                    ps.WriteU16(c.SP + 0x2A, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 42), c.V1);
                    ps.WriteU16(c.SP + 0x30, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 48), c.V0);
                    ps.WriteU16(c.SP + 0x32, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.SP + 50), c.V1);

                    // Each of the eight UV blocks that follow recomputes the same intermediate
                    // values from a fresh read of h. Any change to one block's arithmetic must be
                    // made in all eight, or the corners would sample different tiles.
                    c.A0 = ps.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                    mult_result = (ulong)c.A0 * (ulong)c.S2; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, c.A0, c.S2, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, temp_v1);
                    // The shifts and adds form 49 * q: 2q, then 3q, then 48q, then 49q.
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.A0;
                    // r = h - 49 * q, masked to 16 bits. For example, with q = 2 and h = 100, r =
                    // 2.
                    c.A0 = temp_v0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, temp_v0, c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, temp_v0);
                    // t is the high word of r * S4. Together with the next steps it gives row = (t
                    // + ((r - t) >> 1)) >> 2, the multiply-high division pattern.
                    mult_result = (ulong)c.A0 * (ulong)c.S4; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, c.A0, c.S4, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    c.V0 = c.A0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, temp_v1);
                    // 7 * row is formed as (row << 3) - row. col = r - 7 * row, so r is split into
                    // a column and a row of the tile grid.
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.A0;
                    c.A0 = temp_v0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, temp_v0, c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, temp_v0);
                    temp_v0 = c.A0;
                    // u0 = 32 * col. Only the low byte of the result is stored at SP+0x1C.
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, temp_v0);
                    ps.WriteU8(c.SP + 0x1C, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1C, c.A0);

                    // This block computes v0 = 32 * row + 16 * S5, with row from the same steps as
                    // above. Here the intermediates are held in V1 and T0.
                    c.V1 = ps.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                    mult_result = (ulong)c.V1 * (ulong)c.S2; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, c.V1, c.S2, false);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    c.A0 = c.T0 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, c.T0);
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0, c.A0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0, c.A0);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, temp_v1);
                    mult_result = (ulong)c.V1 * (ulong)c.S4; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, c.V1, c.S4, false);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, temp_v1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    // Adding A2 selects the upper or lower 16 texel rows of the 32-texel tile,
                    // matching which half-row this quad is.
                    c.V0 = temp_v0 + c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, temp_v0, c.A2);
                    ps.WriteU8(c.SP + 0x1D, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1D, c.V0);

                    // This block computes u1 at SP+0x24 as 32 * col + 31, the last texel column of
                    // the tile.
                    c.A0 = ps.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                    mult_result = (ulong)c.A0 * (ulong)c.S2; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, c.A0, c.S2, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, temp_v1);
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.A0;
                    c.A0 = temp_v0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, temp_v0, c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, temp_v0);
                    mult_result = (ulong)c.A0 * (ulong)c.S4; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, c.A0, c.S4, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    c.V0 = c.A0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, temp_v1);
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.A0;
                    c.A0 = temp_v0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, temp_v0, c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, temp_v0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, temp_v0);
                    temp_v0 = c.A0;
                    // The +31 makes u1 the right edge: for col = 2, u0 = 64 and u1 = 95.
                    c.A0 = c.A0 + 0x1F;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)31, c.A0, temp_v0);
                    ps.WriteU8(c.SP + 0x24, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x24, c.A0);

                    // v1 at SP+0x25 equals v0, since both are top corners.
                    c.V1 = ps.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                    mult_result = (ulong)c.V1 * (ulong)c.S2; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, c.V1, c.S2, false);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    c.A0 = c.T0 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, c.T0);
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0, c.A0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0, c.A0);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, temp_v1);
                    mult_result = (ulong)c.V1 * (ulong)c.S4; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, c.V1, c.S4, false);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, temp_v1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, temp_v0, c.A2);
                    ps.WriteU8(c.SP + 0x25, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x25, c.V0);

                    // u2 at SP+0x2C equals u0, since both are left corners.
                    c.A0 = ps.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                    mult_result = (ulong)c.A0 * (ulong)c.S2; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, c.A0, c.S2, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, temp_v1);
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.A0;
                    c.A0 = temp_v0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, temp_v0, c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, temp_v0);
                    mult_result = (ulong)c.A0 * (ulong)c.S4; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, c.A0, c.S4, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    c.V0 = c.A0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, temp_v1);
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.A0;
                    c.A0 = temp_v0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, temp_v0, c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, temp_v0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, temp_v0);
                    ps.WriteU8(c.SP + 0x2C, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2C, c.A0);

                    // v2 at SP+0x2D is 32 * row + 16 * S5 + 15, the last texel row of this
                    // half-tile.
                    c.V1 = ps.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                    mult_result = (ulong)c.V1 * (ulong)c.S2; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, c.V1, c.S2, false);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    c.A0 = c.T0 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, c.T0);
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0, c.A0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0, c.A0);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, temp_v1);
                    mult_result = (ulong)c.V1 * (ulong)c.S4; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, c.V1, c.S4, false);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, temp_v1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, temp_v0, c.A2);
                    temp_v0 = c.V0;
                    // For row = 1 in the lower half-row, v0 = 32 + 16 = 48 and v2 = 63.
                    c.V0 = c.V0 + 0xF;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15, c.V0, temp_v0);
                    ps.WriteU8(c.SP + 0x2D, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x2D, c.V0);

                    // u3 at SP+0x34 is the right edge, 32 * col + 31, again.
                    c.A0 = ps.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S1, c.A0);
                    mult_result = (ulong)c.A0 * (ulong)c.S2; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 18, c.HI, c.LO, c.A0, c.S2, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 4, c.V1, temp_v1);
                    c.V0 = c.V1 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.A0;
                    c.A0 = temp_v0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, temp_v0, c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, temp_v0);
                    mult_result = (ulong)c.A0 * (ulong)c.S4; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(4, 20, c.HI, c.LO, c.A0, c.S4, false);
                    c.V1 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(3, c.V1, c.HI);
                    c.V0 = c.A0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 3, c.V0, c.A0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, temp_v0);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 + c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 2, c.V1, temp_v1);
                    c.V0 = c.V1 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 3, c.V0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 - c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.A0;
                    c.A0 = temp_v0 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 4, 2, c.A0, temp_v0, c.V0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 4, (ushort)65535, c.A0, temp_v0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(4, 4, 5, c.A0, temp_v0);
                    temp_v0 = c.A0;
                    c.A0 = c.A0 + 0x1F;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, (short)31, c.A0, temp_v0);
                    ps.WriteU8(c.SP + 0x34, (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x34, c.A0);

                    // v3 at SP+0x35 is the bottom edge, the same formula as v2. A1, A0 and A2 are
                    // loaded in between because they are the GsSortPoly arguments.
                    c.V1 = ps.ReadU16(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1, c.V1);
                    mult_result = (ulong)c.V1 * (ulong)c.S2; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 18, c.HI, c.LO, c.V1, c.S2, false);
                    c.T0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(8, c.T0, c.HI);
                    c.A0 = c.T0 >> 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(4, 8, 4, c.A0, c.T0);
                    c.V0 = c.A0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 1, c.V0, c.A0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0, c.A0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A0;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, temp_v0, c.A0);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, (ushort)65535, c.V1, temp_v1);
                    mult_result = (ulong)c.V1 * (ulong)c.S4; c.LO = (uint)mult_result; c.HI = (uint)(mult_result >> 32);
                    if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 20, c.HI, c.LO, c.V1, c.S4, false);
                    // A1 is the word at SP+0x68, just past the 0x68-byte frame released at exit.
                    // It is passed unchanged for every quad.
                    c.A1 = ps.ReadU32(c.SP + 0x68);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.SP + 104), c.A1);
                    // A0 points at the quad buffer at SP+0x10. The buffer is overwritten for the
                    // next visible quad, so GsSortPoly receives the same address each time.
                    c.A0 = c.SP + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, c.SP);
                    c.V0 = c.HI;
                    if (Pgxp.CpuTracking) PgxpCpu.Mfhi(2, c.V0, c.HI);
                    temp_v1 = c.V1;
                    c.V1 = temp_v1 - c.V0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 3, 2, c.V1, temp_v1, c.V0);
                    temp_v1 = c.V1;
                    c.V1 = c.V1 >> 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 3, 1, c.V1, temp_v1);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.V1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, temp_v0, c.V1);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 >> 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 2, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 & 0xFFFF;
                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)65535, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 << 5;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 5, c.V0, temp_v0);
                    temp_v0 = c.V0;
                    c.V0 = temp_v0 + c.A2;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 6, c.V0, temp_v0, c.A2);
                    temp_v0 = c.V0;
                    c.V0 = c.V0 + 0xF;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)15, c.V0, temp_v0);
                    // A2 = 30 is the third argument and is the same for every quad.
                    c.A2 = 0x1E;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, 30);
                    ps.WriteU8(c.SP + 0x35, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x35, c.V0);
                    c.RA = 0x80101BB0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, 0x80101BB0);
                    CastlevaniaChronicles_main.GsSortPoly(c, m);
                }
                temp_v0 = c.S5;
                // Two half-rows per column: S5 = 0 then 1. The signed compare stops the loop once
                // S5 reaches 2.
                c.S5 = c.S5 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)1, c.S5, temp_v0);
                c.V0 = (uint)((int)c.S5 < 2 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, (short)2, c.V0, c.S5);
                if (c.V0 == 0) break;
                c.V0 = c.FP << 5;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, c.FP);
            }
            c.V0 = c.FP << 5;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 30, 5, c.V0, c.FP);
            temp_v0 = c.S7;
            // The column loop ends after S7 reaches 48. The S1 step is skipped on the final
            // column, and the outer loop supplies it instead.
            c.S7 = c.S7 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)1, c.S7, temp_v0);
            c.V0 = (uint)((int)c.S7 < 0x30 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 23, (short)48, c.V0, c.S7);
            if (c.V0 == 0) break;
            temp_v0 = c.S1;
            // Advances to the next 4-byte table entry; only its first halfword is read.
            c.S1 = c.S1 + 4;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, temp_v0);
        }
        temp_v0 = c.S1;
        // The 4-byte step for column 47 of this pass. Without it the next FP pass would re-read
        // that entry.
        c.S1 = c.S1 + 4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)4, c.S1, temp_v0);
        temp_v0 = c.FP;
        // FP counts up by one per pass. Because the test is at the bottom, an entry FP of 3 or
        // more still draws one pass before exiting.
        c.FP = c.FP + 1;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (short)1, c.FP, temp_v0);
        c.V0 = (uint)((int)c.FP < 3 ? 1 : 0);
        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 30, (short)3, c.V0, c.FP);
        if (c.V0 == 0) break;
        // The column counter restarts for the next pass. S1 is not reset, so later passes keep
        // reading further into the table.
        c.S7 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
    }
    c.S7 = 0;
    if (Pgxp.CpuTracking) PgxpCpu.Move(23, 0, c.S7);
    // Reloads RA, FP and S0–S7 from SP+0x40..0x64. The loop counters and pointers used above are
    // discarded, and the entry values of those registers are restored.
    c.RA = ps.ReadU32(c.SP + 0x64);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 100), c.RA);
    c.FP = ps.ReadU32(c.SP + 0x60);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(30, (uint)(c.SP + 96), c.FP);
    c.S7 = ps.ReadU32(c.SP + 0x5C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(23, (uint)(c.SP + 92), c.S7);
    c.S6 = ps.ReadU32(c.SP + 0x58);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(22, (uint)(c.SP + 88), c.S6);
    c.S5 = ps.ReadU32(c.SP + 0x54);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(21, (uint)(c.SP + 84), c.S5);
    c.S4 = ps.ReadU32(c.SP + 0x50);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(20, (uint)(c.SP + 80), c.S4);
    c.S3 = ps.ReadU32(c.SP + 0x4C);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(19, (uint)(c.SP + 76), c.S3);
    c.S2 = ps.ReadU32(c.SP + 0x48);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(18, (uint)(c.SP + 72), c.S2);
    c.S1 = ps.ReadU32(c.SP + 0x44);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 68), c.S1);
    c.S0 = ps.ReadU32(c.SP + 0x40);
    if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 64), c.S0);
    temp_v0 = c.SP;
    // Releases the 0x68-byte frame, so SP returns to its value before that frame was reserved.
    c.SP = c.SP + 0x68;
    if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)104, c.SP, temp_v0);
}

}
