/*
 * Updates one object per call. The object's base address comes in A0 and stays in S0, and all of
 * its state lives at fixed byte offsets from that address. A nonzero byte at +11 runs a one-time
 * setup first: the value 1 picks one setup, and any larger value picks another. A window test on
 * the object's position, built from two global halfwords, then either clears the object or lets it
 * move. For an object that moves, the byte at +5 picks one of four modes. Two 30-byte tables are
 * copied into the stack frame and indexed by the word at +116. An update that is not paused ends
 * by writing the halfwords at +18 through +24 and stepping the counter at +84.
 */
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using System.Runtime.CompilerServices;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage3 {
        /// <summary>
        /// Expects A0 to hold the object's base address and returns no result. SP, S0 and RA are
        /// back at their entry values on exit. V0, V1, A0 to A3, T0 and T1 keep whatever the last
        /// path left in them. Object fields are changed in place through mem, so the caller sees
        /// the updated object once this returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_80104AB0(CpuContext c, IMemory m) {
            // The explicit cast needs m to be a PSMemory at run time. Any other IMemory
            // implementation throws InvalidCastException here, before SP or any object field has
            // been changed.
            PSMemory mem = (PSMemory)m;
            uint var_sp_SP_Orig;
            // The old SP is kept in a local only so the tracker can be given both the old and the
            // new value. The 0x58-byte (88-byte) frame holds the first table at 0x10 to 0x2D and
            // the second table at 0x30 to 0x4D. The saved S0 sits at 0x50 and the saved RA at
            // 0x54.
            var_sp_SP_Orig = c.SP;
            c.SP = (uint)(c.SP - 0x58);
            // Every state change in this method is followed by a PgxpCpu call guarded by
            // Pgxp.CpuTracking, so with tracking off only the plain register and memory updates
            // run. The first numeric arguments are register indices: 29 goes with c.SP, 16 with
            // c.S0, 31 with c.RA, 2 with c.V0 and 3 with c.V1. Invalidate and InvalidateMem are
            // the calls used after byte loads and unaligned or byte stores.
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -88, c.SP, var_sp_SP_Orig);
            // S0 is saved before it is overwritten because the epilogue reloads it from SP+0x50.
            // The caller gets its S0 back only if this slot stays untouched until the end.
            mem.WriteU32((uint)(c.SP + 0x50), c.S0);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x50), c.S0);
            // From here on every object field is addressed through S0. A0 is reused below as a
            // scratch register, a mode constant and a call argument, so it cannot serve as the
            // base.
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            // V0 becomes 0x80100000. Adding 0x3C4 gives T1, the source address of the first
            // 30-byte table. The second table, near the end, uses the same base plus 0x3A4.
            c.V0 = 2148532224;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            mem.WriteU32((uint)(c.SP + 0x54), c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x54), c.RA);
            uint pre_var_v0 = c.V0;
            c.T1 = (uint)(c.V0 + 0x3C4);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, 964, c.T1, pre_var_v0);
            // Each ReadWordLeft at offset+3 followed by ReadWordRight at offset+0 builds one full
            // 32-bit word from an address that need not be 4-byte aligned. The previous contents
            // of A2, A3 and T0 are fully replaced once both halves have been read, so their values
            // on entry do not survive.
            c.A2 = mem.ReadWordLeft(c.A2, (uint)(c.T1 + 3));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A2 = mem.ReadWordRight(c.A2, (uint)(c.T1 + 0));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A3 = mem.ReadWordLeft(c.A3, (uint)(c.T1 + 7));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = mem.ReadWordRight(c.A3, (uint)(c.T1 + 4));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = mem.ReadWordLeft(c.T0, (uint)(c.T1 + 11));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, (uint)(c.T1 + 8));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            // The matching WriteWordLeft and WriteWordRight pairs store each word at SP+0x10, 0x14
            // and 0x18 without needing alignment. Together with the next two groups, the copy
            // fills 30 bytes: seven words plus two single bytes.
            mem.WriteWordLeft((uint)(c.SP + 0x13), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x13), c.A2);
            mem.WriteWordRight((uint)(c.SP + 0x10), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x10), c.A2);
            mem.WriteWordLeft((uint)(c.SP + 0x17), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x17), c.A3);
            mem.WriteWordRight((uint)(c.SP + 0x14), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x14), c.A3);
            mem.WriteWordLeft((uint)(c.SP + 0x1B), c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1B), c.T0);
            mem.WriteWordRight((uint)(c.SP + 0x18), c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x18), c.T0);
            // The second group copies source bytes 12 to 23 to SP+0x1C to 0x27. It reuses A2, A3
            // and T0 in the same way as the first group, so the read-then-write order within each
            // group must hold.
            c.A2 = mem.ReadWordLeft(c.A2, (uint)(c.T1 + 15));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A2 = mem.ReadWordRight(c.A2, (uint)(c.T1 + 12));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A3 = mem.ReadWordLeft(c.A3, (uint)(c.T1 + 19));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.A3 = mem.ReadWordRight(c.A3, (uint)(c.T1 + 16));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = mem.ReadWordLeft(c.T0, (uint)(c.T1 + 23));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            c.T0 = mem.ReadWordRight(c.T0, (uint)(c.T1 + 20));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            mem.WriteWordLeft((uint)(c.SP + 0x1F), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1F), c.A2);
            mem.WriteWordRight((uint)(c.SP + 0x1C), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x1C), c.A2);
            mem.WriteWordLeft((uint)(c.SP + 0x23), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x23), c.A3);
            mem.WriteWordRight((uint)(c.SP + 0x20), c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x20), c.A3);
            mem.WriteWordLeft((uint)(c.SP + 0x27), c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x27), c.T0);
            mem.WriteWordRight((uint)(c.SP + 0x24), c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x24), c.T0);
            c.A2 = mem.ReadWordLeft(c.A2, (uint)(c.T1 + 27));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            c.A2 = mem.ReadWordRight(c.A2, (uint)(c.T1 + 24));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
            // The last two bytes are sign-extended into A3 and T0, then truncated back to bytes
            // when stored at SP+0x2C and SP+0x2D, so the stored bytes equal the source bytes. The
            // table is read later as 15 two-byte entries: a signed x byte, then a y byte.
            c.A3 = (uint)(sbyte)mem.ReadU8((uint)(c.T1 + 28));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
            c.T0 = (uint)(sbyte)mem.ReadU8((uint)(c.T1 + 29));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
            mem.WriteWordLeft((uint)(c.SP + 0x2B), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x2B), c.A2);
            mem.WriteWordRight((uint)(c.SP + 0x28), c.A2);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x28), c.A2);
            mem.WriteU8((uint)(c.SP + 0x2C), (byte)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x2C), c.A3);
            mem.WriteU8((uint)(c.SP + 0x2D), (byte)c.T0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x2D), c.T0);
            // The byte at +11 is a setup request. With 0, setup is skipped. With 1, the object is
            // placed relative to a record in global memory. Any other value flips and halves the
            // values at +100 and +96 and switches the object to mode 3.
            c.V0 = mem.ReadU8((uint)(c.S0 + 11));
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            // A0 gets 1 on both sides because the >1 path stores A0 into +132 as a direction. With
            // 0, A0 is overwritten before it is read again, at the window test.
            if (c.V0 == 0) {
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
            } else {
                c.A0 = 1;
                if (Pgxp.CpuTracking) PgxpCpu.Const(4, c.A0);
                if (c.V0 != c.A0) {
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The branch below leaves +100 holding minus its absolute value. If +100 is ≤
                    // 0, the negated copy in V0 is discarded and memory keeps the original value.
                    // If it is positive, the negation is stored. For example, 0x500 becomes
                    // -0x500, while -0x500 stays -0x500.
                    c.V0 = mem.ReadU32((uint)(c.S0 + 100));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 100), c.V0);
                    if ((int)c.V0 <= 0) {
                        uint x_dist_orig = c.V0;
                        c.V0 = 0u - x_dist_orig;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, x_dist_orig);
                    } else {
                        uint x_dist_orig2 = c.V0;
                        c.V0 = 0u - x_dist_orig2;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, x_dist_orig2);
                        mem.WriteU32((uint)(c.S0 + 100), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 100), c.V0);
                    }
                    // Re-reading +100 picks up whichever value the branch left in memory, so V1 is
                    // the non-positive value in either case.
                    c.V1 = mem.ReadU32((uint)(c.S0 + 100));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 100), c.V1);
                    c.V0 = 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The mode byte at +5 becomes 3, and +3 is cleared in the same way as on every
                    // mode change in this method.
                    mem.WriteU8((uint)(c.S0 + 5), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 5), c.V0);
                    mem.WriteU8((uint)(c.S0 + 3), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 3), 0);
                    uint val_v1_temp = c.V1;
                    // Adding the sign bit (V1 >> 31, which is 0 or 1) before the arithmetic shift
                    // makes the halving round toward zero instead of down. For example, -1281
                    // becomes (-1281 + 1) >> 1 = -640, where a plain shift would give -641.
                    c.V0 = c.V1 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, val_v1_temp);
                    uint val_v0_temp3 = c.V1;
                    uint sign_v1 = c.V0;
                    c.V1 = val_v0_temp3 + sign_v1;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, val_v0_temp3, sign_v1);
                    // +96 is halved toward zero with the same sign-bit trick. For example, -3
                    // becomes (-3 + 1) >> 1 = -1, and 7 becomes 3. The result is stored at 150 or
                    // 157, inside the branch on the byte at +12.
                    c.V0 = mem.ReadU32((uint)(c.S0 + 96));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 96), c.V0);
                    uint val_v1_temp2 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 1, c.V1, val_v1_temp2);
                    mem.WriteU32((uint)(c.S0 + 100), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 100), c.V1);
                    uint val_v0_temp4 = c.V0;
                    c.V1 = c.V0 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(3, 2, 31, c.V1, val_v0_temp4);
                    uint half_lhs = c.V0;
                    uint half_rhs = c.V1;
                    c.V0 = half_lhs + half_rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, half_lhs, half_rhs);
                    // The signed byte at +12 sets the mode-3 direction word at +132. A value ≤ 0
                    // (including any byte ≥ 0x80) gives -1, and a positive value gives 1 from A0.
                    // Both sides store the same halved +96 first.
                    c.V1 = (uint)(sbyte)mem.ReadU8((uint)(c.S0 + 12));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint val_v0_temp5 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, val_v0_temp5);
                    if ((int)c.V1 <= 0) {
                        mem.WriteU32((uint)(c.S0 + 96), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 96), c.V0);
                        c.V0 = uint.MaxValue;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU32((uint)(c.S0 + 132), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 132), c.V0);
                    } else {
                        mem.WriteU32((uint)(c.S0 + 96), c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 96), c.V0);
                        mem.WriteU32((uint)(c.S0 + 132), c.A0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S0 + 132), c.A0);
                    }
                } else {
                    // Setup for the value 1. The object's +88 is read into V1 before anything is
                    // written. +8 becomes 1, the words at +100 and +96 are zeroed, the mode at +5
                    // becomes 2 and +3 is cleared.
                    c.V0 = 2;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.V1 = mem.ReadU32((uint)(c.S0 + 88));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 88), c.V1);
                    mem.WriteU8((uint)(c.S0 + 8), (byte)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 8), c.A0);
                    // A0 = 0x80060000. Subtracting 0x57F8 addresses a record at 0x8005A808. Its
                    // word at +0, its word at +4 and its byte at +0x24 are used below and again in
                    // mode 2.
                    c.A0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(4, c.A0);
                    mem.WriteU32((uint)(c.S0 + 100), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 100), 0);
                    mem.WriteU32((uint)(c.S0 + 96), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 96), 0);
                    mem.WriteU8((uint)(c.S0 + 5), (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 5), c.V0);
                    mem.WriteU8((uint)(c.S0 + 3), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 3), 0);
                    c.V0 = mem.ReadU32((uint)(c.A0 - 0x57F8));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 - 0x57F8), c.V0);
                    uint diff_x_lhs = c.V1;
                    uint diff_x_rhs = c.V0;
                    // The x offset is (+88 minus the record's first word) / 256, rounded toward
                    // zero. The bias of 255 is added only when the difference is negative. For
                    // example, -0x180 becomes -0x81, and >> 8 gives -1, where a plain shift would
                    // give -2. A difference of 0x2000 gives 32.
                    c.V0 = diff_x_lhs - diff_x_rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, diff_x_lhs, diff_x_rhs);
                    if ((int)c.V0 >= 0) {
                        uint dist_x_orig = c.A0;
                        // Both sides move A0 to the record address itself. This lets the y word at
                        // +4 and the byte at +0x24 be read with small offsets.
                        c.A0 = (uint)(c.A0 - 0x57F8);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, dist_x_orig);
                    } else {
                        uint dist_y_orig = c.A0;
                        c.A0 = (uint)(c.A0 - 0x57F8);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, -22520, c.A0, dist_y_orig);
                        uint val_v0_x2 = c.V0;
                        c.V0 = (uint)(c.V0 + 0xFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, val_v0_x2);
                    }
                    c.V1 = mem.ReadU32((uint)(c.S0 + 92));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 92), c.V1);
                    uint pre_sra_v0_1 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, pre_sra_v0_1);
                    // The x offset is stored at +120. Mode 2 adds it back, scaled by 256, to the
                    // record's first word each update, and flips its sign when the record's +0x24
                    // byte changes.
                    mem.WriteU32((uint)(c.S0 + 120), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 120), c.V0);
                    c.V0 = mem.ReadU32((uint)(c.A0 + 0x4));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 0x4), c.V0);
                    uint diff_y_lhs = c.V1;
                    uint diff_y_rhs = c.V0;
                    // The y offset (+92 minus the record's word at +4) uses the same toward-zero
                    // division by 256 and is stored at +124 for mode 2.
                    c.V0 = diff_y_lhs - diff_y_rhs;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 3, 2, c.V0, diff_y_lhs, diff_y_rhs);
                    if ((int)c.V0 < 0) {
                        uint val_v0_x3 = c.V0;
                        c.V0 = (uint)(c.V0 + 0xFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 255, c.V0, val_v0_x3);
                    }
                    uint pre_sra_v0_2 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, pre_sra_v0_2);
                    mem.WriteU32((uint)(c.S0 + 124), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 124), c.V0);
                    // The record's byte at +0x24 is copied into the word at +128 so that mode 2
                    // can notice when it changes. +86 is set to 128 and serves as the mode-2
                    // countdown, and +2 is cleared.
                    c.V1 = mem.ReadU8((uint)(c.A0 + 0x24));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    c.V0 = 128;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    mem.WriteU8((uint)(c.S0 + 2), 0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 2), 0);
                    mem.WriteU16((uint)(c.S0 + 86), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 86), c.V0);
                    mem.WriteU32((uint)(c.S0 + 128), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 128), c.V1);
                }
                // Both nonzero setup paths clear +16 and then +11 itself. Setup therefore runs
                // only once per request, and the next call skips straight to the window test.
                mem.WriteU8((uint)(c.S0 + 16), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 16), 0);
                mem.WriteU8((uint)(c.S0 + 11), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 11), 0);
            }
            // Window test. The object's x is +88 divided by 256 toward zero, with the bias of 255
            // added only for negative values. For example, +88 = 0x12000 gives x = 0x120.
            c.V1 = mem.ReadU32((uint)(c.S0 + 88));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 88), c.V1);
            if ((int)c.V1 >= 0) {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
            } else {
                c.A0 = c.V1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(4, 3, c.A0);
                uint val_v1_round = c.V1;
                c.A0 = (uint)(c.V1 + 0xFF);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 3, 255, c.A0, val_v1_round);
            }
            c.V0 = 2147876864;
            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            // A1 is the signed halfword at 0x80059248 (0x80060000 - 0x6DB8). The x window runs
            // from A1 - 128 to A1 + 384, both ends included.
            c.A1 = (uint)(short)mem.ReadU16((uint)(c.V0 - 0x6DB8));
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, (uint)(c.V0 - 0x6DB8), c.A1);
            uint val_a0_dzp = c.A0;
            c.A0 = (uint)((int)c.A0 >> 8);
            if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 8, c.A0, val_a0_dzp);
            uint val_a1_dzq = c.A1;
            // If x < A1 - 128, the object is outside on the left. For example, with A1 = 1000, any
            // x below 872 fails this test.
            c.V0 = (uint)(c.A1 - 0x80);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, -128, c.V0, val_a1_dzq);
            uint left_lhs = c.A0;
            uint left_rhs = c.V0;
            c.V0 = (int)left_lhs < (int)left_rhs ? 1U : 0U;
            if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 4, 2, c.V0, left_lhs, left_rhs);
            // onScreen starts false. The left-fail branch only recomputes V0 and leaves onScreen
            // false, so the clear at 304 runs for that case.
            bool onScreen = false;
            if (c.V0 != 0) {
                uint val_a1_dzt = c.A1;
                c.V0 = (uint)(c.A1 + 0x180);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 384, c.V0, val_a1_dzt);
            } else {
                uint val_a1_dzu = c.A1;
                c.V0 = (uint)(c.A1 + 0x180);
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 5, 384, c.V0, val_a1_dzu);
                uint right_lhs = c.V0;
                uint right_rhs = c.A0;
                // The right test fails when A1 + 384 < x. With A1 = 1000, x = 1384 still passes
                // and x = 1385 fails.
                c.V0 = (int)right_lhs < (int)right_rhs ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 4, c.V0, right_lhs, right_rhs);
                if (c.V0 == 0) {
                    // y is +92 divided by 256 toward zero, with the same bias of 255 for negative
                    // values. It is compared against a second signed halfword at 0x8005924A, two
                    // bytes past the x reference.
                    c.V1 = mem.ReadU32((uint)(c.S0 + 92));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 92), c.V1);
                    if ((int)c.V1 >= 0) {
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 2147876864;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        uint val_v1_dzx = c.V1;
                        c.V1 = (uint)(c.V1 + 0xFF);
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 255, c.V1, val_v1_dzx);
                    }
                    uint address1 = (uint)(c.V0 - 0x6DB6);
                    c.V0 = (uint)(short)mem.ReadU16(address1);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address1, c.V0);
                    uint val_v1_dzy = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, val_v1_dzy);
                    uint val_v0_dzz = c.V0;
                    // The object is kept only when y ≤ that reference + 360. There is no lower
                    // bound on y, so any small or negative y passes.
                    c.V0 = (uint)(c.V0 + 0x168);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 360, c.V0, val_v0_dzz);
                    uint bottom_lhs = c.V0;
                    uint bottom_rhs = c.V1;
                    c.V0 = (int)bottom_lhs < (int)bottom_rhs ? 1U : 0U;
                    if (Pgxp.CpuTracking) PgxpCpu.Slt(2, 2, 3, c.V0, bottom_lhs, bottom_rhs);
                    onScreen = c.V0 == 0;
                }
            }
            // Outside the window, the bytes at +1, +4 and +3 are cleared. No movement, no table
            // lookup and no counter update happen on this path. The same three bytes are cleared
            // when the mode-1 and mode-2 timers run out.
            if (!onScreen) {
                mem.WriteU8((uint)(c.S0 + 1), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 1), 0);
                mem.WriteU8((uint)(c.S0 + 4), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 4), 0);
                mem.WriteU8((uint)(c.S0 + 3), 0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 3), 0);
            } else {
                // The unsigned comparison against 2 makes only modes 0 and 1 check the global
                // halfword at 0x8005931C. A nonzero value there pauses those modes for this call.
                // Modes 2 and 3 never read it.
                c.V0 = mem.ReadU8((uint)(c.S0 + 5));
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint val_v0_opp = c.V0;
                c.V0 = c.V0 < 2 ? 1U : 0U;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 2, c.V0, val_v0_opp);
                bool halted = false;
                // Both sides load 0x80060000 into V0. Only the side for modes 0 and 1 uses it as a
                // base. The other side's value is overwritten by the load at 330 before it is
                // read.
                if (c.V0 == 0) {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                } else {
                    c.V0 = 2147876864;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint address2 = (uint)(c.V0 - 0x6CE4);
                    c.V0 = mem.ReadU16(address2);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, address2, c.V0);
                    halted = c.V0 != 0;
                }
                if (!halted) {
                    // Movement step. The words at +136 and +140 accumulate +96 and +100, and +88
                    // and +92 are set to those sums shifted right by 8 with a plain arithmetic
                    // shift (rounding down). For example, +136 = 0x12345 plus +96 = 0x100 gives
                    // 0x12445, and +88 becomes 0x124.
                    c.V0 = mem.ReadU32((uint)(c.S0 + 136));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 136), c.V0);
                    c.V1 = mem.ReadU32((uint)(c.S0 + 140));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 140), c.V1);
                    c.A1 = mem.ReadU32((uint)(c.S0 + 100));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0 + 100), c.A1);
                    c.A0 = mem.ReadU32((uint)(c.S0 + 96));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 96), c.A0);
                    uint val_v1_dzab = c.V1;
                    uint val_a1_dzac = c.A1;
                    c.V1 = val_v1_dzab + val_a1_dzac;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 5, c.V1, val_v1_dzab, val_a1_dzac);
                    // +140 is written before +136, and each shifted copy is written right after
                    // its sum. Mode 2 later overwrites +88 and +92 directly without touching +136
                    // and +140.
                    mem.WriteU32((uint)(c.S0 + 140), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 140), c.V1);
                    uint pre_sra_v1_1 = c.V1;
                    c.V1 = (uint)((int)c.V1 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 8, c.V1, pre_sra_v1_1);
                    mem.WriteU32((uint)(c.S0 + 92), c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 92), c.V1);
                    // The mode byte is re-read after the accumulation, so the dispatch below sees
                    // any value a setup path wrote earlier in this call.
                    c.V1 = mem.ReadU8((uint)(c.S0 + 5));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    uint val_v0_dzae = c.V0;
                    uint val_a0_dzaf = c.A0;
                    c.V0 = val_v0_dzae + val_a0_dzaf;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 4, c.V0, val_v0_dzae, val_a0_dzaf);
                    mem.WriteU32((uint)(c.S0 + 136), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 136), c.V0);
                    uint pre_sra_v0_3 = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 8, c.V0, pre_sra_v0_3);
                    mem.WriteU32((uint)(c.S0 + 88), c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 88), c.V0);
                    c.V0 = 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // Mode 1: a countdown at +86. The Slti result is overwritten at once by the
                    // halfword load, so V0 only matters from 368 on.
                    if (c.V1 == c.V0) {
                        uint val_v1_mode1 = c.V1;
                        c.V0 = (int)c.V1 < 2 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, val_v1_mode1);
                        c.V0 = mem.ReadU16((uint)(c.S0 + 86));
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 86), c.V0);
                        uint timer1_orig = c.V0;
                        // The decremented value is masked to 16 bits before the test, so only the
                        // halfword matters. A count of 0 wraps to 0xFFFF and keeps running. A
                        // count of 1 reaches 0 and clears +1, +4 and +3.
                        c.V0 = c.V0 - 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, timer1_orig);
                        mem.WriteU16((uint)(c.S0 + 86), (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 86), c.V0);
                        uint timer1_mask = c.V0;
                        c.V0 = c.V0 & 0xFFFF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, timer1_mask);
                        if (c.V0 == 0) {
                            c.V0 = 2148532224;
                            if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                            mem.WriteU8((uint)(c.S0 + 1), 0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 1), 0);
                            mem.WriteU8((uint)(c.S0 + 4), 0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 4), 0);
                            mem.WriteU8((uint)(c.S0 + 3), 0);
                            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 3), 0);
                        }
                    } else {
                        uint val_v1_dzag = c.V1;
                        // For modes other than 1, the signed test splits off 0 (the byte is
                        // unsigned, so only 0 is below 2 here) from 2 and above. Any mode of 4 or
                        // more falls through with no mode-specific work.
                        c.V0 = (int)c.V1 < 2 ? 1U : 0U;
                        if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, 2, c.V0, val_v1_dzag);
                        if (c.V0 == 0) {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Mode 2 follows the record at 0x8005A808 using the offsets saved at
                            // setup. The countdown at +86 starts at 128 from setup, so the 128th
                            // mode-2 update finds it at 0 and clears the object.
                            if (c.V1 == c.V0) {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                c.V0 = mem.ReadU16((uint)(c.S0 + 86));
                                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 86), c.V0);
                                uint timer2_orig = c.V0;
                                c.V0 = c.V0 - 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, timer2_orig);
                                mem.WriteU16((uint)(c.S0 + 86), (ushort)c.V0);
                                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 86), c.V0);
                                uint timer2_mask = c.V0;
                                c.V0 = c.V0 & 0xFFFF;
                                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 65535, c.V0, timer2_mask);
                                if (c.V0 != 0) {
                                    c.A1 = 2147876864;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                    uint val_a1_player = c.A1;
                                    c.A0 = (uint)(c.A1 - 0x57F8);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 5, -22520, c.A0, val_a1_player);
                                    // If the record's byte at +0x24 no longer matches the copy
                                    // kept at +128, the x offset at +120 is negated and the byte
                                    // at +6 has its low bit flipped. The flip happens once per
                                    // change, because the current byte is saved back at 486.
                                    c.V1 = mem.ReadU8((uint)(c.A0 + 0x24));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.V0 = mem.ReadU32((uint)(c.S0 + 128));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 128), c.V0);
                                    if (c.V0 != c.V1) {
                                        c.V0 = mem.ReadU32((uint)(c.S0 + 120));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 120), c.V0);
                                        c.V1 = mem.ReadU8((uint)(c.S0 + 6));
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                        uint pre_neg_v0 = c.V0;
                                        c.V0 = 0u - pre_neg_v0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, pre_neg_v0);
                                        uint val_v1_opp = c.V1;
                                        c.V1 = c.V1 ^ 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 1, c.V1, val_v1_opp);
                                        mem.WriteU32((uint)(c.S0 + 120), c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 120), c.V0);
                                        mem.WriteU8((uint)(c.S0 + 6), (byte)c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 6), c.V1);
                                    }
                                    // x becomes the record's first word plus (+120 << 8). For
                                    // example, an offset of 32 and a record x of 0x10000 give +88
                                    // = 0x12000, the inverse of the division done at setup.
                                    c.V0 = mem.ReadU32((uint)(c.S0 + 120));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 120), c.V0);
                                    c.V1 = mem.ReadU32((uint)(c.A1 - 0x57F8));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.A1 - 0x57F8), c.V1);
                                    uint val_v0_sll8_2 = c.V0;
                                    c.V0 = c.V0 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 8, c.V0, val_v0_sll8_2);
                                    uint val_v1_add2 = c.V1;
                                    uint val_v0_add2 = c.V0;
                                    c.V1 = val_v1_add2 + val_v0_add2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, val_v1_add2, val_v0_add2);
                                    mem.WriteU32((uint)(c.S0 + 88), c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 88), c.V1);
                                    // Bit 1 of the record's halfword at +0x18 chooses the y
                                    // offset. With the bit clear, +124 is used unchanged. With the
                                    // bit set, it is halved toward zero and 8 is added. For
                                    // example, -20 becomes -10 + 8 = -2.
                                    c.V0 = mem.ReadU16((uint)(c.A0 + 0x18));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.A0 + 0x18), c.V0);
                                    c.V1 = mem.ReadU32((uint)(c.S0 + 124));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 124), c.V1);
                                    uint val_v0_andi = c.V0;
                                    c.V0 = c.V0 & 2;
                                    if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 2, c.V0, val_v0_andi);
                                    if (c.V0 == 0) {
                                        uint val_v1_srl31 = c.V1;
                                        c.V0 = c.V1 >> 31;
                                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, val_v1_srl31);
                                    } else {
                                        uint val_v1_srl31b2 = c.V1;
                                        c.V0 = c.V1 >> 31;
                                        if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, val_v1_srl31b2);
                                        // The halving adds the sign bit first so that negative
                                        // offsets round toward zero. For example, -21 becomes (-21
                                        // + 1) >> 1 = -10, not -11.
                                        uint offset_lhs = c.V1;
                                        uint offset_rhs = c.V0;
                                        c.V0 = offset_lhs + offset_rhs;
                                        if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, offset_lhs, offset_rhs);
                                        uint offset_half = c.V0;
                                        c.V0 = (uint)((int)c.V0 >> 1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, offset_half);
                                        uint offset_plus8 = c.V0;
                                        c.V1 = c.V0 + 8;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 8, c.V1, offset_plus8);
                                    }
                                    // y becomes the record's word at +4 plus the chosen offset <<
                                    // 8. With an offset of -2, +92 lands 0x200 below the record's
                                    // y.
                                    c.V0 = mem.ReadU32((uint)(c.A0 + 0x4));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.A0 + 0x4), c.V0);
                                    uint val_v1_sll8_2 = c.V1;
                                    c.V1 = c.V1 << 8;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 8, c.V1, val_v1_sll8_2);
                                    uint pos_y_lhs = c.V0;
                                    uint pos_y_rhs = c.V1;
                                    c.V0 = pos_y_lhs + pos_y_rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, pos_y_lhs, pos_y_rhs);
                                    mem.WriteU32((uint)(c.S0 + 92), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 92), c.V0);
                                    // Saving the current byte at +128 is what makes the comparison
                                    // at 418 detect only changes since the last update.
                                    c.V0 = mem.ReadU8((uint)(c.A0 + 0x24));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    mem.WriteU32((uint)(c.S0 + 128), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 128), c.V0);
                                } else {
                                    // When the mode-2 countdown reaches 0, only +1, +4 and +3 are
                                    // cleared. A1 is loaded but is not read on this path.
                                    c.A1 = 2147876864;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(5, c.A1);
                                    mem.WriteU8((uint)(c.S0 + 1), 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 1), 0);
                                    mem.WriteU8((uint)(c.S0 + 4), 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 4), 0);
                                    mem.WriteU8((uint)(c.S0 + 3), 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 3), 0);
                                }
                            } else {
                                c.V0 = 3;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // Mode 3 steps the index at +116 by the direction in +132 and
                                // reverses the direction at either end, so the index runs back and
                                // forth between 0 and 14.
                                if (c.V1 == c.V0) {
                                    c.V0 = 2148532224;
                                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                    c.V0 = mem.ReadU32((uint)(c.S0 + 132));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 132), c.V0);
                                    bool reverse = false;
                                    // A direction ≥ 0 counts up. At 14 the incremented value is
                                    // dropped and the index stays 14 while the direction reverses.
                                    // For example, direction 1 with index 14 gives direction -1
                                    // and index 14, and the following calls give 13, 12 and so on.
                                    if ((int)c.V0 >= 0) {
                                        c.V0 = 14;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        c.V1 = mem.ReadU32((uint)(c.S0 + 116));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 116), c.V1);
                                        if (c.V1 != c.V0) {
                                            uint pre_inc = c.V1;
                                            c.V0 = c.V1 + 1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, pre_inc);
                                            mem.WriteU32((uint)(c.S0 + 116), c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 116), c.V0);
                                        } else {
                                            uint pre_inc2 = c.V1;
                                            c.V0 = c.V1 + 1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 1, c.V0, pre_inc2);
                                            reverse = true;
                                        }
                                    } else {
                                        // A negative direction counts down. At 0 the decremented
                                        // value is dropped, so the index stays 0 and never goes
                                        // negative. Because of these two end checks, the index
                                        // stays within the 15 entries of each table.
                                        c.V0 = 14;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                        c.V0 = mem.ReadU32((uint)(c.S0 + 116));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 116), c.V0);
                                        if (c.V0 == 0) {
                                            uint val_v0_dec = c.V0;
                                            c.V0 = c.V0 - 1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, val_v0_dec);
                                            reverse = true;
                                        } else {
                                            uint val_v0_dec2 = c.V0;
                                            c.V0 = c.V0 - 1;
                                            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -1, c.V0, val_v0_dec2);
                                            mem.WriteU32((uint)(c.S0 + 116), c.V0);
                                            if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 116), c.V0);
                                        }
                                    }
                                    // Reversal flips the low bit of the byte at +6, which later
                                    // mirrors the x read from the second table, and negates the
                                    // direction word at +132.
                                    if (reverse) {
                                        c.V0 = mem.ReadU8((uint)(c.S0 + 6));
                                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                        c.V1 = mem.ReadU32((uint)(c.S0 + 132));
                                        if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 132), c.V1);
                                        uint val_v0_opp3 = c.V0;
                                        c.V0 = c.V0 ^ 1;
                                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, val_v0_opp3);
                                        uint val_v1_pre_neg2 = c.V1;
                                        c.V1 = 0u - val_v1_pre_neg2;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, val_v1_pre_neg2);
                                        mem.WriteU8((uint)(c.S0 + 6), (byte)c.V0);
                                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 6), c.V0);
                                        mem.WriteU32((uint)(c.S0 + 132), c.V1);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.S0 + 132), c.V1);
                                    }
                                    // Every mode-3 update adds 0x2000 to +100, and the next
                                    // update's step at 330 adds +100 to the accumulator at +140.
                                    c.V0 = mem.ReadU32((uint)(c.S0 + 100));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 100), c.V0);
                                    uint val_v0_add8192 = c.V0;
                                    c.V0 = c.V0 + 0x2000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 8192, c.V0, val_v0_add8192);
                                    mem.WriteU32((uint)(c.S0 + 100), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 100), c.V0);
                                }
                            }
                        } else {
                            c.V0 = 2;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            // Mode 0. The entry at index +116 in the first stack table gives an x
                            // and a y step. The position plus that step is passed to
                            // func_80028780, and its result decides whether the object switches to
                            // mode 1.
                            if (c.V1 == 0) {
                                c.V0 = 2148532224;
                                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                                c.V0 = mem.ReadU8((uint)(c.S0 + 6));
                                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                c.V1 = mem.ReadU32((uint)(c.S0 + 116));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 116), c.V1);
                                // With a nonzero byte at +6, the entry's signed x is negated. For
                                // example, an x byte of 0x03 gives -3. Both branches leave the
                                // entry's second byte shifted to the top of V0, ready for sign
                                // extension.
                                if (c.V0 != 0) {
                                    uint sp_table_a = c.SP;
                                    c.V0 = (uint)(c.SP + 0x10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, sp_table_a);
                                    uint pre_sll_v1_1 = c.V1;
                                    c.V1 = c.V1 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, pre_sll_v1_1);
                                    uint entry_lhs = c.V0;
                                    uint entry_rhs = c.V1;
                                    c.V0 = entry_lhs + entry_rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, entry_lhs, entry_rhs);
                                    c.V1 = (uint)(sbyte)mem.ReadU8(c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                                    c.V0 = mem.ReadU8((uint)(c.V0 + 1));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    uint step_x_orig = c.V1;
                                    c.A0 = 0u - step_x_orig;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(4, 0, 3, c.A0, 0, step_x_orig);
                                    uint pre_sll_step_a = c.V0;
                                    c.V0 = c.V0 << 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, pre_sll_step_a);
                                } else {
                                    uint sp_table_b = c.SP;
                                    c.V0 = (uint)(c.SP + 0x10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 29, 16, c.V0, sp_table_b);
                                    uint pre_sll_v1_2 = c.V1;
                                    c.V0 = c.V1 << 1;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 3, 1, c.V0, pre_sll_v1_2);
                                    uint sp_table_c = c.SP;
                                    c.V1 = (uint)(c.SP + 0x10);
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 16, c.V1, sp_table_c);
                                    uint val_v1_dzag2 = c.V1;
                                    uint val_v0_dzah = c.V0;
                                    c.V1 = val_v1_dzag2 + val_v0_dzah;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, val_v1_dzag2, val_v0_dzah);
                                    c.V0 = mem.ReadU8((uint)(c.V1 + 1));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                                    c.A0 = (uint)(sbyte)mem.ReadU8((uint)(c.V1 + 0x0));
                                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(4);
                                    uint pre_sll_step_b = c.V0;
                                    c.V0 = c.V0 << 24;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, pre_sll_step_b);
                                }
                                // The arithmetic shift by 24 sign-extends the y byte. For example,
                                // 0xFE becomes -2.
                                uint pre_sra_step_y = c.V0;
                                c.A1 = (uint)((int)c.V0 >> 24);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 2, 24, c.A1, pre_sra_step_y);
                                c.V1 = mem.ReadU32((uint)(c.S0 + 88));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 88), c.V1);
                                uint pre_sll_a0 = c.A0;
                                // Each step is scaled by 256, added to +88 or +92, then divided by
                                // 2048 toward zero, with 0x7FF added to negative sums before the
                                // shift by 11. For example, +88 = 0x10000 with step -3 gives
                                // 0xFD00, and >> 11 gives 31.
                                c.V0 = c.A0 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 8, c.V0, pre_sll_a0);
                                uint val_v1_dzai = c.V1;
                                uint val_a0_dzaj = c.V0;
                                c.A0 = val_v1_dzai + val_a0_dzaj;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(4, 3, 2, c.A0, val_v1_dzai, val_a0_dzaj);
                                if ((int)c.A0 < 0) {
                                    uint val_a0_pre_sra = c.A0;
                                    c.A0 = c.A0 + 0x7FF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 2047, c.A0, val_a0_pre_sra);
                                }
                                c.V1 = mem.ReadU32((uint)(c.S0 + 92));
                                if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 92), c.V1);
                                uint pre_sll_a1 = c.A1;
                                c.V0 = c.A1 << 8;
                                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 5, 8, c.V0, pre_sll_a1);
                                uint probe_y_lhs = c.V1;
                                uint probe_y_rhs = c.V0;
                                c.V1 = probe_y_lhs + probe_y_rhs;
                                if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, probe_y_lhs, probe_y_rhs);
                                // Both branches shift A0. Only the negative y probe gets the 0x7FF
                                // bias before its own shift. The order matters because V1 is
                                // biased in place and the biased value is then shifted into A1.
                                if ((int)c.V1 >= 0) {
                                    uint val_a0_temp4 = c.A0;
                                    c.A0 = (uint)((int)c.A0 >> 11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, val_a0_temp4);
                                } else {
                                    uint val_a0_temp5 = c.A0;
                                    c.A0 = (uint)((int)c.A0 >> 11);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 4, 11, c.A0, val_a0_temp5);
                                    uint val_v1_pre_sra = c.V1;
                                    c.V1 = c.V1 + 0x7FF;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 2047, c.V1, val_v1_pre_sra);
                                }
                                uint pre_sra_v1_11 = c.V1;
                                c.A1 = (uint)((int)c.V1 >> 11);
                                if (Pgxp.CpuTracking) PgxpCpu.Sra(5, 3, 11, c.A1, pre_sra_v1_11);
                                // The C# call returns here whatever RA holds. RA is reloaded from
                                // the frame at the end, so overwriting it here does not reach the
                                // caller. The code after the call still addresses the object
                                // through S0.
                                c.RA = 2148552140;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                                CastlevaniaChronicles_main.func_80028780(c, m);
                                c.V1 = c.V0;
                                if (Pgxp.CpuTracking) PgxpCpu.Move(3, 2, c.V1);
                                c.V0 = 1;
                                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                                // A result of 1 zeroes the words at +100 and +96, sets the mode at
                                // +5 and the byte at +8 to 1, and clears +3. The object therefore
                                // enters mode 1 on the next update.
                                if (c.V1 == c.V0) {
                                    mem.WriteU32((uint)(c.S0 + 0x64), 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 0x64), 0);
                                    mem.WriteU32((uint)(c.S0 + 0x60), 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(0, (uint)(c.S0 + 0x60), 0);
                                    mem.WriteU8((uint)(c.S0 + 5), (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 5), c.V1);
                                    mem.WriteU8((uint)(c.S0 + 3), 0);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 3), 0);
                                    mem.WriteU8((uint)(c.S0 + 8), (byte)c.V1);
                                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.S0 + 8), c.V1);
                                } else {
                                    // Any other result adds 0x2000 to +100, stores the sum, and
                                    // turns it into a new table index at +116. The index is 7 for
                                    // a sum of 0, moves toward 0 for negative sums and toward 14
                                    // for positive ones.
                                    c.V0 = mem.ReadU32((uint)(c.S0 + 100));
                                    if (Pgxp.CpuTracking) PgxpCpu.Lw(2, (uint)(c.S0 + 100), c.V0);
                                    uint pre_addiu_v1 = c.V0;
                                    c.A0 = c.V0 + 0x2000;
                                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 2, 8192, c.A0, pre_addiu_v1);
                                    if ((int)c.A0 >= 0) {
                                        c.V0 = c.A0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                                    } else {
                                        c.V0 = c.A0;
                                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 4, c.V0);
                                        uint val_a0_dzao = c.V0;
                                        c.V0 = 0u - val_a0_dzao;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, val_a0_dzao);
                                    }
                                    // V1 is -|sum|. Adding half of it (rounded toward zero) gives
                                    // about -1.5 × |sum|, and >> 16 floors that. For example,
                                    // 0x8000 gives -49152 >> 16 = -1, and 0x30000 gives -294912 >>
                                    // 16 = -5.
                                    uint speed_abs = c.V0;
                                    c.V1 = 0u - speed_abs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 2, c.V1, 0, speed_abs);
                                    uint pre_srl_v1 = c.V1;
                                    c.V0 = c.V1 >> 31;
                                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 3, 31, c.V0, pre_srl_v1);
                                    uint bounce_lhs = c.V1;
                                    uint bounce_rhs = c.V0;
                                    c.V0 = bounce_lhs + bounce_rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 3, 2, c.V0, bounce_lhs, bounce_rhs);
                                    uint bounce_half = c.V0;
                                    c.V0 = (uint)((int)c.V0 >> 1);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, bounce_half);
                                    uint bounce_sum_lhs = c.V1;
                                    uint bounce_sum_rhs = c.V0;
                                    c.V1 = bounce_sum_lhs + bounce_sum_rhs;
                                    if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, bounce_sum_lhs, bounce_sum_rhs);
                                    uint bounce_shift = c.V1;
                                    c.V1 = (uint)((int)c.V1 >> 16);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 3, 16, c.V1, bounce_shift);
                                    uint bounce_frame = c.V1;
                                    // Values below -7 are clamped to -7, so the final index stays
                                    // within 0 to 14. For example, a sum of 0x100000 gives -24,
                                    // which is clamped to -7.
                                    c.V0 = (int)bounce_frame < -7 ? 1U : 0U;
                                    if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 3, -7, c.V0, bounce_frame);
                                    if (c.V0 == 0) {
                                        mem.WriteU32((uint)(c.S0 + 0x64), c.A0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S0 + 0x64), c.A0);
                                    } else {
                                        mem.WriteU32((uint)(c.S0 + 0x64), c.A0);
                                        if (Pgxp.CpuTracking) PgxpCpu.Sw(4, (uint)(c.S0 + 0x64), c.A0);
                                        c.V1 = 4294967289;
                                        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                                    }
                                    // A sum ≤ 0 gives index V1 + 7, so 0x30000 with a negative
                                    // sign gives -5 + 7 = 2. A positive sum negates V1 first, so
                                    // 0x8000 gives 1 + 7 = 8 and 0x30000 gives 12.
                                    if ((int)c.A0 <= 0) {
                                        uint val_v1_1 = c.V1;
                                        c.V0 = c.V1 + 0x7;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, val_v1_1);
                                    } else {
                                        uint val_v1_plus7 = c.V1;
                                        c.V0 = c.V1 + 0x7;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, val_v1_plus7);
                                        uint val_v1_neg = c.V1;
                                        c.V1 = 0u - val_v1_neg;
                                        if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 0, 3, c.V1, 0, val_v1_neg);
                                        uint val_v1_pre_plus_7 = c.V1;
                                        c.V0 = c.V1 + 0x7;
                                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 7, c.V0, val_v1_pre_plus_7);
                                    }
                                    // The index is written back to +116 (0x74). This is the word
                                    // that the next mode-0 update reads at 575 and that the frame
                                    // lookup below reads in this same call.
                                    mem.WriteU32((uint)(c.S0 + 0x74), c.V0);
                                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.S0 + 0x74), c.V0);
                                }
                            }
                        }
                    }
                    // Every update that is not paused, in any mode, copies a second 30-byte table
                    // from 0x801003A4 into SP+0x30 to 0x4D, using the same unaligned word pairs
                    // and two byte copies as the first table.
                    c.V0 = 2148532224;
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    uint sp_frames = c.SP;
                    c.A0 = (uint)(c.SP + 0x30);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 48, c.A0, sp_frames);
                    uint pre_addiu_s3 = c.V0;
                    c.T1 = (uint)(c.V0 + 0x3A4);
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(9, 2, 932, c.T1, pre_addiu_s3);
                    c.A2 = mem.ReadWordLeft(c.A2, (uint)(c.T1 + 3));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    c.A2 = mem.ReadWordRight(c.A2, (uint)(c.T1 + 0));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    c.A3 = mem.ReadWordLeft(c.A3, (uint)(c.T1 + 7));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.A3 = mem.ReadWordRight(c.A3, (uint)(c.T1 + 4));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.T0 = mem.ReadWordLeft(c.T0, (uint)(c.T1 + 11));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T0 = mem.ReadWordRight(c.T0, (uint)(c.T1 + 8));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    mem.WriteWordLeft((uint)(c.SP + 0x33), c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x33), c.A2);
                    mem.WriteWordRight((uint)(c.SP + 0x30), c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x30), c.A2);
                    mem.WriteWordLeft((uint)(c.SP + 0x37), c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x37), c.A3);
                    mem.WriteWordRight((uint)(c.SP + 0x34), c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x34), c.A3);
                    mem.WriteWordLeft((uint)(c.SP + 0x3B), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x3B), c.T0);
                    mem.WriteWordRight((uint)(c.SP + 0x38), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x38), c.T0);
                    c.A2 = mem.ReadWordLeft(c.A2, (uint)(c.T1 + 15));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    c.A2 = mem.ReadWordRight(c.A2, (uint)(c.T1 + 12));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    c.A3 = mem.ReadWordLeft(c.A3, (uint)(c.T1 + 19));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.A3 = mem.ReadWordRight(c.A3, (uint)(c.T1 + 16));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.T0 = mem.ReadWordLeft(c.T0, (uint)(c.T1 + 23));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T0 = mem.ReadWordRight(c.T0, (uint)(c.T1 + 20));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    mem.WriteWordLeft((uint)(c.SP + 0x3F), c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x3F), c.A2);
                    mem.WriteWordRight((uint)(c.SP + 0x3C), c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x3C), c.A2);
                    mem.WriteWordLeft((uint)(c.SP + 0x43), c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x43), c.A3);
                    mem.WriteWordRight((uint)(c.SP + 0x40), c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x40), c.A3);
                    mem.WriteWordLeft((uint)(c.SP + 0x47), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x47), c.T0);
                    mem.WriteWordRight((uint)(c.SP + 0x44), c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x44), c.T0);
                    c.A2 = mem.ReadWordLeft(c.A2, (uint)(c.T1 + 27));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    c.A2 = mem.ReadWordRight(c.A2, (uint)(c.T1 + 24));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(6);
                    // As with the first table, the last two bytes pass through sign extension and
                    // byte truncation unchanged.
                    c.A3 = (uint)(sbyte)mem.ReadU8((uint)(c.T1 + 28));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                    c.T0 = (uint)(sbyte)mem.ReadU8((uint)(c.T1 + 29));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    mem.WriteWordLeft((uint)(c.SP + 0x4B), c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x4B), c.A2);
                    mem.WriteWordRight((uint)(c.SP + 0x48), c.A2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x48), c.A2);
                    mem.WriteU8((uint)(c.SP + 0x4C), (byte)c.A3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x4C), c.A3);
                    mem.WriteU8((uint)(c.SP + 0x4D), (byte)c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 0x4D), c.T0);
                    // The lookup masks +116 to its low four bits and doubles it to address a
                    // two-byte entry at SP+0x30. For the indices 0 to 14 kept by modes 0 and 3,
                    // that is one of the 15 copied entries.
                    c.V1 = mem.ReadU32((uint)(c.S0 + 116));
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(3, (uint)(c.S0 + 116), c.V1);
                    c.V0 = mem.ReadU8((uint)(c.S0 + 6));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // When the byte at +6 is nonzero, the entry's x is negated after sign
                    // extension. For example, an entry x of 5 gives -5 with the flag set and 5
                    // without it.
                    if (c.V0 != 0) {
                        uint val_v1_2 = c.V1;
                        c.V1 = c.V1 & 0xF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, val_v1_2);
                        uint pre_sll_v1_3 = c.V1;
                        c.V1 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, pre_sll_v1_3);
                        uint frame_lhs_a = c.A0;
                        uint frame_rhs_a = c.V1;
                        c.V1 = frame_lhs_a + frame_rhs_a;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, frame_lhs_a, frame_rhs_a);
                        c.V0 = mem.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint val_v0_pre_sll_a = c.V0;
                        c.V0 = c.V0 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, val_v0_pre_sll_a);
                        uint val_v0_pre_sra_a = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, val_v0_pre_sra_a);
                        uint val_v0_neg = c.V0;
                        c.V0 = 0u - val_v0_neg;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 0, 2, c.V0, 0, val_v0_neg);
                    } else {
                        uint val_v1_3 = c.V1;
                        c.V1 = c.V1 & 0xF;
                        if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 15, c.V1, val_v1_3);
                        uint pre_sll_v1_4 = c.V1;
                        c.V1 = c.V1 << 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 1, c.V1, pre_sll_v1_4);
                        uint frame_lhs_b = c.A0;
                        uint frame_rhs_b = c.V1;
                        c.V1 = frame_lhs_b + frame_rhs_b;
                        if (Pgxp.CpuTracking) PgxpCpu.Add(3, 4, 3, c.V1, frame_lhs_b, frame_rhs_b);
                        c.V0 = mem.ReadU8(c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        uint val_v0_pre_sll_b = c.V0;
                        c.V0 = c.V0 << 24;
                        if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, val_v0_pre_sll_b);
                        uint val_v0_pre_sra_b = c.V0;
                        c.V0 = (uint)((int)c.V0 >> 24);
                        if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, val_v0_pre_sra_b);
                    }
                    // Subtracting 4 from x gives the halfword at +18. For example, -5 becomes -9.
                    // The y byte is read through V1, which still holds the entry address,
                    // sign-extended, and reduced by 4 into +20.
                    uint val_v0_pre_dec4 = c.V0;
                    c.V0 = c.V0 - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, val_v0_pre_dec4);
                    mem.WriteU16((uint)(c.S0 + 18), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 18), c.V0);
                    c.V0 = mem.ReadU8((uint)(c.V1 + 1));
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    // The halfwords at +22 and +24 are both set to 8 on every update that reaches
                    // this point, independent of the table entry.
                    c.V1 = 8;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    mem.WriteU16((uint)(c.S0 + 22), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.S0 + 22), c.V1);
                    mem.WriteU16((uint)(c.S0 + 24), (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, (uint)(c.S0 + 24), c.V1);
                    uint pre_sll_v0_2 = c.V0;
                    c.V0 = c.V0 << 24;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 24, c.V0, pre_sll_v0_2);
                    uint val_v0_dzaz = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 24);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 24, c.V0, val_v0_dzaz);
                    uint val_v0_pre_dec = c.V0;
                    c.V0 = c.V0 - 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -4, c.V0, val_v0_pre_dec);
                    mem.WriteU16((uint)(c.S0 + 20), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 20), c.V0);
                    // The halfword at +84 is incremented once per update that is not paused. It is
                    // skipped when the object leaves the window or modes 0 and 1 are paused.
                    c.V0 = mem.ReadU16((uint)(c.S0 + 84));
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 84), c.V0);
                    uint val_v0_inc = c.V0;
                    c.V0 = c.V0 + 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 1, c.V0, val_v0_inc);
                    mem.WriteU16((uint)(c.S0 + 84), (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.S0 + 84), c.V0);
                }
            }
            // The epilogue reverses the prologue: RA and S0 are read from the same slots at 0x54
            // and 0x50, and SP gets back exactly the 0x58 bytes it lost. Every path, including the
            // off-window and paused ones, reaches this point.
            c.RA = mem.ReadU32((uint)(c.SP + 0x54));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 0x54), c.RA);
            c.S0 = mem.ReadU32((uint)(c.SP + 0x50));
            if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 0x50), c.S0);
            uint pre_sp_restore = c.SP;
            c.SP = (uint)(c.SP + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 88, c.SP, pre_sp_restore);
        }
    }
}
