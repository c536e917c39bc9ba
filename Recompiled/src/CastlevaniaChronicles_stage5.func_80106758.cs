/*
 * Draws up to twelve sprites by filling one sprite record on the stack and passing it to the main
 * module's GsSortFastSprite or GsSortFlipSprite. Every call passes this function's incoming A0 as
 * A1 and 15 as A2. First it copies three constant blocks starting at 0x80100650 into its own
 * frame: twelve u bytes, twelve v bytes, and twelve 8-byte entries whose first two halfwords serve
 * as x and y. A loop then walks the twelve entries and skips any whose byte in the table at S6
 * equals 1. Entry 0 is drawn twice with fixed texture coordinates, entry 5 goes through the flip
 * call, and the others use the copied u/v bytes.
 */
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage5 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80106758_stage5(CpuContext c, IMemory m) {
        PSMemory em = (PSMemory)m;
        // Address: 0x80106758
        uint var_80106758_stage5 = c.SP;
        // Reserves a 216-byte frame. The sprite record sits at SP+16, the u bytes at SP+56..67,
        // the v bytes at SP+72..83, the twelve 8-byte entries at SP+88..183, and the saved S0-S6
        // and RA at SP+184..212.
        c.SP -= 216;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -216, c.SP, var_80106758_stage5);
        // S3 must be saved before it is overwritten because it is callee-saved. It carries the
        // incoming A0 across the sprite calls, which are free to change the A registers.
        em.WriteU32(c.SP + 196, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 196, c.S3);
        c.S3 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(19, 4, c.S3);
        // The upper half 0x80100000 serves as a base for all three source blocks. V1 becomes
        // 0x80100668, the start of the 96-byte entry block copied below.
        c.V0 = 2148532224; // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var var_801067A4_stage5 = c.V0;
        c.V1 = c.V0 + 1640;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 1640, c.V1, var_801067A4_stage5);
        c.V0 = 2148532224; // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        em.WriteU32(c.SP + 212, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 212, c.RA);
        em.WriteU32(c.SP + 208, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 208, c.S6);
        em.WriteU32(c.SP + 204, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 204, c.S5);
        em.WriteU32(c.SP + 200, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 200, c.S4);
        em.WriteU32(c.SP + 192, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 192, c.S2);
        em.WriteU32(c.SP + 188, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 188, c.S1);
        em.WriteU32(c.SP + 184, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 184, c.S0);
        var var_801067CC_stage5 = c.V0;
        // T2 = 0x80100650 is the source of the twelve u bytes.
        c.T2 = c.V0 + 1616;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, 1616, c.T2, var_801067CC_stage5);
        // Each Left/Right pair merges its bytes into the register's previous contents. Both halves
        // are therefore needed to form one full word, and the pair works whatever the address
        // alignment is. Three pairs fetch the 12 bytes.
        c.A3 = em.ReadWordLeft(c.A3, c.T2 + 3); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.A3 = em.ReadWordRight(c.A3, c.T2); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.T0 = em.ReadWordLeft(c.T0, c.T2 + 7); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = em.ReadWordRight(c.T0, c.T2 + 4); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = em.ReadWordLeft(c.T1, c.T2 + 11); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = em.ReadWordRight(c.T1, c.T2 + 8); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // The 12 bytes land at SP+56..67, where byte SP+56+n is the u coordinate for entry n.
        em.WriteWordLeft(c.SP + 59, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 59, c.A3);
        em.WriteWordRight(c.SP + 56, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 56, c.A3);
        em.WriteWordLeft(c.SP + 63, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 63, c.T0);
        em.WriteWordRight(c.SP + 60, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 60, c.T0);
        em.WriteWordLeft(c.SP + 67, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 67, c.T1);
        em.WriteWordRight(c.SP + 64, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 64, c.T1);
        c.V0 = 2148532224; // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var var_801067E4_stage5 = c.V0;
        // Second source block at 0x8010065C (base + 1628), directly after the 12 u bytes.
        c.T2 = c.V0 + 1628;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(10, 2, 1628, c.T2, var_801067E4_stage5);
        c.A3 = em.ReadWordLeft(c.A3, c.T2 + 3); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.A3 = em.ReadWordRight(c.A3, c.T2); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
        c.T0 = em.ReadWordLeft(c.T0, c.T2 + 7); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = em.ReadWordRight(c.T0, c.T2 + 4); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = em.ReadWordLeft(c.T1, c.T2 + 11); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = em.ReadWordRight(c.T1, c.T2 + 8); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        // These 12 bytes land at SP+72..83, where byte SP+72+n is the v coordinate for entry n.
        em.WriteWordLeft(c.SP + 75, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 75, c.A3);
        em.WriteWordRight(c.SP + 72, c.A3);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 72, c.A3);
        em.WriteWordLeft(c.SP + 79, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 79, c.T0);
        em.WriteWordRight(c.SP + 76, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 76, c.T0);
        em.WriteWordLeft(c.SP + 83, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 83, c.T1);
        em.WriteWordRight(c.SP + 80, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 80, c.T1);
        var var_801067FC_stage5 = c.V1;
        // Tests the low two bits of the entry-block source to pick plain word loads or partial
        // Left/Right loads. Both branches write the same 96 bytes to SP+88..183.
        c.V0 = c.V1 & 3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 3, c.V0, var_801067FC_stage5);
        if (c.V0 == 0) {
            var var_8010681C_stage5 = c.SP;
            // A0 is the destination cursor, starting at the first 8-byte entry.
            c.A0 = c.SP + 88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 88, c.A0, var_8010681C_stage5);
            var var_8010690C_stage5 = c.V1;
            // V0 is the end address, source + 96. Six passes of 16 bytes reach it, copying two
            // 8-byte entries per pass.
            c.V0 = c.V1 + 96;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 96, c.V0, var_8010690C_stage5);
            // Interrupts are polled once per pass so the runtime can service them inside the loop.
            while (true) {
                Interrupts.Poll(c, m);
                c.A3 = em.ReadU32(c.V1); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Lw(7, c.V1, c.A3);
                c.T0 = em.ReadU32(c.V1 + 4); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1 + 4, c.T0);
                c.T1 = em.ReadU32(c.V1 + 8); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Lw(9, c.V1 + 8, c.T1);
                c.T2 = em.ReadU32(c.V1 + 12); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Lw(10, c.V1 + 12, c.T2);
                em.WriteU32(c.A0, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(7, c.A0, c.A3);
                em.WriteU32(c.A0 + 4, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(8, c.A0 + 4, c.T0);
                em.WriteU32(c.A0 + 8, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(9, c.A0 + 8, c.T1);
                em.WriteU32(c.A0 + 12, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(10, c.A0 + 12, c.T2);
                var var_8010694C_stage5 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, var_8010694C_stage5);
                // The exit test comes before A0 advances. On the last pass A0 is still at SP+168
                // when the loop breaks.
                if (c.V1 == c.V0) {
                    break;
                }
                var var_8010696C_stage5 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, var_8010696C_stage5);
            }
            var var_80106984_stage5 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, var_80106984_stage5);
            // S0 is zeroed here as the entry index for the drawing loop that follows.
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        } else {
            var var_8010681C_stage5 = c.SP;
            // Same destination and end address as the aligned branch. Only the load and store
            // style differs.
            c.A0 = c.SP + 88;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 88, c.A0, var_8010681C_stage5);
            var var_8010684C_stage5 = c.V1;
            c.V0 = c.V1 + 96;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 96, c.V0, var_8010684C_stage5);
            while (true) {
                Interrupts.Poll(c, m);
                // Four Left/Right load pairs read 16 possibly unaligned source bytes into A3, T0,
                // T1 and T2.
                c.A3 = em.ReadWordLeft(c.A3, c.V1 + 3); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.A3 = em.ReadWordRight(c.A3, c.V1); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(7);
                c.T0 = em.ReadWordLeft(c.T0, c.V1 + 7); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T0 = em.ReadWordRight(c.T0, c.V1 + 4); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                c.T1 = em.ReadWordLeft(c.T1, c.V1 + 11); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T1 = em.ReadWordRight(c.T1, c.V1 + 8); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                c.T2 = em.ReadWordLeft(c.T2, c.V1 + 15); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                c.T2 = em.ReadWordRight(c.T2, c.V1 + 12); // Tracked: GPR
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                // The matching Left/Right stores write those 16 bytes to A0..A0+15.
                em.WriteWordLeft(c.A0 + 3, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 3, c.A3);
                em.WriteWordRight(c.A0, c.A3);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0, c.A3);
                em.WriteWordLeft(c.A0 + 7, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 7, c.T0);
                em.WriteWordRight(c.A0 + 4, c.T0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 4, c.T0);
                em.WriteWordLeft(c.A0 + 11, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 11, c.T1);
                em.WriteWordRight(c.A0 + 8, c.T1);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 8, c.T1);
                em.WriteWordLeft(c.A0 + 15, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 15, c.T2);
                em.WriteWordRight(c.A0 + 12, c.T2);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.A0 + 12, c.T2);
                var var_801068B0_stage5 = c.V1;
                c.V1 = c.V1 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, var_801068B0_stage5);
                // The loop stops when the source pointer reaches source + 96, after six passes.
                if (c.V1 == c.V0) {
                    break;
                }
                var var_801068DC_stage5 = c.A0;
                c.A0 = c.A0 + 16;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, var_801068DC_stage5);
            }
            var var_80106914_stage5 = c.A0;
            c.A0 = c.A0 + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, var_80106914_stage5);
            // S0 starts at 0 on this path as well, so the drawing loop always begins at entry 0.
            c.S0 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 0, c.S0);
        }
        c.V0 = 2148663296; // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var var_80106998_stage5 = c.V0;
        // S6 = 0x80120000 - 19480 = 0x8011B3E8. It is the base of a byte table indexed by the
        // entry number S0, with one byte read per pass.
        c.S6 = c.V0 - 19480;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 2, -19480, c.S6, var_80106998_stage5);
        // S4 = 32 is the width for every sprite. S5 = 16 is the height used only for entry 0; the
        // others use 31. Both sit in saved registers so they survive the sprite calls.
        c.S4 = 32;
        if (Pgxp.CpuTracking) PgxpCpu.Const(20, c.S4);
        c.S5 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(21, c.S5);
        var var_801069CC_stage5 = c.SP;
        // S2 stays fixed at entry 0 (SP+88). S1 walks the entries, with S1 = SP+88+8*S0 on every
        // pass.
        c.S2 = c.SP + 88;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 29, 88, c.S2, var_801069CC_stage5);
        c.S1 = c.S2;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 18, c.S1);
        // The body runs for S0 = 0 through 11, polling interrupts each time.
        do {
            Interrupts.Poll(c, m);
            var var_801069E0_stage5 = c.S0;
            var var_table_stage5 = c.S6;
            c.V0 = var_801069E0_stage5 + var_table_stage5;
            if (Pgxp.CpuTracking) PgxpCpu.Add(2, 16, 22, c.V0, var_801069E0_stage5, var_table_stage5);
            // ReadU8 zero-extends the byte. Only a value of exactly 1 skips the entry; 0 or any
            // other value draws it.
            c.V1 = em.ReadU8(c.V0); // Tracked: GPR
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1; // Tracked: GPR
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0) {
                // Entry 0 gets fixed texture coordinates and two draws. All other entries take the
                // else path.
                if (c.S0 == 0) {
                    c.V0 = 64; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    var var_frame5_stage5 = c.SP;
                    // A0 points at the record at SP+16 and A1 carries the function's own input.
                    // The fields are filled in the layout libgs uses for GsSPRITE: attribute at
                    // +0, x/y at +4/+6, w/h at +8/+10, tpage at +12, u/v at +14/+15, cx/cy at
                    // +16/+18, mx/my at +24/+26.
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, var_frame5_stage5);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    // x is read from entry 0's first halfword at SP+88 before the record fields
                    // are written.
                    c.V1 = em.ReadU16(c.SP + 88); // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 88, c.V1);
                    // Attribute 64, then tpage 28, u 160, v 112, cx 848, cy 472, and mx/my both 0.
                    em.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.V0 = 28; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU16(c.SP + 28, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
                    c.V0 = 160; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    c.V0 = 112; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU8(c.SP + 31, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                    c.V0 = 848; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU16(c.SP + 32, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                    c.V0 = 472; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU16(c.SP + 42, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
                    em.WriteU16(c.SP + 40, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
                    em.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    // x goes in unchanged. Because the store is 16 bits wide, only the halfword
                    // read from the entry is kept.
                    em.WriteU16(c.SP + 20, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
                    // y comes from entry 0's second halfword at SP+90, read through S2.
                    c.V0 = em.ReadU16(c.S2 + 2); // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 2, c.V0);
                    c.A2 = 15; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    // Width 32 and height 16 come from S4 and S5.
                    em.WriteU16(c.SP + 24, (ushort)c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24, c.S4);
                    em.WriteU16(c.SP + 26, (ushort)c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 26, c.S5);
                    var var_y_stage5 = c.V0;
                    // The first draw is placed at y+16. For example, an entry y of 100 gives 116
                    // here, while the flip draw below uses 100.
                    c.V0 = c.V0 + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 16, c.V0, var_y_stage5);
                    em.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    // RA is set to the return address a real call would leave before the sprite
                    // routine runs.
                    c.RA = 2148559296; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    // The second draw's attribute is 0x400000 | 64 = 0x400040.
                    c.V1 = 4194304; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Lui(3, c.V1);
                    var var_mode2_stage5 = c.V1;
                    c.V1 = c.V1 | 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 64, c.V1, var_mode2_stage5);
                    var var_frame6_stage5 = c.SP;
                    c.A0 = c.SP + 16;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, var_frame6_stage5);
                    // x and y are read again from the entry because V registers are not preserved
                    // across the first call. Only the attribute, x, y, w and h are rewritten for
                    // the second call. The other fields keep what was stored before the first
                    // call, unless that call changed the record.
                    c.V0 = em.ReadU16(c.SP + 88); // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 88, c.V0);
                    c.A1 = c.S3;
                    if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                    em.WriteU32(c.SP + 16, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                    em.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.V0 = em.ReadU16(c.S2 + 2); // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S2 + 2, c.V0);
                    c.A2 = 15; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                    em.WriteU16(c.SP + 24, (ushort)c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24, c.S4);
                    em.WriteU16(c.SP + 26, (ushort)c.S5);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(21, c.SP + 26, c.S5);
                    em.WriteU16(c.SP + 22, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                    c.RA = 2148559352; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                    // Draws the same record, now carrying attribute 0x400040 and the unshifted y,
                    // through the flip routine.
                    CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                } else {
                    // Entries 1..11 start with attribute 64 and tpage 28 on every pass.
                    c.V0 = 64; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.V0 = 28; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU16(c.SP + 28, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
                    var var_frame1_stage5 = c.SP;
                    var var_index1_stage5 = c.S0;
                    // SP+S0 is used as a row index into the copied tables. For example, S0 = 3
                    // reads u from SP+59 here and v from SP+75 below.
                    c.V0 = var_frame1_stage5 + var_index1_stage5;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 16, c.V0, var_frame1_stage5, var_index1_stage5);
                    em.WriteU16(c.SP + 42, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 42, 0);
                    em.WriteU16(c.SP + 40, 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 40, 0);
                    c.V0 = em.ReadU8(c.V0 + 56); // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    em.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    var var_frame2_stage5 = c.SP;
                    var var_index2_stage5 = c.S0;
                    c.V0 = var_frame2_stage5 + var_index2_stage5;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 29, 16, c.V0, var_frame2_stage5, var_index2_stage5);
                    c.V1 = em.ReadU8(c.V0 + 72); // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // cx 848 and cy 472 match entry 0, so all entries share those two values.
                    c.V0 = 848; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU16(c.SP + 32, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                    c.V0 = 472; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU16(c.SP + 34, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    em.WriteU8(c.SP + 31, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V1);
                    // x and y come from the current entry at S1. For S0 = 3 that is SP+112 and
                    // SP+114.
                    c.V0 = em.ReadU16(c.S1); // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S1, c.V0);
                    em.WriteU16(c.SP + 20, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                    c.V1 = em.ReadU16(c.S1 + 2); // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S1 + 2, c.V1);
                    c.V0 = 31; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    // The height is 31 for these entries and the width is 32 from S4. V0 is then
                    // loaded with 5 for the branch test.
                    em.WriteU16(c.SP + 26, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                    c.V0 = 5; // Tracked: GPR
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    em.WriteU16(c.SP + 24, (ushort)c.S4);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 24, c.S4);
                    // Entry 5 is the only one drawn through the flip routine, with attribute
                    // 0xC00000 | 64. Both paths store y first and pass the same A0, A1 and A2.
                    if (c.S0 != c.V0) {
                        em.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        var var_frame4_stage5 = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, var_frame4_stage5);
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                        c.A2 = 15; // Tracked: GPR
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 2148559192; // Tracked: GPR
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // The remaining entries go to the fast sprite routine with attribute 64.
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                    } else {
                        em.WriteU16(c.SP + 22, (ushort)c.V1);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                        c.V0 = 12582912; // Tracked: GPR
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        var var_mode_stage5 = c.V0;
                        c.V0 = c.V0 | 64;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, var_mode_stage5);
                        em.WriteU32(c.SP + 16, c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                        var var_frame3_stage5 = c.SP;
                        c.A0 = c.SP + 16;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, var_frame3_stage5);
                        c.A1 = c.S3;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 19, c.A1);
                        c.A2 = 15; // Tracked: GPR
                        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        c.RA = 2148559352; // Tracked: GPR
                        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // Flip draw for entry 5 only, using the record built above with its own
                        // u/v bytes.
                        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
                    }
                }
            }
            var var_80106B18_stage5 = c.S1;
            // Skipped entries also reach this point, so S1 and S0 stay in step: S1 always points
            // at entry S0.
            c.S1 = c.S1 + 8;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 8, c.S1, var_80106B18_stage5);
            var var_80106B24_stage5 = c.S0;
            c.S0 = c.S0 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 1, c.S0, var_80106B24_stage5);
            var var_count_stage5 = c.S0;
            // Signed compare against 12. After S0 = 11 is processed, S0 becomes 12 and the loop
            // ends, giving exactly twelve passes.
            c.V0 = ((int)c.S0 < 12) ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 16, 12, c.V0, var_count_stage5);
        } while (c.V0 != 0);
        // Restores RA and S0-S6 from the same slots the prologue wrote them to.
        c.RA = em.ReadU32(c.SP + 212); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 212, c.RA);
        c.S6 = em.ReadU32(c.SP + 208); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 208, c.S6);
        c.S5 = em.ReadU32(c.SP + 204); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 204, c.S5);
        c.S4 = em.ReadU32(c.SP + 200); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 200, c.S4);
        c.S3 = em.ReadU32(c.SP + 196); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 196, c.S3);
        c.S2 = em.ReadU32(c.SP + 192); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 192, c.S2);
        c.S1 = em.ReadU32(c.SP + 188); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 188, c.S1);
        c.S0 = em.ReadU32(c.SP + 184); // Tracked: GPR
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 184, c.S0);
        var var_frame_end_stage5 = c.SP;
        // Releases the 216-byte frame, returning SP to its value on entry.
        c.SP = c.SP + 216;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 216, c.SP, var_frame_end_stage5);
        return;
    }
}
