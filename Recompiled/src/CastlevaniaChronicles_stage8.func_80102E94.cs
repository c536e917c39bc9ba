/*
 * Draws a set of 2D sprites into an ordering table. First come two rows of four 16x16 sprites,
 * whose x positions come from halfwords at SP+56. Then come seven sprites described by 28-byte
 * records at 0x801187C8. Last, a status byte in the object pointed to by the word at SP+308
 * decides what else is drawn: a range of those records when the byte is 128 to 133, or a
 * two-sprite indicator animated by a global counter when it is 134 or more. Every sprite is built
 * in one struct at SP+16 and passed to GsSortFastSprite or GsSortFlipSprite, with the ordering
 * table from SP+304 and priority 14. Positions are the halfwords at SP+248 and SP+252 plus
 * per-sprite offsets, and func_80028638 receives the addresses of those two halfwords before each
 * conditional section draws.
 */
namespace Recompiled;

using Context    = RecompOne.Runtime.Context.CpuContext;
using IMemory    = RecompOne.Runtime.Memory.IMemory;
using PSMemory   = RecompOne.Runtime.Memory.PSMemory;
using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
using Interrupts = RecompOne.Runtime.Interrupts;
using Pgxp       = RecompOne.Runtime.Pgxp.Pgxp;
using PgxpCpu    = RecompOne.Runtime.Pgxp.PgxpCpu;

// ── Recompiled functions ──────────────────────────────────────────────────────

public static partial class CastlevaniaChronicles_stage8 {
    /// <summary>
    /// Takes every input from the CPU context and the frame: V1 and S0 on entry, the words at
    /// SP+304 and SP+308, the base positions at SP+248 and SP+252, and the offset table at SP+56.
    /// Registers follow the MIPS calling convention, so values kept across calls sit in
    /// callee-saved S0–S7 and FP, or in the frame, like the range end at SP+256. Those registers
    /// are reloaded from SP+264..300 before return.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102E94_stage8(Context c, IMemory m) {
        // Every memory access below goes through mem; the cast throws InvalidCastException if m is
        // some other IMemory implementation.
        var mem = (PSMemory)m;
        // prev, lhs and rhs capture operand values before a register is overwritten, so the PGXP
        // calls still see the inputs when the destination is also a source, as in V1 = V1 + 3.
        uint prev, lhs, rhs;

        // The first row uses u = 224 (byte at SP+30) and takes cx from the low half of S0 as it
        // stands on entry, before S0 is reused as a table pointer.
        c.V0 = 224u;
        // Each Pgxp.CpuTracking guard repeats the operation to PgxpCpu with MIPS register numbers
        // (2 = V0, 3 = V1, 29 = SP, 31 = RA) and the values involved, so precision tracking
        // follows the same data; byte loads and byte stores only invalidate tracking.
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32u, (ushort)c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(16, c.SP + 32u, c.S0);
        mem.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        // Adding 3 to a negative V1 makes the later scaling round toward zero like signed division
        // by 4: V1 = -1 becomes 2 and gives the same result as V1 = 0.
        if ((int)c.V1 < 0) {
            prev = c.V1; c.V1 = c.V1 + 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)3, c.V1, prev);
        }
        // v becomes ((V1 / 4) & 3) * 16 + 64, one of 64, 80, 96 or 112: for V1 = 5, 5 << 2 = 20,
        // 20 & 48 = 16, plus 64 gives 80. A single left shift by 2 works in place of a right shift
        // by 2 and left shift by 4 because the mask drops the low bits either way.
        prev = c.V1; c.V0 = c.V1 << 2;
        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 2, c.V0, prev);
        prev = c.V0; c.V0 = c.V0 & 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)48, c.V0, prev);
        prev = c.V0; c.V0 = c.V0 + 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)64, c.V0, prev);
        // This v value at SP+31 is kept for all four sprites of the first row.
        mem.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
        // S3 counts sprites drawn in the row and S1 holds 16, written as both width and height on
        // every pass.
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.S1 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        // S0 walks the offset halfwords at SP+56, SP+60, SP+64 and SP+68; with a stride of 4 only
        // the low halfword of each little-endian word is read.
        prev = c.SP; c.S0 = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)56, c.S0, prev);
        // A0 points at the sprite struct shared by every draw here. Offsets follow the libgs
        // GsSPRITE layout: attribute word at SP+16, x at +20, y at +22, w at +24, h at +26, tpage
        // at +28, u at +30, v at +31, cx at +32, cy at +34.
        prev = c.SP; c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);

        // Draws four sprites with GsSortFastSprite; only x changes between them, and the attribute
        // and tpage fields keep whatever the frame already holds.
        while (true) {
            // Interrupts.Poll is called once per iteration of each loop, giving the runtime's
            // interrupt handling a chance to run while the loop draws.
            Interrupts.Poll(c, m);
            c.A2 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // The entry is fetched as a zero-extended halfword although the tracked op is a signed
            // load; only the low 16 bits of the sums below reach memory, so the stored result is
            // the same.
            c.V0 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
            prev = c.S0; c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, prev);
            // A1 is the ordering table word just past this 304-byte frame and A2 = 14 is the
            // priority, the second and third arguments of the libgs sort calls.
            c.A1 = mem.ReadU32(c.SP + 304u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304u, c.A1);
            c.V1 = mem.ReadU16(c.SP + 248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 248u, c.V1);
            // The counter is bumped before the call; S3 is callee-saved, so the test after the
            // call sees 1 through 4.
            prev = c.S3; c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, prev);
            mem.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            mem.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            // x = base x at SP+248 + table offset + 1; with base 100 and offset 8 the sprite goes
            // to x = 109.
            lhs = c.V1; rhs = c.V0; c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            c.V0 = mem.ReadU16(c.SP + 252u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 252u, c.V0);
            prev = c.V1; c.V1 = c.V1 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)1, c.V1, prev);
            mem.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            // y = base y at SP+252 minus 36, the same for all four sprites in the row.
            prev = c.V0; c.V0 = c.V0 - 36u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)(-36), c.V0, prev);
            mem.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            // Before each call RA is set to the address following the call site, as a jal would
            // leave it.
            c.RA = 0x80102F04u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // The loop exits once S3 reaches 4, after exactly four draws.
            prev = c.S3; c.V0 = (int)c.S3 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)4, c.V0, prev);
            if (c.V0 == 0u) break;
            // A0 is reset after each call because argument registers are not preserved across
            // calls in the MIPS convention.
            prev = c.SP; c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
        }

        // The second row restarts the same four offsets from SP+56, with S3 and S1 reset.
        prev = c.SP; c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.S1 = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        prev = c.SP; c.S0 = c.SP + 56u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)56, c.S0, prev);
        // For this row cx = 48, cy = 483, u = 176 and v = 208; the record loops that follow never
        // write cx or cy, so 48 and 483 carry through them.
        c.V0 = 48u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 483u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 34u, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        c.V0 = 176u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 30u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
        c.V0 = 208u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU8(c.SP + 31u, (byte)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);

        // Same four positions as the first row, drawn 12 pixels lower (base y - 24 instead of -
        // 36) and without the +1 on x.
        while (true) {
            Interrupts.Poll(c, m);
            c.A2 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.A3 = mem.ReadU16(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.S0, c.A3);
            prev = c.S0; c.S0 = c.S0 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, (short)4, c.S0, prev);
            c.A1 = mem.ReadU32(c.SP + 304u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304u, c.A1);
            c.V0 = mem.ReadU16(c.SP + 248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 248u, c.V0);
            c.V1 = mem.ReadU16(c.SP + 252u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 252u, c.V1);
            prev = c.S3; c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, prev);
            mem.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            mem.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            // Here x = base x + offset exactly, with the offset held in A3 instead of V0.
            lhs = c.V0; rhs = c.A3; c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, lhs, rhs);
            prev = c.V1; c.V1 = c.V1 - 24u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)(-24), c.V1, prev);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            mem.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 0x80102F74u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            prev = c.S3; c.V0 = (int)c.S3 < 4 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)4, c.V0, prev);
            if (c.V0 == 0u) break;
            prev = c.SP; c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
        }

        // The third pass walks 28-byte records. FP, S7, S6, S5, S4 and S2 each hold one field
        // offset into the current record (16, 12, 24, 20, 8, 4) and each advances by 28 per
        // record, while S1 points at the record's first word.
        prev = c.SP; c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
        c.S3 = 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
        c.FP = 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(30, c.FP);
        c.S7 = 12u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(23, c.S7);
        c.S6 = 24u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        c.S5 = 20u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        c.S4 = 8u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.S2 = 4u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
        // 0x80120000 - 30776 = 0x801187C8 is the start of the record table; S0 stays at that base
        // and the offset registers are added to it.
        c.V0 = 0x80120000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        prev = c.V0; c.S0 = c.V0 - 30776u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 2, (short)(-30776), c.S0, prev);
        c.S1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 16, c.S1);

        // Per record: word +0 ORed with 64 becomes the attribute, byte +4 is u, byte +8 is v,
        // halfword +12 is w, +16 is h, and halfwords +20 and +24 are added to base x and base y;
        // the result goes to GsSortFlipSprite.
        while (true) {
            Interrupts.Poll(c, m);
            c.A2 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            lhs = c.FP; rhs = c.S0; c.T1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(9, 30, 16, c.T1, lhs, rhs);
            prev = c.FP; c.FP = c.FP + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (short)28, c.FP, prev);
            lhs = c.S7; rhs = c.S0; c.T0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(8, 23, 16, c.T0, lhs, rhs);
            prev = c.S7; c.S7 = c.S7 + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)28, c.S7, prev);
            lhs = c.S6; rhs = c.S0; c.A3 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(7, 22, 16, c.A3, lhs, rhs);
            prev = c.S6; c.S6 = c.S6 + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (short)28, c.S6, prev);
            c.V0 = mem.ReadU32(c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
            lhs = c.S5; rhs = c.S0; c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 21, 16, c.V1, lhs, rhs);
            // The value 64 is ORed into the attribute of every record-based sprite; only the copy
            // in the struct changes, not the record.
            prev = c.V0; c.V0 = c.V0 | 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prev);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            lhs = c.S2; rhs = c.S0; c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, lhs, rhs);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.S5; c.S5 = c.S5 + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)28, c.S5, prev);
            mem.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            lhs = c.S4; rhs = c.S0; c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 16, c.V0, lhs, rhs);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.S1; c.S1 = c.S1 + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)28, c.S1, prev);
            mem.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            c.V0 = mem.ReadU16(c.SP + 248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 248u, c.V0);
            // address1 keeps the record's x-offset address because V1 is overwritten by the load.
            var address1 = c.V1;
            c.V1 = mem.ReadU16(address1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address1, c.V1);
            prev = c.S3; c.S3 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, prev);
            // Example: base x 100 plus a record offset of -20, read as 0xFFEC, gives 0x10050,
            // whose low 16 bits store x = 80.
            lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            mem.WriteU16(c.SP + 20u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
            c.V0 = mem.ReadU16(c.SP + 252u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 252u, c.V0);
            c.V1 = mem.ReadU16(c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3, c.V1);
            // A1 is fetched again every pass because, like A0, it is not preserved across the sort
            // call.
            c.A1 = mem.ReadU32(c.SP + 304u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304u, c.A1);
            lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
            mem.WriteU16(c.SP + 22u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
            c.V0 = mem.ReadU16(c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
            prev = c.S2; c.S2 = c.S2 + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)28, c.S2, prev);
            mem.WriteU16(c.SP + 24u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = mem.ReadU16(c.T1);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1, c.V0);
            prev = c.S4; c.S4 = c.S4 + 28u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)28, c.S4, prev);
            mem.WriteU16(c.SP + 26u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.RA = 0x80103038u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            // Seven records, indexes 0 to 6, are drawn before the loop exits.
            prev = c.S3; c.V0 = (int)c.S3 < 7 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, (short)7, c.V0, prev);
            if (c.V0 == 0u) break;
            prev = c.SP; c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
        }

        prev = c.SP; c.A0 = c.SP + 16u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
        // T5 gets the object pointer stored just past the frame at SP+308; its byte +8 selects
        // which of the following sections run.
        c.T5 = mem.ReadU32(c.SP + 308u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 308u, c.T5);
        c.V0 = mem.ReadU8(c.T5 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // (b + 128) & 255 < 6 is true only for b from 128 to 133: b = 130 gives 258 & 255 = 2,
        // true, while b = 5 gives 133, false.
        prev = c.V0; c.V0 = c.V0 + 128u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)128, c.V0, prev);
        prev = c.V0; c.V0 = c.V0 & 255u;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)255, c.V0, prev);
        prev = c.V0; c.V0 = c.V0 < 6u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)6, c.V0, prev);
        bool drawRow = c.V0 != 0u;
        c.V0 = 0x80100000u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        // Copies six bytes from 0x80100164 to SP+72..77 and six from 0x8010016C to SP+80..85,
        // giving two byte tables indexed by the low four bits of the status byte.
        if (drawRow) {
            prev = c.V0; c.T5 = c.V0 + 356u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, (short)356, c.T5, prev);
            // The ReadWordLeft/ReadWordRight pair at address + 3 and address follows the MIPS
            // lwl/lwr idiom, assembling the four bytes at T5..T5+3 whatever their alignment; the
            // matching word writes store them at SP+72..75, and bytes +4 and +5 are copied singly.
            c.T2 = mem.ReadWordLeft(c.T2, c.T5 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = (uint)(sbyte)mem.ReadU8(c.T5 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T4 = (uint)(sbyte)mem.ReadU8(c.T5 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            mem.WriteWordLeft(c.SP + 75u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75u, c.T2);
            mem.WriteWordRight(c.SP + 72u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72u, c.T2);
            mem.WriteU8(c.SP + 76u, (byte)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76u, c.T3);
            mem.WriteU8(c.SP + 77u, (byte)c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 77u, c.T4);
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0; c.T5 = c.V0 + 364u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(13, 2, (short)364, c.T5, prev);
            c.T2 = mem.ReadWordLeft(c.T2, c.T5 + 3u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T2 = mem.ReadWordRight(c.T2, c.T5);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
            c.T3 = (uint)(sbyte)mem.ReadU8(c.T5 + 4u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
            c.T4 = (uint)(sbyte)mem.ReadU8(c.T5 + 5u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(12);
            mem.WriteWordLeft(c.SP + 83u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83u, c.T2);
            mem.WriteWordRight(c.SP + 80u, c.T2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80u, c.T2);
            mem.WriteU8(c.SP + 84u, (byte)c.T3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 84u, c.T3);
            mem.WriteU8(c.SP + 85u, (byte)c.T4);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 85u, c.T4);
            // Arguments for func_80028638: A0 and A1 are the object's words at +88 and +92, and A2
            // and A3 are the addresses of base x and base y at SP+248 and SP+252.
            c.T2 = mem.ReadU32(c.SP + 308u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 308u, c.T2);
            prev = c.SP; c.A2 = c.SP + 248u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)248, c.A2, prev);
            c.A0 = mem.ReadU32(c.T2 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 88u, c.A0);
            c.V0 = mem.ReadU8(c.T2 + 8u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A1 = mem.ReadU32(c.T2 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T2 + 92u, c.A1);
            // The low four bits of the status byte index both tables; since this branch only runs
            // for 128 to 133 the index is 0 to 5, inside the six copied bytes. For b = 130 the
            // index is 2, reading SP+74 and SP+82.
            prev = c.V0; c.V0 = c.V0 & 15u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)15, c.V0, prev);
            lhs = c.SP; rhs = c.V0; c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 29, 2, c.V1, lhs, rhs);
            c.V0 = c.V1;
            if (Pgxp.CpuTracking) PgxpCpu.Move(2, 3, c.V0);
            // S0 takes the first record index from the SP+72 table; being callee-saved it survives
            // the call.
            c.S0 = mem.ReadU8(c.V1 + 72u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(16);
            c.V0 = mem.ReadU8(c.V0 + 80u);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            prev = c.SP; c.A3 = c.SP + 252u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)252, c.A3, prev);
            // The end index from the SP+80 table is kept at SP+256 because V0 does not survive the
            // call.
            mem.WriteU32(c.SP + 256u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 256u, c.V0);
            c.RA = 0x801030E8u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            c.T3 = mem.ReadU32(c.SP + 256u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.SP + 256u, c.T3);
            c.S3 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(19, 16, c.S3);
            // Signed compare: if start is not below end the range is empty and no records are
            // drawn.
            lhs = c.S3; rhs = c.T3; c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 11, c.V0, lhs, rhs);
            bool hasItems = c.V0 != 0u;
            // The record offset is S3 * 28, built as ((S3 << 3) - S3) << 2: start 3 gives 24 - 3 =
            // 21, times 4 = 84, the byte offset of record 3.
            prev = c.S3; c.V0 = c.S3 << 3;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 3, c.V0, prev);
            if (hasItems) {
                lhs = c.V0; rhs = c.S3; c.V0 = lhs - rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 2, 19, c.V0, lhs, rhs);
                prev = c.V0; c.V0 = c.V0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
                // The field offsets are rebased to the starting record, so the loop below reads
                // the same fields as the seven-record pass.
                prev = c.V0; c.FP = c.V0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, (short)16, c.FP, prev);
                prev = c.V0; c.S7 = c.V0 + 12u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 2, (short)12, c.S7, prev);
                prev = c.V0; c.S6 = c.V0 + 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, (short)24, c.S6, prev);
                prev = c.V0; c.S5 = c.V0 + 20u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 2, (short)20, c.S5, prev);
                prev = c.V0; c.S4 = c.V0 + 8u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 2, (short)8, c.S4, prev);
                prev = c.V0; c.S2 = c.V0 + 4u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 2, (short)4, c.S2, prev);
                // Same table base 0x801187C8; S1 points at the start record's attribute word.
                c.V1 = 0x80120000u;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                prev = c.V1; c.S0 = c.V1 - 30776u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 3, (short)(-30776), c.S0, prev);
                lhs = c.V0; rhs = c.S0; c.S1 = lhs + rhs;
                if (Pgxp.CpuTracking) PgxpCpu.Add(17, 2, 16, c.S1, lhs, rhs);
                // Draws records start through end - 1 with GsSortFlipSprite and the same field
                // layout as the seven-record pass; A0 is set at the top of each iteration.
                while (true) {
                    Interrupts.Poll(c, m);
                    prev = c.SP; c.A0 = c.SP + 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
                    c.A2 = 14u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    lhs = c.FP; rhs = c.S0; c.T1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(9, 30, 16, c.T1, lhs, rhs);
                    prev = c.FP; c.FP = c.FP + 28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 30, (short)28, c.FP, prev);
                    lhs = c.S7; rhs = c.S0; c.T0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(8, 23, 16, c.T0, lhs, rhs);
                    prev = c.S7; c.S7 = c.S7 + 28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(23, 23, (short)28, c.S7, prev);
                    lhs = c.S6; rhs = c.S0; c.A3 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(7, 22, 16, c.A3, lhs, rhs);
                    c.V0 = mem.ReadU32(c.S1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S1, c.V0);
                    prev = c.S6; c.S6 = c.S6 + 28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, (short)28, c.S6, prev);
                    prev = c.V0; c.V0 = c.V0 | 64u;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, (ushort)64, c.V0, prev);
                    mem.WriteU32(c.SP + 16u, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
                    lhs = c.S2; rhs = c.S0; c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 18, 16, c.V0, lhs, rhs);
                    c.V0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    lhs = c.S5; rhs = c.S0; c.V1 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 21, 16, c.V1, lhs, rhs);
                    mem.WriteU8(c.SP + 30u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    lhs = c.S4; rhs = c.S0; c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 20, 16, c.V0, lhs, rhs);
                    c.V0 = mem.ReadU8(c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    prev = c.S5; c.S5 = c.S5 + 28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, (short)28, c.S5, prev);
                    mem.WriteU8(c.SP + 31u, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 248u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 248u, c.V0);
                    var address2 = c.V1;
                    c.V1 = mem.ReadU16(address2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, address2, c.V1);
                    prev = c.S1; c.S1 = c.S1 + 28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, (short)28, c.S1, prev);
                    lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    mem.WriteU16(c.SP + 20u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20u, c.V0);
                    c.V0 = mem.ReadU16(c.SP + 252u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 252u, c.V0);
                    c.V1 = mem.ReadU16(c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A3, c.V1);
                    c.A1 = mem.ReadU32(c.SP + 304u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304u, c.A1);
                    lhs = c.V0; rhs = c.V1; c.V0 = lhs + rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, lhs, rhs);
                    mem.WriteU16(c.SP + 22u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22u, c.V0);
                    c.V0 = mem.ReadU16(c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T0, c.V0);
                    // S3 is incremented before the call and compared with end afterwards, so a
                    // range of 3 to 5 draws records 3 and 4.
                    prev = c.S3; c.S3 = c.S3 + 1u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, (short)1, c.S3, prev);
                    mem.WriteU16(c.SP + 24u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                    c.V0 = mem.ReadU16(c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.T1, c.V0);
                    prev = c.S2; c.S2 = c.S2 + 28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, (short)28, c.S2, prev);
                    mem.WriteU16(c.SP + 26u, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                    c.RA = 0x801031B8u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    // The end index is read again from SP+256 each time because T4 is not
                    // preserved across the call.
                    c.T4 = mem.ReadU32(c.SP + 256u);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.SP + 256u, c.T4);
                    lhs = c.S3; rhs = c.T4; c.V0 = (int)lhs < (int)rhs ? 1u : 0u;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 19, 12, c.V0, lhs, rhs);
                    if (c.V0 == 0u) break;
                    prev = c.S4; c.S4 = c.S4 + 28u;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)28, c.S4, prev);
                }
                prev = c.S4; c.S4 = c.S4 + 28u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, (short)28, c.S4, prev);
            }
            // T5 is reloaded because this branch reused it as a table address; the status byte
            // below is read again from the object.
            c.T5 = mem.ReadU32(c.SP + 308u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.SP + 308u, c.T5);
        }

        c.V0 = mem.ReadU8(c.T5 + 8u);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        // The indicator section runs when the status byte is 134 or more: 140 draws it, 130 skips
        // it.
        prev = c.V0; c.V0 = c.V0 < 134u ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, (ushort)134, c.V0, prev);
        bool skipIndicator = c.V0 != 0u;
        // V1 is the destination of a 160-byte copy into the frame at SP+88.
        prev = c.SP; c.V1 = c.SP + 88u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, (short)88, c.V1, prev);
        if (!skipIndicator) {
            // The source starts at 0x80100174, and A0 marks its end, 160 bytes further on.
            c.V0 = 0x80100000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            prev = c.V0; c.V0 = c.V0 + 372u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)372, c.V0, prev);
            prev = c.V0; c.A0 = c.V0 + 160u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, (short)160, c.A0, prev);
            // Copies 16 bytes per iteration with four word loads and stores, ten iterations,
            // stopping when the source pointer reaches A0.
            while (true) {
                Interrupts.Poll(c, m);
                c.T2 = mem.ReadU32(c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V0, c.T2);
                c.T3 = mem.ReadU32(c.V0 + 4u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(11, c.V0 + 4u, c.T3);
                c.T4 = mem.ReadU32(c.V0 + 8u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(12, c.V0 + 8u, c.T4);
                c.T5 = mem.ReadU32(c.V0 + 12u);
                if (Pgxp.CpuTracking) PgxpCpu.Lw(13, c.V0 + 12u, c.T5);
                mem.WriteU32(c.V1, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.V1, c.T2);
                mem.WriteU32(c.V1 + 4u, c.T3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(11, c.V1 + 4u, c.T3);
                mem.WriteU32(c.V1 + 8u, c.T4);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(12, c.V1 + 8u, c.T4);
                mem.WriteU32(c.V1 + 12u, c.T5);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(13, c.V1 + 12u, c.T5);
                prev = c.V0; c.V0 = c.V0 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)16, c.V0, prev);
                if (c.V0 == c.A0) break;
                prev = c.V1; c.V1 = c.V1 + 16u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
            }
            prev = c.V1; c.V1 = c.V1 + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, (short)16, c.V1, prev);
            // The word at 0x800592F8 is divided by 4 rounding toward zero, masked to 0..7 and
            // multiplied by 5 into S3, the first word index of one of eight 20-byte groups in the
            // copied data. Example: 29 gives 7, so S3 = 35; 10 gives 2, so S3 = 10.
            c.V0 = 0x80060000u;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var address3 = c.V0 - 27912u;
            c.V0 = mem.ReadU32(address3);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address3, c.V0);
            if ((int)c.V0 < 0) {
                prev = c.V0; c.V0 = c.V0 + 3u;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)3, c.V0, prev);
            }
            prev = c.V0; c.V0 = (uint)((int)c.V0 >> 2);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, prev);
            prev = c.V0; c.V0 = c.V0 & 7u;
            if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)7, c.V0, prev);
            prev = c.V0; c.V1 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 2, c.V1, prev);
            lhs = c.V1; rhs = c.V0; c.S3 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(19, 3, 2, c.S3, lhs, rhs);
            // func_80028638 is called with the object's words at +88 and +92 and the addresses of
            // base x and y; S3 is callee-saved, so the group index outlives the call.
            c.T2 = mem.ReadU32(c.SP + 308u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.SP + 308u, c.T2);
            prev = c.SP; c.A2 = c.SP + 248u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)248, c.A2, prev);
            c.A0 = mem.ReadU32(c.T2 + 88u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.T2 + 88u, c.A0);
            c.A1 = mem.ReadU32(c.T2 + 92u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.T2 + 92u, c.A1);
            prev = c.SP; c.A3 = c.SP + 252u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)252, c.A3, prev);
            c.RA = 0x80103260u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            prev = c.SP; c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
            // First indicator sprite: attribute 64, cy 485, u 224, cx 48, w and h 16, drawn with
            // GsSortFastSprite.
            c.V0 = 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            c.S2 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(18, c.S2);
            mem.WriteU32(c.SP + 16u, c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16u, c.V0);
            c.V0 = 485u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.V0 = 224u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 30u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            // v is the low byte of group word 2 at SP+88 + (S3 + 2) * 4; with S3 = 10 that is
            // SP+136.
            prev = c.S3; c.V0 = c.S3 + 2u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)2, c.V0, prev);
            prev = c.V0; c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            prev = c.SP; c.S0 = c.SP + 88u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 29, (short)88, c.S0, prev);
            lhs = c.S0; rhs = c.V0; c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            mem.WriteU16(c.SP + 32u, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 32u, c.S2);
            c.V0 = mem.ReadU8(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.V1 = mem.ReadU16(c.SP + 248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 248u, c.V1);
            c.A2 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            mem.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            // x = base x + the halfword of group word 3, and y = base y + the halfword of group
            // word 4.
            prev = c.S3; c.V0 = c.S3 + 3u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)3, c.V0, prev);
            prev = c.V0; c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.S0; rhs = c.V0; c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            var address4 = c.V0;
            c.V0 = mem.ReadU16(address4);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address4, c.V0);
            c.A1 = mem.ReadU32(c.SP + 304u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304u, c.A1);
            lhs = c.V1; rhs = c.V0; c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            prev = c.S3; c.V0 = c.S3 + 4u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)4, c.V0, prev);
            prev = c.V0; c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            lhs = c.S0; rhs = c.V0; c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            mem.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            c.V1 = mem.ReadU16(c.SP + 252u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 252u, c.V1);
            var address5 = c.V0;
            c.V0 = mem.ReadU16(address5);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address5, c.V0);
            c.S1 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
            mem.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            mem.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            lhs = c.V1; rhs = c.V0; c.V1 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, lhs, rhs);
            mem.WriteU16(c.SP + 22u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22u, c.V1);
            c.RA = 0x801032ECu;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // Second indicator sprite: attribute from group word 0 ORed with 64, u from the low
            // byte of group word 1, cy 483, v 208, cx 48, w and h 16, placed at base x and base y
            // with no offset and drawn with GsSortFlipSprite.
            prev = c.SP; c.A0 = c.SP + 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, prev);
            prev = c.S3; c.V0 = c.S3 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 19, 2, c.V0, prev);
            lhs = c.S0; rhs = c.V0; c.V0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 2, c.V0, lhs, rhs);
            c.A2 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.V1 = mem.ReadU32(c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, c.V0, c.V1);
            c.V0 = 483u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 34u, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            prev = c.S3; c.V0 = c.S3 + 1u;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 19, (short)1, c.V0, prev);
            prev = c.V0; c.V0 = c.V0 << 2;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 2, c.V0, prev);
            c.A1 = mem.ReadU32(c.SP + 304u);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 304u, c.A1);
            c.A3 = mem.ReadU16(c.SP + 252u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 252u, c.A3);
            // S0 is moved to group word 1 so the u byte can be read at S0 directly.
            lhs = c.S0; rhs = c.V0; c.S0 = lhs + rhs;
            if (Pgxp.CpuTracking) PgxpCpu.Add(16, 16, 2, c.S0, lhs, rhs);
            mem.WriteU16(c.SP + 32u, (ushort)c.S2);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(18, c.SP + 32u, c.S2);
            prev = c.V1; c.V1 = c.V1 | 64u;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, (ushort)64, c.V1, prev);
            mem.WriteU32(c.SP + 16u, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16u, c.V1);
            c.T0 = mem.ReadU8(c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.V1 = mem.ReadU16(c.SP + 248u);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 248u, c.V1);
            c.V0 = 208u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU8(c.SP + 31u, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            mem.WriteU16(c.SP + 22u, (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 22u, c.A3);
            mem.WriteU16(c.SP + 24u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 24u, c.S1);
            mem.WriteU16(c.SP + 26u, (ushort)c.S1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 26u, c.S1);
            mem.WriteU16(c.SP + 20u, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            mem.WriteU8(c.SP + 30u, (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.T0);
            c.RA = 0x80103350u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        }

        // Restores RA, FP and S7 down to S0 from SP+300 down to SP+264; control then returns by
        // leaving the method.
        c.RA = mem.ReadU32(c.SP + 300u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 300u, c.RA);
        c.FP = mem.ReadU32(c.SP + 296u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 296u, c.FP);
        c.S7 = mem.ReadU32(c.SP + 292u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 292u, c.S7);
        c.S6 = mem.ReadU32(c.SP + 288u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 288u, c.S6);
        c.S5 = mem.ReadU32(c.SP + 284u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 284u, c.S5);
        c.S4 = mem.ReadU32(c.SP + 280u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 280u, c.S4);
        c.S3 = mem.ReadU32(c.SP + 276u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 276u, c.S3);
        c.S2 = mem.ReadU32(c.SP + 272u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 272u, c.S2);
        c.S1 = mem.ReadU32(c.SP + 268u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 268u, c.S1);
        c.S0 = mem.ReadU32(c.SP + 264u);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 264u, c.S0);
        // Releases the 304-byte frame, so SP now points at the words this function read as SP+304
        // and SP+308.
        prev = c.SP; c.SP = c.SP + 304u;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)304, c.SP, prev);
    }
}
