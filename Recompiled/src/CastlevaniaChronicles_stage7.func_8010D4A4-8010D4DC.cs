/*
 * Sets fields of an object passed in A0 and, when func_80029768 returns a non-negative index,
 * fills a 180-byte record in a fixed table from that object, using MIPS register names on a
 * CpuContext with memory reached through PSMemory. func_8010D4A4 builds a 32-byte stack frame and
 * calls func_8001497C, returning early with V0 set to 192 when that result is nonzero. Otherwise
 * it writes object fields, bumps a 16-bit counter, gets an index from func_80029768 and
 * initializes the record at that index. func_8010D4DC_stage7 runs the same steps from the write at
 * object offset 0x84 onward, relying on its caller for the frame and for S0, A0, V1 and V0. Each
 * state change is followed by a PgxpCpu call that mirrors it by register number, but only when
 * Pgxp.CpuTracking is on.
 */
using Recompiled;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;


namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage7 {
        /// <summary>
        /// The result is left in V0. It is 192 if func_8001497C returns nonzero, and twice the
        /// index if func_80029768 returns a negative one. Otherwise it is 64, the last value loaded
        /// into V0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010D4A4(CpuContext c, IMemory m) {
    PSMemory e = (PSMemory)m;
    // The frame is 32 bytes. S0, S1 and RA are saved at offsets 0x10, 0x14 and 0x18 and reloaded
    // from the same slots before SP is raised by the same amount, so the two adjustments and the
    // slot offsets must stay in step.
    uint pgxp_p__v_1 = c.SP; c.SP = c.SP - 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, -0x20, c.SP, pgxp_p__v_1); }
    e.WriteU32(c.SP + 0x10, c.S0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(16, 16 + c.SP, c.S0); }
    // S0 keeps the object pointer for the rest of the method, because A0 is overwritten below
    // before the second call.
    c.S0 = c.A0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(16, 4, c.S0); }
    e.WriteU32(c.SP + 0x18, c.RA);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(31, 24 + c.SP, c.RA); }
    e.WriteU32(c.SP + 0x14, c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(17, 20 + c.SP, c.S1); }
    // RA gets the guest address just past the call, as the call instruction would store it; the C#
    // call itself returns normally.
    c.RA = 0x8010D4BC;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CastlevaniaChronicles_main.func_8001497C(c, m);
    // On a nonzero result no memory is written, and V0 = 192 goes straight to the epilogue.
    if (c.V0 != 0) {
        c.V0 = 192;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
    } else {
        // 192 is loaded on both branches, but only this branch stores it, as a halfword at object
        // offset 0x56.
        c.V0 = 192;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.S0 + 0x56, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 86 + c.S0, c.V0); }
        c.V0 = 128;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU32(c.S0 + 0x80, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 128 + c.S0, c.V0); }
        c.V0 = 107;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        // A0 and V1 get the same base address. The counter at 0xCE0 is addressed through A0 and
        // the halfword 1 at 0xCE2 through V1.
        c.A0 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
        c.V1 = 2148663296;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(3, c.V1); }
        e.WriteU32(c.S0 + 0x84, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 132 + c.S0, c.V0); }
        // The counter is read zero-extended, incremented and stored back truncated to 16 bits, so
        // 0xFFFF wraps to 0.
        c.V0 = e.ReadU16(c.A0 + 0xCE0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, 3296 + c.A0, c.V0); }
        // S1 = 1 is kept for the byte writes of 1 at record offsets 4 and 0x10.
        c.S1 = 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
        e.WriteU32(c.S0 + 0x7C, 0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, 124 + c.S0, 0); }
        e.WriteU16(c.V1 + 0xCE2, (ushort)c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, 3298 + c.V1, c.S1); }
        uint pgxp_p__s_6 = c.V0; c.V0 = c.V0 + 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, pgxp_p__s_6); }
        e.WriteU16(c.A0 + 0xCE0, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 3296 + c.A0, c.V0); }
        c.RA = 0x8010D4FC;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
        // A0 still holds the base address here, and the V0 this call returns is used as the record
        // index.
        CastlevaniaChronicles_main.func_80029768(c, m);
        c.V1 = c.V0;
        if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
        // For a negative index only V0 = index * 2 is computed and no record is written. The
        // object fields and the counter have already changed by then.
        if ((int)c.V1 < 0) {
            uint pgxp_p__s__7 = c.V1; c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, pgxp_p__s__7); }
        } else {
            // The offset is built from shifts and adds: index * 3, then times 15 (x * 16 - x),
            // then times 4, giving index * 180. For index 2 that is 6, then 90, then 360.
            uint pgxp_p__s__7 = c.V1; c.V0 = c.V1 << 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, pgxp_p__s__7); }
            uint pgxp_p__s__13 = c.V0; uint pgxp_p__t__7 = c.V1;
            c.V0 = pgxp_p__s__13 + pgxp_p__t__7;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, pgxp_p__s__13, pgxp_p__t__7); }
            // The low byte of the index is stored at object offset 8 before V1 is reused as the
            // record address.
            e.WriteU8(c.S0 + 0x8, (byte)c.V1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(8 + c.S0, c.V1); }
            uint pgxp_p__s__8 = c.V0; c.V1 = c.V0 << 4;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, pgxp_p__s__8); }
            uint pgxp_p__s__9 = c.V1; uint pgxp_p__t__8 = c.V0;
            c.V1 = pgxp_p__s__9 - pgxp_p__t__8;
            if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, pgxp_p__s__9, pgxp_p__t__8); }
            uint pgxp_p__s__10 = c.V1; c.V1 = c.V1 << 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, pgxp_p__s__10); }
            // The table base is this constant minus 22456. V1 = base + index * 180 is the record
            // that the writes below fill.
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            uint pgxp_p__s__11 = c.V0; c.V0 = c.V0 - 22456;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -22456, c.V0, pgxp_p__s__11); }
            uint pgxp_p__s__12 = c.V1; uint pgxp_p__t__9 = c.V0;
            c.V1 = pgxp_p__s__12 + pgxp_p__t__9;
            if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, pgxp_p__s__12, pgxp_p__t__9); }
            c.V0 = 255;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU8(c.V1 + 0x1, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(1 + c.V1, c.V0); }
            // The words at 0x58, 0x5C and 0x9C are copied from the object to the same offsets in
            // the record.
            c.V0 = e.ReadU32(c.S0 + 0x58);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, 88 + c.S0, c.V0); }
            e.WriteU32(c.V1 + 0x58, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 88 + c.V1, c.V0); }
            c.V0 = e.ReadU32(c.S0 + 0x5C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, 92 + c.S0, c.V0); }
            e.WriteU32(c.V1 + 0x5C, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 92 + c.V1, c.V0); }
            c.V0 = e.ReadU32(c.S0 + 0x9C);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, 156 + c.S0, c.V0); }
            e.WriteU32(c.V1 + 0x9C, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 156 + c.V1, c.V0); }
            // The object's word at 0xA0 is held in A0 and is stored last, at record offset 0xA0.
            c.A0 = e.ReadU32(c.S0 + 0xA0);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, 160 + c.S0, c.A0); }
            // 4294967288 is -8 as unsigned. The ushort cast stores 0xFFF8, so the halfwords at
            // 0x12 and 0x14 read back as -8 when signed.
            c.V0 = 4294967288;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU16(c.V1 + 0x12, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 18 + c.V1, c.V0); }
            e.WriteU16(c.V1 + 0x14, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 20 + c.V1, c.V0); }
            c.V0 = 16;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU16(c.V1 + 0x16, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 22 + c.V1, c.V0); }
            e.WriteU16(c.V1 + 0x18, (ushort)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 24 + c.V1, c.V0); }
            c.V0 = 2;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            e.WriteU32(c.V1 + 0x94, c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 148 + c.V1, c.V0); }
            // 64 is loaded here but stored later, as the byte at record offset 2, and stays in V0
            // as the result.
            c.V0 = 64;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Offsets 0x60, 0x64 and 0x74 and bytes 3 and 5 are cleared; bytes 4 and 0x10 get 1
            // from S1.
            e.WriteU32(c.V1 + 0x60, 0x0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, 96 + c.V1, 0); }
            e.WriteU32(c.V1 + 0x64, 0x0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, 100 + c.V1, 0); }
            e.WriteU8(c.V1 + 0x4, (byte)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(4 + c.V1, c.S1); }
            e.WriteU8(c.V1 + 0x3, 0x0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(3 + c.V1, 0); }
            e.WriteU8(c.V1 + 0x10, (byte)c.S1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(16 + c.V1, c.S1); }
            e.WriteU32(c.V1 + 0x74, 0x0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, 116 + c.V1, 0); }
            e.WriteU8(c.V1 + 0x2, (byte)c.V0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(2 + c.V1, c.V0); }
            e.WriteU8(c.V1 + 0x5, 0x0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(5 + c.V1, 0); }
            e.WriteU32(c.V1 + 0xA0, c.A0);
            if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, 160 + c.V1, c.A0); }
        }
    }
    // The epilogue runs on all three paths and restores RA, S1 and S0 from the slots the prologue
    // filled.
    c.RA = e.ReadU32(c.SP + 0x18);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, 24 + c.SP, c.RA); }
    c.S1 = e.ReadU32(c.SP + 0x14);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, 20 + c.SP, c.S1); }
    c.S0 = e.ReadU32(c.SP + 0x10);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, 16 + c.SP, c.S0); }
    uint pgxp_p__v_2 = c.SP; c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, pgxp_p__v_2); }
}

/// <summary>
/// The caller must already have lowered SP by 32 and saved S0, S1 and RA at 0x10, 0x14 and 0x18,
/// because this code reloads them and raises SP by 32. It also expects S0 to be the object, V0 the
/// value for offset 0x84, A0 the counter base and V1 the flag base. It skips func_8001497C and the
/// writes to 0x56 and 0x80.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
public static void func_8010D4DC_stage7(CpuContext c, IMemory m) {
    PSMemory e = (PSMemory)m;
    e.WriteU32(c.S0 + 0x84, c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 132 + c.S0, c.V0); }
    c.V0 = e.ReadU16(c.A0 + 0xCE0);
    if (Pgxp.CpuTracking) { PgxpCpu.Lh(2, 3296 + c.A0, c.V0); }
    c.S1 = 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(17, c.S1); }
    e.WriteU32(c.S0 + 0x7C, 0x0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, 124 + c.S0, 0); }
    // Here A0 and V1 come from the caller and need not be equal, so the counter and the flag may
    // be at different bases.
    e.WriteU16(c.V1 + 0xCE2, (ushort)c.S1);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(17, 3298 + c.V1, c.S1); }
    uint pgxp_p__s_6 = c.V0; c.V0 = c.V0 + 1;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, 1, c.V0, pgxp_p__s_6); }
    e.WriteU16(c.A0 + 0xCE0, (ushort)c.V0);
    if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 3296 + c.A0, c.V0); }
    // This is the same return address constant as in func_8010D4A4.
    c.RA = 0x8010D4FC;
    if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
    CastlevaniaChronicles_main.func_80029768(c, m);
    c.V1 = c.V0;
    if (Pgxp.CpuTracking) { PgxpCpu.Move(3, 2, c.V1); }
    // A negative index leaves V0 = index * 2 and writes nothing more.
    if ((int)c.V1 < 0) {
        uint pgxp_p__s__7 = c.V1; c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, pgxp_p__s__7); }
    } else {
        // This is the same index * 180 arithmetic as above; index 0 selects the record at the
        // table base itself.
        uint pgxp_p__s__7 = c.V1; c.V0 = c.V1 << 1;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(2, 3, 1, c.V0, pgxp_p__s__7); }
        uint pgxp_p__s__13 = c.V0; uint pgxp_p__t__7 = c.V1;
        c.V0 = pgxp_p__s__13 + pgxp_p__t__7;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(2, 2, 3, c.V0, pgxp_p__s__13, pgxp_p__t__7); }
        e.WriteU8(c.S0 + 0x8, (byte)c.V1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(8 + c.S0, c.V1); }
        uint pgxp_p__s__8 = c.V0; c.V1 = c.V0 << 4;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 2, 4, c.V1, pgxp_p__s__8); }
        uint pgxp_p__s__9 = c.V1; uint pgxp_p__t__8 = c.V0;
        c.V1 = pgxp_p__s__9 - pgxp_p__t__8;
        if (Pgxp.CpuTracking) { PgxpCpu.Sub(3, 3, 2, c.V1, pgxp_p__s__9, pgxp_p__t__8); }
        uint pgxp_p__s__10 = c.V1; c.V1 = c.V1 << 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Sll(3, 3, 2, c.V1, pgxp_p__s__10); }
        c.V0 = 2147876864;
        if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
        uint pgxp_p__s__11 = c.V0; c.V0 = c.V0 - 22456;
        if (Pgxp.CpuTracking) { PgxpCpu.Addi(2, 2, -22456, c.V0, pgxp_p__s__11); }
        uint pgxp_p__s__12 = c.V1; uint pgxp_p__t__9 = c.V0;
        c.V1 = pgxp_p__s__12 + pgxp_p__t__9;
        if (Pgxp.CpuTracking) { PgxpCpu.Add(3, 3, 2, c.V1, pgxp_p__s__12, pgxp_p__t__9); }
        c.V0 = 255;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU8(c.V1 + 0x1, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(1 + c.V1, c.V0); }
        c.V0 = e.ReadU32(c.S0 + 0x58);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, 88 + c.S0, c.V0); }
        e.WriteU32(c.V1 + 0x58, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 88 + c.V1, c.V0); }
        c.V0 = e.ReadU32(c.S0 + 0x5C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, 92 + c.S0, c.V0); }
        e.WriteU32(c.V1 + 0x5C, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 92 + c.V1, c.V0); }
        c.V0 = e.ReadU32(c.S0 + 0x9C);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(2, 156 + c.S0, c.V0); }
        e.WriteU32(c.V1 + 0x9C, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 156 + c.V1, c.V0); }
        // A0 now holds the object's 0xA0 word, so the counter base is no longer in A0 after this
        // point.
        c.A0 = e.ReadU32(c.S0 + 0xA0);
        if (Pgxp.CpuTracking) { PgxpCpu.Lw(4, 160 + c.S0, c.A0); }
        c.V0 = 4294967288;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.V1 + 0x12, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 18 + c.V1, c.V0); }
        e.WriteU16(c.V1 + 0x14, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 20 + c.V1, c.V0); }
        c.V0 = 16;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU16(c.V1 + 0x16, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 22 + c.V1, c.V0); }
        e.WriteU16(c.V1 + 0x18, (ushort)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sh(2, 24 + c.V1, c.V0); }
        c.V0 = 2;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU32(c.V1 + 0x94, c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(2, 148 + c.V1, c.V0); }
        // V0 = 64 is stored as the byte at offset 2 and is the result on this path.
        c.V0 = 64;
        if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
        e.WriteU32(c.V1 + 0x60, 0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, 96 + c.V1, 0); }
        e.WriteU32(c.V1 + 0x64, 0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, 100 + c.V1, 0); }
        e.WriteU8(c.V1 + 0x4, (byte)c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(4 + c.V1, c.S1); }
        e.WriteU8(c.V1 + 0x3, 0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(3 + c.V1, 0); }
        e.WriteU8(c.V1 + 0x10, (byte)c.S1);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(16 + c.V1, c.S1); }
        e.WriteU32(c.V1 + 0x74, 0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(0, 116 + c.V1, 0); }
        e.WriteU8(c.V1 + 0x2, (byte)c.V0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(2 + c.V1, c.V0); }
        e.WriteU8(c.V1 + 0x5, 0x0);
        if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(5 + c.V1, 0); }
        // This is the last record write; it places the object's 0xA0 word into the record.
        e.WriteU32(c.V1 + 0xA0, c.A0);
        if (Pgxp.CpuTracking) { PgxpCpu.Sw(4, 160 + c.V1, c.A0); }
    }
    // The restore reads slots this function never wrote, which is why the caller's prologue is
    // required.
    c.RA = e.ReadU32(c.SP + 0x18);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, 24 + c.SP, c.RA); }
    c.S1 = e.ReadU32(c.SP + 0x14);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, 20 + c.SP, c.S1); }
    c.S0 = e.ReadU32(c.SP + 0x10);
    if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, 16 + c.SP, c.S0); }
    // The frame is released here even though it was allocated before entry.
    uint pgxp_p__v_2 = c.SP; c.SP = c.SP + 32u;
    if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 32, c.SP, pgxp_p__v_2); }
}
    }
}
