/*
 * Draws a group of sprites for an object whose halfword counter at offset 86 of the second
 * argument drives the effect. It runs against an emulated MIPS CpuContext and PSMemory, and when
 * Pgxp.CpuTracking is on, each step is echoed to PgxpCpu. It first passes the words at offsets 88
 * and 92 of that object to func_80028638, together with two stack slots, and the halfwords read
 * back from those slots become the base point of every sprite. A counter of 64 or more draws one
 * 16x32 sprite. Below 64 it draws an optional 16x16 sprite on odd counts, then walks 40 entries of
 * two global tables and draws two offset sprites for each entry that is in its eight-count window.
 * Every sprite reuses one GsSPRITE built on the stack and goes to GsSortFastSprite with the first
 * argument as the ordering table at priority 12.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

#pragma warning disable CS8981, CS0164, CS0168, CS0219
namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80106020(CpuContext c, IMemory m) {
        // The cast throws InvalidCastException unless the runtime passes a PSMemory as the
        // IMemory.
        PSMemory mem = (PSMemory)m;
        var old = c.SP;
        // The 112-byte frame holds the GsSPRITE at SP+16..35, the func_80028638 result slots at
        // SP+56 and SP+60, and the func_8001468C result slots at SP+64 and SP+66. Saved registers
        // sit at SP+72..108.
        c.SP = c.SP - 112;
        // When tracking is on, each operation is followed by a PgxpCpu call that names MIPS
        // register numbers: 29 is SP, 31 is RA, 4 to 7 are A0 to A3, and 16 to 23 are S0 to S7.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -112, c.SP, old);
        mem.WriteU32(c.SP + 100, c.S7); if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 100, c.S7);
        // S7 keeps the second argument for the whole routine, because A1 is overwritten by the
        // first call.
        c.S7 = c.A1; if (Pgxp.CpuTracking) PgxpCpu.Move(23, 5, c.S7);
        var old1 = c.SP;
        c.A2 = c.SP + 56; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, old1);
        mem.WriteU32(c.SP + 108, c.RA); if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 108, c.RA);
        mem.WriteU32(c.SP + 104, c.FP); if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 104, c.FP);
        mem.WriteU32(c.SP + 96, c.S6); if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 96, c.S6);
        mem.WriteU32(c.SP + 92, c.S5); if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 92, c.S5);
        mem.WriteU32(c.SP + 88, c.S4); if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 88, c.S4);
        mem.WriteU32(c.SP + 84, c.S3); if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 84, c.S3);
        mem.WriteU32(c.SP + 80, c.S2); if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 80, c.S2);
        mem.WriteU32(c.SP + 76, c.S1); if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 76, c.S1);
        mem.WriteU32(c.SP + 72, c.S0); if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 72, c.S0);
        // The first argument goes to SP+112, just above this frame, so it outlives the calls.
        // Every GsSortFastSprite call reloads it from there as A1.
        mem.WriteU32(c.SP + 112, c.A0); if (Pgxp.CpuTracking) PgxpCpu.Sw(4, c.SP + 112, c.A0);
        // Arguments for func_80028638 are the object's words at +88 and +92 plus the addresses of
        // SP+56 and SP+60. Those two halfwords are read later as the sprite base position.
        c.A0 = mem.ReadU32(c.S7 + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S7 + 88, c.A0);
        c.A1 = mem.ReadU32(c.S7 + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S7 + 92, c.A1);
        var old2 = c.SP;
        c.A3 = c.SP + 60; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, old2);
        // A fixed RA constant is loaded before each call in this routine.
        c.RA = 2148556904; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // The GsSPRITE attribute word at SP+16 is set to 64. The tpage at +28 is 23, and cx and cy
        // at +32 and +34 are 448 and 451. Nothing later rewrites these, so every sprite drawn here
        // shares them.
        c.V0 = 64; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU32(c.SP + 16, c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 23; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 28, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        c.V0 = 448; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 32, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
        c.V0 = 451; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 34, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        c.V0 = mem.ReadU16(c.S7 + 86); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 86, c.V0);
        var old3 = c.V0;
        // The compare is unsigned. A counter of 64 or more takes the single tall-sprite path, and
        // 0 to 63 takes the path with the particle loop.
        c.V0 = (uint) (c.V0 < 64 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 64, c.V0, old3);
        if (c.V0 == 0) {
            var old4 = c.SP;
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old4);
            c.A1 = mem.ReadU32(c.SP + 112); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 112, c.A1);
            c.A2 = 12; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // u is 0 for the tall sprite.
            mem.WriteU8(c.SP + 30, (byte) 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);
            c.V1 = mem.ReadU16(c.S7 + 86); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 86, c.V1);
            c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 24, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
            c.V0 = 32; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            mem.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
            c.V0 = mem.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
            var old52 = c.V1;
            // v is (counter & 3) << 5, so it cycles 0, 32, 64, 96. For example, a counter of 70
            // gives 70 & 3 = 2, which becomes 64.
            c.V1 = c.V1 & 3; if (Pgxp.CpuTracking) PgxpCpu.Andi(3, 3, 3, c.V1, old52);
            var old53 = c.V1;
            c.V1 = c.V1 << 5; if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 5, c.V1, old53);
            mem.WriteU8(c.SP + 31, (byte) c.V1); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V1);
            c.V1 = mem.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
            var old54 = c.V0;
            // x is base - 8 and y is base - 16. That is half of the 16 width and 32 height, so the
            // sprite spans that far on each side of the base point.
            c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old54);
            mem.WriteU16(c.SP + 20, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
            var old55 = c.V1;
            c.V1 = c.V1 - 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -16, c.V1, old55);
            mem.WriteU16(c.SP + 22, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
            c.RA = 2148557456; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // GsSortFastSprite receives the sprite at SP+16, the saved first argument as A1, and
            // priority 12 in A2.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
        } else {
            var old5 = c.SP;
            c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old5);
            c.V0 = mem.ReadU16(c.S7 + 86); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 86, c.V0);
            var old6 = c.V0;
            // Only an odd counter draws the centre sprite. An even counter goes straight to the
            // loop.
            c.V0 = c.V0 & 1; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 1, c.V0, old6);
            if (c.V0 == 0) {
                c.A2 = 12; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            } else {
                c.A2 = 12; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.A1 = mem.ReadU32(c.SP + 112); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 112, c.A1);
                c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                // The centre sprite uses u=16, v=96 and is 16x16. Subtracting 8 from both
                // coordinates centres it on the base point.
                mem.WriteU8(c.SP + 30, (byte) c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                c.V0 = 96; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU8(c.SP + 31, (byte) c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
                c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                mem.WriteU16(c.SP + 24, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                mem.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                c.V0 = mem.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                c.V1 = mem.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 60, c.V1);
                var old7 = c.V0;
                c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old7);
                var old8 = c.V1;
                c.V1 = c.V1 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, old8);
                mem.WriteU16(c.SP + 20, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                mem.WriteU16(c.SP + 22, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 22, c.V1);
                c.RA = 2148557036; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            }
            // Loop state: S4 is the entry index i, S6 is 2*i, and FP is the base of the byte
            // tables. S5 points at halfword i of the halfword tables, whose base is 80 bytes above
            // FP (-22088 versus -22168 from the same upper constant).
            c.S4 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(20, 0, c.S4);
            c.V0 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
            var old9 = c.V0;
            c.FP = c.V0 - 22168; if (Pgxp.CpuTracking) PgxpCpu.Addi(30, 2, -22168, c.FP, old9);
            c.S6 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(22, 20, c.S6);
            c.S5 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(21, c.S5);
            var old10 = c.S5;
            c.S5 = c.S5 - 22088; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, -22088, c.S5, old10);
            c.V0 = 96; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // Every loop sprite uses u=0, v=96. The values are set once here because the loop
            // never writes SP+30 or SP+31.
            mem.WriteU8(c.SP + 30, (byte) 0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, 0);
            mem.WriteU8(c.SP + 31, (byte) c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
            while (true) {
                Interrupts.Poll(c, m);
                c.V0 = mem.ReadU16(c.S7 + 86); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 86, c.V0);
                var old11 = c.V0;
                var old12 = c.S4;
                // The window test takes counter - i as unsigned. When the counter is below i, the
                // difference wraps to a large value and fails the < 8 test.
                c.V1 = old11 - old12; if (Pgxp.CpuTracking) PgxpCpu.Sub(3, 2, 20, c.V1, old11, old12);
                var old13 = c.V1;
                // An entry is drawn only while counter - i is 0 to 7. For example, a counter of 10
                // draws entries 3 through 10, and only entry 10 is seeded on this call.
                c.V0 = (uint) (c.V1 < 8 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 8, c.V0, old13);
                if (c.V0 != 0) {
                    // A nonzero difference means the entry was seeded on an earlier count. It is
                    // drawn from its stored state without being re-seeded.
                    if (c.V1 != 0) {
                        c.S3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    } else {
                        c.S3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                        var old14 = c.S4;
                        var old15 = c.FP;
                        // Seeding happens only when the counter equals i. S0 = FP + i addresses
                        // this entry's first byte slot, and each table value comes from a separate
                        // func_80014754 call.
                        c.S0 = old14 + old15; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 20, 30, c.S0, old14, old15);
                        c.RA = 2148557112; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // The first byte table, at FP+i, takes the raw result of the first call.
                        mem.WriteU8(c.S0, (byte) c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0, c.V0);
                        c.RA = 2148557120; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        var old16 = c.V0;
                        // The first halfword, at S5, is set to (result & 63) + 64, which gives 64
                        // to 127.
                        c.V0 = c.V0 & 63; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, old16);
                        var old17 = c.V0;
                        c.V0 = c.V0 + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, old17);
                        mem.WriteU16(c.S5, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S5, c.V0);
                        c.RA = 2148557136; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        // The second byte table starts 40 bytes later, at FP+40+i.
                        mem.WriteU8(c.S0 + 40, (byte) c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.S0 + 40, c.V0);
                        c.RA = 2148557144; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.func_80014754(c, m);
                        var old18 = c.V0;
                        // The second halfword, at S5+80, is set to (result & 31) + 64, which gives
                        // 64 to 95.
                        c.V0 = c.V0 & 31; if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 31, c.V0, old18);
                        var old19 = c.V0;
                        c.V0 = c.V0 + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 64, c.V0, old19);
                        mem.WriteU16(c.S5 + 80, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S5 + 80, c.V0);
                        c.S3 = 0; if (Pgxp.CpuTracking) PgxpCpu.Move(19, 0, c.S3);
                    }
                    // The inner loop runs twice with j=0 and j=1. S2 = i + 40*j indexes the byte
                    // tables, S1 = 2*i + 80*j indexes the halfword tables, and S3 counts the
                    // passes.
                    c.S2 = c.S4; if (Pgxp.CpuTracking) PgxpCpu.Move(18, 20, c.S2);
                    c.S1 = c.S6; if (Pgxp.CpuTracking) PgxpCpu.Move(17, 22, c.S1);
                    c.T0 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    while (true) {
                        Interrupts.Poll(c, m);
                        var old20 = c.T0;
                        // T0 holds only the upper constant on entry to each pass, so the offset is
                        // applied afresh here.
                        c.T0 = c.T0 - 22088; if (Pgxp.CpuTracking) PgxpCpu.Addi(8, 8, -22088, c.T0, old20);
                        var old21 = c.S1;
                        var old22 = c.T0;
                        c.S0 = old21 + old22; if (Pgxp.CpuTracking) PgxpCpu.Add(16, 17, 8, c.S0, old21, old22);
                        var old23 = c.S2;
                        var old24 = c.FP;
                        c.V1 = old23 + old24; if (Pgxp.CpuTracking) PgxpCpu.Add(3, 18, 30, c.V1, old23, old24);
                        // The entry's halfword drops by 8 before it is used. Eight drops take
                        // 64..127 down to 0..63 and 64..95 down to 0..31.
                        c.V0 = mem.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                        var old25 = c.SP;
                        c.A1 = c.SP + 64; if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 29, 64, c.A1, old25);
                        var old26 = c.V0;
                        c.V0 = c.V0 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, -8, c.V0, old26);
                        mem.WriteU16(c.S0, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.S0, c.V0);
                        // The entry's byte rises by 2 per draw and wraps at 256 because it is
                        // stored back as a byte. The masked new value becomes A0.
                        c.V0 = mem.ReadU8(c.V1); if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                        var old27 = c.SP;
                        c.A2 = c.SP + 66; if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 66, c.A2, old27);
                        var old28 = c.V0;
                        c.V0 = c.V0 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 2, c.V0, old28);
                        mem.WriteU8(c.V1, (byte) c.V0); if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.V1, c.V0);
                        var old29 = c.V0;
                        c.A0 = c.V0 & 255; if (Pgxp.CpuTracking) PgxpCpu.Andi(4, 2, 255, c.A0, old29);
                        c.RA = 2148557224; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        // func_8001468C receives the byte in A0 and the addresses of SP+64 and
                        // SP+66 in A1 and A2.
                        CastlevaniaChronicles_main.func_8001468C(c, m);
                        c.V1 = (uint) (short) mem.ReadU16(c.SP + 64); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 64, c.V1);
                        c.V0 = mem.ReadU16(c.S0); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                        var old30 = c.V1;
                        var old31 = c.V0;
                        var muloldres = (long) (int) old30 * (long) (int) old31;
                        c.LO = (uint) muloldres; c.HI = (uint) (muloldres >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, old30, old31, true);
                        var old32 = c.S2;
                        c.S2 = c.S2 + 40; if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 40, c.S2, old32);
                        var old33 = c.S1;
                        c.S1 = c.S1 + 80; if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 80, c.S1, old33);
                        var old34 = c.S3;
                        c.S3 = c.S3 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 1, c.S3, old34);
                        var old35 = c.SP;
                        c.A0 = c.SP + 16; if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, old35);
                        c.A3 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(7, c.A3, c.LO);
                        c.V1 = (uint) (short) mem.ReadU16(c.SP + 66); if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 66, c.V1);
                        c.A2 = 12; if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                        var old36 = c.V1;
                        var old37 = c.V0;
                        var muloldres2 = (long) (int) old36 * (long) (int) old37;
                        c.LO = (uint) muloldres2; c.HI = (uint) (muloldres2 >> 32);
                        if (Pgxp.CpuTracking) PgxpCpu.Mult(3, 2, c.HI, c.LO, old36, old37, true);
                        c.A1 = mem.ReadU32(c.SP + 112); if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.SP + 112, c.A1);
                        c.V0 = 16; if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        mem.WriteU16(c.SP + 24, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
                        mem.WriteU16(c.SP + 26, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
                        c.V0 = mem.ReadU16(c.SP + 56); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 56, c.V0);
                        var old38 = c.A3;
                        // The arithmetic shift keeps negative offsets negative. The offset is
                        // written back to SP+64, and x becomes base x + offset - 8.
                        c.V1 = (uint) ((int) c.A3 >> 15); if (Pgxp.CpuTracking) PgxpCpu.Sra(3, 7, 15, c.V1, old38);
                        mem.WriteU16(c.SP + 64, (ushort)c.V1); if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 64, c.V1);
                        var old39 = c.V1;
                        c.V1 = c.V1 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, -8, c.V1, old39);
                        var old40 = c.V0;
                        var old41 = c.V1;
                        c.V0 = old40 + old41; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 3, c.V0, old40, old41);
                        mem.WriteU16(c.SP + 20, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 20, c.V0);
                        c.V0 = mem.ReadU16(c.SP + 60); if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.SP + 60, c.V0);
                        // The second product, from SP+66 and the same halfword, goes through the
                        // same shift to give y = base y + offset - 8.
                        c.T1 = c.LO; if (Pgxp.CpuTracking) PgxpCpu.Mflo(9, c.T1, c.LO);
                        var old42 = c.T1;
                        c.A3 = (uint) ((int) c.T1 >> 15); if (Pgxp.CpuTracking) PgxpCpu.Sra(7, 9, 15, c.A3, old42);
                        mem.WriteU16(c.SP + 66, (ushort)c.A3); if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 66, c.A3);
                        var old43 = c.A3;
                        c.A3 = c.A3 - 8; if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 7, -8, c.A3, old43);
                        var old44 = c.V0;
                        var old45 = c.A3;
                        c.V0 = old44 + old45; if (Pgxp.CpuTracking) PgxpCpu.Add(2, 2, 7, c.V0, old44, old45);
                        mem.WriteU16(c.SP + 22, (ushort)c.V0); if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 22, c.V0);
                        c.RA = 2148557344; if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                        CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                        var old46 = c.S3;
                        // The inner loop ends after two passes, one for each table pair.
                        c.V0 = (uint) ((int) c.S3 < 2 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 19, 2, c.V0, old46);
                        if (c.V0 == 0) {
                            break;
                        }
                        c.T0 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                    }
                    c.T0 = 2148663296; if (Pgxp.CpuTracking) PgxpCpu.Lui(8, c.T0);
                }
                var old47 = c.S6;
                // i and 2*i advance together so the byte and halfword indexes stay in step.
                c.S6 = c.S6 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(22, 22, 2, c.S6, old47);
                var old48 = c.S4;
                c.S4 = c.S4 + 1; if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 1, c.S4, old48);
                var old49 = c.S4;
                // The loop covers 40 entries, which matches the 40-byte stride between the two
                // byte tables.
                c.V0 = (uint) ((int) c.S4 < 40 ? 1 : 0); if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 20, 40, c.V0, old49);
                if (c.V0 == 0) {
                    break;
                }
                var old50 = c.S5;
                c.S5 = c.S5 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 2, c.S5, old50);
            }
            var old51 = c.S5;
            c.S5 = c.S5 + 2; if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 2, c.S5, old51);
        }
        // The epilogue restores every saved register. The routine never writes to the object at
        // S7, so the counter at +86 is left unchanged.
        c.RA = mem.ReadU32(c.SP + 108); if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 108, c.RA);
        c.FP = mem.ReadU32(c.SP + 104); if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 104, c.FP);
        c.S7 = mem.ReadU32(c.SP + 100); if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 100, c.S7);
        c.S6 = mem.ReadU32(c.SP + 96); if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 96, c.S6);
        c.S5 = mem.ReadU32(c.SP + 92); if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 92, c.S5);
        c.S4 = mem.ReadU32(c.SP + 88); if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 88, c.S4);
        c.S3 = mem.ReadU32(c.SP + 84); if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 84, c.S3);
        c.S2 = mem.ReadU32(c.SP + 80); if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 80, c.S2);
        c.S1 = mem.ReadU32(c.SP + 76); if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 76, c.S1);
        c.S0 = mem.ReadU32(c.SP + 72); if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 72, c.S0);
        var oldsp = c.SP;
        // Popping the 112-byte frame returns SP to its value on entry.
        c.SP = c.SP + 112; if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 112, c.SP, oldsp);
    }
}
