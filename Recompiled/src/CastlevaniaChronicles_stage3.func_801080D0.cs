/*
 * Draws a two-sprite element for the object passed in A1, steered by the halfword at offset 86 of
 * that object. First it calls func_80028638 with the object's words at 88 and 92, which leaves a
 * screen x and y in two stack slots. It then runs at most one of three helpers, chosen by which
 * window that halfword lies in, passing the value rebased to the window's start. Unless the low
 * bit of a global word is set, it builds a libgs GsSPRITE on the stack, sorts it into the table
 * held in S2, changes some fields and sorts it again, then calls func_80106CE8. When
 * Pgxp.CpuTracking is on, each register or memory step is mirrored to PgxpCpu under its MIPS
 * register number (29 sp, 31 ra, 2 v0, 3 v1, 4–7 a0–a3, 16–18 s0–s2).
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801080D0(CpuContext c, IMemory m) {
        // Every guest read and write below goes through this PSMemory view, while callees receive
        // the original m.
        var ms = (PSMemory)m;
        var cpu = c.SP;
        // The 80-byte frame holds a GsSPRITE at offsets 16–51, two halfword outputs at 56 and 60,
        // and saved S0, S1, S2 and RA at 64–76, which the epilogue restores before raising SP
        // again.
        c.SP -= 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)-80, c.SP, cpu);
        ms.WriteU32(c.SP + 72, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 72u, c.S2);
        // A0 is copied into the callee-saved S2 because the calls below may overwrite argument
        // registers. S2 is the first argument of every helper and the ordering-table argument of
        // both GsSortSprite calls.
        c.S2 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(18, 4, c.S2);
        ms.WriteU32(c.SP + 64, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64u, c.S0);
        // S0 holds the object pointer. Its halfword at 86 is read again before each test, so each
        // test sees any change a helper made to it.
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        var cpu1 = c.SP;
        // A2 and A3 point at stack slots 56 and 60. After func_80028638 returns, the halfwords
        // there are copied into the sprite's x and y for both sorts.
        c.A2 = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, (short)56, c.A2, cpu1);
        ms.WriteU32(c.SP + 76, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 76u, c.RA);
        ms.WriteU32(c.SP + 68, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 68u, c.S1);
        c.A0 = ms.ReadU32(c.S0 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.S0 + 88u, c.A0);
        c.A1 = ms.ReadU32(c.S0 + 92);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, c.S0 + 92u, c.A1);
        var cpu2 = c.SP;
        c.A3 = c.SP + 60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, (short)60, c.A3, cpu2);
        // RA is set to the guest return address that the callee would see. The C# call itself
        // returns normally.
        c.RA = 2148565248u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        // 64 is used as the sprite's attribute word at SP+16. The same register also supplies the
        // v texture byte in two of the frame branches further down.
        c.S1 = 64u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(17, c.S1);
        c.V0 = 23u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // SP+28 is the sprite's tpage field. This value is shared by both sorts.
        ms.WriteU16(c.SP + 28, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28u, c.V0);
        // scalex and scaley (SP+44, SP+46) are set to 4096, which is 1.0 in libgs fixed point, so
        // neither sprite is scaled.
        c.V0 = 4096u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU16(c.SP + 46, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46u, c.V0);
        ms.WriteU16(c.SP + 44, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44u, c.V0);
        // cx and cy (SP+32, SP+34) give the CLUT position for the first sprite. The second sprite
        // overwrites them with 448 and 452.
        c.V0 = 448u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU16(c.SP + 32, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
        c.V0 = 453u;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        ms.WriteU32(c.SP + 16, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 16u, c.S1);
        // A rotate value of 0 at SP+48 carries over to both sorts.
        ms.WriteU32(c.SP + 48, 0u);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(0, c.SP + 48u, 0u);
        ms.WriteU16(c.SP + 34, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
        c.V0 = ms.ReadU16(c.S0 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
        var cpu3 = c.V0;
        c.V0 -= 32;
        // Subtracting 32 and then comparing unsigned below 64 admits exactly 32 ≤ v < 96, because
        // a value under 32 wraps to a huge unsigned number. For example, v = 40 gives 8 and calls
        // func_8010761C(S2, 8), while v = 20 wraps and is skipped.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-32, c.V0, cpu3);
        var cpu4 = c.V0;
        c.V0 = c.V0 < 64 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 64, c.V0, cpu4);
        if (c.V0 == 0) {
            // A0 is set on both paths, but only the call path uses it.
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        } else {
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = ms.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 86u, c.A1);
            var cpu5 = c.A1;
            c.A1 -= 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-32, c.A1, cpu5);
            c.RA = 2148565332u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_8010761C(c, m);
        }
        c.V0 = ms.ReadU16(c.S0 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
        var cpu6 = c.V0;
        c.V0 -= 96;
        // The second window is 96 ≤ v < 336, and the helper gets v − 96. For example, v = 300
        // calls func_80107A14(S2, 204).
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-96, c.V0, cpu6);
        var cpu7 = c.V0;
        c.V0 = c.V0 < 240 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 240, c.V0, cpu7);
        if (c.V0 == 0) {
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        } else {
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = ms.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 86u, c.A1);
            var cpu8 = c.A1;
            c.A1 -= 96;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-96, c.A1, cpu8);
            c.RA = 2148565368u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80107A14(c, m);
        }
        c.V0 = ms.ReadU16(c.S0 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 86u, c.V0);
        var cpu9 = c.V0;
        c.V0 -= 336;
        // The third window is 336 ≤ v < 400, and the helper gets v − 336. For example, v = 350
        // passes 14. The windows do not overlap, so at most one of the three helpers runs, and
        // none runs for v < 32 or v ≥ 400.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, (short)-336, c.V0, cpu9);
        var cpu10 = c.V0;
        c.V0 = c.V0 < 64 ? 1u : 0;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 2, 64, c.V0, cpu10);
        if (c.V0 == 0) {
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
        } else {
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = ms.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.S0 + 86u, c.A1);
            var cpu11 = c.A1;
            c.A1 -= 336;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(5, 5, (short)-336, c.A1, cpu11);
            c.RA = 2148565404u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80107D54(c, m);
        }
        c.V0 = 2147876864u;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        var address = c.V0 - 27912;
        c.V0 = ms.ReadU32(address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, address, c.V0);
        var cpu12 = c.V0;
        // If the low bit of this global word is set, both sorts and func_80106CE8 are skipped, and
        // control goes straight to the epilogue.
        c.V0 &= 1;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, (ushort)1, c.V0, cpu12);
        if (c.V0 == 0) {
            // Frame fields for the first sprite, chosen by v: below 8 gives mx 18, my 17, w 32, h
            // 32, u 208, v 0. From 8 to 15 gives mx 16, my 16, w 32, h 32, u 208, v 32. From 16 to
            // 23 gives mx 8, my 24, w 16, h 32, u 208, v 64. From 24 to 399 gives mx 8, my 32, w
            // 16, h 32, u 224, v 64. At 400 or above, none of these fields is written.
            c.V1 = ms.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
            var cpu13 = c.V1;
            c.V0 = c.V1 < 8 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 8, c.V0, cpu13);
            // storePosition controls the shared x/y store that follows the chain, which reads x
            // from V1 and y from A0. Branches that write x and y themselves, or write nothing at
            // all, clear it.
            var storePosition = true;
            if (c.V0 == 0) {
                c.V0 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                var cpu14 = c.V1;
                c.V0 = c.V1 < 16 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 16, c.V0, cpu14);
                if (c.V0 == 0) {
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    var cpu15 = c.V1;
                    c.V0 = c.V1 < 24 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 24, c.V0, cpu15);
                    if (c.V0 == 0) {
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        var cpu16 = c.V1;
                        c.V0 = c.V1 < 400 ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 400, c.V0, cpu16);
                        if (c.V0 == 0) {
                            c.V1 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            // For v ≥ 400, x, y, w, h, u, v, mx and my are not written before the
                            // first sort, so they keep whatever SP+16 onward already holds.
                            storePosition = false;
                        } else {
                            c.V1 = 32u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                            ms.WriteU16(c.SP + 42, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 42u, c.V1);
                            ms.WriteU16(c.SP + 26, (ushort)c.V1);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26u, c.V1);
                            c.V1 = ms.ReadU16(c.SP + 56);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                            c.A0 = ms.ReadU16(c.SP + 60);
                            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 60u, c.A0);
                            c.V0 = 8u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ms.WriteU16(c.SP + 40, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                            c.V0 = 16u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            ms.WriteU16(c.SP + 24, (ushort)c.V0);
                            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                            // In this branch, 224 becomes the u byte through the shared store at
                            // SP+30, and S1 (64) becomes v.
                            c.V0 = 224u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                    } else {
                        c.V0 = 8u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        c.V1 = ms.ReadU16(c.SP + 56);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                        c.A0 = ms.ReadU16(c.SP + 60);
                        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 60u, c.A0);
                        ms.WriteU16(c.SP + 40, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                        c.V0 = 24u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ms.WriteU16(c.SP + 42, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                        c.V0 = 16u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ms.WriteU16(c.SP + 24, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                        c.V0 = 32u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        ms.WriteU16(c.SP + 26, (ushort)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                        c.V0 = 208u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    }
                    // This byte store of u and v is shared by the 16–23 and 24–399 branches, which
                    // both leave u in V0.
                    if (storePosition) {
                        ms.WriteU8(c.SP + 30, (byte)c.V0);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                        ms.WriteU8(c.SP + 31, (byte)c.S1);
                        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.S1);
                    }
                } else {
                    // In the 8–15 branch, x and y are held in A0 and A1 because V1 carries 32 for
                    // w, h and v. The branch therefore stores x and y itself and clears the flag,
                    // since the shared store would otherwise write 32 as x.
                    c.V0 = 16u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    c.A0 = ms.ReadU16(c.SP + 56);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 56u, c.A0);
                    c.A1 = ms.ReadU16(c.SP + 60);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(5, c.SP + 60u, c.A1);
                    c.V1 = 32u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
                    ms.WriteU16(c.SP + 40, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                    ms.WriteU16(c.SP + 42, (ushort)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                    c.V0 = 208u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    ms.WriteU16(c.SP + 24, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 24u, c.V1);
                    ms.WriteU16(c.SP + 26, (ushort)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 26u, c.V1);
                    ms.WriteU8(c.SP + 30, (byte)c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                    ms.WriteU8(c.SP + 31, (byte)c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V1);
                    ms.WriteU16(c.SP + 20, (ushort)c.A0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 20u, c.A0);
                    ms.WriteU16(c.SP + 22, (ushort)c.A1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(5, c.SP + 22u, c.A1);
                    storePosition = false;
                }
            } else {
                // In the v < 8 branch, u and a v of 0 are written directly. storePosition stays
                // true, so x (in V1) and y (in A0) go through the shared store.
                c.V0 = 18u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                c.V1 = ms.ReadU16(c.SP + 56);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
                c.A0 = ms.ReadU16(c.SP + 60);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.SP + 60u, c.A0);
                ms.WriteU16(c.SP + 40, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
                c.V0 = 17u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ms.WriteU16(c.SP + 42, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
                c.V0 = 32u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ms.WriteU16(c.SP + 24, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
                ms.WriteU16(c.SP + 26, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
                c.V0 = 208u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                ms.WriteU8(c.SP + 30, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
                ms.WriteU8(c.SP + 31, (byte)0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, 0u);
            }
            if (storePosition) {
                ms.WriteU16(c.SP + 20, (ushort)c.V1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
                ms.WriteU16(c.SP + 22, (ushort)c.A0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(4, c.SP + 22u, c.A0);
            }
            var cpu17 = c.SP;
            // The first sort passes the sprite at SP+16, the table in S2 and priority 14.
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, cpu17);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            c.A2 = 14u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            c.RA = 2148565696u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            // The second sprite reuses the same stack struct, so attribute, tpage, scale and
            // rotate carry over from the first. Only cx/cy (448, 452), mx (9) and the fields below
            // are rewritten.
            c.V0 = 448u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU16(c.SP + 32, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32u, c.V0);
            c.V0 = 452u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU16(c.SP + 34, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34u, c.V0);
            c.V0 = 9u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU16(c.SP + 40, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40u, c.V0);
            c.V1 = ms.ReadU16(c.S0 + 86);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S0 + 86u, c.V1);
            var cpu18 = c.V1;
            c.V0 = c.V1 < 8 ? 1u : 0;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 8, c.V0, cpu18);
            // my for the second sprite follows v: below 8 gives 24, below 16 gives 22, below 24
            // gives 33, and below 400 gives 46. For v ≥ 400 storeHeight is false, so SP+42 keeps
            // its current contents.
            var storeHeight = true;
            if (c.V0 != 0) {
                // V0 is loaded on both paths of each test, but only the value on the taken path
                // reaches the store.
                c.V0 = 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            } else {
                c.V0 = 24u;
                if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                var cpu19 = c.V1;
                c.V0 = c.V1 < 16 ? 1u : 0;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 16, c.V0, cpu19);
                if (c.V0 != 0) {
                    c.V0 = 22u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                } else {
                    c.V0 = 22u;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    var cpu20 = c.V1;
                    c.V0 = c.V1 < 24 ? 1u : 0;
                    if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 24, c.V0, cpu20);
                    if (c.V0 != 0) {
                        c.V0 = 33u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    } else {
                        c.V0 = 33u;
                        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        var cpu21 = c.V1;
                        c.V0 = c.V1 < 400 ? 1u : 0;
                        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 400, c.V0, cpu21);
                        if (c.V0 == 0) {
                            c.V0 = 46u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                            storeHeight = false;
                        } else {
                            c.V0 = 46u;
                            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                        }
                    }
                }
            }
            if (storeHeight) {
                ms.WriteU16(c.SP + 42, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42u, c.V0);
            }
            var cpu22 = c.SP;
            c.A0 = c.SP + 16;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, (short)16, c.A0, cpu22);
            c.A1 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 18, c.A1);
            // Priority 13 is used here, against 14 for the first sprite.
            c.A2 = 13u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
            // x and y are read again from slots 56 and 60 because the registers that held them are
            // not preserved across the first GsSortSprite call. The second sprite always takes w
            // 16, h 48, u 224 and v 96.
            c.V1 = ms.ReadU16(c.SP + 56);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56u, c.V1);
            c.A3 = ms.ReadU16(c.SP + 60);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 60u, c.A3);
            c.V0 = 16u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU16(c.SP + 24, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24u, c.V0);
            c.V0 = 48u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU16(c.SP + 26, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26u, c.V0);
            c.V0 = 224u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU8(c.SP + 30, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30u, c.V0);
            c.V0 = 96u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            ms.WriteU8(c.SP + 31, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31u, c.V0);
            ms.WriteU16(c.SP + 20, (ushort)c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20u, c.V1);
            ms.WriteU16(c.SP + 22, (ushort)c.A3);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 22u, c.A3);
            c.RA = 2148565844u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.GsSortSprite(c, m);
            c.A0 = c.S2;
            if (Pgxp.CpuTracking) PgxpCpu.Move(4, 18, c.A0);
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
            c.RA = 2148565856u;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            // func_80106CE8 receives the table and the object pointer. It runs only after both
            // sorts, when the flag bit is clear.
            func_80106CE8(c, m);
        }
        // Both paths of the flag test reach this epilogue, which restores RA, S2, S1 and S0 from
        // the frame and releases its 80 bytes.
        c.RA = ms.ReadU32(c.SP + 76);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 76u, c.RA);
        c.S2 = ms.ReadU32(c.SP + 72);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 72u, c.S2);
        c.S1 = ms.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 68u, c.S1);
        c.S0 = ms.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64u, c.S0);
        var cpu23 = c.SP;
        c.SP += 80;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, (short)80, c.SP, cpu23);
    }
}
