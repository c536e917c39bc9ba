/*
 * Draws a column of seven sprites with GsSortFastSprite, all built from one parameter block on the
 * stack at SP+0x10. Before the loop it copies two 4-byte tables from 0x80100260 and 0x80100264
 * into the frame. It then chooses one of two sets of three bytes from the halfword at 0x8005931C,
 * and calls func_80028638 with pointers to two frame slots (SP+0x58 and SP+0x5C). Each pass
 * rewrites the block's position and size fields, polls interrupts and submits the block; the
 * epilogue then restores S0–S3 and RA.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Pgxp;

namespace Recompiled;
public static partial class CastlevaniaChronicles_stage3 {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void func_80102CB0_stage3(CpuContext c, IMemory m) {
    // PSMemory is needed for the unaligned left/right word accesses; the t* locals hold operand
    // values for the Pgxp mirror calls.
    PSMemory e = (PSMemory)m;
    uint sp_base, t3_base, t0, t1, t4, t5, t6, t7, t8, t9;
    c.V0 = 0x80100000;
    // Each Pgxp call repeats the preceding register or memory operation on the precision-tracking
    // side only when tracking is on; emulated results never depend on them.
    if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
    t3_base = c.V0;
    c.T3 = (uint)c.V0 + 0x260;
    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)11, (int)2, (short)0x260, c.T3, t3_base);
    // The left/right read pair rebuilds one 4-byte word from 0x80100260 whatever its alignment,
    // and the left/right write pair stores it at SP+0x48..0x4B the same way.
    c.T0 = (uint)e.ReadWordLeft(c.T0, (c.T3 + 0x3));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)8);
    c.T0 = (uint)e.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)8);
    e.WriteWordLeft((c.SP + 0x4B), c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x4B), c.T0);
    e.WriteWordRight((c.SP + 0x48), c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x48), c.T0);
    c.V0 = 0x80060000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
    // 0x80060000 - 0x6CE4 gives 0x8005931C; this halfword only chooses which byte set the branch
    // below writes.
    c.V1 = (uint)e.ReadU16((c.V0 - 0x6CE4));
    uint addr = (uint)c.V0 - 0x6CE4;
    if (Pgxp.CpuTracking) PgxpCpu.Lh((int)3, addr, c.V1);
    c.V0 = 0x80100000;
    if (Pgxp.CpuTracking) PgxpCpu.Lui((int)2, c.V0);
    t3_base = c.V0;
    c.T3 = (uint)c.V0 + 0x264;
    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)11, (int)2, (short)0x264, c.T3, t3_base);
    // Same unaligned copy for the word at 0x80100264, landing at SP+0x50..0x53.
    c.T0 = (uint)e.ReadWordLeft(c.T0, (c.T3 + 0x3));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)8);
    c.T0 = (uint)e.ReadWordRight(c.T0, c.T3);
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)8);
    e.WriteWordLeft((c.SP + 0x53), c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x53), c.T0);
    e.WriteWordRight((c.SP + 0x50), c.T0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x50), c.T0);
    // Zero gives 0x80, 0x80, 0x80 at SP+0x24..0x26; nonzero gives 0x97, 0x67, 0x40.
    if (c.V1 == 0x0) {
      // The word at SP+0x10 is cleared on both paths.
      e.WriteU32((c.SP + 0x10), 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw((int)0, (c.SP + 0x10), 0);
      c.V0 = 0x80;
      if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
      e.WriteU8((c.SP + 0x24), (byte)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x24), c.V0);
      e.WriteU8((c.SP + 0x25), (byte)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x25), c.V0);
    } else {
      e.WriteU32((c.SP + 0x10), 0);
      if (Pgxp.CpuTracking) PgxpCpu.Sw((int)0, (c.SP + 0x10), 0);
      c.V0 = 0x97;
      if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
      e.WriteU8((c.SP + 0x24), (byte)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x24), c.V0);
      c.V0 = 0x67;
      if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
      e.WriteU8((c.SP + 0x25), (byte)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x25), c.V0);
      c.V0 = 0x40;
      if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
    }
    // This shared store writes whatever V0 holds when the branch ends: 0x80 on the zero path, 0x40
    // otherwise.
    e.WriteU8((c.SP + 0x26), (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x26), c.V0);
    sp_base = c.SP;
    c.A2 = c.SP + 0x58;
    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)6, (int)29, (short)0x58, c.A2, sp_base);
    c.V0 = 0x16;
    if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
    // These halfwords at SP+0x1C, SP+0x20 and SP+0x22 are fixed once and reused unchanged by all
    // seven sprites.
    e.WriteU16((c.SP + 0x1C), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh((int)2, (c.SP + 0x1C), c.V0);
    c.V0 = 0x30;
    if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
    e.WriteU16((c.SP + 0x20), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh((int)2, (c.SP + 0x20), c.V0);
    c.V0 = 0x1EF;
    if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
    e.WriteU16((c.SP + 0x22), (ushort)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.Sh((int)2, (c.SP + 0x22), c.V0);
    // The index is the halfword at S2+0x54 shifted right once; for example 5 gives 2, so the byte
    // at SP+0x4A (the copied 0x80100260 table) goes to SP+0x1E.
    c.V0 = (uint)e.ReadU16((c.S2 + 0x54));
    addr = (uint)c.S2 + 0x54;
    if (Pgxp.CpuTracking) PgxpCpu.Lh((int)2, addr, c.V0);
    c.S0 = 0x0;
    if (Pgxp.CpuTracking) PgxpCpu.Move((int)16, (int)0, c.S0);
    t8 = (uint)c.V0;
    c.V0 = (uint)c.V0 >> 0x1;
    if (Pgxp.CpuTracking) PgxpCpu.Srl((int)2, (int)2, 1, c.V0, t8);
    t8 = c.SP;
    t9 = c.V0;
    c.V0 = t8 + t9;
    if (Pgxp.CpuTracking) PgxpCpu.Add((int)2, (int)29, (int)2, c.V0, t8, t9);
    c.V0 = (uint)e.ReadU8((c.V0 + 0x48));
    if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)2);
    // S1 starts at -0x58 (-88) and becomes the vertical offset of each sprite.
    c.S1 = 0xFFFFFFA8;
    if (Pgxp.CpuTracking) PgxpCpu.Const((int)17, c.S1);
    e.WriteU8((c.SP + 0x1E), (byte)c.V0);
    if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x1E), c.V0);
    // func_80028638 receives A0/A1 from S2+0x58 and S2+0x5C plus pointers SP+0x58 and SP+0x5C, the
    // same slots the loop reads as base X and Y.
    c.A0 = (uint)e.ReadU32((c.S2 + 0x58));
    addr = (uint)c.S2 + 0x58;
    if (Pgxp.CpuTracking) PgxpCpu.Lw((int)4, addr, c.A0);
    c.A1 = (uint)e.ReadU32((c.S2 + 0x5C));
    addr = (uint)c.S2 + 0x5C;
    if (Pgxp.CpuTracking) PgxpCpu.Lw((int)5, addr, c.A1);
    sp_base = c.SP;
    c.A3 = c.SP + 0x5C;
    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)7, (int)29, (short)0x5C, c.A3, sp_base);
    c.RA = 0x80102D68;
    if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
    CastlevaniaChronicles_main.func_80028638(c, m);
    sp_base = c.SP;
    // The first pass needs A0 set here; later passes get it from the continue branch, which stands
    // for the branch delay slot.
    c.A0 = c.SP + 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)4, (int)29, (short)0x10, c.A0, sp_base);
    // S0 counts passes from 0 and is incremented before the test, so exactly seven sprites are
    // submitted.
    while(true){
      Interrupts.Poll(c, m);
      c.A1 = (uint)c.S3;
      if (Pgxp.CpuTracking) PgxpCpu.Move((int)5, (int)19, c.A1);
      t8 = c.SP;
      t9 = c.S0;
      c.V0 = t8 + t9;
      if (Pgxp.CpuTracking) PgxpCpu.Add((int)2, (int)29, (int)16, c.V0, t8, t9);
      // A byte from the frame at SP+0x38+S0 is shifted left 4 and only its low byte is kept; 0x13
      // becomes 0x30.
      c.V0 = (uint)e.ReadU8((c.V0 + 0x38));
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)2);
      c.A2 = 0xF;
      if (Pgxp.CpuTracking) PgxpCpu.Const((int)6, c.A2);
      t8 = (uint)c.V0;
      c.V0 = (uint)c.V0 << 0x4;
      if (Pgxp.CpuTracking) PgxpCpu.Sll((int)2, (int)2, 4, c.V0, t8);
      e.WriteU8((c.SP + 0x1F), (byte)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.InvalidateMem((c.SP + 0x1F), c.V0);
      // The index from S2+0x54 is re-read each pass rather than kept in a register.
      c.V0 = (uint)e.ReadU16((c.S2 + 0x54));
      addr = (uint)c.S2 + 0x54;
      if (Pgxp.CpuTracking) PgxpCpu.Lh((int)2, addr, c.V0);
      t7 = (uint)c.S0;
      c.S0 = (uint)c.S0 + 0x1;
      if (Pgxp.CpuTracking) PgxpCpu.Addi((int)16, (int)16, (short)0x1, c.S0, t7);
      t8 = (uint)c.V0;
      c.V0 = (uint)c.V0 >> 0x1;
      if (Pgxp.CpuTracking) PgxpCpu.Srl((int)2, (int)2, 1, c.V0, t8);
      t8 = c.SP;
      t9 = c.V0;
      c.V0 = t8 + t9;
      if (Pgxp.CpuTracking) PgxpCpu.Add((int)2, (int)29, (int)2, c.V0, t8, t9);
      // The byte at SP+0x40+index is this column's X offset.
      c.A3 = (uint)e.ReadU8((c.V0 + 0x40));
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)7);
      c.V0 = (uint)e.ReadU16((c.SP + 0x5C));
      addr = (uint)c.SP + 0x5C;
      if (Pgxp.CpuTracking) PgxpCpu.Lh((int)2, addr, c.V0);
      c.V1 = (uint)e.ReadU16((c.SP + 0x58));
      addr = (uint)c.SP + 0x58;
      if (Pgxp.CpuTracking) PgxpCpu.Lh((int)3, addr, c.V1);
      t5 = (uint)c.V0;
      t6 = (uint)c.S1;
      // Y = halfword at SP+0x5C + S1, X = halfword at SP+0x58 + A3; only the low 16 bits are
      // stored. With a base Y of 100, pass 0 gives 12 and pass 6 gives 108.
      c.V0 = t5 + t6;
      if (Pgxp.CpuTracking) PgxpCpu.Add((int)2, (int)2, (int)17, c.V0, t5, t6);
      t0 = (uint)c.V1;
      t1 = (uint)c.A3;
      c.V1 = t0 + t1;
      if (Pgxp.CpuTracking) PgxpCpu.Add((int)3, (int)3, (int)7, c.V1, t0, t1);
      e.WriteU16((c.SP + 0x16), (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh((int)2, (c.SP + 0x16), c.V0);
      e.WriteU16((c.SP + 0x14), (ushort)c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sh((int)3, (c.SP + 0x14), c.V1);
      c.V0 = (uint)e.ReadU16((c.S2 + 0x54));
      addr = (uint)c.S2 + 0x54;
      if (Pgxp.CpuTracking) PgxpCpu.Lh((int)2, addr, c.V0);
      t7 = (uint)c.S1;
      // S1 advances 16 after its use, matching the constant 16 height written below, so the
      // sprites sit edge to edge.
      c.S1 = (uint)c.S1 + 0x10;
      if (Pgxp.CpuTracking) PgxpCpu.Addi((int)17, (int)17, (short)0x10, c.S1, t7);
      t8 = (uint)c.V0;
      c.V0 = (uint)c.V0 >> 0x1;
      if (Pgxp.CpuTracking) PgxpCpu.Srl((int)2, (int)2, 1, c.V0, t8);
      t8 = c.SP;
      t9 = c.V0;
      c.V0 = t8 + t9;
      if (Pgxp.CpuTracking) PgxpCpu.Add((int)2, (int)29, (int)2, c.V0, t8, t9);
      // The width byte comes from the 0x80100264 table copied to SP+0x50, at the same index used
      // for X.
      c.V1 = (uint)e.ReadU8((c.V0 + 0x50));
      if (Pgxp.CpuTracking) PgxpCpu.Invalidate((int)3);
      c.V0 = 0x10;
      if (Pgxp.CpuTracking) PgxpCpu.Const((int)2, c.V0);
      e.WriteU16((c.SP + 0x1A), (ushort)c.V0);
      if (Pgxp.CpuTracking) PgxpCpu.Sh((int)2, (c.SP + 0x1A), c.V0);
      e.WriteU16((c.SP + 0x18), (ushort)c.V1);
      if (Pgxp.CpuTracking) PgxpCpu.Sh((int)3, (c.SP + 0x18), c.V1);
      c.RA = 0x80102DD4;
      if (Pgxp.CpuTracking) PgxpCpu.Const((int)31, c.RA);
      // The call receives the block at SP+0x10, S3 passed through unchanged as A1, and 0xF as A2.
      CastlevaniaChronicles_main.GsSortFastSprite(c, m);
      t4 = (uint)c.S0;
      // The compare is signed, as slti is; S0 never goes negative here.
      c.V0 = (int)c.S0 < 0x7 ? 1u : 0u;
      if (Pgxp.CpuTracking) PgxpCpu.Slti((int)2, (int)16, (short)0x7, c.V0, t4);
      if (c.V0 != 0) {
        sp_base = c.SP;
        c.A0 = c.SP + 0x10;
        if (Pgxp.CpuTracking) PgxpCpu.Addi((int)4, (int)29, (short)0x10, c.A0, sp_base);
        // Delay Slot
        continue;
      }
      break;
    }
    sp_base = c.SP;
    // A0 is set to SP+0x10 again on the way out, as the return's delay-slot instruction.
    c.A0 = c.SP + 0x10;
    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)4, (int)29, (short)0x10, c.A0, sp_base);
    // RA and S0–S3 are reloaded from SP+0x60..0x70 before the frame is released.
    c.RA = (uint)e.ReadU32((c.SP + 0x70));
    if (Pgxp.CpuTracking) PgxpCpu.Lw((int)31, (c.SP + 0x70), c.RA);
    c.S3 = (uint)e.ReadU32((c.SP + 0x6C));
    if (Pgxp.CpuTracking) PgxpCpu.Lw((int)19, (c.SP + 0x6C), c.S3);
    c.S2 = (uint)e.ReadU32((c.SP + 0x68));
    if (Pgxp.CpuTracking) PgxpCpu.Lw((int)18, (c.SP + 0x68), c.S2);
    c.S1 = (uint)e.ReadU32((c.SP + 0x64));
    if (Pgxp.CpuTracking) PgxpCpu.Lw((int)17, (c.SP + 0x64), c.S1);
    c.S0 = (uint)e.ReadU32((c.SP + 0x60));
    if (Pgxp.CpuTracking) PgxpCpu.Lw((int)16, (c.SP + 0x60), c.S0);
    sp_base = c.SP;
    // Adding 0x78 releases the frame, so every SP-relative slot used above becomes invalid after
    // return.
    c.SP = (uint)c.SP + 0x78;
    if (Pgxp.CpuTracking) PgxpCpu.Addi((int)29, (int)29, (short)0x78, c.SP, sp_base);
    return;
  }
}
