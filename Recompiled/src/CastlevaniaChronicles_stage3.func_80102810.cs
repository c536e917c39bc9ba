/*
 * Updates the structure whose address arrives in A0, keeping that address in S0 for the whole call
 * and saving S0 and RA in a 0x18-byte stack frame. It first calls func_80027134; a result of
 * 0xFFFFFFFF ends the call with V0 set to 0x80. If the byte at +0x8 equals 0x80, it advances the
 * words at +0x58, +0x5C and +0x64 and counts down the halfword at +0x56. Otherwise it may push the
 * word at 0x8006A808 out of a ±0x2100 window around +0x58, then steps a state byte at +0x5 through
 * 0, 1 and 2, driven by the halfword at +0x54. Every register and memory step is mirrored into
 * Pgxp tracking when CpuTracking is set.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;
namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    /// <summary>
    /// The caller must put the structure's base address in c.A0, and m must be a PSMemory, or the
    /// cast below throws InvalidCastException. Registers other than S0, RA and SP are left as this
    /// code or its callees set them.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102810(CpuContext c, IMemory m) {
        var mem = (PSMemory)m;
        // These locals hold a register's value from before an update, because the tracking calls
        // need both the old and the new value.
        uint t;
        uint v;
        uint tmp;
        uint tmp2;
        uint tmp3;
        uint tmp4;
        uint tmp5;
        uint tmp6;
        uint tmp7;
        uint tmp8;
        uint tmp9;
        uint tmp10;

        // The tracking calls take MIPS register numbers, so 29 is SP, 31 is RA, 16 is S0 and 2 to
        // 7 are V0 to A3.
        uint __sp_old = c.SP;
        c.SP -= 0x18;
        if (CpuTracking) { PgxpCpu.Addi(29, 29, (short)(-24), c.SP, __sp_old); }
        // S0 and RA are saved because this code overwrites S0 with the structure address and RA
        // before each call. They are restored from the same slots at the end.
        mem.WriteU32(c.SP + 0x10, c.S0);
        if (CpuTracking) { Sw(16, c.SP + 0x10, c.S0); }
        mem.WriteU32(c.SP + 0x14, c.RA);
        if (CpuTracking) { Sw(31, c.SP + 0x14, c.RA); }
        // S0 keeps the base address because A0 is reused for arguments and may change inside the
        // calls.
        c.S0 = c.A0;
        if (CpuTracking) { Move(16, 4, c.S0); }
        // RA is loaded with a return address before each call, matching what the callee would see
        // after a jump-and-link.
        c.RA = 0x80102814;
        if (CpuTracking) { Const(31, c.RA); }
        CastlevaniaChronicles_main.func_80027134(c, m);
        c.V1 = 0xFFFFFFFFu;
        if (CpuTracking) { Const(3, c.V1); }
        // Both branches set V0 to 0x80, so the early exit returns 0x80 whenever func_80027134
        // returned 0xFFFFFFFF.
        if (c.V0 == c.V1) {
            c.V0 = 0x80u;
            if (CpuTracking) { Const(2, c.V0); }
        }
        else {
            c.V0 = 0x80u;
            if (CpuTracking) { Const(2, c.V0); }
            // The byte at +0x8 chooses the path: 0x80 leads to the motion update further down, and
            // any other value leads to the window check and the state machine.
            c.V1 = mem.ReadU8(c.S0 + 0x8);
            if (CpuTracking) { Invalidate(3); }
            if (c.V1 != c.V0) {
                // A2 keeps 0x80070000 so that A2 - 0x57F8 (0x8006A808) can be used below for both
                // loads and stores.
                c.A2 = 0x80070000u;
                if (CpuTracking) { Lui(6, c.A2); }
                uint A2 = c.A2;
                c.V0 = c.A2 - 0x57F8;
                if (CpuTracking) { Addi(2, 6, (short)(-22520), c.V0, A2); }
                c.V1 = mem.ReadU32(c.S0 + 0x5C);
                if (CpuTracking) { Lw(3, c.S0 + 0x5C, c.V1); }
                uint address1 = c.V0 + 0x4;
                c.V0 = mem.ReadU32(address1);
                if (CpuTracking) { Lw(2, address1, c.V0); }
                tmp4 = c.V1;
                // The window check runs only when (+0x5C - 0x800) < word at 0x8006A80C, signed.
                // For example, +0x5C = 0x3000 and a global of 0x2900 gives 0x2800 < 0x2900, so the
                // check runs.
                c.V1 = c.V1 - 0x800;
                if (CpuTracking) { Addi(3, 3, (short)(-2048), c.V1, tmp4); }
                uint lhsS = c.V1;
                uint rhsS = c.V0;
                c.V1 = ((int)lhsS < (int)rhsS) ? 1u : 0u;
                if (CpuTracking) { Slt(3, 3, 2, c.V1, lhsS, rhsS); }
                if (c.V1 != 0) {
                    // This is the lower half of the window. When the global at 0x8006A808 lies
                    // strictly between +0x58 - 0x2100 and +0x58, it is set to +0x58 - 0x2100. For
                    // example, +0x58 = 0x10000 and a global of 0xF000 gives a new global of
                    // 0xDF00.
                    c.A0 = mem.ReadU32(c.S0 + 0x58);
                    if (CpuTracking) { Lw(4, c.S0 + 0x58, c.A0); }
                    c.V1 = mem.ReadU32(c.A2 - 0x57F8);
                    if (CpuTracking) { Lw(3, c.A2 - 0x57F8, c.V1); }
                    tmp5 = c.A0;
                    c.A1 = c.A0 - 0x2100;
                    if (CpuTracking) { Addi(5, 4, (short)(-8448), c.A1, tmp5); }
                    uint lhsS2 = c.A1;
                    uint rhsS2 = c.V1;
                    c.V0 = ((int)lhsS2 < (int)rhsS2) ? 1u : 0u;
                    if (CpuTracking) { Slt(2, 5, 3, c.V0, lhsS2, rhsS2); }
                    // When A1 is not below the global, only a comparison result is left in V0 and
                    // memory is untouched.
                    if (c.V0 == 0) {
                        uint lhsS3 = c.V1;
                        uint rhsS3 = c.A0;
                        c.V0 = ((int)lhsS3 < (int)rhsS3) ? 1u : 0u;
                        if (CpuTracking) { Slt(2, 3, 4, c.V0, lhsS3, rhsS3); }
                    }
                    else {
                        uint lhsS4 = c.V1;
                        uint rhsS4 = c.A0;
                        c.V0 = ((int)lhsS4 < (int)rhsS4) ? 1u : 0u;
                        if (CpuTracking) { Slt(2, 3, 4, c.V0, lhsS4, rhsS4); }
                        if (c.V0 != 0) {
                            // The new global is stored before func_80017CE0 runs, so that call
                            // sees the pushed value.
                            mem.WriteU32(c.A2 - 0x57F8, c.A1);
                            if (CpuTracking) { Sw(5, c.A2 - 0x57F8, c.A1); }
                            c.RA = 0x801028B0;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80017CE0(c, m);
                        }
                    }
                    // A2 and the two values are reloaded because func_80017CE0 may change
                    // registers, and the global may have just moved.
                    c.A2 = 0x80070000u;
                    if (CpuTracking) { Lui(6, c.A2); }
                    c.A0 = mem.ReadU32(c.S0 + 0x58);
                    if (CpuTracking) { Lw(4, c.S0 + 0x58, c.A0); }
                    c.V1 = mem.ReadU32(c.A2 - 0x57F8);
                    if (CpuTracking) { Lw(3, c.A2 - 0x57F8, c.V1); }
                    tmp6 = c.A0;
                    // This is the upper half of the window. A global strictly between +0x58 and
                    // +0x58 + 0x2100 becomes +0x58 + 0x2100. After a push in the lower half this
                    // cannot fire, since the global then sits below +0x58. A global equal to +0x58
                    // is moved by neither half.
                    c.A1 = c.A0 + 0x2100;
                    if (CpuTracking) { Addi(5, 4, (short)(8448), c.A1, tmp6); }
                    uint lhsS6 = c.V1;
                    uint rhsS6 = c.A1;
                    c.V0 = ((int)lhsS6 < (int)rhsS6) ? 1u : 0u;
                    if (CpuTracking) { Slt(2, 3, 5, c.V0, lhsS6, rhsS6); }
                    if (c.V0 == 0) {
                        uint lhsS7 = c.A0;
                        uint rhsS7 = c.V1;
                        c.V0 = ((int)lhsS7 < (int)rhsS7) ? 1u : 0u;
                        if (CpuTracking) { Slt(2, 4, 3, c.V0, lhsS7, rhsS7); }
                    }
                    else {
                        uint lhsS8 = c.A0;
                        uint rhsS8 = c.V1;
                        c.V0 = ((int)lhsS8 < (int)rhsS8) ? 1u : 0u;
                        if (CpuTracking) { Slt(2, 4, 3, c.V0, lhsS8, rhsS8); }
                        if (c.V0 != 0) {
                            mem.WriteU32(c.A2 - 0x57F8, c.A1);
                            if (CpuTracking) { Sw(5, c.A2 - 0x57F8, c.A1); }
                            c.RA = 0x801028FC;
                            if (CpuTracking) { Const(31, c.RA); }
                            CastlevaniaChronicles_main.func_80017CE0(c, m);
                        }
                    }
                }
                // The state byte at +0x5 is compared with 1 held in A1. A1 still holds 1 when
                // state 0 stores it below.
                c.V1 = mem.ReadU8(c.S0 + 0x5);
                if (CpuTracking) { Invalidate(3); }
                c.A1 = 0x1;
                if (CpuTracking) { Const(5, c.A1); }
                if (c.V1 == c.A1) {
                    uint stateS = c.V1;
                    c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                    if (CpuTracking) { Slti(2, 3, (short)2, c.V0, stateS); }
                    // ReadU16 zero-extends, so the comparison with 0x6001 is unsigned over 0 to
                    // 0xFFFF.
                    c.V0 = mem.ReadU16(c.S0 + 0x54);
                    if (CpuTracking) { Lh(2, c.S0 + 0x54, c.V0); }
                    uint lhsU4 = c.V0;
                    uint rhsU4 = 0x6001;
                    c.V0 = (lhsU4 < rhsU4) ? 1u : 0u;
                    if (CpuTracking) { Sltiu(2, 2, (ushort)(0x6001), c.V0, lhsU4); }
                    // Once +0x54 is at least 0x6001, the state becomes 2, but the rest of this
                    // frame's state 1 work still runs. For example, 0x5F80 stays in state 1 and
                    // grows to 0x6100, and on the next call 0x6100 switches to state 2.
                    if (c.V0 != 0) {
                        c.V0 = 0x2u;
                        if (CpuTracking) { Const(2, c.V0); }
                    }
                    else {
                        c.V0 = 0x2u;
                        if (CpuTracking) { Const(2, c.V0); }
                        mem.WriteU8(c.S0 + 0x5, (byte)c.V0);
                        if (CpuTracking) { InvalidateMem(c.S0 + 0x5, c.V0); }
                    }
                    c.A0 = mem.ReadU16(c.S0 + 0x54);
                    if (CpuTracking) { Lh(4, c.S0 + 0x54, c.A0); }
                    c.V0 = mem.ReadU32(c.S0 + 0x6C);
                    if (CpuTracking) { Lw(2, c.S0 + 0x6C, c.V0); }
                    c.V1 = mem.ReadU16(c.S0 + 0x54);
                    if (CpuTracking) { Lh(3, c.S0 + 0x54, c.V1); }
                    // +0x5C becomes +0x6C minus the value of +0x54 from before the increment. Then
                    // +0x54 grows by 0x180 and is stored back as 16 bits.
                    tmp = c.V0;
                    tmp2 = c.A0;
                    c.V0 = tmp - tmp2;
                    if (CpuTracking) { Sub(2, 2, 4, c.V0, tmp, tmp2); }
                    tmp3 = c.V1;
                    c.V1 = c.V1 + 0x180;
                    if (CpuTracking) { Addi(3, 3, (short)(384), c.V1, tmp3); }
                    mem.WriteU32(c.S0 + 0x5C, c.V0);
                    if (CpuTracking) { Sw(2, c.S0 + 0x5C, c.V0); }
                    mem.WriteU16(c.S0 + 0x54, (ushort)c.V1);
                    if (CpuTracking) { Sh(3, c.S0 + 0x54, c.V1); }
                    c.RA = 0x801028E8;
                    if (CpuTracking) { Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_800297A4(c, m);
                    c.V1 = 0xFFFFFFFFu;
                    if (CpuTracking) { Const(3, c.V1); }
                    // When func_800297A4 returns anything but 0xFFFFFFFF, func_80029658 is called
                    // with A0 = 0x70, A1 = +0x58 - 0x1800, A2 = +0x6C + 0x2000 and A3 = 0x80.
                    if (c.V0 == c.V1) {
                        c.A0 = 0x70u;
                        if (CpuTracking) { Const(4, c.A0); }
                    }
                    else {
                        c.A0 = 0x70u;
                        if (CpuTracking) { Const(4, c.A0); }
                        c.A3 = 0x80u;
                        if (CpuTracking) { Const(7, c.A3); }
                        c.A1 = mem.ReadU32(c.S0 + 0x58);
                        if (CpuTracking) { Lw(5, c.S0 + 0x58, c.A1); }
                        c.A2 = mem.ReadU32(c.S0 + 0x6C);
                        if (CpuTracking) { Lw(6, c.S0 + 0x6C, c.A2); }
                        tmp4 = c.A1;
                        c.A1 = c.A1 - 0x1800;
                        if (CpuTracking) { Addi(5, 5, (short)(-6144), c.A1, tmp4); }
                        tmp5 = c.A2;
                        c.A2 = c.A2 + 0x2000;
                        if (CpuTracking) { Addi(6, 6, (short)(8192), c.A2, tmp5); }
                        c.RA = 0x8010292C;
                        if (CpuTracking) { Const(31, c.RA); }
                        CastlevaniaChronicles_main.func_80029658(c, m);
                    }
                }
                else {
                    uint stateS2 = c.V1;
                    c.V0 = ((int)c.V1 < 2) ? 1u : 0u;
                    if (CpuTracking) { Slti(2, 3, (short)2, c.V0, stateS2); }
                    // The byte is zero-extended, so state values 2 to 255 arrive here, and only 2
                    // does any work.
                    if (c.V0 == 0) {
                        c.V0 = 0x2u;
                        if (CpuTracking) { Const(2, c.V0); }
                        if (c.V1 == c.V0) {
                            c.V0 = mem.ReadU16(c.S0 + 0x54);
                            if (CpuTracking) { Lh(2, c.S0 + 0x54, c.V0); }
                            // When +0x54 reads 0, the state returns to 0. The re-read still gives
                            // 0, so +0x5C becomes +0x6C itself.
                            if (c.V0 == 0) {
                                mem.WriteU8(c.S0 + 0x5, 0);
                                if (CpuTracking) { InvalidateMem(c.S0 + 0x5, 0u); }
                                c.V0 = mem.ReadU16(c.S0 + 0x54);
                                if (CpuTracking) { Lh(2, c.S0 + 0x54, c.V0); }
                            }
                            c.V1 = mem.ReadU32(c.S0 + 0x6C);
                            if (CpuTracking) { Lw(3, c.S0 + 0x6C, c.V1); }
                            c.A0 = mem.ReadU16(c.S0 + 0x54);
                            if (CpuTracking) { Lh(4, c.S0 + 0x54, c.A0); }
                            // As in state 1, +0x5C is +0x6C minus the current +0x54, but +0x54
                            // then shrinks by 0x60 per call instead of growing.
                            tmp = c.V1;
                            tmp2 = c.V0;
                            c.V1 = tmp - tmp2;
                            if (CpuTracking) { Sub(3, 3, 2, c.V1, tmp, tmp2); }
                            tmp3 = c.A0;
                            c.A0 = c.A0 - 0x60;
                            if (CpuTracking) { Addi(4, 4, (short)(-96), c.A0, tmp3); }
                            mem.WriteU32(c.S0 + 0x5C, c.V1);
                            if (CpuTracking) { Sw(3, c.S0 + 0x5C, c.V1); }
                            mem.WriteU16(c.S0 + 0x54, (ushort)c.A0);
                            if (CpuTracking) { Sh(4, c.S0 + 0x54, c.A0); }
                        }
                    }
                    else {
                        c.V0 = 0x2u;
                        if (CpuTracking) { Const(2, c.V0); }
                        // Because the state byte is below 2 and not 1 here, a value of 0 is the
                        // only way in.
                        if (c.V1 == 0) {
                            c.V0 = 0x80070000u;
                            if (CpuTracking) { Lui(2, c.V0); }
                            c.V1 = mem.ReadU32(c.S0 + 0x58);
                            if (CpuTracking) { Lw(3, c.S0 + 0x58, c.V1); }
                            uint address2 = c.V0 - 0x57F8;
                            c.V0 = mem.ReadU32(address2);
                            if (CpuTracking) { Lw(2, address2, c.V0); }
                            tmp7 = c.V1;
                            tmp8 = c.V0;
                            c.V1 = tmp7 - tmp8;
                            if (CpuTracking) { Sub(3, 3, 2, c.V1, tmp7, tmp8); }
                            // The difference is made non-negative, giving the distance |+0x58 -
                            // global|. For example, 0x1000 - 0x2000 gives -0x1000, which becomes
                            // 0x1000.
                            if ((int)(c.V1) < 0) {
                                tmp9 = 0u;
                                tmp10 = c.V1;
                                c.V1 = tmp9 - tmp10;
                                if (CpuTracking) { Sub(3, 0, 3, c.V1, tmp9, tmp10); }
                            }
                            uint lhsS5 = c.V1;
                            uint rhsS5 = 6144;
                            c.V1 = ((int)lhsS5 < (int)rhsS5) ? 1u : 0u;
                            if (CpuTracking) { Slti(3, 3, (short)6144, c.V1, lhsS5); }
                            // A distance below 6144 (0x1800) starts the cycle: state 1, +0x54
                            // reset to 0, and func_80015C88 called with A0 = 0x11. For example, a
                            // distance of 0x1000 starts it, and 0x1800 does not.
                            if (c.V1 == 0) {
                                c.A0 = 0x11u;
                                if (CpuTracking) { Const(4, c.A0); }
                            }
                            else {
                                c.A0 = 0x11u;
                                if (CpuTracking) { Const(4, c.A0); }
                                mem.WriteU8(c.S0 + 0x5, (byte)c.A1);
                                if (CpuTracking) { InvalidateMem(c.S0 + 0x5, c.A1); }
                                mem.WriteU16(c.S0 + 0x54, 0x0);
                                if (CpuTracking) { Sh(0, c.S0 + 0x54, 0x0); }
                                c.RA = 0x80102888;
                                if (CpuTracking) { Const(31, c.RA); }
                                CastlevaniaChronicles_main.func_80015C88(c, m);
                            }
                        }
                        else {
                            c.V0 = 0x80070000u;
                            if (CpuTracking) { Lui(2, c.V0); }
                        }
                    }
                }
            }
            else {
                // On this path +0x58 gains +0x60, and +0x64 gains 0x40 before it is added into
                // +0x5C. So +0x5C changes by a step that grows by 0x40 on each call.
                c.A2 = 0x80070000u;
                if (CpuTracking) { Lui(6, c.A2); }
                c.V0 = mem.ReadU32(c.S0 + 0x58);
                if (CpuTracking) { Lw(2, c.S0 + 0x58, c.V0); }
                c.V1 = mem.ReadU32(c.S0 + 0x60);
                if (CpuTracking) { Lw(3, c.S0 + 0x60, c.V1); }
                c.A0 = mem.ReadU32(c.S0 + 0x64);
                if (CpuTracking) { Lw(4, c.S0 + 0x64, c.A0); }
                t = c.V0;
                c.V0 = c.V0 + c.V1;
                if (CpuTracking) { Add(2, 2, 3, c.V0, t, c.V1); }
                mem.WriteU32(c.S0 + 0x58, c.V0);
                if (CpuTracking) { Sw(2, c.S0 + 0x58, c.V0); }
                c.V0 = mem.ReadU32(c.S0 + 0x5C);
                if (CpuTracking) { Lw(2, c.S0 + 0x5C, c.V0); }
                c.V1 = mem.ReadU16(c.S0 + 0x56);
                if (CpuTracking) { Lh(3, c.S0 + 0x56, c.V1); }
                v = c.A0;
                c.A0 = c.A0 + 0x40;
                if (CpuTracking) { Addi(4, 4, (short)(0x40), c.A0, v); }
                mem.WriteU32(c.S0 + 0x64, c.A0);
                if (CpuTracking) { Sw(4, c.S0 + 0x64, c.A0); }
                tmp = c.V0;
                c.V0 = c.V0 + c.A0;
                if (CpuTracking) { Add(2, 2, 4, c.V0, tmp, c.A0); }
                tmp2 = c.V1;
                // The halfword at +0x56 counts calls down. Masking to 16 bits makes the zero test
                // match the stored halfword: 1 reaches 0, and 0 wraps to 0xFFFF.
                c.V1 = c.V1 - 0x1;
                if (CpuTracking) { Addi(3, 3, (short)(-1), c.V1, tmp2); }
                mem.WriteU16(c.S0 + 0x56, (ushort)c.V1);
                if (CpuTracking) { Sh(3, c.S0 + 0x56, c.V1); }
                tmp3 = c.V1;
                c.V1 = c.V1 & 0xFFFF;
                if (CpuTracking) { Andi(3, 3, (ushort)(0xFFFF), c.V1, tmp3); }
                // Both branches store the new +0x5C. Only when the count hits zero is
                // func_80029498 called, with the structure address in A0.
                if (c.V1 != 0) {
                    mem.WriteU32(c.S0 + 0x5C, c.V0);
                    if (CpuTracking) { Sw(2, c.S0 + 0x5C, c.V0); }
                }
                else {
                    mem.WriteU32(c.S0 + 0x5C, c.V0);
                    if (CpuTracking) { Sw(2, c.S0 + 0x5C, c.V0); }
                    c.A0 = c.S0;
                    if (CpuTracking) { Move(4, 16, c.A0); }
                    c.RA = 0x80102834;
                    if (CpuTracking) { Const(31, c.RA); }
                    CastlevaniaChronicles_main.func_80029498(c, m);
                }
            }
        }
        // RA and S0 are restored from the frame before SP is released. V0 keeps whatever the last
        // step or call left in it.
        c.RA = mem.ReadU32(c.SP + 0x14);
        if (CpuTracking) { Lw(31, c.SP + 0x14, c.RA); }
        c.S0 = mem.ReadU32(c.SP + 0x10);
        if (CpuTracking) { Lw(16, c.SP + 0x10, c.S0); }
        uint __sp_old2 = c.SP;
        c.SP = c.SP + 0x18;
        if (CpuTracking) { Addi(29, 29, (short)(24), c.SP, __sp_old2); }
    }
}
