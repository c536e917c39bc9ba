/*
 * Walks a table of 180-byte records and picks a handler for each one from two byte fields that sit
 * 10 and 13 bytes below the S2 pointer. func_8010D6D4 checks the byte at S2-10 against 1, then
 * sorts the type byte at S2-13 three ways: 56 goes to func_8010D7A0, 57 and up go to
 * func_8010D730, and values below 57 continue through the dispatcher to the block that tests for
 * 15, 36 and 43. Handlers receive S1 in A0 and, when they are called, S0 in A1. S2 and S0 each
 * advance by 180 per record while S3 counts records. func_8010D6F8_stage2 jumps back to
 * func_8010D6D4 while S3 is below 84; otherwise it restores the saved registers and frees the
 * 56-byte frame. When Pgxp.CpuTracking is set, register and memory updates are followed by a
 * PgxpCpu call that names registers by number (2 for V0, 3 for V1, 16-20 for S0-S4, 29 for SP, 31
 * for RA).
 */
using System.Numerics;
using System.Runtime;
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;
namespace Recompiled
{
    public static partial class CastlevaniaChronicles_stage2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D6D4(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            // The byte 10 below S2 must equal 1 for the type dispatch to run; any other value,
            // including 0, goes straight to func_8010D8D4 with V0 set to 56.
            c.V1 = psm.ReadU8(c.S2 - 10);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            c.V0 = 1;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            if (c.V1 != c.V0) {
                c.V0 = 56;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                func_8010D8D4(c, m);
                return;
            }
            c.V0 = 56;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // The type byte is read unsigned, so V1 lies in 0..255 and the signed compares against
            // 57 behave like unsigned ones.
            c.V1 = psm.ReadU8(c.S2 - 13);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(3); }
            {
                uint _t = c.V1;
                // Type 56 goes to func_8010D7A0. V0 is still set to the less-than-57 result (1)
                // before the jump, the same as on the fall-through path.
                if (c.V1 == c.V0) {
            c.V0 = (int)c.V1 < 57 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 57, c.V0, _t); }
            func_8010D7A0(c, m);
            return;
                }
            }
            {
                uint _t = c.V1;
            c.V0 = (int)c.V1 < 57 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 57, c.V0, _t); }
            // Types 57 and up go to func_8010D730: for example, 129 gives V0 = 0 and leaves here,
            // while 15 gives V0 = 1 and falls through.
            if (c.V0 == 0) {
            func_8010D730(c, m);
            return;
            }
            }
            // Types 0..55 continue through the dispatcher with a fixed target address rather than
            // a direct call, and V1 still holds the type byte there.
            Dispatcher.Call(c, m, 2148587256u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D6F8_stage2(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.V0 = 36;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V1 is the type byte from func_8010D6D4. Type 36 calls func_800241A4 with A0 = S1 and
            // A1 = S0, then steps S2.
            if (c.V1 == c.V0) {
                {
                    uint _t = c.V1;
            c.V0 = (int)c.V1 < 37 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 37, c.V0, _t); }
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            // RA is loaded with a fixed value before each call; the value this routine finally
            // returns with is the one restored from SP+52 in the epilogue.
            c.RA = 2148587396u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_800241A4(c, m);
                {
                    uint _t = c.S2;
                    // Stepping S2 by one 180-byte record means the next pass reads the new
                    // record's bytes at S2-10 and S2-13.
                    c.S2 += 180;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 180, c.S2, _t); }
                }
            }
            else {
                {
                    uint _t = c.V1;
            c.V0 = (int)c.V1 < 37 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 37, c.V0, _t); }
                }
                // Among types 37..55, only 43 has a handler here (func_80028154); any other type
                // only copies S1 to A0 and goes on to the record step.
                if (c.V0 == 0) {
                c.V0 = 15;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    c.V0 = 43;
                    if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    if (c.V1 == c.V0) {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2148587732u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028154(c, m);
                    }
                    else {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    }
                }
                else {
                c.V0 = 15;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                    // Among types below 37, only 15 calls a handler (func_80026AC8); type 7, for
                    // example, only copies S1 to A0 and moves on.
                    if (c.V1 == c.V0) {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                        c.A1 = c.S0;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2148587376u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80026AC8(c, m);
                    }
                    else {
                        c.A0 = c.S1;
                        if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    }
                }
                {
                    uint _t = c.S2;
                    c.S2 += 180;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 180, c.S2, _t); }
                }
            }
            {
                // S3 counts processed records. The loop repeats while S3 is below 84 as a signed
                // value, so a count that starts at 0 covers 84 records.
                uint _t = c.S3;
                c.S3 += 1;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(19, 19, 1, c.S3, _t); }
            }
            {
                uint _t = c.S3;
                c.V0 = (int)c.S3 < 84 ? 1u : 0u;
                if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 19, 84, c.V0, _t); }
            }
            if (c.V0 != 0) {
                // S0 advances by 180 on both exits, before the jump back and before the epilogue,
                // which keeps it in step with S2.
                uint _t = c.S0;
                c.S0 += 180;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 180, c.S0, _t); }
                func_8010D6D4(c, m);
                return;
            }
            {
                uint _t = c.S0;
                c.S0 += 180;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(16, 16, 180, c.S0, _t); }
            }
            // The epilogue restores RA and S0..S4 from SP+32..SP+52 and releases 56 bytes. The
            // other exits in these routines tail-call onward without touching SP.
            c.RA = psm.ReadU32(c.SP + 52);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(31, c.SP + 52, c.RA); }
            c.S4 = psm.ReadU32(c.SP + 48);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(20, c.SP + 48, c.S4); }
            c.S3 = psm.ReadU32(c.SP + 44);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(19, c.SP + 44, c.S3); }
            c.S2 = psm.ReadU32(c.SP + 40);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(18, c.SP + 40, c.S2); }
            c.S1 = psm.ReadU32(c.SP + 36);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(17, c.SP + 36, c.S1); }
            c.S0 = psm.ReadU32(c.SP + 32);
            if (Pgxp.CpuTracking) { PgxpCpu.Lw(16, c.SP + 32, c.S0); }
            {
                uint _t = c.SP;
                c.SP += 56;
                if (Pgxp.CpuTracking) { PgxpCpu.Addi(29, 29, 56, c.SP, _t); }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D730(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            c.V0 = 130;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // V1 is a type of 57 or more here. Type 130 calls func_8010A858 with S1 and S0, then
            // steps S2 and continues in func_8010D8D8.
            if (c.V1 == c.V0) {
                {
                    uint _t = c.V1;
            c.V0 = (int)c.V1 < 131 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 131, c.V0, _t); }
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                c.A1 = c.S0;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
                c.RA = 2148587416u;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
                func_8010A858(c, m);
                {
                    uint _t = c.S2;
                    c.S2 += 180;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 180, c.S2, _t); }
                }
                func_8010D8D8(c, m);
                return;
            }
            {
                uint _t = c.V1;
            c.V0 = (int)c.V1 < 131 ? 1u : 0u;
            if (Pgxp.CpuTracking) { PgxpCpu.Slti(2, 3, 131, c.V0, _t); }
            }
            // For types 131 and up, 156 goes to func_8010D8BC with A0 = S1 and S2 not stepped. Any
            // other type, such as 200, steps S2 by 180 and continues in func_8010D8D8.
            if (c.V0 == 0) {
                c.V0 = 129;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            c.V0 = 156;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
                if (c.V1 == c.V0) {
                    c.A0 = c.S1;
                    if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                    func_8010D8BC(c, m);
                    return;
                }
                c.A0 = c.S1;
                if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
                {
                    uint _t = c.S2;
                    c.S2 += 180;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 180, c.S2, _t); }
                }
                func_8010D8D8(c, m);
                return;
            }
                c.V0 = 129;
                if (Pgxp.CpuTracking) { PgxpCpu.Const(2, c.V0); }
            // Types 57..129 remain, because 130 was handled first. Every one of them except 129
            // loads the constant into A0, steps S2 and continues in func_8010D8D8.
            if (c.V1 != c.V0) {
                c.A0 = 954400768;
                if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
                {
                    uint _t = c.S2;
                    c.S2 += 180;
                    if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 180, c.S2, _t); }
                }
                func_8010D8D8(c, m);
                return;
            }
            // Type 129 loads the same A0 constant and also copies a block of bytes into the stack
            // frame before moving on.
            c.A0 = 954400768;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(4, c.A0); }
            c.V0 = 2148532224u;
            if (Pgxp.CpuTracking) { PgxpCpu.Lui(2, c.V0); }
            {
                uint _t = c.V0;
            // T2 is the source address of the copied bytes.
            c.T2 = c.V0 + 3128;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(10, 2, 3128, c.T2, _t); }
            }
            // Each ReadWordLeft/ReadWordRight pair assembles one 32-bit word without needing
            // 4-byte alignment, reading T2, T2+4 and T2+8 into A3, T0 and T1.
            c.A3 = psm.ReadWordLeft(c.A3, c.T2 + 3);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.A3 = psm.ReadWordRight(c.A3, c.T2);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.T0 = psm.ReadWordLeft(c.T0, c.T2 + 7);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T0 = psm.ReadWordRight(c.T0, c.T2 + 4);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            c.T1 = psm.ReadWordLeft(c.T1, c.T2 + 11);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            c.T1 = psm.ReadWordRight(c.T1, c.T2 + 8);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(9); }
            // The matching WriteWordLeft/WriteWordRight pairs store the three words the same way
            // at SP+16, SP+20 and SP+24.
            psm.WriteWordLeft(c.SP + 19, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 19, c.A3); }
            psm.WriteWordRight(c.SP + 16, c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 16, c.A3); }
            psm.WriteWordLeft(c.SP + 23, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 23, c.T0); }
            psm.WriteWordRight(c.SP + 20, c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 20, c.T0); }
            psm.WriteWordLeft(c.SP + 27, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 27, c.T1); }
            psm.WriteWordRight(c.SP + 24, c.T1);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 24, c.T1); }
            // Bytes 12 and 13 are sign-extended on load, but only the low byte is stored, so they
            // arrive unchanged at SP+28 and SP+29. This completes a 14-byte copy into
            // SP+16..SP+29.
            c.A3 = (uint)(sbyte)psm.ReadU8(c.T2 + 12);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(7); }
            c.T0 = (uint)(sbyte)psm.ReadU8(c.T2 + 13);
            if (Pgxp.CpuTracking) { PgxpCpu.Invalidate(8); }
            psm.WriteU8(c.SP + 28, (byte)c.A3);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 28, c.A3); }
            psm.WriteU8(c.SP + 29, (byte)c.T0);
            if (Pgxp.CpuTracking) { PgxpCpu.InvalidateMem(c.SP + 29, c.T0); }
            // Control continues through the dispatcher with A0 holding the constant and the copy
            // in place on the stack; S2 is not stepped on this path.
            Dispatcher.Call(c, m, 2148587516u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010D7A0(CpuContext c, IMemory m) {
            PSMemory psm = (PSMemory)m;
            // Type 56 handler: func_8010B200 gets A0 = S1 and A1 = S0. S2 then steps to the next
            // record and control continues in func_8010D8D8, as on the type-130 path.
            c.A0 = c.S1;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(4, 17, c.A0); }
            c.A1 = c.S0;
            if (Pgxp.CpuTracking) { PgxpCpu.Move(5, 16, c.A1); }
            c.RA = 2148587436u;
            if (Pgxp.CpuTracking) { PgxpCpu.Const(31, c.RA); }
            func_8010B200(c, m);
            uint _t = c.S2;
            c.S2 += 180;
            if (Pgxp.CpuTracking) { PgxpCpu.Addi(18, 18, 180, c.S2, _t); }
            func_8010D8D8(c, m);
        }
    }
}
