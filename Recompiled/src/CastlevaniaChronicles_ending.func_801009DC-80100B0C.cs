/*
 * Runs two guest routines against a shared CpuContext register file and PSMemory, keeping the
 * guest stack and callee-saved registers as MIPS calling conventions expect. func_801009DC draws
 * an 8 by 8 grid of 32x32 sprites. It fills one GsSPRITE-shaped block on its stack per tile from
 * consecutive 8-byte records and passes it to GsSortFastSprite. func_80100B0C picks one of two
 * routines based on a global byte. When Pgxp.CpuTracking is on, each register or memory step is
 * also replayed into PgxpCpu.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;

public static partial class CastlevaniaChronicles_ending {
    /// <summary>
    /// A0 points to an object: its halfwords at +6, +14 and +12 set the grid origin, and its word
    /// at +20 points to a block whose word at +8 is the tile record pointer. A1 and A2 go unchanged
    /// to every GsSortFastSprite call. Records are read in order, row by row, so 64 of them are
    /// consumed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_801009DC(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        uint _sp = c.SP;
        // The 0x60-byte frame holds the sprite block at SP+0x10..0x33 and the saved registers at
        // SP+0x38..0x5C. Each register is restored from the same slot at the end.
        c.SP -= 0x60;
        // PgxpCpu receives MIPS register numbers (29 is SP, 31 is RA) and the values before and
        // after, so it can follow a value through registers and memory.
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFA0), c.SP, _sp);
        mem.WriteU32(c.SP + 0x54, c.S7);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(23, c.SP + 0x54, c.S7);
        // A0 and A1 move into callee-saved S7 and FP because the argument registers are
        // overwritten for every draw call.
        c.S7 = c.A0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(23, 4, c.S7);
        mem.WriteU32(c.SP + 0x58, c.FP);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(30, c.SP + 0x58, c.FP);
        c.FP = c.A1;
        if (Pgxp.CpuTracking) PgxpCpu.Move(30, 5, c.FP);
        mem.WriteU32(c.SP + 0x4C, c.S5);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(21, c.SP + 0x4C, c.S5);
        // S5 counts rows from 0 to 8. S6 holds 32, used as both the width and the height of every
        // sprite.
        c.S5 = 0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(21, 0, c.S5);
        mem.WriteU32(c.SP + 0x50, c.S6);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(22, c.SP + 0x50, c.S6);
        c.S6 = 0x20;
        if (Pgxp.CpuTracking) PgxpCpu.Const(22, c.S6);
        mem.WriteU32(c.SP + 0x5C, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x5C, c.RA);
        mem.WriteU32(c.SP + 0x48, c.S4);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(20, c.SP + 0x48, c.S4);
        mem.WriteU32(c.SP + 0x44, c.S3);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(19, c.SP + 0x44, c.S3);
        mem.WriteU32(c.SP + 0x40, c.S2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(18, c.SP + 0x40, c.S2);
        mem.WriteU32(c.SP + 0x3C, c.S1);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(17, c.SP + 0x3C, c.S1);
        mem.WriteU32(c.SP + 0x38, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 0x38, c.S0);
        // A2 is parked in the caller's argument home slot (frame size 0x60 plus 8) because calls
        // do not preserve it. Its low 16 bits are reloaded before each draw.
        mem.WriteU32(c.SP + 0x68, c.A2);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(6, c.SP + 0x68, c.A2);
        c.A0 = (uint)(short)mem.ReadU16(c.S7 + 6);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(4, c.S7 + 6, c.A0);
        c.V1 = (uint)(short)mem.ReadU16(c.S7 + 14);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.S7 + 14, c.V1);
        c.V0 = 0x40;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // These fields are fixed for all sprites: attribute 0x40 at block offset 0, an initial
        // tpage of 0x19 (each record replaces it), and zero at the mx and my offsets.
        mem.WriteU32(c.SP + 0x10, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 0x10, c.V0);
        c.V0 = 0x19;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
        mem.WriteU16(c.SP + 0x2A, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x2A, 0);
        mem.WriteU16(c.SP + 0x28, 0);
        if (Pgxp.CpuTracking) PgxpCpu.Sh(0, c.SP + 0x28, 0);
        c.V0 = mem.ReadU32(c.S7 + 20);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(2, c.S7 + 20, c.V0);
        // Starting y is the halfword at +6 minus the one at +14. For 100 and 40, rows fall at y
        // 60, 92, up to 284.
        uint _a = c.A0;
        uint _v = c.V1;
        c.S4 = _a - _v;
        if (Pgxp.CpuTracking) PgxpCpu.Sub(20, 4, 3, c.S4, _a, _v);
        c.S3 = mem.ReadU32(c.V0 + 8);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.V0 + 8, c.S3);
        while (true) {
            // Poll runs at the top of every outer and inner pass, so pending interrupts get
            // serviced during the 64-draw loop.
            Interrupts.Poll(c, m);
            c.S2 = 0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(18, 0, c.S2);
            c.V0 = (uint)(short)mem.ReadU16(c.S7 + 12);
            if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S7 + 12, c.V0);
            // S3 keeps advancing through the table across rows, so S0 is re-derived as S3+2 to
            // point at the current record's CLUT halfword. x starts at the negated halfword at
            // +12: for 16, columns sit at -16, 16, up to 208.
            uint _addr = c.S3;
            c.S0 = c.S3 + 2;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 19, 2, c.S0, _addr);
            uint _x = 0;
            uint _y = c.V0;
            c.S1 = _x - _y;
            if (Pgxp.CpuTracking) PgxpCpu.Sub(17, 0, 2, c.S1, _x, _y);
            do {
                Interrupts.Poll(c, m);
                // The same block is reused for every sprite, so x, y, width and height are
                // rewritten on each pass before the block's address is handed over.
                mem.WriteU16(c.SP + 0x14, (ushort)c.S1);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(17, c.SP + 0x14, c.S1);
                mem.WriteU16(c.SP + 0x16, (ushort)c.S4);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(20, c.SP + 0x16, c.S4);
                mem.WriteU16(c.SP + 0x18, (ushort)c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.SP + 0x18, c.S6);
                mem.WriteU16(c.SP + 0x1A, (ushort)c.S6);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(22, c.SP + 0x1A, c.S6);
                // Record byte 0 becomes u. Byte 1 becomes v and is read through S0-1 because S3
                // has already moved to the next record. Byte loads and stores invalidate PGXP
                // tracking instead of propagating it.
                c.V0 = mem.ReadU8(c.S3);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                uint _addr1 = c.S3;
                c.S3 = c.S3 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(19, 19, 8, c.S3, _addr1);
                uint _a1 = c.S1;
                c.S1 = c.S1 + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(17, 17, 32, c.S1, _a1);
                uint _a2 = c.S2;
                c.S2 = c.S2 + 1;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(18, 18, 1, c.S2, _a2);
                uint _sp1 = c.SP;
                c.A0 = c.SP + 0x10;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _sp1);
                mem.WriteU8(c.SP + 0x1E, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1E, c.V0);
                c.V0 = mem.ReadU8(c.S0 - 1);
                if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                c.A1 = c.FP;
                if (Pgxp.CpuTracking) PgxpCpu.Move(5, 30, c.A1);
                mem.WriteU8(c.SP + 0x1F, (byte)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 0x1F, c.V0);
                // The record halfword at +6 replaces the tpage field.
                c.V0 = mem.ReadU16(c.S0 + 4);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0 + 4, c.V0);
                mem.WriteU16(c.SP + 0x1C, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x1C, c.V0);
                c.V0 = mem.ReadU16(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                c.A2 = mem.ReadU16(c.SP + 0x68);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(6, c.SP + 0x68, c.A2);
                // The halfword at +2 is split as a PlayStation CLUT id: the low 6 bits times 16
                // give cx, and the bits above give cy. For 0x00C3, that yields cx 48 and cy 3.
                uint _v1 = c.V0;
                c.V0 = c.V0 & 0x3F;
                if (Pgxp.CpuTracking) PgxpCpu.Andi(2, 2, 63, c.V0, _v1);
                uint _v2 = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _v2);
                mem.WriteU16(c.SP + 0x20, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x20, c.V0);
                c.V0 = mem.ReadU16(c.S0);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(2, c.S0, c.V0);
                uint _addr2 = c.S0;
                c.S0 = c.S0 + 8;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(16, 16, 8, c.S0, _addr2);
                uint _v3 = c.V0;
                c.V0 = c.V0 >> 6;
                if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 6, c.V0, _v3);
                mem.WriteU16(c.SP + 0x22, (ushort)c.V0);
                if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 0x22, c.V0);
                // RA holds the guest return address so a callee that saves and returns through RA
                // sees a correct value.
                c.RA = 0x80100AC0;
                if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
                CastlevaniaChronicles_main.GsSortFastSprite(c, m);
                // S2 was already incremented, so this test ends the row after the eighth sprite.
                uint _lhs = c.S2;
                c.V0 = (uint)((int)c.S2 < 8 ? 1 : 0);
                if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 18, 8, c.V0, _lhs);
            } while (c.V0 != 0);
            // After the eighth row the loop exits. Otherwise y moves down one 32-pixel row and a
            // new row begins.
            uint _s = c.S5;
            c.S5 = c.S5 + 1;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(21, 21, 1, c.S5, _s);
            uint _lhs1 = c.S5;
            c.V0 = (uint)((int)c.S5 < 8 ? 1 : 0);
            if (Pgxp.CpuTracking) PgxpCpu.Slti(2, 21, 8, c.V0, _lhs1);
            if (c.V0 == 0) break;
            uint _hi1 = c.S4;
            c.S4 = c.S4 + 32;
            if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 32, c.S4, _hi1);
        }
        uint _hi2 = c.S4;
        c.S4 = c.S4 + 32;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(20, 20, 32, c.S4, _hi2);
        // RA, FP and S0..S7 are reloaded from their save slots and the frame is released, so the
        // caller sees every callee-saved register unchanged.
        c.RA = mem.ReadU32(c.SP + 0x5C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x5C, c.RA);
        c.FP = mem.ReadU32(c.SP + 0x58);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(30, c.SP + 0x58, c.FP);
        c.S7 = mem.ReadU32(c.SP + 0x54);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(23, c.SP + 0x54, c.S7);
        c.S6 = mem.ReadU32(c.SP + 0x50);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(22, c.SP + 0x50, c.S6);
        c.S5 = mem.ReadU32(c.SP + 0x4C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(21, c.SP + 0x4C, c.S5);
        c.S4 = mem.ReadU32(c.SP + 0x48);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(20, c.SP + 0x48, c.S4);
        c.S3 = mem.ReadU32(c.SP + 0x44);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(19, c.SP + 0x44, c.S3);
        c.S2 = mem.ReadU32(c.SP + 0x40);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(18, c.SP + 0x40, c.S2);
        c.S1 = mem.ReadU32(c.SP + 0x3C);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(17, c.SP + 0x3C, c.S1);
        c.S0 = mem.ReadU32(c.SP + 0x38);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 0x38, c.S0);
        uint _sp2 = c.SP;
        c.SP = c.SP + 0x60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 96, c.SP, _sp2);
    }
    
    /// <summary>
    /// Tests the byte at guest address 0x80059243 (0x80060000 minus 0x6DBD). A nonzero byte calls
    /// func_80106F1C directly; zero runs guest address 0x801055DC through Dispatcher.Call, which
    /// resolves the target by address. RA is saved at SP+0x10 in either branch and reloaded
    /// afterward, since both calls overwrite it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80100B0C(CpuContext c, IMemory m) {
        PSMemory mem = (PSMemory)m;
        c.V0 = 0x80060000;
        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
        c.V0 = mem.ReadU8(c.V0 - 0x6DBD);
        if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
        uint _sp = c.SP;
        c.SP = c.SP - 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, unchecked((short)0xFFE8), c.SP, _sp);
        if (c.V0 != 0) {
            mem.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            // Each branch loads the guest return address of its own call site, so the two RA
            // values differ.
            c.RA = 0x80100B38;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            func_80106F1C(c, m);
        } else {
            mem.WriteU32(c.SP + 0x10, c.RA);
            if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 0x10, c.RA);
            c.RA = 0x80100B28;
            if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 0x801055DCu);
        }
        c.RA = mem.ReadU32(c.SP + 0x10);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 0x10, c.RA);
        uint _sp2 = c.SP;
        c.SP = c.SP + 0x18;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 24, c.SP, _sp2);
    }
}
