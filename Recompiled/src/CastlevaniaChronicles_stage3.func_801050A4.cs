/*
 * Builds one sprite structure on the stack and submits it through GsSortFlipSprite. A 60-byte
 * table of fifteen four-byte records is first copied from a fixed address into a stack buffer.
 * func_80027134 then checks the object passed as the second argument; a return of -1 ends the call
 * without drawing. Otherwise func_80028638 turns two words of the object into two halfwords used
 * as position, and the object's word at 0x74 selects the record that supplies texture offsets and
 * size. A flag byte at object+8 and a low bit at object+0x54 can still hold the sprite back before
 * it is sorted with the first argument.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage3
{
    /// <summary>
    /// Uses the emulated MIPS convention. A0 and A1 are the inputs, S0, S1 and RA are saved in a
    /// 0x90-byte frame, and callees return in V0. Each `if (Pgxp.CpuTracking)` line replays the
    /// operation just before it for the PGXP tracker, using MIPS register numbers (29 = SP, 16/17 =
    /// S0/S1, 31 = RA), so it must stay paired with that operation and see the same values.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801050A4(CpuContext c, IMemory m)
    {
        // All memory access below goes through e. m itself is only handed on to the callees and to
        // Interrupts.Poll.
        var e = (PSMemory)(object)m;
        uint __rt;
        __rt = c.SP;
        c.SP -= 0x90;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -0x90, c.SP, __rt);
        e.WriteU32(c.SP + 0x84, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, (uint)(c.SP + 0x84), c.S1);
        // S1 and S0 keep the two arguments alive across the calls, because A0 and A1 are reused as
        // call arguments.
        c.S1 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(17, 4, c.S1);
        e.WriteU32(c.SP + 0x80, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, (uint)(c.SP + 0x80), c.S0);
        c.S0 = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(16, 5, c.S0);
        __rt = c.SP;
        // The copy's destination is SP+0x38 through SP+0x73. It sits below the output slots at
        // 0x78/0x7C and the saved registers at 0x80 to 0x88.
        c.A0 = c.SP + 0x38;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 56, c.A0, __rt);
        c.V0 = 0x80090000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        __rt = c.V0;
        // The source starts at 0x800903E4. Its low two bits pick between the partial-word copy and
        // the plain word copy.
        c.V1 = c.V0 + 0x3E4;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 2, 996, c.V1, __rt);
        __rt = c.V1;
        c.V0 = c.V1 & 0x3;
        if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 3, 0x3, c.V0, __rt);
        if (c.V0 != 0)
        {
            e.WriteU32(c.SP + 0x88, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x88), c.RA);
            {
                __rt = c.V1;
                // V0 is the end address, 0x30 past the start. Each pass copies 16 bytes, so
                // exactly three passes run: V1 goes base, base+16, base+32, and then base+48
                // equals V0.
                c.V0 = c.V1 + 0x30;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 48, c.V0, __rt);
                do
                {
                    // Interrupts are polled once per pass, so pending ones are serviced during the
                    // copy.
                    Interrupts.Poll(c, m);
                    // Each ReadWordLeft at +3 paired with ReadWordRight at +0 assembles one 32-bit
                    // word from a possibly unaligned address. PGXP cannot follow these merges, so
                    // the register is invalidated instead.
                    c.T0 = e.ReadWordLeft(c.T0, c.V1 + 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T0 = e.ReadWordRight(c.T0, c.V1 + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
                    c.T1 = e.ReadWordLeft(c.T1, c.V1 + 7);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T1 = e.ReadWordRight(c.T1, c.V1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
                    c.T2 = e.ReadWordLeft(c.T2, c.V1 + 11);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T2 = e.ReadWordRight(c.T2, c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
                    c.T3 = e.ReadWordLeft(c.T3, c.V1 + 15);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                    c.T3 = e.ReadWordRight(c.T3, c.V1 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(11);
                    // The writes use the matching left/right helpers, so the word lands byte-exact
                    // whatever the destination alignment.
                    e.WriteWordLeft(c.A0 + 3, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 3), c.T0);
                    e.WriteWordRight(c.A0 + 0, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 0), c.T0);
                    e.WriteWordLeft(c.A0 + 7, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 7), c.T1);
                    e.WriteWordRight(c.A0 + 4, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 4), c.T1);
                    e.WriteWordLeft(c.A0 + 11, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 11), c.T2);
                    e.WriteWordRight(c.A0 + 8, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 8), c.T2);
                    e.WriteWordLeft(c.A0 + 15, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 15), c.T3);
                    e.WriteWordRight(c.A0 + 12, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 12), c.T3);
                    __rt = c.V1;
                    c.V1 = c.V1 + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, __rt);
                    // The exit test comes before A0 advances, so on leaving the loop A0 still
                    // points at the last block written.
                    if (c.V1 == c.V0) break;
                    __rt = c.A0;
                    c.A0 = c.A0 + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, __rt);
                } while (true);
            }
            // This moves A0 past that block. Now A0 = SP+0x68 and V1 = base+0x30, ready for the
            // tail copy.
            __rt = c.A0;
            c.A0 = c.A0 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, __rt);
        }
        else
        {
            e.WriteU32(c.SP + 0x88, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, (uint)(c.SP + 0x88), c.RA);
            {
                __rt = c.V1;
                c.V0 = c.V1 + 0x30;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, 48, c.V0, __rt);
                do
                {
                    Interrupts.Poll(c, m);
                    // On a word-aligned source, plain 32-bit loads and stores copy the same four
                    // words per pass.
                    c.T0 = e.ReadU32(c.V1 + 0);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(8, c.V1, c.T0);
                    c.T1 = e.ReadU32(c.V1 + 4);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(9, (uint)(c.V1 + 4), c.T1);
                    c.T2 = e.ReadU32(c.V1 + 8);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(10, (uint)(c.V1 + 8), c.T2);
                    c.T3 = e.ReadU32(c.V1 + 12);
                    if (Pgxp.CpuTracking) PgxpCpu.Lw(11, (uint)(c.V1 + 12), c.T3);
                    e.WriteU32(c.A0 + 0, c.T0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(8, (uint)(c.A0 + 0), c.T0);
                    e.WriteU32(c.A0 + 4, c.T1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(9, (uint)(c.A0 + 4), c.T1);
                    e.WriteU32(c.A0 + 8, c.T2);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(10, (uint)(c.A0 + 8), c.T2);
                    e.WriteU32(c.A0 + 12, c.T3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(11, (uint)(c.A0 + 12), c.T3);
                    __rt = c.V1;
                    c.V1 = c.V1 + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 3, 16, c.V1, __rt);
                    if (c.V1 == c.V0) break;
                    __rt = c.A0;
                    c.A0 = c.A0 + 0x10;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, __rt);
                } while (true);
            }
            __rt = c.A0;
            c.A0 = c.A0 + 0x10;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 4, 16, c.A0, __rt);
        }
        // Both paths finish here by copying the last 12 bytes (base+0x30 to base+0x3B) into
        // SP+0x68 to SP+0x73. This makes 60 bytes in total, or 15 records of four bytes.
        c.T0 = e.ReadWordLeft(c.T0, c.V1 + 3);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T0 = e.ReadWordRight(c.T0, c.V1 + 0);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(8);
        c.T1 = e.ReadWordLeft(c.T1, c.V1 + 7);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T1 = e.ReadWordRight(c.T1, c.V1 + 4);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(9);
        c.T2 = e.ReadWordLeft(c.T2, c.V1 + 11);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        c.T2 = e.ReadWordRight(c.T2, c.V1 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(10);
        e.WriteWordLeft(c.A0 + 3, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 3), c.T0);
        e.WriteWordRight(c.A0 + 0, c.T0);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 0), c.T0);
        e.WriteWordLeft(c.A0 + 7, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 7), c.T1);
        e.WriteWordRight(c.A0 + 4, c.T1);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 4), c.T1);
        e.WriteWordLeft(c.A0 + 11, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 11), c.T2);
        e.WriteWordRight(c.A0 + 8, c.T2);
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.A0 + 8), c.T2);
        // func_80027134 receives the object pointer. RA is set to the address just past the call,
        // as a jal would do.
        c.A0 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(4, 16, c.A0);
        c.RA = 0x80105190;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80027134(c, m);
        // 4294967295 is 0xFFFFFFFF, which is -1 as a signed value. That return skips straight to
        // the epilogue.
        c.V1 = 4294967295;
        if (Pgxp.CpuTracking) PgxpCpu.Const(3, c.V1);
        if (c.V0 != c.V1)
        {
            __rt = c.SP;
            // func_80028638 receives the words at object+0x58 and +0x5C, plus two output pointers,
            // SP+0x78 and SP+0x7C. The halfwords it leaves there become the sprite's x and y
            // below.
            c.A2 = c.SP + 0x78;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 120, c.A2, __rt);
            c.A0 = e.ReadU32(c.S0 + 0x58);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 88), c.A0);
            c.A1 = e.ReadU32(c.S0 + 0x5C);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(5, (uint)(c.S0 + 92), c.A1);
            __rt = c.SP;
            c.A3 = c.SP + 0x7C;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 124, c.A3, __rt);
            c.RA = 0x801051B0;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            CastlevaniaChronicles_main.func_80028638(c, m);
            // The attribute word at SP+0x10 is the byte at object+6 shifted left by 23, then OR
            // 0x40. For example, a byte of 1 gives 0x00800040.
            c.V1 = e.ReadU8(c.S0 + 6);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 0x15;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            // These are fixed fields at SP+0x1C, SP+0x20 and SP+0x22: 0x15, 0x30 and 0x1EC.
            // Relative to the structure they fall at +0xC, +0x10 and +0x12, which are tpage, cx
            // and cy in the GsSPRITE layout.
            e.WriteU16(c.SP + 0x1C, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 28), c.V0);
            c.V0 = 0x30;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x20, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 32), c.V0);
            c.V0 = 0x1EC;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            e.WriteU16(c.SP + 0x22, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 34), c.V0);
            __rt = c.V1;
            c.V1 = c.V1 << 23;
            if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 3, 23, c.V1, __rt);
            __rt = c.V1;
            c.V1 = c.V1 | 0x40;
            if (Pgxp.CpuTracking) PgxpCpu.Ori(3, 3, 0x40, c.V1, __rt);
            e.WriteU32(c.SP + 0x10, c.V1);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(3, (uint)(c.SP + 16), c.V1);
            // The record index comes from object+0x74 and is compared as a signed value with 8. An
            // index of 8 or more also sets 0x400000 in the attribute; index 9 with the byte 1
            // gives 0x00C00040. Both branches leave index*4 in V0.
            c.A0 = e.ReadU32(c.S0 + 0x74);
            if (Pgxp.CpuTracking) PgxpCpu.Lw(4, (uint)(c.S0 + 116), c.A0);
            __rt = c.A0;
            c.V0 = (uint)((int)c.A0 < 8 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 4, 8, c.V0, __rt);
            if (c.V0 != 0)
            {
                __rt = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, __rt);
            }
            else
            {
                __rt = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, __rt);
                c.V0 = 0x400000;
                if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                __rt = c.V0;
                c.V0 = c.V1 | c.V0;
                if (Pgxp.CpuTracking) PgxpCpu.Bitwise(2, 3, 2, c.V0, c.V1, __rt);
                e.WriteU32(c.SP + 0x10, c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sw(2, (uint)(c.SP + 16), c.V0);
                __rt = c.A0;
                c.V0 = c.A0 << 2;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 2, c.V0, __rt);
            }
            __rt = c.SP;
            // The record address is the buffer base plus index*4. For example, index 3 gives
            // SP+0x44.
            c.V1 = c.SP + 0x38;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(3, 29, 56, c.V1, __rt);
            __rt = c.V1;
            c.V1 = c.V1 + c.V0;
            if (Pgxp.CpuTracking) PgxpCpu.Add(3, 3, 2, c.V1, __rt, c.V0);
            // Record byte 0 goes to SP+0x1E and byte 1 to SP+0x1F (u, v). Bytes 2 and 3 go to
            // SP+0x18 and SP+0x1A (w, h). The halfwords from the two output slots go to SP+0x14
            // and SP+0x16 (x, y).
            c.V0 = e.ReadU8(c.V1 + 0);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            c.A0 = e.ReadU16(c.SP + 0x78);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(4, (uint)(c.SP + 120), c.A0);
            e.WriteU8(c.SP + 0x1E, (byte)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 30), (uint)((byte)c.V0));
            c.A1 = e.ReadU8(c.V1 + 1);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(5);
            c.V0 = e.ReadU16(c.SP + 0x7C);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.SP + 124), c.V0);
            e.WriteU16(c.SP + 0x14, (ushort)c.A0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(4, (uint)(c.SP + 20), c.A0);
            e.WriteU16(c.SP + 0x16, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 22), c.V0);
            e.WriteU8(c.SP + 0x1F, (byte)c.A1);
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((uint)(c.SP + 31), (uint)((byte)c.A1));
            c.V0 = e.ReadU8(c.V1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            e.WriteU16(c.SP + 0x18, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 24), c.V0);
            c.V0 = e.ReadU8(c.V1 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            e.WriteU16(c.SP + 0x1A, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 26), c.V0);
            // The width and height are halved with a logical shift and stored at SP+0x28 and
            // SP+0x2A (mx, my). For example, a width of 0x21 gives 0x10.
            c.V0 = e.ReadU8(c.V1 + 2);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            __rt = c.V0;
            c.V0 = (uint)((int)c.V0 >>> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, __rt);
            e.WriteU16(c.SP + 0x28, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 40), c.V0);
            c.V0 = e.ReadU8(c.V1 + 3);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
            __rt = c.V0;
            c.V0 = (uint)((int)c.V0 >>> 1);
            if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 1, c.V0, __rt);
            e.WriteU16(c.SP + 0x2A, (ushort)c.V0);
            if (Pgxp.CpuTracking) PgxpCpu.Sh(2, (uint)(c.SP + 42), c.V0);
            // This is the drawing gate. When the byte at object+8 is 1, the sprite is submitted
            // only if the halfword at object+0x54 has its low bit set. For any other byte value V0
            // still holds 1, so the test below passes.
            c.V1 = e.ReadU8(c.S0 + 8);
            if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
            c.V0 = 1;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
            if (c.V1 != c.V0)
            {
                __rt = c.SP;
                c.A0 = c.SP + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __rt);
            }
            else
            {
                __rt = c.SP;
                c.A0 = c.SP + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, __rt);
                c.V0 = e.ReadU16(c.S0 + 0x54);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, (uint)(c.S0 + 84), c.V0);
                __rt = c.V0;
                c.V0 = c.V0 & 0x1;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 0x1, c.V0, __rt);
            }
            if (c.V1 != 1 || c.V0 != 0)
            {
                // GsSortFlipSprite is called with the structure at SP+0x10, the caller's first
                // argument, and 13.
                c.A1 = c.S1;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 17, c.A1);
                c.A2 = 0xD;
                if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
                c.RA = 0x8010528C;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
            }
        }
        // The epilogue is shared by the -1 early exit and the drawing path. It restores RA, S1 and
        // S0 from the frame, then releases the 0x90 bytes.
        c.RA = e.ReadU32(c.SP + 0x88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, (uint)(c.SP + 136), c.RA);
        c.S1 = e.ReadU32(c.SP + 0x84);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, (uint)(c.SP + 132), c.S1);
        c.S0 = e.ReadU32(c.SP + 0x80);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, (uint)(c.SP + 128), c.S0);
        __rt = c.SP;
        c.SP = c.SP + 0x90;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 144, c.SP, __rt);
        return;
    }
}
}
