/*
 * Fills a sprite record in a 72-byte stack frame and submits it through GsSortFlipSprite. The
 * record's attribute word and texture coordinates are chosen from a halfword counter at offset 86
 * of the object A1 points to, which falls into one of four ranges: below 24, 24–31, 32–47, and 48
 * or more. In the two upper ranges, the byte at A1+6 selects between two attribute patterns.
 * Before drawing, func_80028638 is given the words at A1+88 and A1+92 and two stack slots, whose
 * halfwords become the sprite position. Every register and memory step is mirrored to PgxpCpu when
 * Pgxp.CpuTracking is on, and S0 carries the caller's A0 across both calls.
 */
using RecompOne.Runtime.Pgxp;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80105CD4(CpuContext c, IMemory m) {
        var p = (PSMemory)m;
        // _pc keeps the old stack pointer only so the PGXP tracker receives the source value of
        // the SP adjustment.
        uint _pc = c.SP;
        c.SP = c.SP - 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, -72, c.SP, _pc);
        // These are the defaults for the record based at SP+16: attribute word 64, halfword 23 at
        // +28, 0x1000 at +44/+46 (1.0 in the 4.12 fixed-point scale used by libgs sprites), 8 at
        // +40/+42, and 0x1C0 / 449 at +32/+34. Some branches below overwrite part of this.
        c.V0 = 64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU32(c.SP + 16, c.V0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
        c.V0 = 23;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.SP + 28, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 28, c.V0);
        c.V0 = 0x1000;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.SP + 46, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 46, c.V0);
        p.WriteU16(c.SP + 44, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 44, c.V0);
        c.V0 = 8;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        c.A3 = 0x1C0;
        if (Pgxp.CpuTracking) PgxpCpu.Const(7, c.A3);
        p.WriteU16(c.SP + 40, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 40, c.V0);
        p.WriteU16(c.SP + 42, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 42, c.V0);
        c.V0 = 449;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        // RA and S0 are saved because the method makes two calls and keeps the caller's A0 in S0
        // through them. Both are restored just before the frame is released.
        p.WriteU32(c.SP + 68, c.RA);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(31, c.SP + 68, c.RA);
        p.WriteU32(c.SP + 64, c.S0);
        if (Pgxp.CpuTracking) PgxpCpu.Sw(16, c.SP + 64, c.S0);
        p.WriteU16(c.SP + 32, (ushort)(c.A3));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 32, c.A3);
        p.WriteU16(c.SP + 34, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
        // The halfword at A1+86 is read zero-extended, so every range test below is unsigned. For
        // example, 30 fails the <24 test, passes <32 and takes the 24–31 branch.
        c.V1 = p.ReadU16(c.A1 + 86);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 86, c.V1);
        uint _a1 = c.V1;
        // Values under 24 take the simplest path. The attribute stays 64, +34 stays 449, and the
        // shared tail writes 32 to SP+30 and 96 to SP+31.
        c.V0 = c.V1 < 24 ? 1u : 0u;
        if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 24, c.V0, _a1);
        // offsetWritten marks the 32–47 branch, which stores SP+30 itself; the flag keeps the
        // shared tail from overwriting that byte with V0.
        bool offsetWritten = false;
        if (c.V0 != 0) {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            c.V0 = 32;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        } else {
            c.S0 = c.A0;
            if (Pgxp.CpuTracking) PgxpCpu.Move(16, 4, c.S0);
            _a1 = c.V1;
            c.V0 = c.V1 < 32 ? 1u : 0u;
            if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 32, c.V0, _a1);
            // For 24 to 31, (v-24)>>2 is 0 or 1, which is shifted left 4 and offset by 32. That
            // gives 32 for 24–27 and 48 for 28–31; for example, 29 gives 5>>2=1, then 16+32=48.
            if (c.V0 != 0) {
                _a1 = c.V1;
                c.V0 = c.V1 < 48 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 48, c.V0, _a1);
                c.V1 = p.ReadU16(c.A1 + 86);
                if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 86, c.V1);
                uint _v1_2 = c.V1;
                c.V0 = c.V1 - 24;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -24, c.V0, _v1_2);
                if ((int)c.V0 < 0) {
                    _v1_2 = c.V1;
                    c.V0 = c.V1 - 21;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -21, c.V0, _v1_2);
                }
                uint _v0 = c.V0;
                c.V0 = (uint)((int)c.V0 >> 2);
                if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 2, c.V0, _v0);
                uint _v0_d = c.V0;
                c.V0 = c.V0 << 4;
                if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _v0_d);
                uint _v0_id = c.V0;
                c.V0 = c.V0 + 32;
                if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 32, c.V0, _v0_id);
            } else {
                uint _v1 = c.V1;
                c.V0 = c.V1 < 48 ? 1u : 0u;
                if (Pgxp.CpuTracking) PgxpCpu.Sltiu(2, 3, 48, c.V0, _v1);
                // For 32 to 47, A2 = v-32 (0..15). A0 = A2>>3 picks the half (0 or 1), and A2-8*A0
                // is the position inside that half (0..7).
                if (c.V0 != 0) {
                    c.V1 = p.ReadU16(c.A1 + 86);
                    if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.A1 + 86, c.V1);
                    uint _v1_if = c.V1;
                    c.A2 = c.V1 - 32;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 3, -32, c.A2, _v1_if);
                    if ((int)c.A2 >= 0) {
                        c.V0 = c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                    } else {
                        c.V0 = c.A2;
                        if (Pgxp.CpuTracking) PgxpCpu.Move(2, 6, c.V0);
                        _v1_if = c.V1;
                        c.V0 = c.V1 - 25;
                        if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 3, -25, c.V0, _v1_if);
                    }
                    uint _v0_is = c.V0;
                    c.A0 = (uint)((int)c.V0 >> 3);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(4, 2, 3, c.A0, _v0_is);
                    uint _v0_on = c.V0;
                    // V0>>31 is 0 for a non-negative value, so the add, >>1 and <<1 leave A0
                    // rounded down to even. Subtracting that from A0 leaves A0's low bit.
                    c.V0 = c.V0 >> 31;
                    if (Pgxp.CpuTracking) PgxpCpu.Srl(2, 2, 31, c.V0, _v0_on);
                    uint _a0 = c.A0;
                    uint _v0_add = c.V0;
                    c.V0 = _a0 + _v0_add;
                    if (Pgxp.CpuTracking) PgxpCpu.Add(2, 4, 2, c.V0, _a0, _v0_add);
                    uint _v0_and = c.V0;
                    c.V0 = (uint)((int)c.V0 >> 1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sra(2, 2, 1, c.V0, _v0_and);
                    uint _v0_cpu = c.V0;
                    c.V0 = c.V0 << 1;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 1, c.V0, _v0_cpu);
                    c.V1 = p.ReadU8(c.A1 + 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(3);
                    // The byte at A1+6 decides the final bit: zero keeps A0's low bit, while a
                    // nonzero byte inverts it with XOR 1.
                    if (c.V1 == 0) {
                        uint _a0_dzi = c.A0;
                        uint _v0_dzj = c.V0;
                        c.V0 = _a0_dzi - _v0_dzj;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, _a0_dzi, _v0_dzj);
                    } else {
                        uint _a0_dzk = c.A0;
                        uint _v0_dzl = c.V0;
                        c.V0 = _a0_dzk - _v0_dzl;
                        if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 4, 2, c.V0, _a0_dzk, _v0_dzl);
                        uint _v0_dzm = c.V0;
                        c.V0 = c.V0 ^ 1;
                        if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 1, c.V0, _v0_dzm);
                    }
                    uint _v0_dzn = c.V0;
                    // The bit b is placed at bits 22 and 23 and ORed with 64, so the attribute
                    // word is 64 for b=0 and 0xC00040 for b=1. For example, v=42 with a zero flag
                    // gives A2=10, A0=1, b=1 and attribute 0xC00040.
                    c.V1 = c.V0 << 22;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(3, 2, 22, c.V1, _v0_dzn);
                    uint _v0_dzo = c.V0;
                    c.V0 = c.V0 << 23;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 23, c.V0, _v0_dzo);
                    uint _v0_dzp = c.V0;
                    c.V0 = c.V0 | 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, _v0_dzp);
                    uint _v1_dzq = c.V1;
                    uint _v0_dzr = c.V0;
                    c.V1 = _v1_dzq | _v0_dzr;
                    if (Pgxp.CpuTracking) PgxpCpu.Bitwise(3, 3, 2, c.V1, _v1_dzq, _v0_dzr);
                    uint _a0_dzs = c.A0;
                    // SP+30 gets (A2-8*A0)*16+96, which ranges from 96 to 208; for v=42 that is
                    // 2*16+96=128. Both +32 and +34 become 0x1C0 from A3, which still holds the
                    // value loaded at the start.
                    c.V0 = c.A0 << 3;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 4, 3, c.V0, _a0_dzs);
                    uint _a2_dzt = c.A2;
                    uint _v0_dzu = c.V0;
                    c.V0 = _a2_dzt - _v0_dzu;
                    if (Pgxp.CpuTracking) PgxpCpu.Sub(2, 6, 2, c.V0, _a2_dzt, _v0_dzu);
                    uint _v0_dzv = c.V0;
                    c.V0 = c.V0 << 4;
                    if (Pgxp.CpuTracking) PgxpCpu.Sll(2, 2, 4, c.V0, _v0_dzv);
                    uint _v0_dzw = c.V0;
                    c.V0 = c.V0 + 96;
                    if (Pgxp.CpuTracking) PgxpCpu.Addi(2, 2, 96, c.V0, _v0_dzw);
                    p.WriteU8(c.SP + 30, (byte)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
                    c.V0 = 96;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    p.WriteU32(c.SP + 16, c.V1);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(3, c.SP + 16, c.V1);
                    p.WriteU16(c.SP + 32, (ushort)(c.A3));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 32, c.A3);
                    p.WriteU16(c.SP + 34, (ushort)(c.A3));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 34, c.A3);
                    offsetWritten = true;
                } else {
                    // For 48 and above, a nonzero byte at A1+6 gives attribute 0x400040 and a zero
                    // byte gives 0xC00040. SP+32/+34 become 0x1C0, and V0 = 112 goes to SP+30 in
                    // the shared tail.
                    c.V0 = p.ReadU8(c.A1 + 6);
                    if (Pgxp.CpuTracking) PgxpCpu.Invalidate(2);
                    if (c.V0 != 0) {
                        c.V0 = 0x400000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    } else {
                        c.V0 = 0x400000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                        c.V0 = 0xC00000;
                        if (Pgxp.CpuTracking) PgxpCpu.Lui(2, c.V0);
                    }
                    uint _v0_dzx = c.V0;
                    c.V0 = c.V0 | 64;
                    if (Pgxp.CpuTracking) PgxpCpu.Ori(2, 2, 64, c.V0, _v0_dzx);
                    p.WriteU32(c.SP + 16, c.V0);
                    if (Pgxp.CpuTracking) PgxpCpu.Sw(2, c.SP + 16, c.V0);
                    c.V0 = 0x1C0;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                    p.WriteU16(c.SP + 32, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 32, c.V0);
                    p.WriteU16(c.SP + 34, (ushort)(c.V0));
                    if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 34, c.V0);
                    c.V0 = 112;
                    if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
                }
            }
        }
        // This shared tail serves the other three cases. V0 holds the value chosen for SP+30 (32,
        // 48 or 112) and is then replaced by 96 for SP+31.
        if (!offsetWritten) {
            p.WriteU8(c.SP + 30, (byte)(c.V0));
            if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 30, c.V0);
            c.V0 = 96;
            if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        }
        // Every path reaches this point with V0 = 96, so SP+31 is always 96.
        p.WriteU8(c.SP + 31, (byte)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem(c.SP + 31, c.V0);
        uint _v0_dzy = c.SP;
        // func_80028638 gets the words at A1+88 and A1+92 plus pointers to the stack slots SP+56
        // and SP+60. The +92 address is taken before A1 is overwritten with the loaded word.
        c.A2 = c.SP + 56;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(6, 29, 56, c.A2, _v0_dzy);
        c.A0 = p.ReadU32(c.A1 + 88);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(4, c.A1 + 88, c.A0);
        uint _address = c.A1 + 92;
        c.A1 = p.ReadU32(_address);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(5, _address, c.A1);
        uint _v0_dzz = c.SP;
        c.A3 = c.SP + 60;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(7, 29, 60, c.A3, _v0_dzz);
        // RA is set to the return address a native call would use, although control actually comes
        // back through the C# call.
        c.RA = 0x80105E34;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.func_80028638(c, m);
        uint _v0_eaa = c.SP;
        // The record at SP+16 follows the libgs GsSPRITE layout: attribute at +0, x/y at +4/+6,
        // w/h at +8/+10, tpage at +12, u/v at +14/+15, cx/cy at +16/+18, mx/my at +24/+26 and
        // scalex/scaley at +28/+30.
        c.A0 = c.SP + 16;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(4, 29, 16, c.A0, _v0_eaa);
        // GsSortFlipSprite receives the sprite pointer, the caller's A0 kept in S0 as the ordering
        // table, and 14 as the priority.
        c.A1 = c.S0;
        if (Pgxp.CpuTracking) PgxpCpu.Move(5, 16, c.A1);
        c.A2 = 14;
        if (Pgxp.CpuTracking) PgxpCpu.Const(6, c.A2);
        // The halfwords written through SP+56 and SP+60 become x and y, while w and h are fixed at
        // 16 and 15.
        c.V1 = p.ReadU16(c.SP + 56);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(3, c.SP + 56, c.V1);
        c.A3 = p.ReadU16(c.SP + 60);
        if (Pgxp.CpuTracking) PgxpCpu.Lh(7, c.SP + 60, c.A3);
        c.V0 = 16;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.SP + 24, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 24, c.V0);
        c.V0 = 15;
        if (Pgxp.CpuTracking) PgxpCpu.Const(2, c.V0);
        p.WriteU16(c.SP + 26, (ushort)(c.V0));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(2, c.SP + 26, c.V0);
        p.WriteU16(c.SP + 20, (ushort)(c.V1));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(3, c.SP + 20, c.V1);
        p.WriteU16(c.SP + 22, (ushort)(c.A3));
        if (Pgxp.CpuTracking) PgxpCpu.Sh(7, c.SP + 22, c.A3);
        c.RA = 0x80105E64;
        if (Pgxp.CpuTracking) PgxpCpu.Const(31, c.RA);
        CastlevaniaChronicles_main.GsSortFlipSprite(c, m);
        // Restoring RA and S0 and adding 72 back to SP leaves the stack exactly as it was on
        // entry.
        c.RA = p.ReadU32(c.SP + 68);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(31, c.SP + 68, c.RA);
        c.S0 = p.ReadU32(c.SP + 64);
        if (Pgxp.CpuTracking) PgxpCpu.Lw(16, c.SP + 64, c.S0);
        uint _v0_eab = c.SP;
        c.SP = c.SP + 72;
        if (Pgxp.CpuTracking) PgxpCpu.Addi(29, 29, 72, c.SP, _v0_eab);
        return;
    }
}
