/*
 * Queues up to four 16-by-16 sprites around a point for an object record through the PlayStation
 * library's GsSortFastSprite, and mirrors register and memory operations to the PGXP tracker when
 * CpuTracking is set. The caller passes an ordering-table pointer in A0 and the object's address
 * in A1. The 80-byte stack frame holds the saved registers, two coordinate slots filled by
 * func_80028638, and one sprite record reused for each draw. Nothing is queued when the object's
 * byte at offset 2 is non-zero or its halfword at 84 is 128 or more. Otherwise that halfword sets
 * how far the four sprites spread, by a linear term across and a squared term down.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using static RecompOne.Runtime.Pgxp.Pgxp;
using static RecompOne.Runtime.Pgxp.PgxpCpu;

namespace Recompiled {
    public static partial class CastlevaniaChronicles_stage8 {
        /// <summary>
        /// Works only through the shared CpuContext registers and memory. It returns nothing and
        /// leaves its effect in the ordering table whose pointer arrives in A0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static void func_801041D4(CpuContext c, IMemory m) {
            // The cast assumes the memory passed in is a PSMemory. Any other IMemory throws here,
            // before anything is written.
            var r = (PSMemory)m;
            // Holds a register's value from before an update, so the tracker can be given both the
            // old and the new value.
            uint __pre; 

            __pre = c.SP;
            c.SP = c.SP - 80;
            if (CpuTracking) { Addi(29, 29, (short)(-80), c.SP, __pre); }
            // S0, S1, S2 and RA are saved in the frame's top 16 bytes and restored before
            // returning. This lets them hold values across the nested calls.
            r.WriteU32((c.SP + 72), c.S2);
            if (CpuTracking) { Sw(18, (c.SP + 72), c.S2); }
            // S2 keeps the ordering-table pointer for all four sort calls, because A0 and A1 are
            // overwritten before each call.
            c.S2 = c.A0;
            if (CpuTracking) { Move(18, 4, c.S2); }
            r.WriteU32((c.SP + 64), c.S0);
            if (CpuTracking) { Sw(16, (c.SP + 64), c.S0); }
            // S0 keeps the object's base address. The object's fields are read at offsets 2, 84,
            // 88 and 92.
            c.S0 = c.A1;
            if (CpuTracking) { Move(16, 5, c.S0); }

            __pre = c.SP;
            // Outputs of func_80028638 go to two stack slots. A2 points at SP+56, read later as
            // the base x, and A3 at SP+60, read later as the base y.
            c.A2 = c.SP + 56;
            if (CpuTracking) { Addi(6, 29, (short)56, c.A2, __pre); }
            r.WriteU32((c.SP + 76), c.RA);
            if (CpuTracking) { Sw(31, (c.SP + 76), c.RA); }
            r.WriteU32((c.SP + 68), c.S1);
            if (CpuTracking) { Sw(17, (c.SP + 68), c.S1); }
            // The object's words at offsets 88 and 92 become the first two arguments of
            // func_80028638.
            c.A0 = r.ReadU32((c.S0 + 88));
            if (CpuTracking) { Lw(4, (c.S0 + 88), c.A0); }
            c.A1 = r.ReadU32((c.S0 + 92));
            if (CpuTracking) { Lw(5, (c.S0 + 92), c.A1); }

            __pre = c.SP;
            c.A3 = c.SP + 60;
            if (CpuTracking) { Addi(7, 29, (short)60, c.A3, __pre); }
            // RA is set to the address after the call, as a hardware call would do, so the callee
            // and the tracker see the same return address.
            c.RA = 0x80104204;
            if (CpuTracking) { Const(31, c.RA); }
            CastlevaniaChronicles_main.func_80028638(c, m);
            // The byte flag is read after the call, so a callee that changes the object is seen
            // here. A byte load gives the tracker no coordinate, so register 2 is only
            // invalidated.
            c.V0 = r.ReadU8((c.S0 + 2));
            if (CpuTracking) { Invalidate(2); }

            // The test result is kept in __taken because V0 is reused for the constant 64 before
            // the branch acts on it.
            bool __taken = c.V0 != 0;
            c.V0 = (uint)(64);
            if (CpuTracking) { Const(2, c.V0); }
            // A zero flag enters the drawing path. A non-zero flag goes straight to the register
            // restore.
            if (!__taken) {
                // The sprite record starts at SP+16 with the 32-bit attribute word. Following the
                // library's sprite layout, x and y sit at SP+20 and SP+22, width and height at
                // SP+24 and SP+26, and the texture fields from SP+28 to SP+35.
                r.WriteU32((c.SP + 16), c.V0);
                if (CpuTracking) { Sw(2, (c.SP + 16), c.V0); }
                // The texture page, the u and v bytes and the colour-lookup position are written
                // once here. All four draws below reuse them and only rewrite position and size.
                c.V0 = (uint)(30);
                if (CpuTracking) { Const(2, c.V0); }
                c.S1 = (uint)(16);
                if (CpuTracking) { Const(17, c.S1); }
                r.WriteU16((c.SP + 28), (ushort)c.V0);
                if (CpuTracking) { Sh(2, (c.SP + 28), c.V0); }
                c.V0 = (uint)(482);
                if (CpuTracking) { Const(2, c.V0); }
                r.WriteU16((c.SP + 34), (ushort)c.V0);
                if (CpuTracking) { Sh(2, (c.SP + 34), c.V0); }
                c.V0 = (uint)(208);
                if (CpuTracking) { Const(2, c.V0); }
                r.WriteU16((c.SP + 32), (ushort)c.S1);
                if (CpuTracking) { Sh(17, (c.SP + 32), c.S1); }
                r.WriteU8((c.SP + 30), (byte)(0));
                if (CpuTracking) { InvalidateMem((c.SP + 30), 0); }
                r.WriteU8((c.SP + 31), (byte)(c.V0));
                if (CpuTracking) { InvalidateMem((c.SP + 31), c.V0); }
                // The halfword is read zero-extended, so the unsigned test below sends every value
                // from 128 to 65535 past the drawing block.
                c.V0 = r.ReadU16((c.S0 + 84));
                if (CpuTracking) { Lh(2, (c.S0 + 84), c.V0); }
                __pre = c.V0;
                c.V0 = (uint)((c.V0 < 128 ? 1 : 0));
                if (CpuTracking) { Sltiu(2, 2, 128, c.V0, __pre); }
                // With the halfword v below 128, v >> 3 lies in 0..15, which bounds the horizontal
                // spread.
                if (c.V0 != 0) {
                    c.V0 = r.ReadU16((c.S0 + 84));
                    if (CpuTracking) { Lh(2, (c.S0 + 84), c.V0); }
                    // The base x is reread from SP+56 before each sprite, because the earlier sort
                    // calls may have overwritten V1.
                    c.V1 = r.ReadU16((c.SP + 56));
                    if (CpuTracking) { Lh(3, (c.SP + 56), c.V1); }
                    __pre = c.V0;
                    // Left sprites sit at base x minus (v >> 3) minus 6, and right sprites at base
                    // x plus (v >> 3) minus 6. For v = 32 that is x - 10 and x - 2.
                    c.V0 = c.V0 >> 3;
                    if (CpuTracking) { Srl(2, 2, 3, c.V0, __pre); }
                    __pre = c.V0;
                    c.V0 = c.V0 + 6;
                    if (CpuTracking) { Addi(2, 2, 6, c.V0, __pre); }
                    __pre = c.V1;
                    c.V1 = c.V1 - c.V0;
                    if (CpuTracking) { Sub(3, 3, 2, c.V1, __pre, c.V0); }
                    r.WriteU16((c.SP + 20), (ushort)(c.V1));
                    if (CpuTracking) { Sh(3, (c.SP + 20), c.V1); }
                    c.V0 = r.ReadU16((c.S0 + 84));
                    if (CpuTracking) { Lh(2, (c.S0 + 84), c.V0); }
                    __pre = c.V0;
                    c.V0 = c.V0 - 16;
                    if (CpuTracking) { Addi(2, 2, -16, c.V0, __pre); }
                    // A signed 64-bit product matches the hardware multiply, and only the low 32
                    // bits are used as the square.
                    var tmp = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)(tmp);
                    c.HI = (uint)(tmp >> 32);
                    if (CpuTracking) { Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); }
                    c.V0 = c.LO;
                    if (CpuTracking) { Mflo(2, c.V0, c.LO); }
                    __pre = c.SP;
                    c.A0 = c.SP + 16;
                    if (CpuTracking) { Addi(4, 29, (short)16, c.A0, __pre); }
                    // Adding 15 before the arithmetic shift makes the step a signed divide by 16
                    // that rounds toward zero. For v below 128 the square is never negative, so
                    // this branch is not entered.
                    if ((int)c.V0 < 0) {
                        __pre = c.V0;
                        c.V0 = c.V0 + 15;
                        if (CpuTracking) { Addi(2, 2, 15, c.V0, __pre); }
                    }
                    // Arguments follow the library's order: the sprite record address, the
                    // ordering table, and a priority of 16.
                    c.A1 = c.S2;
                    if (CpuTracking) { Move(5, 18, c.A1); }
                    c.A2 = (uint)(16);
                    if (CpuTracking) { Const(6, c.A2); }
                    __pre = c.V0;
                    // First sprite y is base y plus (v - 16)^2 / 16 minus 24. For v = 32 this
                    // gives 256 / 16 - 24, so base y - 8.
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (CpuTracking) { Sra(2, 2, 4, c.V0, __pre); }
                    c.V1 = r.ReadU16((c.SP + 60));
                    if (CpuTracking) { Lh(3, (c.SP + 60), c.V1); }
                    __pre = c.V0;
                    c.V0 = c.V0 - 24;
                    if (CpuTracking) { Addi(2, 2, -24, c.V0, __pre); }
                    // Width and height are rewritten as 16 before each sort call, not only once.
                    r.WriteU16((c.SP + 24), (ushort)(c.S1));
                    if (CpuTracking) { Sh(17, (c.SP + 24), c.S1); }
                    r.WriteU16((c.SP + 26), (ushort)(c.S1));
                    if (CpuTracking) { Sh(17, (c.SP + 26), c.S1); }
                    __pre = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (CpuTracking) { Add(3, 3, 2, c.V1, __pre, c.V0); }
                    // The y value is stored as 16 bits, so any sum past the signed 16-bit range
                    // wraps.
                    r.WriteU16((c.SP + 22), (ushort)(c.V1));
                    if (CpuTracking) { Sh(3, (c.SP + 22), c.V1); }
                    c.RA = 0x801042B0;
                    if (CpuTracking) { Const(31, c.RA); }
                    // Queues the first sprite, the top-left one.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);

                    c.V0 = r.ReadU16((c.S0 + 84));
                    if (CpuTracking) { Lh(2, (c.S0 + 84), c.V0); }
                    c.V1 = r.ReadU16((c.SP + 56));
                    if (CpuTracking) { Lh(3, (c.SP + 56), c.V1); }
                    __pre = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (CpuTracking) { Srl(2, 2, 3, c.V0, __pre); }
                    __pre = c.V0;
                    c.V0 = c.V0 - 6;
                    if (CpuTracking) { Addi(2, 2, -6, c.V0, __pre); }
                    __pre = c.V1;
                    // Second sprite x is base x plus (v >> 3) minus 6, the right-hand mirror of
                    // the first.
                    c.V1 = c.V1 + c.V0;
                    if (CpuTracking) { Add(3, 3, 2, c.V1, __pre, c.V0); }
                    r.WriteU16((c.SP + 20), (ushort)(c.V1));
                    if (CpuTracking) { Sh(3, (c.SP + 20), c.V1); }
                    c.V1 = r.ReadU16((c.S0 + 84));
                    if (CpuTracking) { Lh(3, (c.S0 + 84), c.V1); }
                    __pre = c.V1;
                    // V1 keeps the raw v so its v >> 3 can be added to this sprite's y further
                    // down.
                    c.V0 = c.V1 - 16;
                    if (CpuTracking) { Addi(2, 3, -16, c.V0, __pre); }
                    var tmp_2 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)(tmp_2);
                    c.HI = (uint)(tmp_2 >> 32);
                    if (CpuTracking) { Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); }
                    c.V0 = r.ReadU16((c.SP + 60));
                    if (CpuTracking) { Lh(2, (c.SP + 60), c.V0); }
                    c.A3 = c.LO;
                    if (CpuTracking) { Mflo(7, c.A3, c.LO); }
                    __pre = c.V0;
                    c.T0 = c.V0 - 24;
                    if (CpuTracking) { Addi(8, 2, -24, c.T0, __pre); }
                    if ((int)c.A3 < 0) {
                        __pre = c.A3;
                        c.A3 = c.A3 + 15;
                        if (CpuTracking) { Addi(7, 7, 15, c.A3, __pre); }
                    }
                    __pre = c.SP;
                    c.A0 = c.SP + 16;
                    if (CpuTracking) { Addi(4, 29, (short)16, c.A0, __pre); }
                    c.A1 = c.S2;
                    if (CpuTracking) { Move(5, 18, c.A1); }
                    c.A2 = (uint)(16);
                    if (CpuTracking) { Const(6, c.A2); }
                    __pre = c.A3;
                    c.V0 = (uint)((int)c.A3 >> 4);
                    if (CpuTracking) { Sra(2, 7, 4, c.V0, __pre); }
                    __pre = c.V0;
                    // Second sprite y is base y - 24 + (v - 16)^2 / 16 + (v >> 3). For v = 32 that
                    // is y - 24 + 16 + 4, so y - 4. For v = 0 it is y - 8, the same point as the
                    // first sprite, so the pair overlaps when v is zero.
                    c.V0 = c.T0 + c.V0;
                    if (CpuTracking) { Add(2, 8, 2, c.V0, c.T0, __pre); }
                    __pre = c.V1;
                    c.V1 = c.V1 >> 3;
                    if (CpuTracking) { Srl(3, 3, 3, c.V1, __pre); }
                    __pre = c.V0;
                    c.V0 = c.V0 + c.V1;
                    if (CpuTracking) { Add(2, 2, 3, c.V0, __pre, c.V1); }
                    r.WriteU16((c.SP + 22), (ushort)(c.V0));
                    if (CpuTracking) { Sh(2, (c.SP + 22), c.V0); }
                    r.WriteU16((c.SP + 24), (ushort)(c.S1));
                    if (CpuTracking) { Sh(17, (c.SP + 24), c.S1); }
                    r.WriteU16((c.SP + 26), (ushort)(c.S1));
                    if (CpuTracking) { Sh(17, (c.SP + 26), c.S1); }
                    c.RA = 0x80104318;
                    if (CpuTracking) { Const(31, c.RA); }
                    // Queues the second sprite, the top-right one.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);

                    // The third sprite repeats the first one's x formula but uses v squared
                    // without the 16 offset.
                    c.V0 = r.ReadU16((c.S0 + 84));
                    if (CpuTracking) { Lh(2, (c.S0 + 84), c.V0); }
                    c.V1 = r.ReadU16((c.SP + 56));
                    if (CpuTracking) { Lh(3, (c.SP + 56), c.V1); }
                    __pre = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (CpuTracking) { Srl(2, 2, 3, c.V0, __pre); }
                    __pre = c.V0;
                    c.V0 = c.V0 + 6;
                    if (CpuTracking) { Addi(2, 2, 6, c.V0, __pre); }
                    __pre = c.V1;
                    c.V1 = c.V1 - c.V0;
                    if (CpuTracking) { Sub(3, 3, 2, c.V1, __pre, c.V0); }
                    r.WriteU16((c.SP + 20), (ushort)(c.V1));
                    if (CpuTracking) { Sh(3, (c.SP + 20), c.V1); }
                    c.V0 = r.ReadU16((c.S0 + 84));
                    if (CpuTracking) { Lh(2, (c.S0 + 84), c.V0); }
                    // Third sprite y is base y plus v^2 / 16 minus 8. For v = 32 this is 1024 / 16
                    // - 8, so y + 56. For v = 0 it is y - 8.
                    var tmp_3 = (long)(int)c.V0 * (long)(int)c.V0;
                    c.LO = (uint)(tmp_3);
                    c.HI = (uint)(tmp_3 >> 32);
                    if (CpuTracking) { Mult(2, 2, c.HI, c.LO, c.V0, c.V0, true); }
                    c.V0 = c.LO;
                    if (CpuTracking) { Mflo(2, c.V0, c.LO); }
                    __pre = c.SP;
                    c.A0 = c.SP + 16;
                    if (CpuTracking) { Addi(4, 29, (short)16, c.A0, __pre); }
                    if ((int)c.V0 < 0) {
                        __pre = c.V0;
                        c.V0 = c.V0 + 15;
                        if (CpuTracking) { Addi(2, 2, 15, c.V0, __pre); }
                    }
                    c.A1 = c.S2;
                    if (CpuTracking) { Move(5, 18, c.A1); }
                    c.A2 = (uint)(16);
                    if (CpuTracking) { Const(6, c.A2); }
                    __pre = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 4);
                    if (CpuTracking) { Sra(2, 2, 4, c.V0, __pre); }
                    c.V1 = r.ReadU16((c.SP + 60));
                    if (CpuTracking) { Lh(3, (c.SP + 60), c.V1); }
                    __pre = c.V0;
                    c.V0 = c.V0 - 8;
                    if (CpuTracking) { Addi(2, 2, -8, c.V0, __pre); }
                    r.WriteU16((c.SP + 24), (ushort)(c.S1));
                    if (CpuTracking) { Sh(17, (c.SP + 24), c.S1); }
                    r.WriteU16((c.SP + 26), (ushort)(c.S1));
                    if (CpuTracking) { Sh(17, (c.SP + 26), c.S1); }
                    __pre = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (CpuTracking) { Add(3, 3, 2, c.V1, __pre, c.V0); }
                    r.WriteU16((c.SP + 22), (ushort)(c.V1));
                    if (CpuTracking) { Sh(3, (c.SP + 22), c.V1); }
                    c.RA = 0x80104374;
                    if (CpuTracking) { Const(31, c.RA); }
                    // Queues the third sprite, the lower-left one.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);

                    c.V0 = r.ReadU16((c.S0 + 84));
                    if (CpuTracking) { Lh(2, (c.S0 + 84), c.V0); }
                    c.V1 = r.ReadU16((c.SP + 56));
                    if (CpuTracking) { Lh(3, (c.SP + 56), c.V1); }
                    __pre = c.V0;
                    c.V0 = c.V0 >> 3;
                    if (CpuTracking) { Srl(2, 2, 3, c.V0, __pre); }
                    __pre = c.V0;
                    c.V0 = c.V0 - 6;
                    if (CpuTracking) { Addi(2, 2, -6, c.V0, __pre); }
                    __pre = c.V1;
                    c.V1 = c.V1 + c.V0;
                    if (CpuTracking) { Add(3, 3, 2, c.V1, __pre, c.V0); }
                    r.WriteU16((c.SP + 20), (ushort)(c.V1));
                    if (CpuTracking) { Sh(3, (c.SP + 20), c.V1); }
                    c.V1 = r.ReadU16((c.S0 + 84));
                    if (CpuTracking) { Lh(3, (c.S0 + 84), c.V1); }
                    // The fourth sprite squares v itself and keeps v in V1 so v >> 3 can be added
                    // after the divide.
                    var tmp_4 = (long)(int)c.V1 * (long)(int)c.V1;
                    c.LO = (uint)(tmp_4);
                    c.HI = (uint)(tmp_4 >> 32);
                    if (CpuTracking) { Mult(3, 3, c.HI, c.LO, c.V1, c.V1, true); }
                    c.V0 = r.ReadU16((c.SP + 60));
                    if (CpuTracking) { Lh(2, (c.SP + 60), c.V0); }
                    c.A3 = c.LO;
                    if (CpuTracking) { Mflo(7, c.A3, c.LO); }
                    __pre = c.V0;
                    // Fourth sprite y is base y - 8 + v^2 / 16 + (v >> 3). For v = 32 that is y -
                    // 8 + 64 + 4, so y + 60, with x at base x - 2.
                    c.T0 = c.V0 - 8;
                    if (CpuTracking) { Addi(8, 2, -8, c.T0, __pre); }
                    if ((int)c.A3 < 0) {
                        __pre = c.A3;
                        c.A3 = c.A3 + 15;
                        if (CpuTracking) { Addi(7, 7, 15, c.A3, __pre); }
                    }
                    __pre = c.SP;
                    c.A0 = c.SP + 16;
                    if (CpuTracking) { Addi(4, 29, (short)16, c.A0, __pre); }
                    c.A1 = c.S2;
                    if (CpuTracking) { Move(5, 18, c.A1); }
                    c.A2 = (uint)(16);
                    if (CpuTracking) { Const(6, c.A2); }
                    __pre = c.A3;
                    c.V0 = (uint)((int)c.A3 >> 4);
                    if (CpuTracking) { Sra(2, 7, 4, c.V0, __pre); }
                    __pre = c.V0;
                    c.V0 = c.T0 + c.V0;
                    if (CpuTracking) { Add(2, 8, 2, c.V0, c.T0, __pre); }
                    __pre = c.V1;
                    c.V1 = c.V1 >> 3;
                    if (CpuTracking) { Srl(3, 3, 3, c.V1, __pre); }
                    __pre = c.V0;
                    c.V0 = c.V0 + c.V1;
                    if (CpuTracking) { Add(2, 2, 3, c.V0, __pre, c.V1); }
                    r.WriteU16((c.SP + 22), (ushort)(c.V0));
                    if (CpuTracking) { Sh(2, (c.SP + 22), c.V0); }
                    r.WriteU16((c.SP + 24), (ushort)(c.S1));
                    if (CpuTracking) { Sh(17, (c.SP + 24), c.S1); }
                    r.WriteU16((c.SP + 26), (ushort)(c.S1));
                    if (CpuTracking) { Sh(17, (c.SP + 26), c.S1); }
                    c.RA = 0x801043D8;
                    if (CpuTracking) { Const(31, c.RA); }
                    // Queues the fourth sprite, the lower-right one.
                    CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                }
            }

            // Both paths reach this point. Saved registers are reloaded from the same offsets they
            // were stored at, so the caller gets its S0, S1, S2 and RA back.
            c.RA = r.ReadU32((c.SP + 76));
            if (CpuTracking) { Lw(31, (c.SP + 76), c.RA); }
            c.S2 = r.ReadU32((c.SP + 72));
            if (CpuTracking) { Lw(18, (c.SP + 72), c.S2); }
            c.S1 = r.ReadU32((c.SP + 68));
            if (CpuTracking) { Lw(17, (c.SP + 68), c.S1); }
            c.S0 = r.ReadU32((c.SP + 64));
            if (CpuTracking) { Lw(16, (c.SP + 64), c.S0); }

            __pre = c.SP;
            // Releasing the 80 bytes restores SP to its value on entry. This must come after the
            // reloads above, which read from inside the frame.
            c.SP = c.SP + 80;
            if (CpuTracking) { Addi(29, 29, (short)80, c.SP, __pre); }
            return;
        }
    }
}
