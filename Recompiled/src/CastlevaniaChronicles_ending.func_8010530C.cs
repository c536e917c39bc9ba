/*
 * Updates the record addressed by S6 by one tick, then draws five sprites into the ordering table
 * in S7 through GsSortFastSprite at priority 11. A countdown slides a 24.8 fixed-point position at
 * S6+88. Two frame timers advance step indexes: a six-step one at S6+84 and a four-step one at
 * S6+132. Each timer reloads its duration from a byte table in the stack frame. All five sprites
 * share one GsSPRITE record at SP+16 and take their x from the same position, so each call
 * rewrites only the fields that change and write order matters.
 */
using System;
using System.Runtime.CompilerServices;
using RMem = RecompOne.Runtime.Memory;
using RPgxp = RecompOne.Runtime.Pgxp;

namespace Recompiled
{
    public static partial class CastlevaniaChronicles_ending
    {
        /// <summary>
        /// NoInlining keeps this long body as its own JIT frame instead of letting it be folded
        /// into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void func_8010530C_ending(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m) {
            // The concrete PSMemory type is needed for the unaligned word helpers, so any other
            // IMemory implementation throws InvalidCastException here.
            RMem.PSMemory mem = (RMem.PSMemory)m;
            // Each left/right pair emulates an unaligned MIPS store (SWL at the high byte, SWR at
            // the low byte), so together they write all four bytes of T1 to SP+76..79 and of T2 to
            // SP+80..83. Those are the upper eight bytes of the (u, w) table read later from
            // SP+72. PGXP cannot keep precision for partial stores, so InvalidateMem discards it
            // for those bytes.
            mem.WriteWordLeft(c.SP+79, c.T1); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+79, c.T1); }
            mem.WriteWordRight(c.SP+76, c.T1); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+76, c.T1); }
            mem.WriteWordLeft(c.SP+83, c.T2); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+83, c.T2); }
            mem.WriteWordRight(c.SP+80, c.T2); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+80, c.T2); }
            // V0 becomes 0x80100000, so T3 below is 0x801001E8. The PGXP calls take MIPS register
            // numbers (2 is V0, 29 is SP, 11 is T3) plus the value before the step.
            c.V0 = 0x80100000; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lui(2,c.V0); }
            { uint last = c.SP; c.A1 = c.SP+56; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(5,29,56,c.A1,last); } }
            { uint last = c.SP; c.A2 = c.SP+64; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(6,29,64,c.A2,last); } }
            { uint last = c.SP; c.A3 = c.SP+72; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(7,29,72,c.A3,last); } }
            { uint last = c.V0; c.T3 = c.V0+488; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(11,2,488,c.T3,last); } }
            // The LWL/LWR pair loads the possibly unaligned word at 0x801001E8 into T0, merging
            // the two halves. It is then copied to SP+88..91, giving the four-byte table that
            // S6+132 indexes for sprite 2's u.
            c.T0 = mem.ReadWordLeft(c.T0, c.T3+3); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Invalidate(8); }
            c.T0 = mem.ReadWordRight(c.T0, c.T3); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Invalidate(8); }
            mem.WriteWordLeft(c.SP+91, c.T0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+91, c.T0); }
            mem.WriteWordRight(c.SP+88, c.T0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+88, c.T0); }
            // While the halfword countdown at S6+86 is nonzero, each call decrements it and lowers
            // S6+88 by 64. At 0 the position stays put. ReadU16 zero-extends, so 0xFFFF counts as
            // 65535 steps left.
            c.V1 = mem.ReadU16(c.S6+86); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lh(3,c.S6+86,c.V1); }
            // S0 = SP+88 is set on both branches because sprite 2 needs that table base whether or
            // not the slide runs.
            if (c.V1 == 0) {
                { uint last = c.SP; c.S0 = c.SP+88; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(16,29,88,c.S0,last); } }
            } else {
                { uint last = c.SP; c.S0 = c.SP+88; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(16,29,88,c.S0,last); } }
                // Example: position 0x5000 (origin 80 after the >>8 used for drawing) becomes
                // 0x4FC0, origin 79. Subtracting 64 each call therefore moves the sprites one unit
                // every four calls.
                c.V0 = mem.ReadU32(c.S6+88); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(2,c.S6+88,c.V0); }
                { uint last = c.V1; c.V1 = c.V1-1; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(3,3,-1,c.V1,last); } }
                mem.WriteU16(c.S6+86, (ushort)(c.V1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(3,c.S6+86,c.V1); }
                { uint last = c.V0; c.V0 = c.V0-64; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(2,2,-64,c.V0,last); } }
                mem.WriteU32(c.S6+88, c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sw(2,c.S6+88,c.V0); }
            }
            // S2 and FP hold constants in registers that GsSortFastSprite preserves. 64 is sprite
            // 1's attribute and sprite 2's height, and 8 is the tpage and sprite 4's cy.
            c.S2 = 64; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(18,c.S2); }
            c.FP = 8; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(30,c.FP); }
            // The record at SP+16 uses the libgs GsSPRITE layout: attribute +0, x +4, y +6, w +8,
            // h +10, tpage +12, u +14, v +15, cx +16, cy +18. Attribute and tpage are set once
            // here and carry over to later sprites until rewritten.
            mem.WriteU32(c.SP+16, c.S2); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sw(18,c.SP+16,c.S2); }
            mem.WriteU16(c.SP+28, (ushort)(c.FP)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(30,c.SP+28,c.FP); }
            // The timer at S6+116 drops by one each call, and only the branch where it reaches
            // exactly 0 advances the step. A stored 0 decrements to 0xFFFFFFFF, so it is not
            // treated as expired.
            c.V0 = mem.ReadU32(c.S6+116); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(2,c.S6+116,c.V0); }
            { uint last = c.V0; c.V0 = c.V0-1; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(2,2,-1,c.V0,last); } }
            if (c.V0 != 0) {
                mem.WriteU32(c.S6+116, c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sw(2,c.S6+116,c.V0); }
            } else {
                // Storing 0 here is overwritten at the end of this branch by the reloaded
                // duration.
                mem.WriteU32(c.S6+116, c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sw(2,c.S6+116,c.V0); }
                c.V0 = mem.ReadU16(c.S6+84); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lh(2,c.S6+84,c.V0); }
                { uint last = c.V0; c.V0 = c.V0+1; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(2,2,1,c.V0,last); } }
                // The incremented index is stored before reduction and rewritten below with the
                // result modulo 6.
                mem.WriteU16(c.S6+84, (ushort)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(2,c.S6+84,c.V0); }
                { uint last = c.V0; c.A0 = c.V0 & 65535; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Andi(4,2,65535,c.A0,last); } }
                // This computes the index modulo 6 by reciprocal multiplication. HI of
                // idx*0xAAAAAAAB is about 2*idx/3, >>2 gives idx/6, and the shift/add/shift builds
                // 6*(idx/6) to subtract. Example: step 5 becomes 6, 6*0xAAAAAAAB has HI 4, 4>>2 =
                // 1, and 6-6 = 0, so the index wraps. Step 2 becomes 3, HI 2, quotient 0, and the
                // index stays 3.
                c.V0 = 0xaaaa0000; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lui(2,c.V0); }
                { uint last = c.V0; c.V0 = c.V0 | 43691; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Ori(2,2,43691,c.V0,last); } }
                { uint _m=c.A0,_n=c.V0; ulong _r=(ulong)_m*(ulong)_n; c.LO=(uint)_r; c.HI=(uint)(_r>>32); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Mult(4,2,c.HI,c.LO,_m,_n,false); } }
                { uint last = c.T0; c.T0 = c.HI; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Mfhi(8,c.T0,c.HI); } }
                { uint last = c.T0; c.V1 = c.T0 >> 2; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Srl(3,8,2,c.V1,last); } }
                { uint last = c.V1; c.V0 = c.V1 << 1; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sll(2,3,1,c.V0,last); } }
                { uint _x=c.V0,_y=c.V1,last=c.V0; c.V0 = _x + _y; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Add(2,2,3,c.V0,_x,_y); } }
                { uint last = c.V0; c.V0 = c.V0 << 1; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sll(2,2,1,c.V0,last); } }
                { uint _x=c.A0,_y=c.V0,last=c.A0; c.A0 = _x - _y; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sub(4,4,2,c.A0,_x,_y); } }
                // After this store, S6+84 always holds 0..5.
                mem.WriteU16(c.S6+84, (ushort)(c.A0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(4,c.S6+84,c.A0); }
                { uint last = c.A0; c.V0 = c.A0 & 65535; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Andi(2,4,65535,c.V0,last); } }
                { uint _x=c.A1,_y=c.V0,last=c.V0; c.V0 = _x + _y; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Add(2,5,2,c.V0,_x,_y); } }
                // The new duration is the byte at SP+56 plus the step, so SP+56..61 holds one
                // duration per step. A 0 byte makes the next call wrap to 0xFFFFFFFF instead of
                // advancing again.
                c.V0 = mem.ReadU8(c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Invalidate(2); }
                mem.WriteU32(c.S6+116, c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sw(2,c.S6+116,c.V0); }
            }
            // The second timer works the same way but drives S6+132, which wraps with &3 (3
            // becomes 0) instead of a modulo.
            c.V0 = mem.ReadU32(c.S6+120); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(2,c.S6+120,c.V0); }
            { uint last = c.V0; c.V0 = c.V0-1; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(2,2,-1,c.V0,last); } }
            if (c.V0 != 0) {
                mem.WriteU32(c.S6+120, c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sw(2,c.S6+120,c.V0); }
            } else {
                mem.WriteU32(c.S6+120, c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sw(2,c.S6+120,c.V0); }
                c.V0 = mem.ReadU32(c.S6+132); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(2,c.S6+132,c.V0); }
                { uint last = c.V0; c.V0 = c.V0+1; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(2,2,1,c.V0,last); } }
                { uint last = c.V0; c.V0 = c.V0 & 3; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Andi(2,2,3,c.V0,last); } }
                mem.WriteU32(c.S6+132, c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sw(2,c.S6+132,c.V0); }
                { uint _x=c.A2,_y=c.V0,last=c.V0; c.V0 = _x + _y; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Add(2,6,2,c.V0,_x,_y); } }
                // Durations for the four-step cycle come from SP+64..67.
                c.V0 = mem.ReadU8(c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Invalidate(2); }
                mem.WriteU32(c.S6+120, c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sw(2,c.S6+120,c.V0); }
            }
            { uint last = c.SP; c.A0 = c.SP+16; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(4,29,16,c.A0,last); } }
            // S5 = 80 is sprite 1's y and the width of sprites 3 and 4.
            c.S5 = 80; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(21,c.S5); }
            // Every sprite reloads S6+88 instead of keeping it in a register, since the calls may
            // clobber V0/V1.
            c.V0 = mem.ReadU32(c.S6+88); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(2,c.S6+88,c.V0); }
            c.A1 = c.S7; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Move(5,23,c.A1); }
            mem.WriteU16(c.SP+22, (ushort)(c.S5)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(21,c.SP+22,c.S5); }
            { uint last = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sra(2,2,8,c.V0,last); } }
            { uint last = c.V0; c.V0 = c.V0-16; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(2,2,-16,c.V0,last); } }
            // x = (position >> 8) - 16. The arithmetic shift keeps a negative position negative,
            // so 0x4FC0 gives 79 - 16 = 63.
            mem.WriteU16(c.SP+20, (ushort)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(2,c.SP+20,c.V0); }
            // Sprite 1 takes its texture rectangle from the byte pairs at SP+72. For step idx, w
            // is byte 2*idx+1 and u is byte 2*idx. Example: idx 3 reads w from SP+79 and u from
            // SP+78.
            c.V0 = mem.ReadU16(c.S6+84); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lh(2,c.S6+84,c.V0); }
            c.A2 = 11; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(6,c.A2); }
            { uint last = c.V0; c.V0 = c.V0 << 1; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sll(2,2,1,c.V0,last); } }
            { uint last = c.V0; c.V0 = c.V0+1; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(2,2,1,c.V0,last); } }
            { uint _x=c.A3,_y=c.V0,last=c.V0; c.V0 = _x + _y; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Add(2,7,2,c.V0,_x,_y); } }
            // Byte loads are not tracked by PGXP, so the destination register is only invalidated.
            c.V1 = mem.ReadU8(c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Invalidate(3); }
            c.V0 = 48; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(2,c.V0); }
            // Sprite 1's height is fixed at 48 for every step.
            mem.WriteU16(c.SP+26, (ushort)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(2,c.SP+26,c.V0); }
            mem.WriteU16(c.SP+24, (ushort)(c.V1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(3,c.SP+24,c.V1); }
            c.V0 = mem.ReadU16(c.S6+84); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lh(2,c.S6+84,c.V0); }
            // S1 = 976 is the cx written for all five sprites.
            c.S1 = 976; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(17,c.S1); }
            { uint last = c.V0; c.V0 = c.V0 << 1; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sll(2,2,1,c.V0,last); } }
            { uint _x=c.A3,_y=c.V0,last=c.V0; c.V0 = _x + _y; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Add(2,7,2,c.V0,_x,_y); } }
            c.V1 = mem.ReadU8(c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Invalidate(3); }
            c.V0 = 144; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(2,c.V0); }
            // Sprite 1 uses v 144 and cy 10, written before the call because the v byte and cy
            // slot are shared with later sprites.
            mem.WriteU8(c.SP+31, (byte)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+31,c.V0); }
            c.V0 = 10; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(2,c.V0); }
            mem.WriteU16(c.SP+32, (ushort)(c.S1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(17,c.SP+32,c.S1); }
            mem.WriteU16(c.SP+34, (ushort)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(2,c.SP+34,c.V0); }
            mem.WriteU8(c.SP+30, (byte)(c.V1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+30,c.V1); }
            // RA is given the return address a MIPS jal would leave before each call.
            c.RA = 0x80105488; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(31,c.RA); }
            // Sprite 1 is drawn from the current record. Everything below overwrites it field by
            // field, so its values must be complete at this point.
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            { uint last = c.SP; c.A0 = c.SP+16; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(4,29,16,c.A0,last); } }
            // Sprite 2 keeps attribute 64 and tpage 8 and sets y 160, w 32, h 64 (S2), v 0 and cy
            // 9.
            c.V0 = 160; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(2,c.V0); }
            c.S3 = 32; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(19,c.S3); }
            c.V1 = mem.ReadU32(c.S6+88); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(3,c.S6+88,c.V1); }
            c.A1 = c.S7; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Move(5,23,c.A1); }
            mem.WriteU16(c.SP+22, (ushort)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(2,c.SP+22,c.V0); }
            mem.WriteU16(c.SP+24, (ushort)(c.S3)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(19,c.SP+24,c.S3); }
            mem.WriteU16(c.SP+26, (ushort)(c.S2)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(18,c.SP+26,c.S2); }
            { uint last = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sra(3,3,8,c.V1,last); } }
            { uint last = c.V1; c.V1 = c.V1+24; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(3,3,24,c.V1,last); } }
            // The x origin + 24 means position 79 gives x 103.
            mem.WriteU16(c.SP+20, (ushort)(c.V1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(3,c.SP+20,c.V1); }
            c.V0 = mem.ReadU32(c.S6+132); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(2,c.S6+132,c.V0); }
            c.A2 = 11; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(6,c.A2); }
            { uint _x=c.S0,_y=c.V0,last=c.V0; c.V0 = _x + _y; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Add(2,16,2,c.V0,_x,_y); } }
            c.V1 = mem.ReadU8(c.V0); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Invalidate(3); }
            c.V0 = 9; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(2,c.V0); }
            // Sprite 1 left v at 144, so it must be cleared here.
            mem.WriteU8(c.SP+31, (byte)(0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+31,0); }
            mem.WriteU16(c.SP+32, (ushort)(c.S1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(17,c.SP+32,c.S1); }
            mem.WriteU16(c.SP+34, (ushort)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(2,c.SP+34,c.V0); }
            mem.WriteU8(c.SP+30, (byte)(c.V1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+30,c.V1); }
            c.RA = 0x801054dc; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(31,c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            { uint last = c.SP; c.A0 = c.SP+16; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(4,29,16,c.A0,last); } }
            c.A1 = c.S7; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Move(5,23,c.A1); }
            c.A2 = 11; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(6,c.A2); }
            c.V0 = 96; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(2,c.V0); }
            // Sprite 3 uses y 96, w 80, h 112, u and v 0, cy 7, and x = origin - 32. S4 = 7 is
            // also reused later as sprite 5's tpage.
            c.S2 = 112; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(18,c.S2); }
            c.V1 = mem.ReadU32(c.S6+88); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(3,c.S6+88,c.V1); }
            c.S4 = 7; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(20,c.S4); }
            mem.WriteU16(c.SP+22, (ushort)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(2,c.SP+22,c.V0); }
            mem.WriteU16(c.SP+24, (ushort)(c.S5)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(21,c.SP+24,c.S5); }
            mem.WriteU16(c.SP+26, (ushort)(c.S2)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(18,c.SP+26,c.S2); }
            mem.WriteU8(c.SP+30, (byte)(0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+30,0); }
            mem.WriteU8(c.SP+31, (byte)(0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+31,0); }
            mem.WriteU16(c.SP+32, (ushort)(c.S1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(17,c.SP+32,c.S1); }
            mem.WriteU16(c.SP+34, (ushort)(c.S4)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(20,c.SP+34,c.S4); }
            { uint last = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sra(3,3,8,c.V1,last); } }
            { uint last = c.V1; c.V1 = c.V1-32; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(3,3,-32,c.V1,last); } }
            // Example: origin 79 gives x 47.
            mem.WriteU16(c.SP+20, (ushort)(c.V1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(3,c.SP+20,c.V1); }
            c.RA = 0x80105524; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(31,c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            { uint last = c.SP; c.A0 = c.SP+16; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(4,29,16,c.A0,last); } }
            c.A1 = c.S7; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Move(5,23,c.A1); }
            c.A2 = 11; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(6,c.A2); }
            c.V0 = mem.ReadU32(c.S6+88); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(2,c.S6+88,c.V0); }
            // S0 can be reused for 208 because the SP+88 table is no longer needed.
            c.S0 = 208; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(16,c.S0); }
            mem.WriteU16(c.SP+22, (ushort)(c.S0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(16,c.SP+22,c.S0); }
            mem.WriteU16(c.SP+24, (ushort)(c.S5)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(21,c.SP+24,c.S5); }
            mem.WriteU16(c.SP+26, (ushort)(c.S3)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(19,c.SP+26,c.S3); }
            mem.WriteU8(c.SP+30, (byte)(0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+30,0); }
            // Sprite 4 takes v 112 from the low byte of S2, with y 208, w 80, h 32, cy 8 and x =
            // origin - 32. Tpage is still 8.
            mem.WriteU8(c.SP+31, (byte)(c.S2)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+31,c.S2); }
            mem.WriteU16(c.SP+32, (ushort)(c.S1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(17,c.SP+32,c.S1); }
            mem.WriteU16(c.SP+34, (ushort)(c.FP)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(30,c.SP+34,c.FP); }
            { uint last = c.V0; c.V0 = (uint)((int)c.V0 >> 8); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sra(2,2,8,c.V0,last); } }
            { uint last = c.V0; c.V0 = c.V0-32; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(2,2,-32,c.V0,last); } }
            mem.WriteU16(c.SP+20, (ushort)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(2,c.SP+20,c.V0); }
            c.RA = 0x80105564; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(31,c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            { uint last = c.SP; c.A0 = c.SP+16; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(4,29,16,c.A0,last); } }
            c.A1 = c.S7; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Move(5,23,c.A1); }
            c.A2 = 11; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(6,c.A2); }
            // Sprite 5 is the only one drawn with tpage 7. It also sets w 128, v 128, y 208, h 32,
            // u 0 and cy 3.
            mem.WriteU16(c.SP+28, (ushort)(c.S4)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(20,c.SP+28,c.S4); }
            c.V1 = mem.ReadU32(c.S6+88); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(3,c.S6+88,c.V1); }
            c.V0 = 128; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(2,c.V0); }
            mem.WriteU16(c.SP+24, (ushort)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(2,c.SP+24,c.V0); }
            mem.WriteU8(c.SP+31, (byte)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+31,c.V0); }
            c.V0 = 3; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(2,c.V0); }
            mem.WriteU16(c.SP+22, (ushort)(c.S0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(16,c.SP+22,c.S0); }
            mem.WriteU16(c.SP+26, (ushort)(c.S3)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(19,c.SP+26,c.S3); }
            mem.WriteU8(c.SP+30, (byte)(0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.InvalidateMem(c.SP+30,0); }
            mem.WriteU16(c.SP+32, (ushort)(c.S1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(17,c.SP+32,c.S1); }
            mem.WriteU16(c.SP+34, (ushort)(c.V0)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(2,c.SP+34,c.V0); }
            { uint last = c.V1; c.V1 = (uint)((int)c.V1 >> 8); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sra(3,3,8,c.V1,last); } }
            { uint last = c.V1; c.V1 = c.V1-64; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(3,3,-64,c.V1,last); } }
            // x = origin - 64, so origin 79 gives 15.
            mem.WriteU16(c.SP+20, (ushort)(c.V1)); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Sh(3,c.SP+20,c.V1); }
            c.RA = 0x801055ac; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Const(31,c.RA); }
            CastlevaniaChronicles_main.GsSortFastSprite(c, m);
            // The saved RA, FP and S7..S0 come back from SP+96..132 only after the last call,
            // because the calls above rely on S1–S5, S7 and FP keeping their values.
            c.RA = mem.ReadU32(c.SP+132); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(31,c.SP+132,c.RA); }
            c.FP = mem.ReadU32(c.SP+128); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(30,c.SP+128,c.FP); }
            c.S7 = mem.ReadU32(c.SP+124); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(23,c.SP+124,c.S7); }
            c.S6 = mem.ReadU32(c.SP+120); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(22,c.SP+120,c.S6); }
            c.S5 = mem.ReadU32(c.SP+116); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(21,c.SP+116,c.S5); }
            c.S4 = mem.ReadU32(c.SP+112); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(20,c.SP+112,c.S4); }
            c.S3 = mem.ReadU32(c.SP+108); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(19,c.SP+108,c.S3); }
            c.S2 = mem.ReadU32(c.SP+104); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(18,c.SP+104,c.S2); }
            c.S1 = mem.ReadU32(c.SP+100); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(17,c.SP+100,c.S1); }
            // After S0 is reloaded, SP rises by 136 to pop the frame these slots belong to.
            c.S0 = mem.ReadU32(c.SP+96); if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Lw(16,c.SP+96,c.S0); }
            { uint last = c.SP; c.SP = c.SP+136; if (RPgxp.Pgxp.CpuTracking) { RPgxp.PgxpCpu.Addi(29,29,136,c.SP,last); } }
        }
    }
}
