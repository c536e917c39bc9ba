/*
 * Draws up to eight small sprites for the object whose address arrives in A1, and advances each
 * one's countdown and position on every call. The object holds three parallel arrays of eight
 * signed halfwords: x at offset 116, y at 132 and a timer at 148. An entry whose timer is zero or
 * less is skipped. For each live entry the timer is decremented and y is lowered by 6 or 5. The
 * position is scaled with the words at offsets 88 and 92 and passed to
 * CastlevaniaChronicles_main.func_80028638, whose two halfword results are read back from the
 * stack. A GsSPRITE-shaped record is then built on the stack and sorted by GsSortFastSprite into
 * the table passed in A0, at priority 10.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime;
using Recompiled;

namespace Recompiled {
public static partial class CastlevaniaChronicles_stage8 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_8010EA60(CpuContext c, IMemory mem) {
        // The runtime hands in an IMemory, and the cast assumes it is always the PSMemory
        // implementation.
        PSMemory m = (PSMemory)mem;
        uint _cpup = c.SP;
        // Reserves a 96-byte frame. Saved registers go at SP+64..88, the sprite record at
        // SP+16..35, and the two call results at SP+56 and SP+60.
        c.SP = unchecked(c.SP - 96u);
        // Each register or memory step is mirrored to PgxpCpu only while Pgxp.CpuTracking is on,
        // using register numbers (29 is SP, 31 is RA, 16..21 are S0..S5).
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)-96), c.SP, _cpup);
        m.WriteU32(unchecked(c.SP + 84), c.S5);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(21, unchecked(c.SP + 84), c.S5);
        // S5 keeps the caller's A0 across both calls. It is passed on unchanged as the second
        // argument to GsSortFastSprite.
        c.S5 = c.A0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(21, 4, c.S5);
        m.WriteU32(unchecked(c.SP + 80), c.S4);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(20, unchecked(c.SP + 80), c.S4);
        // S4 keeps the object base from A1, because A0 and A1 are overwritten before each call.
        c.S4 = c.A1;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(20, 5, c.S4);
        m.WriteU32(unchecked(c.SP + 72), c.S2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(18, unchecked(c.SP + 72), c.S2);
        // S2 is the entry index 0..7. Its low bit also picks the y step.
        c.S2 = 0;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(18, 0, c.S2);
        m.WriteU32(unchecked(c.SP + 76), c.S3);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(19, unchecked(c.SP + 76), c.S3);
        // S3 holds 15, stored as the sprite width every time and as the height in the small form.
        c.S3 = 15;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(19, c.S3);
        m.WriteU32(unchecked(c.SP + 68), c.S1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(17, unchecked(c.SP + 68), c.S1);
        uint _cpu0 = c.S4;
        // S1 walks the x array (S4+116) by 2 bytes per entry. The y array is read at S1+16 and the
        // timer at S1+32, so all three arrays advance together.
        c.S1 = unchecked(c.S4 + 116);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 20, unchecked((short)116), c.S1, _cpu0);
        m.WriteU32(unchecked(c.SP + 88), c.RA);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(31, unchecked(c.SP + 88), c.RA);
        m.WriteU32(unchecked(c.SP + 64), c.S0);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(16, unchecked(c.SP + 64), c.S0);
        // The loop runs exactly eight times. The exit test comes after S2 is incremented, and only
        // then is S1 advanced.
        while (true) {
        Interrupts.Poll(c, mem);
        // The timer is a signed halfword, so values above 0x7FFF read as negative and the entry is
        // skipped.
        c.S0 = (uint)(short)m.ReadU16(unchecked(c.S1 + 32));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(16, unchecked(c.S1 + 32), c.S0);
        // Timers at zero or below are left untouched, and the decrement in this branch is never
        // stored. The countdown therefore stops at 0, and a timer of 1 is drawn one last time with
        // value 0.
        if ((int)c.S0 <= (int)0) { uint _cpu1 = c.S0; c.S0 = unchecked(c.S0 - 1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)-1), c.S0, _cpu1);
        } else { uint _cpu2 = c.S0; c.S0 = unchecked(c.S0 - 1); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(16, 16, unchecked((short)-1), c.S0, _cpu2);
        uint _cpu3 = c.SP;
        c.A2 = unchecked(c.SP + 56);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(6, 29, unchecked((short)56), c.A2, _cpu3);
        uint _cpu4 = c.S2;
        c.V0 = unchecked(c.S2 & 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 18, unchecked((ushort)1), c.V0, _cpu4);
        c.V1 = (uint)(short)m.ReadU16(unchecked(c.S1 + 16));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.S1 + 16), c.V1);
        c.A0 = (uint)(short)m.ReadU16(unchecked(c.S1 + 0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(4, unchecked(c.S1 + 0), c.A0);
        uint _cpu5 = c.SP;
        c.A3 = unchecked(c.SP + 60);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(7, 29, unchecked((short)60), c.A3, _cpu5);
        // The decremented timer is written back before the call, so the later size choice sees the
        // new value.
        m.WriteU16(unchecked(c.S1 + 32), (ushort)(c.S0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(16, unchecked(c.S1 + 32), c.S0);
        uint _cpu6 = c.V1;
        c.V1 = unchecked(c.V1 - 6);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)-6), c.V1, _cpu6);
        uint _cpu7 = c.V1;
        uint _cpu8 = c.V0;
        // y becomes y - 6 + (index & 1). Even entries drop by 6 and odd entries by 5. Example:
        // y=100 at index 3 gives 95.
        c.V1 = unchecked(_cpu7 + _cpu8);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(3, 3, 2, c.V1, _cpu7, _cpu8);
        c.V0 = m.ReadU32(unchecked(c.S4 + 88));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S4 + 88), c.V0);
        uint _cpu9 = c.A0;
        // The raw x read before the update is shifted left by 8 and added to the word at offset
        // 88. Example: x=10 with a base of 4096 gives 2560+4096=6656.
        c.A0 = c.A0 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(4, 4, 8, c.A0, _cpu9);
        m.WriteU16(unchecked(c.S1 + 16), (ushort)(c.V1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.S1 + 16), c.V1);
        uint _cpu10 = c.A0;
        uint _cpu11 = c.V0;
        c.A0 = unchecked(_cpu10 + _cpu11);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(4, 4, 2, c.A0, _cpu10, _cpu11);
        c.V0 = m.ReadU32(unchecked(c.S4 + 92));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(2, unchecked(c.S4 + 92), c.V0);
        uint _cpu12 = c.V1;
        // The second argument is built from the updated y, shifted the same way and offset by the
        // word at offset 92.
        c.A1 = c.V1 << 8;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(5, 3, 8, c.A1, _cpu12);
        uint _cpu13 = c.A1;
        uint _cpu14 = c.V0;
        c.A1 = unchecked(_cpu13 + _cpu14);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Add(5, 5, 2, c.A1, _cpu13, _cpu14);
        // RA is set to the address after this call site before the call, as the runtime's return
        // model expects.
        c.RA = 2148592356;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // Receives A0 and A1 as built above, plus the stack addresses SP+56 and SP+60 in A2 and
        // A3. The halfwords at those addresses are read back as the sprite position.
        CastlevaniaChronicles_main.func_80028638(c, mem);
        uint _cpu15 = c.S0;
        // The animation step is (timer & 15) >> 2, a value 0..3 that changes every four calls.
        // Example: timer 13 gives 13 >> 2 = 3.
        c.V0 = unchecked(c.S0 & 15);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Andi(2, 16, unchecked((ushort)15), c.V0, _cpu15);
        if ((int)c.V0 >= (int)0) { uint _cpu16 = c.V0; c.V1 = unchecked((uint)((int)c.V0 >> 2)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 2, c.V1, _cpu16);
        } else { uint _cpu17 = c.V0; c.V1 = unchecked((uint)((int)c.V0 >> 2)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 2, c.V1, _cpu17);
        uint _cpu18 = c.V0;
        c.V0 = unchecked(_cpu18 + 3u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)3), c.V0, _cpu18);
        uint _cpu19 = c.V0;
        c.V1 = unchecked((uint)((int)c.V0 >> 2));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sra(3, 2, 2, c.V1, _cpu19);
        }
        uint _cpu20 = c.S0;
        // The new timer picks the sprite form. Values 0..8 draw the small 15x15 form, and 9 and
        // above draw the tall 15x23 form.
        c.V0 = unchecked((uint)((int)c.S0 < (int)9 ? 1 : 0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 16, unchecked((short)9), c.V0, _cpu20);
        // Small form: u is fixed at 224 and v = step*16 + 64, so v runs 64, 80, 96, 112. Both the
        // width at SP+24 and the height at SP+26 are 15.
        if (c.V0 != 0) { c.V0 = unchecked(224u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        m.WriteU8(unchecked(c.SP + 30), (byte)(c.V0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 30), c.V0);
        uint _cpu31 = c.V1;
        c.V0 = c.V1 << 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, _cpu31);
        uint _cpu32 = c.V0;
        c.V0 = unchecked(_cpu32 + 64u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)64), c.V0, _cpu32);
        m.WriteU8(unchecked(c.SP + 31), (byte)(c.V0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 31), c.V0);
        c.V0 = m.ReadU16(unchecked(c.SP + 56));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 56), c.V0);
        c.V1 = m.ReadU16(unchecked(c.SP + 60));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.SP + 60), c.V1);
        m.WriteU16(unchecked(c.SP + 24), (ushort)(c.S3));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(19, unchecked(c.SP + 24), c.S3);
        m.WriteU16(unchecked(c.SP + 26), (ushort)(c.S3));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(19, unchecked(c.SP + 26), c.S3);
        uint _cpu33 = c.V0;
        // The returned position is shifted by 8 on both axes for the 15x15 sprite.
        c.V0 = unchecked(_cpu33 - 8u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, _cpu33);
        uint _cpu34 = c.V1;
        c.V1 = unchecked(_cpu34 - 8u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)-8), c.V1, _cpu34);
        } else { c.V0 = unchecked(224u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        uint _cpu21 = c.V1;
        c.V0 = c.V1 << 4;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sll(2, 3, 4, c.V0, _cpu21);
        uint _cpu22 = c.V0;
        c.V0 = unchecked(_cpu22 - 96u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-96), c.V0, _cpu22);
        m.WriteU8(unchecked(c.SP + 30), (byte)(c.V0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 30), c.V0);
        c.V0 = 64u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        m.WriteU8(unchecked(c.SP + 31), (byte)(c.V0)); if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.InvalidateMem(unchecked(c.SP + 31), c.V0);
        c.V0 = 23;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        m.WriteU16(unchecked(c.SP + 26), (ushort)(c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 26), c.V0);
        c.V0 = m.ReadU16(unchecked(c.SP + 56));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(2, unchecked(c.SP + 56), c.V0);
        c.V1 = m.ReadU16(unchecked(c.SP + 60));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lh(3, unchecked(c.SP + 60), c.V1);
        m.WriteU16(unchecked(c.SP + 24), (ushort)(c.S3));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(19, unchecked(c.SP + 24), c.S3);
        uint _cpu23 = c.V0;
        c.V0 = unchecked(_cpu23 - 8u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(2, 2, unchecked((short)-8), c.V0, _cpu23);
        uint _cpu24 = c.V1;
        // The y offset is 12 here instead of 8, to match the 23-pixel height.
        c.V1 = unchecked(_cpu24 - 12u);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(3, 3, unchecked((short)-12), c.V1, _cpu24);
        }
        // Both branches leave the adjusted position in V0 and V1. These are stored as the record's
        // x at SP+20 and y at SP+22.
        m.WriteU16(unchecked(c.SP + 20), (ushort)(c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 20), c.V0);
        m.WriteU16(unchecked(c.SP + 22), (ushort)(c.V1));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(3, unchecked(c.SP + 22), c.V1);
        uint _cpu25 = c.SP;
        // The record at SP+16 follows the GsSPRITE order of attribute, x, y, w, h, tpage, u, v,
        // cx, cy. Fields after cy are not set here.
        c.A0 = unchecked(c.SP + 16);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(4, 29, unchecked((short)16), c.A0, _cpu25);
        c.A1 = c.S5;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Move(5, 21, c.A1);
        // 10 is the ordering priority passed to GsSortFastSprite.
        c.A2 = 10;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(6, c.A2);
        c.V0 = 64u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        // The attribute word is set to 64 and the tpage field to 26. These are constant for every
        // entry.
        m.WriteU32(unchecked(c.SP + 16), (c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sw(2, unchecked(c.SP + 16), c.V0);
        c.V0 = 26;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        m.WriteU16(unchecked(c.SP + 28), (ushort)(c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 28), c.V0);
        c.V0 = 48u;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        m.WriteU16(unchecked(c.SP + 32), (ushort)(c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 32), c.V0);
        // cx=48 and cy=485 are stored as the record's palette position fields, and they are the
        // same for both forms.
        c.V0 = 485;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(2, c.V0);
        m.WriteU16(unchecked(c.SP + 34), (ushort)(c.V0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Sh(2, unchecked(c.SP + 34), c.V0);
        c.RA = 2148592536;
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Const(31, c.RA);
        // Only live entries reach this call, so a call can sort anywhere from zero to eight
        // sprites.
        CastlevaniaChronicles_main.GsSortFastSprite(c, mem);
        }
        uint _cpu26 = c.S2;
        // The index is incremented before the test. The loop ends after index 7 is processed, so
        // the eight entries are always visited in order 0..7.
        c.S2 = unchecked(c.S2 + 1);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(18, 18, unchecked((short)1), c.S2, _cpu26);
        uint _cpu27 = c.S2;
        c.V0 = unchecked((uint)((int)c.S2 < (int)8 ? 1 : 0));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Slti(2, 18, unchecked((short)8), c.V0, _cpu27);
        if (c.V0 == 0) {
        break;
        }
        uint _cpu28 = c.S1;
        c.S1 = unchecked(c.S1 + 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)2), c.S1, _cpu28);
        }
        uint _cpu29 = c.S1;
        c.S1 = unchecked(c.S1 + 2);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(17, 17, unchecked((short)2), c.S1, _cpu29);
        // RA and S0..S5 are restored from the slots written on entry. The caller sees them
        // unchanged, apart from the memory writes to the timer and y arrays.
        c.RA = m.ReadU32(unchecked(c.SP + 88));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(31, unchecked(c.SP + 88), c.RA);
        c.S5 = m.ReadU32(unchecked(c.SP + 84));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(21, unchecked(c.SP + 84), c.S5);
        c.S4 = m.ReadU32(unchecked(c.SP + 80));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(20, unchecked(c.SP + 80), c.S4);
        c.S3 = m.ReadU32(unchecked(c.SP + 76));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(19, unchecked(c.SP + 76), c.S3);
        c.S2 = m.ReadU32(unchecked(c.SP + 72));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(18, unchecked(c.SP + 72), c.S2);
        c.S1 = m.ReadU32(unchecked(c.SP + 68));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(17, unchecked(c.SP + 68), c.S1);
        c.S0 = m.ReadU32(unchecked(c.SP + 64));
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Lw(16, unchecked(c.SP + 64), c.S0);
        uint _cpu30 = c.SP;
        // Releases the 96-byte frame, returning SP to its value on entry.
        c.SP = unchecked(c.SP + 96);
        if (RecompOne.Runtime.Pgxp.Pgxp.CpuTracking) RecompOne.Runtime.Pgxp.PgxpCpu.Addi(29, 29, unchecked((short)96), c.SP, _cpu30);
    }
}
}
